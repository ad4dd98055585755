using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Finanzplaner.Schnittstellen.ExcelCSV;

namespace Finanzplaner.Allgemein
{
	/// <summary>
	/// Holds a table as rows of string cells and moves it between CSV files and Excel sheets. Read
	/// fills Lines from a path or from raw Excel bytes, and Write saves Lines as CSV.
	/// </summary>
	public class ExcelCsvWriterReader
	{

		/// <summary>
		/// Row-major list of cells. Row 0 is the header row that BuildDictionary uses.
		/// </summary>
		public List<List<string>> Lines = new List<List<string>>();
		public bool UseAllLines;
		string PathOfExcelFile;
		byte[] BytesOfExcelFile;
		string _sep = ";";
		Dictionary<string, int> _dict = new Dictionary<string, int>();

		StringBuilder cellbuilder = new StringBuilder();
		/// <summary>
		/// Parser state for readCSV. A cell or row only moves into Lines once a separator, a line
		/// break or the end of the file finalizes it.
		/// </summary>
		List<string> oneline = new List<string>();

		// verweist auf einen Dateipfad für den Import
		public ExcelCsvWriterReader(string path)
		{
			if (!File.Exists(path))
			{
				throw new Exception(path + " existiert nicht");
			}
			PathOfExcelFile = path;
		}

		// verweist auf den benötigten Dateiinhalt zur umwandlung in eine CSV
		public ExcelCsvWriterReader(byte[] bytesExcelFile)
		{
			BytesOfExcelFile = bytesExcelFile;
		}



		public void print()
		{
		}
		public void Write(string path)
		{
			using (System.IO.StreamWriter w = new System.IO.StreamWriter(path, false,TextEncodings.GetDefaultEncoding()))
			{
				foreach (var l in Lines)
				{
					for (int i = 0; i < l.Count; i++)
					{
						var cell = l[i];

						// Cells that contain a quote, a line break or the separator are wrapped in
						// quotes with inner quotes doubled, e.g. a"b becomes "a""b".
						if (cell.Contains("\"") || (cell.Contains("\r") || cell.Contains("\n")) || cell.Contains(_sep))
						{
							w.Write("\"" + cell.Replace("\"", "\"\"") + "\"");
						}
						else
						{
							w.Write(cell);
						}

						// A row with no cells writes nothing, not even a line break.
						if (i == l.Count - 1)
						{
							w.Write("\r\n");
						}
						else
						{
							w.Write(_sep);
						}
					}
				}
			}
		}

		public void KillLineBreaks()
		{
			foreach (var l in Lines)
			{
				for (int i = 0; i < l.Count; i++)
				{
					l[i] = l[i].Replace("\r", "");
					l[i] = l[i].Replace("\n", " ");
				}
			}
		}

		public void Read(int ind = 0)
		{
			List<List<string>> Raw1 = new List<List<string>>();

			if (PathOfExcelFile != null)
			{
				// The extension check ignores case. Any other extension leaves Raw1 empty, so
				// Lines ends up empty.
				if (PathOfExcelFile.ToLower().EndsWith(".csv"))
				{
					readCSV();
					Raw1 = Lines;
				}
				else if (PathOfExcelFile.ToLower().EndsWith(".xls") || PathOfExcelFile.ToLower().EndsWith(".xlsx"))
				{
					Raw1 = ExcelCSVHelpers.getExcelAsComplexCSV(PathOfExcelFile, ind);
				}
			}
			else if (BytesOfExcelFile != null)
			{
				Raw1 = ExcelCSVHelpers.getExcelAsComplexCSV(BytesOfExcelFile, ind);
			}
			else
			{
				throw new Exception("no path and no bytes");
			}

			Lines = new ViewModel.FpList<List<string>>();

			if (UseAllLines)
			{
				Lines = Raw1;
				return;
			}

			// Rows are taken up to the first row whose cells are all empty. That row and every row
			// after it are dropped.
			foreach (var l in Raw1)
			{
				bool valid = false;
				foreach (var cell in l)
				{
					if (!String.IsNullOrEmpty(cell)) valid = true;
				}
				if (valid) Lines.Add(l);
				else break;
			}
		}

		public Dictionary<string, int> GetDict()
		{
			return _dict;
		}

		/// <summary>
		/// Maps each header cell of row 0 to its column index. Lines must not be empty, and two
		/// headers that match after normalizing make Dictionary.Add throw.
		/// </summary>
		public void BuildDictionary()
		{
			int count = 0;
			_dict.Clear();
			foreach (var line in Lines[0])
			{
				// Normalizes the header so lookups ignore case, "- ", line breaks and ß versus ss.
				_dict.Add(line.Replace("- ", "").Replace("\n", "").Replace("\r", "").Replace("ß", "ss").ToLower(), count++);
			}
		}

		private void readCSV()
		{
			// um \"\" in der csv zu erkennen
			int quotinouscounter = 0;
			int quoteTotal = 0;
			// An odd number of quotes seen so far means the reader is inside a quoted cell, so
			// separators and line breaks there count as text.
			Func<bool> isQouting = () => quoteTotal % 2 == 1;

			bool prevItemwasNewLine = false;
			using (var sr = new StreamReader(PathOfExcelFile, TextEncodings.GetDefaultEncoding()))
			{
				while (sr.Peek() >= 0)
				{
					var item = ((char)sr.Read()).ToString();

					if (item == "\"")
					{
						quotinouscounter++;
						quoteTotal++;
					}
					else
					{
						// verdoppelte Anführungszeichen als einfache übernehmen
						if (quotinouscounter > 1)
						{
							if (quotinouscounter % 2 == 1)
							{
								for (int i = (quotinouscounter - 1) / 2; i > 0; i--)
								{
									cellbuilder.Append("\"");
								}
							}
							else
							{
								// An even run that opens the cell closes it as well ("" or """"), so
								// its first and last quote are not text.
								for (int i = cellbuilder.Length == 0 ? quotinouscounter / 2 - 1 : quotinouscounter / 2; i > 0; i--)
								{
									cellbuilder.Append("\"");
								}
							}
						}

						if (item == "\r" || item == "\n")
						{
							if (isQouting())
							{
								cellbuilder.Append(item);
							}
							else
							{
								// CR LF, and blank lines, end the row only once. The second break
								// character does not add an empty cell.
								if (!prevItemwasNewLine)
								{
									finalizeCell(true);
								}
								finalizeOneline();
							}
						}
						else if (item == _sep)
						{
							if (isQouting())
							{
								cellbuilder.Append(item);
							}
							else
							{
								finalizeCell(false);
							}
						}
						else
						{
							cellbuilder.Append(item);
						}
						quotinouscounter = 0;
					}

					prevItemwasNewLine = item == "\r" || item == "\n";
				}
			}
			// The row that is open at the end of the file is finished as at a line break, with the
			// quotes still pending (doubled ones, and the closing one) taken as there; a cell left
			// inside an open quote is finished too.
			cellbuilder.Append('"', cellbuilder.Length == 0 && quotinouscounter > 0 && quotinouscounter % 2 == 0 ? quotinouscounter / 2 - 1 : quotinouscounter / 2);
			if ((!prevItemwasNewLine || isQouting()) && (cellbuilder.Length > 0 || oneline.Count > 0))
			{
				finalizeCell(true);
			}
			finalizeOneline();
		}

		private void finalizeOneline()
		{
			// Empty rows are not added.
			if (oneline.Count > 0)
			{
				Lines.Add(oneline);
				oneline = new List<string>();
			}
		}
		private void finalizeCell(bool linebeginns) // if linebeginns then actOnLineEnding else actOnSeparator
		{
			oneline.Add(cellbuilder.ToString());
			cellbuilder = new StringBuilder();
		}

		public void Write()
		{
			Write(PathOfExcelFile);
		}

		/// <summary>
		/// Counts semicolons, commas and tabs across the whole file, including those inside quotes.
		/// The separator must win outright, and ties fall back to semicolon.
		/// </summary>
		public void GuessAndSetSeparator()
		{
			int cSemikolon = 0;
			int cKomma = 0;
			int cTabs = 0;
			using (StreamReader fs = new StreamReader(PathOfExcelFile, TextEncodings.GetDefaultEncoding()))
			{
				while (fs.Peek() >= 0)
				{
					string buffer = ((char)fs.Read()).ToString();
					if (buffer == ";")
					{
						cSemikolon++;
					}
					else if (buffer == ",")
					{
						cKomma++;
					}
					else if (buffer == "\t")
					{
						cTabs++;
					}

				}
			}

			if (cTabs > cKomma && cTabs > cSemikolon)
			{
				_sep = "\t";
			}
			else if (cKomma > cSemikolon && cKomma > cTabs)
			{
				_sep = ",";
			}
			else
			{
				_sep = ";";
			}
		}

	}
}
