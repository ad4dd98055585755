/*
 * Turns a capital account calculation into a PDF report. The constructor recomputes every payment
 * position and the calculator, then prepares the PDF wrapper. RenderDocument adds the selected
 * sections in a fixed order: headline, input table with result box, payment table, chart, notes
 * and closing notice. It then adds header, footer and cover data and returns the drawing wrapper.
 * The section methods share the y_offset field as their start position. Called with draw set to
 * false, they build their table only to measure its height, so RenderDocument can start a new page
 * before drawing.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.FromInterop.Pdf.Common;
using PdfSharp;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PDFGenerator = Finanzplaner.PDFGenerator;
using Data = Finanzplaner.Data;

namespace Reports
{
	internal sealed class CapitalAccountReport
	{
		/// <summary>
		/// Input set taken from the passed data; the same object is handed to the calculator, so
		/// both read the same payment positions.
		/// </summary>
		private KapitalKontoRechnerEingaben _rechnerEingaben;
		/// <summary>
		/// Result of the calculator run made in the constructor; the result box and the closing
		/// notice read sums and method texts from it.
		/// </summary>
		private KapitalKontoRechnerErgebnis _rechnerErgebnis;
		private Finanzplaner.Rechner.KapitalKontoRechner _rechner;
		private Finanzplaner.Kundenverwaltung.Fall _fall;
		/// <summary>
		/// PDF wrapper that owns the pages; every section draws on its last graphics context, so
		/// content always goes to the most recently added page.
		/// </summary>
		private Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived _pdfSite;
		private Data.Einstellungen _einstellungen;
		/// <summary>
		/// Current vertical drawing position. Each section builds its table at this value, so it
		/// must be set before a section method is called, including the measuring call.
		/// </summary>
		private double y_offset;

		/// <summary>
		/// Performs all calculation up front, so RenderDocument only formats results that already
		/// exist.
		/// </summary>
		internal CapitalAccountReport(Data.Daten data, Data.Einstellungen settings)
		{
			this._einstellungen = settings;
			_fall = data.Fall;
            _rechner = new Finanzplaner.Rechner.KapitalKontoRechner();
            _rechnerEingaben = data.Kapitalkonto;
			_rechner.Eingaben = _rechnerEingaben;
            // Each payment position is computed on its own before the calculator runs over the
            // whole input set.
            foreach (KapitalKontoRechnerZahlungsposition zp in _rechnerEingaben.Zahlungspositionen)
                zp.Berechnen();
			_rechner.Berechnen();
            _rechnerErgebnis = _rechner.Ergebnis;
			_pdfSite = new cPDFWrapper_NEU_Derived(_einstellungen.Optionen, PDFGenerator.PrintHelpers.getResourcesAssembly());
            _pdfSite.PreparePDF("Musterfirma AG", "Kapitalkontoberechnung");
        }

		/// <summary>
		/// Reads the section switches from the print options and renders only the chosen sections.
		/// The closing notice is always rendered.
		/// </summary>
		internal DWrapper RenderDocument(PDFGenerator.kapitalkonto_print_object opt)
		{
			bool deckblatt = opt.is_option_set("Deckblatt");
			bool inhaltsverzeichnis = opt.is_option_set("Inhaltsverzeichnis");
			bool berechn = opt.is_option_set("Berechnung");
			bool tabelle = opt.is_option_set("Tabelle");
			bool diagramm = opt.is_option_set("Diagramm");
			bool notizen = opt.is_option_set("Notizen");
			bool hinweis = true;

			_pdfSite.AddPage();
			// The headline starts 0.3 above the regular top border.
			y_offset = PDFGenerator.PdfConstants.distance_border_top-0.3;

			HeadlineRenderer gc = new HeadlineRenderer(_pdfSite,_einstellungen);

			// heading
			string heading = "Kapitalkontoberechnung vom " + _fall.Prognosedatum.ToShortDateString();
			if (!string.IsNullOrEmpty(_rechnerEingaben.Beschreibung))
				heading += " für " + _rechnerEingaben.Beschreibung;
			// DrawHeadline returns the height it used, so the offset grows by that height plus the
			// standard gap between tables.
			y_offset += gc.DrawHeadline(heading, y_offset, true)
				+ PDFGenerator.PdfConstants.distance_between_tables;

			if(berechn)
			{
				// The input table handles its own page breaks, and its return value is assigned,
				// not added, as the new position.
				y_offset = Berechnung() + PDFGenerator.PdfConstants.distance_between_tables;
				// The result box is measured first without drawing. If it would cross the bottom
				// margin, a new page is started and the offset reset before the drawing call,
				// because the table is placed at y_offset when it is created.
				if (y_offset + BerechnungErgebnis(false) > PDFGenerator.PdfConstants.page_height - PDFGenerator.PdfConstants.distance_border_bottom)
				{
					_pdfSite.AddPage();
					y_offset = PDFGenerator.PdfConstants.distance_border_top;
				}
				y_offset += BerechnungErgebnis() + PDFGenerator.PdfConstants.distance_between_tables;
			}
			
			if(tabelle)
			{
				// Like the input table, the payment table breaks across pages itself and yields
				// the new position directly.
				y_offset = Tabelle() + PDFGenerator.PdfConstants.distance_between_tables;
			}

			if(diagramm)
			{
				// Same measure, break and draw pattern as the result box, so the chart is never
				// split between pages.
				if (y_offset + Diagramm(false) > PDFGenerator.PdfConstants.page_height - PDFGenerator.PdfConstants.distance_border_bottom)
				{
					_pdfSite.AddPage();
					y_offset = PDFGenerator.PdfConstants.distance_border_top;
				}
				y_offset += Diagramm() + PDFGenerator.PdfConstants.distance_between_tables;
			}
			
			if(notizen)
			{
				if (NotesTableLayout.HasText(_rechnerEingaben.Notizen))
				{ 
					// DrawNotes returns the position after the notes, so its result replaces the
					// offset.
					y_offset = NotesTableLayout.DrawNotes(_rechnerEingaben.Notizen, y_offset, _pdfSite, _einstellungen, false, Assignment.keine, "Notizen", null);
				}
			}
			
			if(hinweis)
			{
				if (y_offset + Hinweis(false) > PDFGenerator.PdfConstants.page_height - PDFGenerator.PdfConstants.distance_border_bottom)
				{
					_pdfSite.AddPage();
					y_offset = PDFGenerator.PdfConstants.distance_border_top;
				}
				y_offset += Hinweis() + PDFGenerator.PdfConstants.distance_between_tables;
			}

			HeaderFooterCoverInfo coverinfo = new HeaderFooterCoverInfo(deckblatt, inhaltsverzeichnis, "Kapitalkonto");
			// Runs after all content has been added to the document.
			_pdfSite.CreateHeaderFooterCoverpage(_einstellungen, _fall, coverinfo);

			return _pdfSite.getDrawingWrapper();
		}

		/// <summary>
		/// Draws a framed table with a line chart of the account balance over time. With Barwert
		/// interest the chart plots the accumulated present value, otherwise the capital. It
		/// returns the table height plus the 7 unit chart area plus 0.4, and this height is the
		/// same whether or not anything is drawn.
		/// </summary>
		private double Diagramm(bool draw = true)
		{
			double height;
			TableNeu_NEU tab = new TableNeu_NEU(
				cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
				new List<double> { 8, 8.5 },
				new XPoint(PDFGenerator.PdfConstants.distance_border_left, y_offset),
				this._pdfSite.GetGFXLast(),
				PDFGenerator.PdfConstants.table_width,
				"Verlauf des Kapitalkontos");

			ChartData chartData = new ChartData();
			chartData.force_drawing_every_label = true;
			chartData.draw_lines_for_empty_labels = false;
			chartData.draw_x_labels_direct_under_small_lines = true;
            Line Linie = new Line(XColors.Blue);

			if (draw)
			{
				// The outline entry is only created when drawing, so the measuring call leaves no
				// bookmark behind.
				var outline_chart = _pdfSite.add_outline("Diagramm");
			}

			// With no payments, the chart gets an empty line. With one payment, first equals last,
			// the loop is skipped and only the final point is added.
			if(_rechner.Ergebnis.Zahlungen.Count > 0)
			{
				DateTime first;
				first = _rechner.Ergebnis.Zahlungen[0].Datum.toDateTime();
                DateTime last;
                last = _rechner.Ergebnis.Zahlungen[_rechner.Ergebnis.Zahlungen.Count - 1].Datum.toDateTime();
				int i = 0;
				// Walks day by day from the first to the last payment date, adding one data point
				// and one x label per day. The last date is handled after the loop.
				for (; first < last; first = first.AddDays(1))
				{
                    // On a payment day, the point is added normally with that payment's value.
                    // Every other day repeats the value of the payment at index i, passing true as
                    // the second argument.
                    if (first == _rechner.Ergebnis.Zahlungen[i].Datum.toDateTime())
                    {
                        if (_rechnerEingaben.Zinsmethode == eZinsmethode.Barwert)
                            Linie.Add(_rechner.Ergebnis.Zahlungen[i].SummeBarwert);
                        else
                            Linie.Add(_rechner.Ergebnis.Zahlungen[i].Kapital);
                    }
                    else
                    {
                        if (_rechnerEingaben.Zinsmethode == eZinsmethode.Barwert)
                            Linie.Add(_rechner.Ergebnis.Zahlungen[i].SummeBarwert, true);
                        else
                            Linie.Add(_rechner.Ergebnis.Zahlungen[i].Kapital, true);
                    }
                    // After a payment day, i moves on. If the next payment has the same date,
                    // first is moved back one day, so the loop's AddDays returns to the same date
                    // and that payment also gets a point. Example: two payments on 1.3. give two
                    // points for that day.
                    if (first == _rechner.Ergebnis.Zahlungen[i].Datum.toDateTime())
                    {
                        i++;
                        if (_rechner.Ergebnis.Zahlungen.Count > i + 1)
                        {
                            if (_rechner.Ergebnis.Zahlungen[i].Datum.toDateTime() == first)
                                first = first.AddDays(-1);
                        }
                    }
                    // Only the first payment date and dates whose short date text contains
                    // "01.01." get a visible label; all other days get an empty label. The match
                    // depends on the current culture's short date format.
                    if (first.ToShortDateString().Contains("01.01."))
                        chartData.AddXLabel(first.ToShortDateString());
                    else if (first == _rechner.Ergebnis.Zahlungen[0].Datum.toDateTime())
                        chartData.AddXLabel(first.ToShortDateString());
                    else
                        chartData.AddXLabel("");
                }

                // The last payment date is never visited by the loop, so its value and label are
                // added here.
                if (_rechnerEingaben.Zinsmethode == eZinsmethode.Barwert)
                    Linie.Add(_rechner.Ergebnis.Zahlungen[_rechner.Ergebnis.Zahlungen.Count - 1].SummeBarwert);
                else
                    Linie.Add(_rechner.Ergebnis.Zahlungen[_rechner.Ergebnis.Zahlungen.Count - 1].Kapital);
                chartData.AddXLabel(last.ToShortDateString());
			}

			chartData.AddLine(Linie);

			// Thins the non-empty labels to about 15. divide is the label count divided by 15 plus
			// one, and at least 2. Example: 40 labels give 40/15 = 2, so divide is 3. Then labels
			// 1, 4, 7 up to 37 and the final one stay, and 38 and 39 are blanked.
			int maxlabels = 15;
			int labelslength = 0;
			foreach (string label in chartData.GetXLabels())
				if (!string.IsNullOrEmpty(label))
					labelslength++;
			int divide = Convert.ToInt32(labelslength / maxlabels);
			divide = divide + 1;
			if (divide == 1)
				divide = divide + 1;
			int countlabel = 0;
			for (int i = 0; i <= chartData.GetXLabels().Count - 1; i++)
				if (!string.IsNullOrEmpty(chartData.GetXLabels()[i]))
				{
                    
                    countlabel = countlabel + 1;
					// A label is blanked when its counter is not 1 modulo divide, falls within the
					// last divide labels, or lies between 1 and divide. The last non-empty label
					// and the final x position are always kept. Example: 10 labels with divide 2
					// keep 1, 3, 5, 7 and 10.
					if ((!(countlabel % divide == 1) | countlabel > labelslength - divide | (countlabel > 1 & countlabel < divide)) && countlabel != labelslength && i != chartData.GetXLabels().Count - 1)
						chartData.GetXLabels()[i] = " ";
                }
            // The chart area starts 0.8 above the bottom of the table's headline area, leaves 1.2
            // at the left and 1 at the right, and is 7 units tall.
            XRect role = new XRect(
			                    new XPoint(PDFGenerator.PdfConstants.distance_border_left + 1.2,
			                               y_offset + tab.GetHeight() - 0.8),
			                    new XPoint(PDFGenerator.PdfConstants.page_width
			                               - PDFGenerator.PdfConstants.distance_border_right - 1,
			                               y_offset + tab.GetHeight() + 7 - 0.8));
			LineChartAlt chart = new LineChartAlt(
			                    _einstellungen,
			                    _pdfSite.GetGFXLast(),
			                    role,
			                    chartData, "", true, 0);
			chartData.draw_lines_for_empty_labels = false;
			chartData.force_drawing_every_label = true;

			if (draw)
			{
				tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen));
				chart.Draw();
			}

			// The 7 matches the chart rectangle's height, so changing one means changing the
			// other.
			height = tab.GetHeight() + 7 + 0.4;
			return height;
		}

		/// <summary>
		/// Lists the payment positions as an eight column table under a headline that depends on
		/// the calculation mode, and shows the Rendite only in payout mode. It returns the position
		/// that draw_with_pagebreak yields, not a height.
		/// </summary>
		private double Berechnung(bool draw = true)
		{
			TableNeu_NEU tab = new TableNeu_NEU(
				cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
				new List<double> { 4, 2.5, 1.5, 1.5, 3, 1, 1.3, 2 },
				new XPoint(PDFGenerator.PdfConstants.distance_border_left, y_offset),
				this._pdfSite.GetGFXLast(),
				PDFGenerator.PdfConstants.table_width_quer,
				_rechnerEingaben.Berechnungsmodus == eKapitalkontoBerechnungsmodus.Effektivzins
				? "Berechnung des Effektivzinses"
                     : _rechnerEingaben.Beschreibung != null && _rechnerEingaben.Beschreibung.Length > 0
		             ? "Berechnung der Auszahlungen (" + _rechnerEingaben.Beschreibung + " / Rendite: " + _rechnerEingaben.Rendite.toProzentString(true) + ")"
                     : "Berechnung der Auszahlungen (Rendite: " + _rechnerEingaben.Rendite.toProzentString(true) + ")");

			if (draw)
				_pdfSite.add_outline(tab.headline);

			// Builds the header row. draw_with_pagebreak calls this delegate, so repeating the
			// header on later pages depends on that method.
			Action pre = () =>
			{
				tab.add_row();
				tab.get_cell(1).text = "Beschreibung";
                tab.get_cell(2).text = "Zahlungsh\u00f6he";
                tab.get_cell(3).text = "Zahlungstyp";
                tab.get_cell(4).text = "Zahlweise";
                tab.get_cell(5).text = "von - bis";
                tab.get_cell(6).text = "Raten";
                tab.get_cell(7).text = "Dynamik";
                tab.get_cell(8).text = "Zahlungen ges.";
                tab.row.VAlign(VAlignment.center)
                    .Font(PDFGenerator.PdfConstants.small_bold_font)
                    .Set_Border_TB();
			};

			// Adds one row for the position at index zeile. Inactive positions add no row, but the
			// shading still follows the index, so visible rows can end up with two shaded rows
			// next to each other.
			Action<int> row = (int zeile) =>
			{
				var record = _rechnerEingaben.Zahlungspositionen[zeile];
                if (!record.Aktiv)
                    return;
                tab.add_row();
                tab.get_cell(1).text = record.Beschreibung;
                tab.get_cell(2).text = record.Betrag.toEuroString();
                tab.get_cell(3).text = ZahlungstypConverter.Convert(record.Zahlungstyp);
                tab.get_cell(4).text = ZahlungsweiseConverter.Convert(record.Zahlungsweise);
                // A position that starts and ends on the same date shows a single date instead of
                // a range.
                if (record.Zahlungsbeginn != record.Zahlungsende)
                    tab.get_cell(5).text = record.Zahlungsbeginn.ToShortDateString() + " - " + record.Zahlungsende.ToShortDateString();
                else
                    tab.get_cell(5).text = record.Zahlungsbeginn.ToShortDateString();
                tab.get_cell(6).text = record.Raten.ToString();
                tab.get_cell(7).text = record.Dynamik.toProzentString(true);
                tab.get_cell(8).text = record.ZahlungenGesamt.toEuroString();

				if (zeile % 2 == 0)
					tab.row.BgColor(_einstellungen.Optionen.UseBlueTheme
					? PDFGenerator.PdfConstants.oddRowColorBlueTheme : PDFGenerator.PdfConstants.oddRowColor);
			};

			// Runs after the rows are added. The description column is left aligned and the two
			// amount columns are right aligned, each with a 0.1 inset. The header row is centered
			// and all other cells are centered too.
			Action post = () =>
			{
				tab.all.HAlign(HAlignment.center);

				foreach (var cell in tab.get_column(1))
				{
					cell.h_alignment = HAlignment.left;
					cell.x_offset = 0.1;
				}
				foreach (var cell in tab.get_column(2))
				{
					cell.h_alignment = HAlignment.right;
					cell.x_offset = -0.1;
				}
				foreach (Cell cell in tab.get_column(8))
				{
					cell.h_alignment = HAlignment.right;
					cell.x_offset = -0.1;
				}
				foreach (Cell cell in tab.get_row(1))
					cell.h_alignment = HAlignment.center;

				tab.all.Font(PDFGenerator.PdfConstants.small_font)
					.VAlign(VAlignment.top);
				tab.get_row(1).Font(PDFGenerator.PdfConstants.small_bold_font);

                // RedIfNeg is applied to every cell, including the header row.
                _pdfSite.RedIfNeg(tab.all);
            };

			return tab.draw_with_pagebreak(pre, row, () => { }, post,
				_rechnerEingaben.Zahlungspositionen.Count, _pdfSite, y_offset,
				cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
				1, false, true, 50, null);

		}

		/// <summary>
		/// Builds the three column result box with total deposits, total payouts in red and either
		/// the effective rate or the payout, depending on the mode. With draw false it only returns
		/// the height, which RenderDocument uses to decide on a page break.
		/// </summary>
		private double BerechnungErgebnis(bool draw = true)
		{
			TableNeu_NEU tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
										 new List<double>{
											 9, 5, 3
										 },
										 new XPoint(PDFGenerator.PdfConstants.distance_border_left, y_offset),
										 _pdfSite.GetGFXLast(),
					PDFGenerator.PdfConstants.table_width_quer);
			tab.add_row();

			var head = tab.get_cell(2).Text("Summe Einzahlungen:");
            var value = tab.get_cell(3).Text(_rechnerErgebnis.SummeEinzahlungen.toEuroString());
            tab.row.Font(PDFGenerator.PdfConstants.bold_font);

			tab.add_row();  
			var head3 = tab.get_cell(2).Text("Summe Auszahlungen:");
			var value3 = tab.get_cell(3).Text(_rechnerErgebnis.SummeAuszahlungen.toEuroString());
			tab.row.Font(PDFGenerator.PdfConstants.bold_font);
            tab.row.FgColor(XColors.Red);

			if(_rechnerEingaben.Berechnungsmodus == eKapitalkontoBerechnungsmodus.Effektivzins)
			{
				tab.add_row();
				var head2 = tab.get_cell(2).Text("Effektivzins:");
				// Effektivzins holds a percentage number, so it is divided by 100 before the %
				// format multiplies it back. Example: 5.25 becomes 0.0525, printed as 5.2500 %.
				var value2 = tab.get_cell(3).Text((_rechnerErgebnis.Effektivzins / 100).ToString("#,####0.0000 %"));
				tab.row.Font(PDFGenerator.PdfConstants.bold_font);

				// When the rate rounds to -1000 or -100, the row shows an error message widened to
				// 16.5 across the columns and clears the label and value cells.
				if (_rechnerEingaben.Berechnungsmodus == eKapitalkontoBerechnungsmodus.Effektivzins
					&&(Math.Round(_rechnerErgebnis.Effektivzins, 2) == -1000
					||
					Math.Round(_rechnerErgebnis.Effektivzins, 2) == -100))
				{
					tab.get_cell(1).Text("Die Eingaben ermöglichen keine Berechnung! Bitte überprüfen Sie Ihre Eingaben!")
						.FgColor(XColors.Red)
						.Width(16.5).Font(PDFGenerator.PdfConstants.bold_font);
					tab.get_cell(2).Text("");
					tab.get_cell(3).Text("");
				}
			}
			else
			{
				tab.add_row();
				var head2 = tab.get_cell(2).Text("Auszahlung:");
				var value2 = tab.get_cell(3).Text(_rechnerErgebnis.Auszahlung.toEuroString());
				tab.row.Font(PDFGenerator.PdfConstants.bold_font);

			}
            // Values in column 3 are right aligned with a 0.1 inset, and the labels in column 2
            // are right aligned so they sit next to their values.
            foreach (var item in tab.get_column(3))
            {
                item.h_alignment = HAlignment.right;
                item.x_offset = -0.1;
            }
            foreach(var item in tab.get_column(2))
            {
                item.h_alignment = HAlignment.right;
            }
            _pdfSite.RedIfNeg(tab.all);

			if (draw)
            {
                // The border settings are applied only when drawing; GetHeight is read after this,
                // so the measured and drawn heights may differ if these settings affect height.
                tab.y_border_offset = -0.06;
                tab._draw_border = true;
				tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen));
			}

			double height = tab.GetHeight();
			return height;
		}

		/// <summary>
		/// Lists every calculated payment, numbered from 1. The table breaks across pages itself
		/// and returns the new position. Its columns depend on the interest method: Barwert shows
		/// the 30/360 day fraction, present value and accumulated present value, while the other
		/// method shows whole days, interest and capital.
		/// </summary>
		private double Tabelle(bool draw = true)
		{
			TableNeu_NEU tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
										 new List<double>{
											 1.3, 1.9, 2.5, 3.6, 2.5, 2.5, 2.5
										 },
										 new XPoint(PDFGenerator.PdfConstants.distance_border_left, y_offset),
										 _pdfSite.GetGFXLast(),
										 PDFGenerator.PdfConstants.table_width,
										 "Tabelle");

			if (draw)
			{
				var bar = _pdfSite.add_outline(tab.headline);
			}

			Action pre = () =>
			{
				// Both header variants share the first five columns; only the last two titles
				// change with the interest method.
				if (_rechnerEingaben.Zinsmethode == eZinsmethode.Barwert)
                {
					tab.add_row();
					tab.get_cell(1).text = "Nr.";
                    tab.get_cell(2).text = "Datum";
                    tab.get_cell(3).text = "Zinstage";
                    tab.get_cell(4).text = "Beschreibung";
                    tab.get_cell(5).text = "Betrag";
                    tab.get_cell(6).text = "Barwert";
                    tab.get_cell(7).text = "Nettobarwert";
                }
                else
                {
                    tab.add_row();
                    tab.get_cell(1).text = "Nr.";
                    tab.get_cell(2).text = "Datum";
                    tab.get_cell(3).text = "Zinstage";
                    tab.get_cell(4).text = "Beschreibung";
                    tab.get_cell(5).text = "Betrag";
                    tab.get_cell(6).text = "Zinsen";
                    tab.get_cell(7).text = "Summe";
                }
                tab.row.VAlign(VAlignment.center)
                       .Font(PDFGenerator.PdfConstants.medium_bold_font)
                       .Set_Border_TB();
			};

			Action<int> row = (int zeile) =>
			{
				var record = _rechner.Ergebnis.Zahlungen[zeile];

				if (_rechnerEingaben.Zinsmethode == eZinsmethode.Barwert)
                {
                    tab.add_row();
                    tab.get_cell(1).text = (zeile + 1).ToString();
                    tab.get_cell(2).text = record.Datum.ToShortDateString();
                    // Barwert mode prints the day count with five decimal places; the other mode
                    // uses whole days.
                    tab.get_cell(3).text = record.TageEU3042.ToString("#,0.00000");
                    tab.get_cell(4).text = record.Bemerkung;
                    tab.get_cell(5).text = record.Betrag.toEuroString();
                    tab.get_cell(6).text = record.Barwert.toEuroString();
                    tab.get_cell(7).text = record.SummeBarwert.toEuroString();
                }
                else
                {
                    tab.add_row();
                    tab.get_cell(1).text = (zeile + 1).ToString();
                    tab.get_cell(2).text = record.Datum.ToShortDateString();
                    tab.get_cell(3).text = record.Tage.ToString("#,0.");
                    tab.get_cell(4).text = record.Bemerkung;
                    tab.get_cell(5).text = record.Betrag.toEuroString();
                    tab.get_cell(6).text = record.Zinsen.toEuroString();
                    tab.get_cell(7).text = record.Kapital.toEuroString();
                }
				// Rows with an even index, starting with the first payment, get the alternating
				// background colour.
				if (zeile++ % 2 == 0)
					foreach (var cell in tab.row)
						cell.bg_color = _einstellungen.Optionen.UseBlueTheme
							? PDFGenerator.PdfConstants.oddRowColorBlueTheme : PDFGenerator.PdfConstants.oddRowColor;
				tab.row.Font(PDFGenerator.PdfConstants.medium_normal_font);
			};

			// Every cell is right aligned first. Then number, date and day columns are centered
			// and the description column is left aligned, so the amount columns stay right
			// aligned.
			Action post = () =>
			{
                _pdfSite.RedIfNeg(tab.all);
                tab.all.HAlign(HAlignment.right);
				tab.get_column(1).HAlign(HAlignment.center);
				tab.get_column(2).HAlign(HAlignment.center);
				tab.get_column(3).HAlign(HAlignment.center);
				tab.get_column(4).HAlign(HAlignment.left);
			};

			return tab.draw_with_pagebreak(pre, row, () => { }, post,
				_rechner.Ergebnis.Zahlungen.Count, _pdfSite, y_offset,
				cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
				1, false, true, 50, null);
		}

		/// <summary>
		/// Builds the closing notice: two fixed disclaimer lines and a blank row, then the method
		/// heading, text and three dash bullets from the calculation result. It returns its height,
		/// or only measures it when draw is false.
		/// </summary>
		private double Hinweis(bool draw = true)
		{
			TableNeu_NEU tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen),
										 new List<double> { 0.5, 16.5 },
				                         new XPoint(PDFGenerator.PdfConstants.distance_border_left, y_offset),
										 _pdfSite.GetGFXLast(),
										 PDFGenerator.PdfConstants.table_width,
										 "Wichtiger Hinweis");
			if (draw)
			{
                var bar = _pdfSite.add_outline(tab.headline);
			}
			tab.add_row();
			// Text in the narrow first column is widened to the full table width so it runs across
			// both columns.
			tab.get_cell(1).Text("Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen.").Width(PDFGenerator.PdfConstants.table_width);
			tab.add_row();
			tab.get_cell(1).Text("Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Die Berechnungen erfolgen trotz größter Sorgfalt ohne Gewähr.").Width(PDFGenerator.PdfConstants.table_width);
			tab.add_row();
			tab.add_row();
            tab.get_cell(1).Text(_rechnerErgebnis.MethodeUeberschrift).Font(PDFGenerator.PdfConstants.bold_font).Width(PDFGenerator.PdfConstants.table_width);
            tab.add_row();
            tab.get_cell(1).Text(_rechnerErgebnis.MethodeText1).Width(PDFGenerator.PdfConstants.table_width);
            tab.add_row();
            // Bullet rows put a dash in the 0.5 wide first column and the text in the 16.5 wide
            // second column.
            var cell011 = tab.get_cell(1).Text("-");
            tab.get_cell(2).Text(_rechnerErgebnis.MethodePunkt1);
            tab.add_row();
            var cell012 = tab.get_cell(1).Text("-");
            tab.get_cell(2).Text(this._rechnerErgebnis.MethodePunkt2);
            tab.add_row();
            var cell013 = tab.get_cell(1).Text("-");
            var cell014 = tab.get_cell(2).Text(_rechnerErgebnis.MethodePunkt3);
            // A row is added for any value other than the empty string.
            if (_rechnerErgebnis.MethodeText2 != string.Empty)
            {
                tab.add_row();
                var cell015 = tab.get_cell(1).Text(_rechnerErgebnis.MethodeText2).Width(PDFGenerator.PdfConstants.table_width);
            }
            if (draw)
				tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen));

			return tab.GetHeight();
		}

	}
}
