using System;

namespace Finanzplaner.Allgemein.Excel2007 {
    public sealed class Cell {
        int _rowIndex;
        int _colindex;
        object _value;

        public bool blue_background=false;
        public bool white_on_black = false;

        eCellFormat _cellFormat = eCellFormat.stringg;


        /// <summary>
        /// Erstellt eine neue Excelzelle mit Wert (Zellformat Standardtext)
        /// </summary>
        public Cell(int row, int col, object value) {
            _rowIndex = row;
            _colindex = col;
            _value = value;
        }
        /// <summary>
        /// Erstellt eine namenlose Zelle (Zellformat Standardtext)
        /// </summary>
        public Cell(int row, int col) {
            _rowIndex = row;
            _colindex = col;
            // A cell created without a value holds an empty string, not null.
            _value = string.Empty;
        }

        /// <summary>
        /// Zeilen-Index
        /// </summary>
        public int RowIndex {
            get {
                return _rowIndex;
            }
        }
        /// <summary>
        /// Spalten-Index
        /// </summary>
        public int ColumnIndex {
            get {
                return _colindex;
            }
        }
        /// <summary>
        /// Wert der Zelle
        /// </summary>
        public object Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }

        /// <summary>
        /// Zellformat
        /// </summary>
        public eCellFormat CellFormat {
            get {
                return _cellFormat;
            }
            set {
                _cellFormat = value;
            }
        }
        /// <summary>
        /// Name der Zelle nach Excelbezeichnung (0/0 = A1)
        /// </summary>
        public string Name {
            get {
                return this.BuildName(RowIndex, ColumnIndex);
            }
        }
        /// <summary>
        /// Baut den Namen aus Zeile und Spalte
        /// </summary>
        private string BuildName(int rowindex, int colindex) {
            // Indexes are zero-based: row 2, column 1 becomes "B3".
            return BuildName(colindex) + (rowindex + 1).ToString();
        }
        /// <summary>
        /// Baut den Namen
        /// </summary>
        internal static string BuildName(int colIndex) {
            // This is the last letter. Column 27 gives 27 % 26 = 1, which is "B".
            string strCol = ((char)(65 + colIndex % 26)).ToString();
            // The quotient picks the leading letter. Column 27 gives 27 / 26 = 1, which is "A", so
            // the name is "AB". Column 26 gives "AA".
            colIndex = colIndex / 26;
            if (colIndex != 0) {
                strCol = ((char)(64 + colIndex)).ToString() + strCol;
            }
            return strCol.ToString();
        }
    }
}
