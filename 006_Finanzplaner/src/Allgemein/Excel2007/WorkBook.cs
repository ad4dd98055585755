using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;

namespace Finanzplaner.Allgemein.Excel2007 {
    /// <summary>
    /// An Excel 2007 workbook (.xlsx, Office Open XML) built from its work sheets and written as a
    /// zip package: text cells as inline strings, the other formats as numbers with a number
    /// format, odd rows on a blue background and the header row white on black.
    /// </summary>
    [Serializable]
    public sealed class WorkBook {
        private const int AnzahlVarianten = 3;
        private WorkSheetCollection _workSheets;

        public WorkBook() {
        }

        public WorkSheetCollection WorkSheets {
            get {
                if (_workSheets == null) {
                    _workSheets = new WorkSheetCollection();
                }
                return _workSheets;
            }
        }

        /// <summary>
        /// Writes the workbook to filename; an existing file is replaced.
        /// </summary>
        public void SaveNew(string filename) {
            File.WriteAllBytes(filename, SaveNew());
        }

        /// <summary>
        /// Returns the workbook as the bytes of an .xlsx file.
        /// </summary>
        public byte[] SaveNew() {
            using (MemoryStream stream = new MemoryStream()) {
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true)) {
                    int anzahl = WorkSheets.Count;
                    StringBuilder types = new StringBuilder();
                    types.Append("<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">");
                    types.Append("<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>");
                    types.Append("<Default Extension=\"xml\" ContentType=\"application/xml\"/>");
                    types.Append("<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>");
                    types.Append("<Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/>");
                    StringBuilder book = new StringBuilder();
                    book.Append("<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets>");
                    StringBuilder bookRels = new StringBuilder();
                    bookRels.Append("<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">");
                    int nr = 0;
                    foreach (WorkSheet sheet in WorkSheets) {
                        nr++;
                        types.Append("<Override PartName=\"/xl/worksheets/sheet" + nr + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>");
                        book.Append("<sheet name=\"" + SecurityElement.Escape(sheet.Name) + "\" sheetId=\"" + nr + "\" r:id=\"rId" + nr + "\"/>");
                        bookRels.Append("<Relationship Id=\"rId" + nr + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet" + nr + ".xml\"/>");
                        Schreibe(zip, "xl/worksheets/sheet" + nr + ".xml", SheetXml(sheet));
                    }
                    types.Append("</Types>");
                    book.Append("</sheets></workbook>");
                    bookRels.Append("<Relationship Id=\"rId" + (anzahl + 1) + "\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/></Relationships>");
                    Schreibe(zip, "[Content_Types].xml", types.ToString());
                    Schreibe(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                    Schreibe(zip, "xl/workbook.xml", book.ToString());
                    Schreibe(zip, "xl/_rels/workbook.xml.rels", bookRels.ToString());
                    Schreibe(zip, "xl/styles.xml", StylesXml());
                }
                return stream.ToArray();
            }
        }

        private static void Schreibe(ZipArchive zip, string name, string xml) {
            ZipArchiveEntry entry = zip.CreateEntry(name);
            using (StreamWriter writer = new StreamWriter(entry.Open(), new UTF8Encoding(false))) {
                writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>");
                writer.Write(xml);
            }
        }

        private static string SheetXml(WorkSheet sheet) {
            StringBuilder sb = new StringBuilder();
            sb.Append("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            int zeile = -1;
            foreach (Cell c in sheet.Cells) {
                if (c.RowIndex != zeile) {
                    if (zeile >= 0) {
                        sb.Append("</row>");
                    }
                    zeile = c.RowIndex;
                    sb.Append("<row r=\"" + (zeile + 1) + "\">");
                }
                int stil = (int)c.CellFormat * AnzahlVarianten + (c.white_on_black ? 2 : (c.blue_background ? 1 : 0));
                string text = c.Value == null ? "" : c.Value.ToString();
                double zahl;
                if (c.CellFormat != eCellFormat.stringg && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out zahl)) {
                    sb.Append("<c r=\"" + c.Name + "\" s=\"" + stil + "\"><v>" + zahl.ToString("R", CultureInfo.InvariantCulture) + "</v></c>");
                } else {
                    sb.Append("<c r=\"" + c.Name + "\" s=\"" + stil + "\" t=\"inlineStr\"><is><t xml:space=\"preserve\">" + SecurityElement.Escape(text) + "</t></is></c>");
                }
            }
            if (zeile >= 0) {
                sb.Append("</row>");
            }
            sb.Append("</sheetData></worksheet>");
            return sb.ToString();
        }

        /// <summary>
        /// One cell style per format (in the order of eCellFormat) and variant: plain, blue
        /// background, white on black.
        /// </summary>
        private static string StylesXml() {
            int[] formate = { 164, 49, 10, 165, 166, 1, 3, 167 };
            StringBuilder sb = new StringBuilder();
            sb.Append("<styleSheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">");
            sb.Append("<numFmts count=\"4\"><numFmt numFmtId=\"164\" formatCode=\"#,##0.00 &quot;€&quot;\"/><numFmt numFmtId=\"165\" formatCode=\"0.000%\"/><numFmt numFmtId=\"166\" formatCode=\"0.0000%\"/><numFmt numFmtId=\"167\" formatCode=\"dd.mm.yyyy\"/></numFmts>");
            sb.Append("<fonts count=\"2\"><font><sz val=\"11\"/><name val=\"Calibri\"/></font><font><b/><sz val=\"11\"/><color rgb=\"FFFFFFFF\"/><name val=\"Calibri\"/></font></fonts>");
            sb.Append("<fills count=\"4\"><fill><patternFill patternType=\"none\"/></fill><fill><patternFill patternType=\"gray125\"/></fill>");
            sb.Append("<fill><patternFill patternType=\"solid\"><fgColor rgb=\"FFDDEBF7\"/></patternFill></fill><fill><patternFill patternType=\"solid\"><fgColor rgb=\"FF000000\"/></patternFill></fill></fills>");
            sb.Append("<borders count=\"1\"><border/></borders><cellStyleXfs count=\"1\"><xf/></cellStyleXfs>");
            sb.Append("<cellXfs count=\"" + formate.Length * AnzahlVarianten + "\">");
            foreach (int format in formate) {
                sb.Append("<xf numFmtId=\"" + format + "\" fontId=\"0\" fillId=\"0\" applyNumberFormat=\"1\"/>");
                sb.Append("<xf numFmtId=\"" + format + "\" fontId=\"0\" fillId=\"2\" applyNumberFormat=\"1\" applyFill=\"1\"/>");
                sb.Append("<xf numFmtId=\"" + format + "\" fontId=\"1\" fillId=\"3\" applyNumberFormat=\"1\" applyFill=\"1\" applyFont=\"1\"/>");
            }
            sb.Append("</cellXfs></styleSheet>");
            return sb.ToString();
        }
    }
}
