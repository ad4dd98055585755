/*
 * Holds a table as nested string lists. The table creates one row list and one column list and
 * passes each one to its Rows or Columns wrapper. FipoDataTableColumns keeps the very list it
 * receives, so anything added through Columns shows up in ArrayColumns. FipoDataTableColumn is a
 * separate descriptor that pairs a name with a cell format.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein.Excel2007;

namespace Finanzplaner.Allgemein
{
    public sealed class FipoDataTable
    {
        #region FIELDS
        private string m_TableName;
        #endregion


        #region CONSTRUCTORS
        /// <summary>
        /// Initialsiert eine Neue Instanz der Finanzplaner.Allgemein.FipoDataTable Klasse
        /// </summary>
        public FipoDataTable()
        {
            Array = new List<List<string>>();
            ArrayColumns = new List<List<string>>();
            this.Rows = new FipoDataTableRows(this.Array);
            // Columns stores this exact list instance, so assigning a new list to ArrayColumns
            // later would leave Columns still adding to the old list.
            this.Columns = new FipoDataTableColumns(this.ArrayColumns);
        }
        #endregion


        #region PROPERTIES
        public List<List<string>> Array;
        public List<List<string>> ArrayColumns;
        public FipoDataTableRows Rows;
        public FipoDataTableColumns Columns;
        public string TableName
        {
            get { return this.m_TableName; }
            set { this.m_TableName = value; }
        }
        #endregion
    }

    public sealed class FipoDataTableColumns
    {
        #region FIELDS
        private List<List<string>> m_Columns;
        #endregion


        #region CONSTRUCTORS
        /// <summary>
        /// Initialsiert eine Neue Instanz der Finanzplaner.Allgemein.FipoDataTableColumns Klasse
        /// </summary>
        public FipoDataTableColumns(List<List<string>> array_columns)
        {
            this.m_Columns = array_columns;
        }
        #endregion


        #region FUNCTIONS
        /// <summary>
        /// Each call appends one new inner list holding the values in order. Calling Add() with no
        /// arguments appends an empty list, and duplicate values are kept.
        /// </summary>
        public void Add(params string[] values)
        {
            List<string> buffer = new List<string>();
            foreach (string s in values)
            {
                buffer.Add(s);
            }
            this.m_Columns.Add(buffer);
        }
        #endregion
    }

    public sealed class FipoDataTableColumn
    {
        #region FIELDS
        public string Name = string.Empty;
        public eCellFormat ColumnFormat = eCellFormat.stringg;
        #endregion FIELDS


        #region CONSTRUCTORS
        public FipoDataTableColumn()
        {

        }

        public FipoDataTableColumn(string name, eCellFormat columnformat)
        {
            this.Name = name;
            this.ColumnFormat = columnformat;
        }
        #endregion CONSTRUCTORS
    }
}
