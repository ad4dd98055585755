/*
 * Turns tables of strings into an Excel workbook with one worksheet per table, written to a file
 * or returned as bytes. Each cell's text is looked at by FormatCell, which picks a cell format
 * such as euro, percent, date or integer and rewrites the value into a plain number string. Rows
 * are shaded by position: the first row is white on black and every odd-indexed row gets a blue
 * background.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein.Excel2007;
using System.Text.RegularExpressions;

namespace Finanzplaner.Allgemein
{
	public sealed class ExcelHelper
    {
		public ExcelHelper()
		{
		}

			

        /// <summary>
        /// Matches exactly two digits, dot, two digits, dot, four digits, as in day.month.year
        /// text.
        /// </summary>
        static Regex validdate = new Regex(@"^[0-9]{2}\.[0-9]{2}\.[0-9]{4}$", RegexOptions.Compiled);

        static Regex validinteger = new Regex(@"^[0-9]+$", RegexOptions.Compiled);
        /// <summary>
        /// Digits with dots and commas as thousands or decimal marks; it also matches date text, so
        /// dates are tested first in FormatCell.
        /// </summary>
        static Regex validintegerTTZ = new Regex(@"^[0-9,\.]+$", RegexOptions.Compiled);

        /// <summary>
        /// Four digits after the last comma, then at most one space, comma or non-breaking space,
        /// then the percent sign.
        /// </summary>
        static Regex validpercenttwodez = new Regex(@"^.*,[0-9]{4}[ ,\u00A0]{0,1}%$", RegexOptions.Compiled);
        static Regex validpercentthreedez = new Regex(@"^.*,[0-9]{3}[ ,\u00A0]{0,1}%$", RegexOptions.Compiled);

        public static void ExportDataTableToWorksheet(FipoDataTable dataSource, String filename, bool FormatHeader = false)
        {
		    ExportDataTableToWorksheet(new List<FipoDataTable>() { dataSource }, filename);				
        }

        public static byte[] ExportDataTableToWorksheet(FipoDataTable dataSource)
        {
            byte[] bytes = ExportDataTableToWorksheet(new List<FipoDataTable>() { dataSource });			
            return bytes;
        }

		public static void ExportDataTableToWorksheet(List<FipoDataTable> dataSources, String filename)
		{
			Finanzplaner.Allgemein.Excel2007.WorkBook book = new WorkBook();
			for (int s = 0; s < dataSources.Count; s++)
			{
				// Excel limits worksheet names to 31 characters, so longer table names stop the
				// export with an exception before any sheet is added.
				string sheetname = dataSources[s].TableName;
				if (sheetname.Length > 31)
				{
					throw new Exception("Fehler bei Excel Export. Die maximale Länge eines String für einen Reiter (unten links) von 31 Zeichen wurde überschritten <-- bitte kürzeren String wählen (Böser String war: " + dataSources[s].TableName + ")");
				}
				book.WorkSheets.Add(sheetname);
				int myindex = 0;
				foreach (var row in dataSources[s].Array)
				{
					int colIndex = 0;
					// Row index 0 is the header and is drawn white on black; rows 1, 3, 5 and so
					// on get the blue background.
					bool blue = myindex % 2 == 1;
					bool black = myindex == 0;
					foreach (var cell in row)
					{
						Cell c = book.WorkSheets[sheetname].Cells[myindex, colIndex++];
						if (cell != null)
						{
							// Null cells become empty text here, so FormatCell always gets a
							// string and picks the text format for them.
							c.Value = cell.ToString();
						}
						else
						{
							c.Value = "";
						}
						FormatCell(c);
						c.blue_background = blue;
						c.white_on_black = black;
					}

					myindex++;
				}
			}

			book.SaveNew(filename);
		}

        public static byte[] ExportDataTableToWorksheet(List<FipoDataTable> dataSources)
        {
            Finanzplaner.Allgemein.Excel2007.WorkBook book = new WorkBook();
            for (int s = 0; s < dataSources.Count; s++)
            {

                string sheetname = dataSources[s].TableName;
                if (sheetname.Length > 31)
                {
                    throw new Exception("Fehler bei Excel Export. Die maximale Länge eines String für einen Reiter (unten links) von 31 Zeichen wurde überschritten <-- bitte kürzeren String wählen (Böser String war: " + dataSources[s].TableName + ")");
                }
                book.WorkSheets.Add(sheetname);
				int myindex = 0;
                foreach (var row in dataSources[s].Array)
                {
                    int colIndex = 0;
					bool blue = myindex % 2 == 1;
					bool black = myindex == 0;
                    foreach (var cell in row)
                    {
                        Cell c = book.WorkSheets[sheetname].Cells[myindex, colIndex++];
                        if (cell != null)
                        {
                            c.Value = cell.ToString();
                        }
                        FormatCell(c);
						c.blue_background = blue;
						c.white_on_black = black;
                    }
					myindex++;
                }
            }

            byte[] bytearray = book.SaveNew();
            return bytearray;
        }

		/// <summary>
		/// The tests run in order and the first match wins: trailing euro sign, trailing percent
		/// sign, date, plain integer, number with separators, else text.
		/// </summary>
		private static void FormatCell(Cell c)
		{
			string tmp = (c.Value as string);
                    
			if (tmp.Length > 1 && tmp[tmp.Length - 1] == '€')
			{
				c.CellFormat = eCellFormat.euro2;
				// E.g. "1.234,56 €" becomes "1234.56", as stripString drops the dots and the euro
				// sign and turns the comma into a dot.
				c.Value = stripString(tmp);

			}
			else if (tmp.Length > 1 && tmp[tmp.Length - 1] == '%')
			{
				try
				{
                    // Text mentioning Sollzins is kept as text even though it ends in a percent
                    // sign.
                    if (!tmp.Contains("Sollzins"))
                    {

                        // The percent value is divided by 100 so the cell holds the fraction that
                        // a percent format expects; any failure here falls back to text.
                        double dtmp = Extensions.toProzent(tmp) * 0.01;

                        c.Value = stripString(dtmp.ToString());
                        if (validpercenttwodez.IsMatch(tmp))
                        {
                            c.CellFormat = eCellFormat.percent2;
                        }
                        else if (validpercentthreedez.IsMatch(tmp))
                        {
                            c.CellFormat = eCellFormat.percent3;
                        }
                        else
                        {
                            c.CellFormat = eCellFormat.percent4;
                        }
                    }
                    else
                    {
                        c.CellFormat = eCellFormat.stringg;
                    }

                }
				catch
				{
					c.CellFormat = eCellFormat.stringg;
				}
			}

			else if (validdate.IsMatch(tmp))
			{
				try
				{
					DateTime date = Extensions.toDateTime(tmp);

					// This exception is caught just below, so dates before 1900 end up as text
					// cells.
					if (date.Year < 1900)
					{
						throw new Exception("Fehler bei Excel Export. Datumswerte kleiner 01.01.1900 werden nicht unterstützt!");
					}

					// Adding half a day before the subtraction keeps the whole-day count
					// independent of the time of day.
					date = date.AddHours(12);

					long days = date.Subtract(new DateTime(1900, 01, 01)).Days;
					// The day count plus 2 gives Excel's serial: serials start at 1, and Excel
					// counts a 29 February in 1900; e.g. 01.03.1900 is 59 days after the base and
					// becomes 61.
					c.Value = (days + 2).ToString();
					c.CellFormat = eCellFormat.date;
				}
				catch
				{
					c.CellFormat = eCellFormat.stringg;
				}
			}
			else if (validinteger.IsMatch(tmp))
			{
				// Pure digits pass through unchanged, apart from any leading zeros, which are kept
				// as text digits.
				c.Value = stripString(tmp);
				c.CellFormat = eCellFormat.integer;
			}
			else if (validintegerTTZ.IsMatch(tmp))
			{
				// E.g. "1.234" becomes "1234" and "12,5" becomes "12.5", because dots are dropped
				// and commas turn into dots.
				c.Value = stripString(tmp);
				c.CellFormat = eCellFormat.integerTTZ;
			}
			else
			{
					  
				c.CellFormat = eCellFormat.stringg;
			}
		}


        /// <summary>
        /// Keeps only digits and minus signs, turns each comma into a dot and drops every other
        /// character, including dots and spaces; null or empty gives "".
        /// </summary>
        static string stripString(string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return "";
            }
            string clean = string.Empty;
            for (int i = 0; i < value.Length; i++)
            {
                switch (value[i])
                {
                    case '-':
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        {
                            clean += value[i];
                            break;
                        }
                    case ',':
                        {
                            clean += ".";
                            break;
                        }
                }
            }
            return clean;
        }
    }
}
