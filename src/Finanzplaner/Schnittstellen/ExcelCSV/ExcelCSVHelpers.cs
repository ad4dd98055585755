using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ExcelDataReader;

namespace Finanzplaner.Schnittstellen.ExcelCSV
{
	/// <summary>
	/// Liest ein Arbeitsblatt einer Excel-Datei (.xls oder .xlsx) als Tabelle von Texten, so wie
	/// ExcelCsvWriterReader sie aus einer CSV-Datei erhält.
	/// </summary>
	public static class ExcelCSVHelpers
	{
		/// <summary>
		/// Dateifilter für Öffnen-/Speichern-Dialoge; der zweite Eintrag nimmt Excel und CSV.
		/// </summary>
		public static string getExcelCSVFilterFileOpenSaveDialog()
		{
			return "Excel (*.xls, *.xlsx)|*.xls;*.xlsx|Excel/CSV (*.xls, *.xlsx, *.csv)|*.xls;*.xlsx;*.csv|CSV (*.csv)|*.csv";
		}

		public static List<List<string>> getExcelAsComplexCSV(string path, int sheetIndex)
		{
			using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				return getExcelAsComplexCSV(stream, sheetIndex);
			}
		}

		public static List<List<string>> getExcelAsComplexCSV(byte[] bytes, int sheetIndex)
		{
			using (MemoryStream stream = new MemoryStream(bytes))
			{
				return getExcelAsComplexCSV(stream, sheetIndex);
			}
		}

		/// <summary>
		/// Zahlen kommen als deutscher Text ohne Tausenderpunkte, Datumswerte als Excel-Tageszahl
		/// (so wie der CSV-Import sie über Wert2DateTime liest), leere Zellen als "".
		/// </summary>
		static List<List<string>> getExcelAsComplexCSV(Stream stream, int sheetIndex)
		{
			List<List<string>> lines = new List<List<string>>();
			using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
			{
				for (int i = 0; i < sheetIndex; i++)
				{
					if (!reader.NextResult())
					{
						throw new Exception("Das Arbeitsblatt " + (sheetIndex + 1) + " gibt es in der Datei nicht.");
					}
				}
				CultureInfo de = CultureInfo.GetCultureInfo("de-DE");
				while (reader.Read())
				{
					List<string> line = new List<string>();
					for (int c = 0; c < reader.FieldCount; c++)
					{
						object value = reader.GetValue(c);
						if (value == null)
						{
							line.Add("");
						}
						else if (value is DateTime)
						{
							line.Add(((int)((DateTime)value).ToOADate()).ToString(CultureInfo.InvariantCulture));
						}
						else if (value is double)
						{
							line.Add(((double)value).ToString(de));
						}
						else
						{
							line.Add(Convert.ToString(value, de));
						}
					}
					lines.Add(line);
				}
			}
			return lines;
		}
	}
}
