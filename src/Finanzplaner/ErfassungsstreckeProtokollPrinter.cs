/*
 * Builds the PDF pages of a self-check protocol for one case through cPDFWrapper_NEU_Derived. The
 * constructor that takes settings and a case prepares the PDF document, and the parameterless one
 * leaves the wrapper and case unset. CreateSummaryTable adds a portrait page with a two-column
 * table built from the public timestamp and contact fields, which the caller sets beforehand.
 * FillTable walks a RecEntry tree recursively and writes each accepted, differing,
 * comparison-relevant entry as a row. When a table nears the page bottom, FillTable draws it and
 * starts a fresh landscape table through createTableFirstPage. The counter field carries row
 * striping across recursion levels.
 */
using System.Collections.Generic;
using System.Drawing;
using DrawingWrapper;
using Finanzplaner.Daten3P.Comparer;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using PdfSharp;
using PdfSharp.Drawing;
using System;
using System.Globalization;
using System.Linq;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Finanzplaner
{
    public sealed class ErfassungsstreckeProtokollPrinter : IDisposable
    {
        #region Fields
		private cPDFWrapper_NEU_Derived _pdfWrapper;
		private double _cursorY;
		private readonly Fall _fall;
		private CultureInfo _ci = CultureInfo.GetCultureInfo("de-DE");
		private Einstellungen _einstellungen;
		private readonly XColor _bg_color;
		/// <summary>
		/// Horizontal indent per nesting level in FillTable; a row at indent_lvl 2 is shifted by
		/// 0.5.
		/// </summary>
		private readonly double _space_offset = 0.25;
		/// <summary>
		/// Count of data rows on the current landscape table, shared by all recursive FillTable
		/// calls so striping continues through nested groups; reset to 0 whenever a new table is
		/// started.
		/// </summary>
		private int counter = 0;
		#endregion

		#region Public Fields
        /// <summary>
        /// These values are written into the summary table as they stand, so they must be set
        /// before CreateSummaryTable is called.
        /// </summary>
        public string _mirinia_email;
        public string _mirinia_mobilfunknummer;
        public DateTime _mirinia_versendet_am;
        public DateTime _mirinia_verifiziert_am;
        public DateTime _mirinia_kunde_fertiggestellt_am;
		/// <summary>
		/// Unset DateTime fields keep their default (year 1), and AddProtocolEntries replaces that
		/// default with the current time for this field only.
		/// </summary>
		public DateTime _mirinia_berater_fertiggestellt_am = DateTime.Now;
        public string _mirinia_letzte_zwischenspeicherung_am;
		#endregion

		#region Constructors
		/// <summary>
		/// _einstellungen is null here, so Init creates no PDF wrapper and _fall and _bg_color stay
		/// at their defaults.
		/// </summary>
		public ErfassungsstreckeProtokollPrinter()
		{
			Init();
		}
		#endregion

		#region Constructors
		/// <summary>
		/// The fields must be assigned before Init, because Init reads _einstellungen to decide
		/// whether to create and prepare the wrapper.
		/// </summary>
		public ErfassungsstreckeProtokollPrinter(Einstellungen einstellungen, Fall f)
		{
			_einstellungen = einstellungen;
			_fall = f;
			Init();
			_bg_color = GetBGColor(einstellungen);
		}
		#endregion

		#region Implementation
		/// <summary>
		/// The wrapper is created only when both the settings and their Optionen exist; otherwise
		/// _pdfWrapper stays null.
		/// </summary>
		private void Init()
		{
			if (_einstellungen != null)
			{
				if (_einstellungen.Optionen != null)
				{
					_pdfWrapper = new cPDFWrapper_NEU_Derived(_einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
					_pdfWrapper.PreparePDF("Beispielhaus AG", "Finanz-SelbstCheck-Protokoll");
				}
			}
		}

        /// <summary>
        /// Adds a portrait page and a table of two equal columns, each half of table_width, placed
        /// at the left border and _cursorY on the last page's graphics. The table is filled with
        /// label/value rows and returned without being drawn.
        /// </summary>
        public TableNeu_NEU CreateSummaryTable()
        {
            _pdfWrapper.AddPage(PageOrientation.Portrait);

            var table_widths = new List<double>()
                {PdfConstants.table_width / 2.0, PdfConstants.table_width / 2.0};

            var ret = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
                table_widths, new XPoint(PdfConstants.distance_border_left, _cursorY), _pdfWrapper.GetGFXLast(),
                PdfConstants.table_width, "Protokollierung des Finanz-SelbstCheck Abschluss", false);

            AddProtocolEntries(ret);
            return ret;
        }

        private void AddProtocolEntries(TableNeu_NEU t)
        {
            var kunde = _fall.Kunde;
			// An empty Titel becomes an empty part, so Join yields a double space, e.g. "Herr",
			// "", "Max", "Muster" gives "Herr  Max Muster".
			var full_name = new List<string>() {AnredeConverter.Convert(kunde.Anrede), (string.IsNullOrEmpty(kunde.Titel) ? "" : kunde.Titel), kunde.Vorname, kunde.Nachname};

			// Year 1 is the DateTime default, meaning the field was never set.
			if (_mirinia_berater_fertiggestellt_am.Year == 1)
            {
                _mirinia_berater_fertiggestellt_am = DateTime.Now;
			}

			// Day.month.year with 24-hour hours and minutes.
			var ts_format = "dd.MM.yyyy HH:mm";
            AddProtocolEntry(t,"Das Protokoll ist zugehörig zu folgendem Kunden:", string.Join(" ", full_name));
            AddProtocolEntry(t, "Finanz-SelbstCheck Einladung ging an die E-Mail-Adresse:", _mirinia_email);
            AddProtocolEntry(t, "Verifizierungscode zum Finanz-SelbstCheck wurde folgende Mobilfunknummer gesendet", _mirinia_mobilfunknummer);
            AddProtocolEntry(t, "Finanz-SelbstCheck wurde erstellt und an Kunde versendet am:", _mirinia_versendet_am.ToString(ts_format));
            AddProtocolEntry(t, "Der Kunde hat den Finanz-SelbstCheck verifiziert am:", _mirinia_verifiziert_am.ToString(ts_format));
            AddProtocolEntry(t, "Der Kunde hat Finanz-SelbstCheck abgeschlossen und an den Berater gesendet am:", _mirinia_kunde_fertiggestellt_am.ToString(ts_format));
            AddProtocolEntry(t, "Der Berater hat die Kundendaten in Fall übertragen und den Finanz-SelbstCheck abgeschlossen am:", _mirinia_berater_fertiggestellt_am.ToString(ts_format));
            AddProtocolEntry(t, "Der Berater hat zuletzt zwischengespeichert am:", _mirinia_letzte_zwischenspeicherung_am);
		}


		/// <summary>
		/// Bottom alignment puts a short value on the same line as the last line of a wrapped
		/// label.
		/// </summary>
		private void AddProtocolEntry(TableNeu_NEU t, string label, string text)
		{
			t.add_row();
			t.get_cell(1).text = label;
			t.get_cell(2).text = text;
			t.row.VAlign(VAlignment.Bottom);
		}

		/// <summary>
		/// Adds a landscape page and a five-column table with a bold header row. Each column starts
		/// at table_width_quer / 5; the first gets +2 and the other four −0.5 each, so the total
		/// width is unchanged (+2 − 4 × 0.5 = 0).
		/// </summary>
		private TableNeu_NEU createTableFirstPage()
		{
			_pdfWrapper.AddPage(PageOrientation.Landscape);

			var SPALTEN_MIRINIA = 5;
			var table_widths = new List<double>();
			for (var i = 1; i <= SPALTEN_MIRINIA; i++)
			{
				table_widths.Add(PdfConstants.table_width_quer / SPALTEN_MIRINIA);
			}
			table_widths[0] += 2;
			table_widths[1] -= .5;
			table_widths[2] -= .5;
			table_widths[3] -= .5;
			table_widths[4] -= .5;


			var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), table_widths,
				new XPoint(PdfConstants.distance_border_left, _cursorY), _pdfWrapper, PdfConstants.table_width_quer,
				$"Protokoll für {_fall.Kunde.Ergebnisse.VollerName}", false, false) {isQuerformat = true};
			table.add_row();

			var row = table.row.Font(PdfConstants.bold_font);
			table.get_cell(1).text = "Feldbezeichnung";
			table.get_cell(2).text = "Alter Wert";
			table.get_cell(3).text = "Neuer Wert";
			table.get_cell(4).text = "Übernommenen";
			table.get_cell(5).text = "Status";

			return table;
		}

		/// <summary>
		/// Colors rows whose counter is even, so the first, third, fifth data row on each table get
		/// the background; the header row is not counted.
		/// </summary>
		private void AddBGToTableRowIfOdd(int i, TableNeu_NEU table)
		{
			if (i % 2 == 0)
			{
				table.row.BgColor(_bg_color);
			}
		}

		/// <summary>
		/// An entry is relevant if any one of the three comparison flags is set.
		/// </summary>
		private bool ShouldBeShown(RecEntry recEntry)
		{
			return recEntry.UseForComparisonMIRINIA
			       || recEntry.UseForComparisonRp
			       || recEntry.UseForComparisonBav;
		}

		/// <summary>
		/// table is passed by ref because a page break replaces it, and the caller must get back
		/// the latest, still undrawn table. Entries keyed "Gesellschaft" are skipped with all their
		/// children.
		/// </summary>
		private void FillTable(RecEntry tableHistory, ref TableNeu_NEU table, OutlineContainer linkContainer,
			int indent_lvl = 0)
		{
			if(tableHistory == null) return;
			if(tableHistory.Entries == null) return;

			foreach (var entry in tableHistory.Entries)
			{
				if (entry.Key == "Gesellschaft") continue;
				var entry_value = entry.Value;
				// A null value in Entries yields add_entry false, so the entry is skipped.
				var add_entry = entry_value != null && entry_value.IsAccepted && entry_value.IsDifferent && ShouldBeShown(entry_value);
				OutlineContainer childContainer = null;
				if (entry_value != null)
				{
					if (entry_value.Entries != null)
					{
						// When _cursorY plus the table height reaches the page height minus the
						// bottom margin minus 0.5, the current table is drawn and a new page and
						// table begin.
						if (_cursorY + table.GetHeight() >=
						    PdfConstants.page_height_quer - PdfConstants.distance_border_bottom - 0.5)
						{
							table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
							table = createTableFirstPage();
							counter = 0;
						}

						// A group entry gets a label-only row and an outline node only when it
						// qualifies itself; its children are still visited either way.
						if (add_entry)
						{
							table.add_row();
							table.get_cell(1).text = entry_value.Label;
							table.get_cell(1).XOffset(indent_lvl * _space_offset);
							childContainer = new OutlineContainer(entry_value.Label, _pdfWrapper.GetGFXLast(),
								_pdfWrapper.CurrPageNumber);
							linkContainer?.Add(childContainer, 0, true, false);
							AddBGToTableRowIfOdd(counter, table);
							counter++;
						}


						// If no row was added, childContainer is null, so descendants are not
						// linked into the outline.
						FillTable(entry_value, ref table, childContainer, indent_lvl + 1);
						// Group entries never get the four value columns; only leaf entries do.
						continue;
					}
				}

				if (add_entry)
				{
					if (_cursorY + table.GetHeight() >=
					    PdfConstants.page_height_quer - PdfConstants.distance_border_bottom - 0.5)
					{
						table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
						table = createTableFirstPage();
						counter = 0;
					}


					// The one value type drives formatting of all three value columns.
					var recEntryValueType = entry_value.ValueType;

					table.add_row();
					// Strips KVZusatzbeitraege.INVISIBLE_CHARACTER so it does not appear in the
					// printed label or outline entry.
					var label = entry_value.Label.Replace(KVZusatzbeitraege.INVISIBLE_CHARACTER, "");
					table.get_cell(1).text = label;


					table.get_cell(2).text = formatValue(recEntryValueType, entry_value.SourceValue);
					table.get_cell(3).text = formatValue(recEntryValueType, entry_value.TargetValue);
					table.get_cell(4).text = formatValue(recEntryValueType, entry_value.UpdateValue);
					table.get_cell(5).text = GetTextForAction(entry_value);
					table.get_cell(5).fg_color = GetNoteTextColor(entry_value);
					table.get_cell(5).font = PdfConstants.bold_font;

					// Records the label with the current graphics and page number so the outline
					// can point to this row.
					var linkTableRow = new OutlineContainer(label, _pdfWrapper.GetGFXLast(),
						_pdfWrapper.CurrPageNumber);
					linkContainer?.Add(linkTableRow, 0, true, false);

					AddBGToTableRowIfOdd(counter, table);
					counter++;

					var c = table.get_cell(1).XOffset(indent_lvl * _space_offset);
				}
			}
		}

		/// <summary>
		/// Checks in order added, removed, changed; the first match sets the text. An entry
		/// matching none of them yields an empty string.
		/// </summary>
		private string GetTextForAction(RecEntry entry)
		{
			if (entry != null)
			{
                var text_for_action = "";
                if (IsAdded(entry))
                {
                    text_for_action = "Hinzugefügt durch Kunde";
                    text_for_action = HandleChanged(entry, text_for_action);
                }
                else if (IsRemoved(entry))
                {
                    text_for_action = "Gelöscht durch Kunde";
                    text_for_action = HandleChanged(entry, text_for_action);
                }
                else if (IsChanged(entry))
                {
					// For an accepted change, "Berater" is chosen when UpdateValue differs from
					// TargetValue, otherwise "Kunde".
					text_for_action = "Geändert durch ";
                    if (entry.IsAccepted)
                        text_for_action += entry.TargetValue != entry.UpdateValue ? "Berater" : "Kunde";
                    else
                        text_for_action = HandleChanged(entry, text_for_action);
                }

				return text_for_action;
			}

			return "";
		}

		/// <summary>
		/// For an accepted entry, a second line is appended only when UpdateValue differs from
		/// TargetValue. For a rejected entry, the text is replaced entirely by a note that the old
		/// value stays, formatted as a date when IsDate is set.
		/// </summary>
		private string HandleChanged(RecEntry entry, string text_for_action)
		{
			if (entry.IsAccepted)
			{
                if (entry.TargetValue != entry.UpdateValue)
                    text_for_action += ", \r\ngeändert durch Berater";
            }
            else
            {
                text_for_action = "Alter Wert " + entry.SourceValue + " bleibt";
                if (entry.IsDate)
                    text_for_action = "Alter Wert " + ConvertDateTime(entry.SourceValue) + " bleibt";
            }

			return text_for_action;
		}

		private XColor GetNoteTextColor(RecEntry entry)
		{
			// && binds tighter than ||, so a removed entry that is also different fails both parts
			// and falls through to Firebrick.
			if (IsAdded(entry) || IsChanged(entry) && !IsRemoved(entry))
			{
				return XColors.ForestGreen;
			}
			else if (IsRemoved(entry))
			{
				return XColors.Firebrick;
			}

			return XColors.Black;
		}

		/// <summary>
		/// Mixes 80 % white with 20 % of the header background per channel, at alpha 51. For a
		/// background of (0, 0, 255): R = 0.8·255 + 0.2·0 = 204, G = 204, B = 255. The int cast
		/// truncates fractions.
		/// </summary>
		private XColor GetBGColor(Einstellungen einstellungen)
		{
			var bgclr = XColor.FromArgb(einstellungen.Optionen.DruckUeberschriftHintergrund);
			double percentage = 0.2;
			var font_clr = XColor.FromArgb(255, 255, 255);
			var new_clr = XColor.FromArgb(51,
				(int) ((1 - percentage) * font_clr.R + percentage * bgclr.R),
				(int) ((1 - percentage) * font_clr.G + percentage * bgclr.G),
				(int) ((1 - percentage) * font_clr.B + percentage * bgclr.B));
			return new_clr;
		}

		private string formatValue(eValueType type, string value)
        {
            // Null, the literal "null" and empty strings all give null, which leaves the cell
            // empty.
            if (value == null || value == "null" || string.IsNullOrEmpty(value)) return null;
			switch (type)
			{
				case eValueType.Boolean:
				{
					// Only a case-insensitive "true" gives "Ja"; any other text gives "Nein".
					string display_value = value.ToLower() == "true" ? "Ja" : "Nein";

					return display_value;
				}
				case eValueType.Date:
					return ConvertDateTime(value);
				case eValueType.Days:
				{
					var display_value = value + " Tage";
					return display_value;
				}
				case eValueType.EuroMitCent:
				{
					var format = eStringFormatZero.NormalWithCents;
					var display_value = value.toBetrag().toEuroString(format);
					return display_value;
				}
				case eValueType.EuroOhneCent:
				{
					var display_value = value.toBetrag().toEuroStringOhneCents();
					return display_value;
				}
				case eValueType.Integer:
				{
					var display_value = value.toInt().ToString();
					return display_value;
				}
				case eValueType.Months:
				{
					var display_value = value.toInt() + " Monate";
					return display_value;
				}
				case eValueType.Prozent:
				{
					var display_value = value.toBetrag().toProzentString();
					return display_value;
				}
				case eValueType.Liter:
				{
					var display_value = value.toBetrag() + " Liter";
					return display_value;
				}
				#region ValueType.bvProzentOhneKomma
				case eValueType.Prozenz3Decimals:
				{
					var format = eStringFormatZero.NormalWithCents;
					var display_value = value.toBetrag().toProzentString3(format);
					return display_value;
				}
				#endregion
				// Types without a case are printed as the raw string.
				default:
					return value;
			}
		}

		/// <summary>
		/// Added means the source is missing (null or "null") and the target is present.
		/// </summary>
		private bool IsAdded(RecEntry entry)
		{
			var source_value = entry.SourceValue;
			var target_value = entry.TargetValue;
			if ((source_value == null || source_value == "null") && target_value != null && target_value != "null")
				return source_value != target_value;
			return false;
		}

		private bool IsChanged(RecEntry entry)
		{
			return entry.IsDifferent;
		}

		/// <summary>
		/// Treats null and the literal "null" as equal to each other.
		/// </summary>
		private bool IsTheSame(RecEntry entry)
		{
			if (entry.SourceValue != entry.TargetValue)
			{
				if ((entry.SourceValue == "null") && entry.TargetValue == null ||
				    (entry.SourceValue == null) && entry.TargetValue == "null")
					return true;

				return false;
			}

			return true;
		}

		/// <summary>
		/// Removed means the source is present and the target is missing (null or "null").
		/// </summary>
		private bool IsRemoved(RecEntry entry)
		{
			if ((entry.SourceValue != null && entry.SourceValue != "null") &&
			    (entry.TargetValue == null || entry.TargetValue == "null"))
				return true;
			return false;
		}

		/// <summary>
		/// Parsing uses Convert.ToDateTime with the current culture. On a FormatException, the
		/// message goes to the console and the input is returned unchanged.
		/// </summary>
		private string ConvertDateTime(string dt, string format = "dd.MM.yyyy")
		{
			try
			{
				DateTime dateValue = Convert.ToDateTime(dt);
				return dateValue.ToString(format);
			}
			catch (FormatException)
			{
				Console.WriteLine("'{0}' is not in the proper format.", dt);
				return dt;
			}
		}
        #endregion

        #region IDisposable
        /// <summary>
        /// Releases nothing; the PDF wrapper is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }
		#endregion
	}
}
