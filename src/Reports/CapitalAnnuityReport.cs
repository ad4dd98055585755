/*
 * Builds the PDF report for a capital annuity calculation. The constructor runs the calculator
 * once on the case's inputs and keeps both the inputs and the results. Render turns the chosen
 * print options into flags for RenderPages, which starts a fresh document and stacks a headline,
 * the yearly table, a bar chart and a notice down the page. The vertical cursor lives in the field
 * y, and each section method builds its table or chart at the current y and returns a height.
 * Called with draw false, a section only measures itself, so RenderPages can start a new page
 * first when the section would cross the bottom margin.
 */
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports
{
	class CapitalAnnuityReport
	{
		/// <summary>
		/// Calculator whose Eingaben are replaced in the constructor before Berechnen runs;
		/// Ergebnisse is read from it only after that call.
		/// </summary>
		KapitalVerrentung verrentung = new KapitalVerrentung();
		TabellenRechnerEingaben eingaben;
		TabellenRechnerErgebnisse ergebnisse;
		cPDFWrapper_NEU_Derived pdf;
		Einstellungen einstellungen;
		Fall a_fall;

		/// <summary>
		/// Current vertical drawing position. Every section method reads it when it creates its
		/// table or chart, so it must hold the right value before each call.
		/// </summary>
		double y;

		internal CapitalAnnuityReport(Daten daten, Einstellungen einstellungen)
		{
			a_fall = daten.Fall;
			this.einstellungen = einstellungen;

			// The same inputs object feeds the calculator and stays in eingaben, which the table
			// reads for capital, costs, taxes, returns and the selected row and column.
			this.eingaben = this.verrentung.Eingaben = daten.KapitalVerrentungEingaben;
			verrentung.Berechnen();
			this.ergebnisse = verrentung.Ergebnisse;

			this.pdf = new cPDFWrapper_NEU_Derived(this.einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
			this.pdf.PreparePDF("VelsaVik GmbH", "Kapitalverrentung");
		}


		internal DWrapper Render(kapitalverrentung_print_object po)
		{
			// Each flag is found by its exact option text, so these strings must match the option
			// names character for character.
			var draw_tabelle = po.is_option_set("Tabelle");
			var draw_only_selection_area = po.is_option_set("Nur Bereich um Auswahl drucken");
			var draw_diagramm = po.is_option_set("Diagramm");
			var draw_hinweis = po.is_option_set("Wichtiger Hinsweis");

			// A missing file name falls back to the object's default, so later saving always has a
			// name to use.
			if (po.Filename == null)
			{
				po.Filename = po.DefaultFilename;
			}

			return RenderPages(draw_tabelle, draw_only_selection_area, draw_diagramm, draw_hinweis);
		}

		internal DWrapper RenderPages(bool tabelle = true, bool only_selection_area = true, bool diagramm = true, bool wichtiger_hinweis = true)
		{
			// The short view is a cut of the table, so asking for it switches the table on even if
			// its own option was off.
			if (only_selection_area) { tabelle = true; }

			y = PdfConstants.distance_border_top;

			// A new wrapper on each call means repeated renders start from an empty document
			// rather than adding pages to an earlier one.
			this.pdf = new cPDFWrapper_NEU_Derived(this.einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
			this.pdf.PreparePDF("VelsaVik GmbH", "Kapitalverrentung");

			pdf.AddPage(PageOrientation.Portrait);

			// The headline is pulled 0.6 above the top border, and 1.2 is taken back after it and
			// its gap. The cursor ends at top - 0.6 + headline height + gap - 1.2, which moves the
			// table closer to the headline.
			y = PdfConstants.distance_border_top;
			y -= 0.6;

			y += this.Table1(true) + PdfConstants.distance_between_tables;

			y -= 1.2;

			if (tabelle)
			{
				// The value Tabelle returns replaces the cursor instead of being added to it,
				// since it is the position where the table's drawing ended, not a height.
				y = Tabelle(only_selection_area);
			}

			if (diagramm)
			{
				// Measure first, then draw. After a page break y is reset, and the second call
				// builds the chart again at the new y, so it lands on the new page.
				if (y + this.Diagramm(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
				{
					pdf.AddPage(PageOrientation.Portrait);
					y = PdfConstants.distance_border_top;
				}

				y += this.Diagramm(true) + PdfConstants.distance_between_tables;
			}

			if (wichtiger_hinweis)
			{
				// Same measure-then-draw pattern as the chart. The measuring call adds no outline
				// entry because WichtigerHinweis only adds one when drawing.
				if (y + this.WichtigerHinweis(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
				{
					pdf.AddPage(PageOrientation.Portrait);
					y = PdfConstants.distance_border_top;
				}

				y += this.WichtigerHinweis(true) + PdfConstants.distance_between_tables;
			}

			// Runs after every content page has been added.
			HeaderFooterCoverInfo info = new HeaderFooterCoverInfo();
			pdf.CreateHeaderFooterCoverpage(einstellungen, a_fall, info, Assignment.keine, false);
			return (pdf.getDrawingWrapper());
		}

		/// <summary>
		/// One borderless row, 16.5 wide, with the report title in the headline font. With draw
		/// false it only builds the table and returns its height, which RenderPages uses to advance
		/// y.
		/// </summary>
		private double Table1(bool draw = true)
		{
			Finanzplaner.PdfSharp.TableNeu_NEU table = new TableNeu_NEU(
				cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
				new List<double>  ( new[] { 16.5 } ),
				new XPoint(PdfConstants.distance_border_left, y),
				pdf.GetGFXLast(),
				PdfConstants.table_width);

			table.add_row();
			table.get_cell(1).text = "Kapitalverrentung";
			table.get_cell(1).font = PdfConstants.headline_font;
			table._draw_border = false;

			if (draw) { table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true); }

			return (table.GetHeight());
		}

		/// <summary>
		/// Builds chart data with one X label per year and one line per Anlageform, Details1 to
		/// Details5. The bar chart is placed at the current y with a legend to its right, and both
		/// are created on every call but drawn only when draw is true.
		/// </summary>
		private double Diagramm(bool draw = true)
		{
			ChartData data = new ChartData();
			Line lineRate = new Line(XColors.Blue, "Rate", false);
			Line lineErgebnis1 = new Line(XColors.Black, ergebnisse.Details1.Bezeichnung, false);
			Line lineErgebnis2 = new Line(XColors.Gray, ergebnisse.Details2.Bezeichnung, false);
			Line lineErgebnis3 = new Line(XColors.Yellow, ergebnisse.Details3.Bezeichnung, false);
			Line lineErgebnis4 = new Line(XColors.Pink, ergebnisse.Details4.Bezeichnung, false);
			Line lineErgebnis5 = new Line(XColors.Orange, ergebnisse.Details5.Bezeichnung, false);

			// The chart area runs from x 3 to 17 and down 6 from y; the legend starts 0.5 to the
			// right of it at x 17.5 and is 4.4 wide.
			var rect_ = new XRect(new XPoint(3, y), new XPoint(17, y + 6));

			// Each year appends one value to every line in list order, so the points of all lines
			// and the X labels stay aligned by index.
			foreach (TabellenRechnerErgebnisseJahr jahr in ergebnisse.Jahre)
			{
				lineRate.Add(jahr.Rate, false);
				lineErgebnis1.Add(jahr.Ergebnis1, false);
				lineErgebnis2.Add(jahr.Ergebnis2, false);
				lineErgebnis3.Add(jahr.Ergebnis3, false);
				lineErgebnis4.Add(jahr.Ergebnis4, false);
				lineErgebnis5.Add(jahr.Ergebnis5, false);
				data.AddXLabel(jahr.Jahr.ToString());
			}

			data.AddLine(lineErgebnis1);
			data.AddLine(lineErgebnis2);
			data.AddLine(lineErgebnis3);
			data.AddLine(lineErgebnis4);
			data.AddLine(lineErgebnis5);

			BarChart_ALT barChart = new BarChart_ALT(einstellungen, pdf.GetGFXLast(), rect_, data, "Diagramm");

			VLegend legend = new VLegend(
				pdf.GetGFXLast(),
				new XPoint(rect_.Right + 0.5, rect_.Top),
				4.4,
				data,
				einstellungen
			);

			if (draw)
			{ 
				var container = pdf.add_outline("Diagramm");

				barChart.Draw();
				legend.Draw(true);
			}

			// The height is a constant 7, one more than the 6-tall chart area, so the fit check in
			// RenderPages doesn't depend on the data.
			return 7;
		}

		/// <summary>
		/// True as soon as one value is non-zero; an empty list or a list of zeros gives false. The
		/// cost rows use it to hide a row that no Anlageform uses.
		/// </summary>
		private Boolean hasEntries(List<double> list)
		{
			foreach (double value in list)
			{
				if (value != 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Lays out the yearly table and hands draw_with_pagebreak four callbacks: header, one data
		/// row per index, footer, and red marking of negative values. The position it returns
		/// becomes the new cursor in RenderPages.
		/// </summary>
		private double Tabelle(bool only_selection_area)
		{
			XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);
			XFont font = new XFont("Arial", 8, XFontStyle.Bold, options);
			// Column widths total 1.5 + 7 × 2.24 = 17.18: the year column, two spacer columns that
			// header cells widen, then one column per Anlageform in columns 4 to 8.
			double columnWidth = 2.24;

			var table = new TableNeu_NEU(
				cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), 
				new List<double> { 1.5, columnWidth, columnWidth, columnWidth, columnWidth, columnWidth, columnWidth, columnWidth },
				new XPoint(PdfConstants.distance_border_left, y),
				pdf.GetGFXLast(),
				PdfConstants.table_width);

			List<TabellenRechnerErgebnisseJahr> yearResults = this.ergebnisse.Jahre;

			// AuswahlZeile is a zero-based row index, so selectedYear is 0 when it is -1. In that
			// case the window below is skipped and every year is printed.
			int selectedYear = this.eingaben.AuswahlZeile + 1;

			// Keeps at most seven years, three on each side of the selected index, clamped to the
			// list. Example: AuswahlZeile 1 over 10 years gives start -2 → 0 and stop 4, so
			// indices 0 to 4 are printed. An index past the end makes start exceed stop and leaves
			// the list empty.
			if (only_selection_area)
			{
				if (selectedYear != 0)
				{
					yearResults = new List<TabellenRechnerErgebnisseJahr>();
					int start = (selectedYear - 1) - 3;
					int stop = (selectedYear - 1) + 3;

					if (start < 0) { start = 0; }
					if (stop > ergebnisse.Jahre.Count - 1) { stop = ergebnisse.Jahre.Count - 1; }

					for (int i = start; i <= stop; i++)
					{
						yearResults.Add(ergebnisse.Jahre[i]);
					}
				}
			}

			// The header callback checks this flag. The first call builds the full input and cost
			// block; any later call adds only the short column title row.
			bool needsHeader = true;

			// ------------------------------------------------------
			return table.draw_with_pagebreak(
				// draw header
				delegate {

					if (needsHeader)
					{
						pdf.add_outline("Tabelle");

						table.add_row();
						table.get_cell(1).text = "Verrentungskapital";
						table.get_cell(2).text = eingaben.Anfangkapital.toEuroString(eStringFormatZero.show_always);
						table.get_cell(3).text = "Entnahmeerhöhung";
						table.get_cell(4).text = eingaben.Entnahmeerhoehung.toProzentString();

						table.add_row();
						table.get_cell(1).text = "Restkapital";
						table.get_cell(2).text = eingaben.Restkapital.toEuroString(eStringFormatZero.show_always);

						// The assigned variables only catch the fluent return values; the calls
						// change the cells themselves.
						var dontcare1 = table.get_column(1).Width(5).borders(4).HVAlign(HAlignment.left, VAlignment.middle).Font(PdfConstants.bold_font);
						var dontcare2 = table.get_column(2).Width(5).HVAlign(HAlignment.right, VAlignment.middle);

						var dontcare3 = table.get_column(3).Width(5).HVAlign(HAlignment.left, VAlignment.middle).Font(PdfConstants.bold_font);
						var dontcare4 = table.get_column(4).Width(5).HVAlign(HAlignment.right, VAlignment.middle);

						foreach (var c in table.get_column(2)) { c.XOffset(+1); }
						foreach (var c in table.get_column(3)) { var dontcare = c.XOffset(+6); }
						foreach (var c in table.get_column(4)) { var dontcare = c.XOffset(+6); }
						var dontcare5 = table.get_column(8).borders(6);

						// Gives every cell of the first row a top border, which closes the block
						// at the top.
						foreach (var b in table.get_row(1)) { b.b_top = true; }

						// Adds a centred cost row with the inner borders of cells 1 to 3 removed,
						// so they read as one label area. Cell 3 is preset to "Anlageform:"; the
						// cost rows overwrite that text, and only the name row keeps it.
						Action formRowAction = delegate {
							table.add_row();
							table.row.borders(5);
							table.row.HVAlign(HAlignment.center, VAlignment.middle);
							table.get_cell(3).Text("Anlageform:").Width(5).b_right = false;
							table.get_cell(3).x_offset = -2.8;
							table.get_cell(3).HAlign(HAlignment.right);
							table.get_cell(1).b_right = false;
							table.get_cell(2).b_left = false;
							table.get_cell(2).b_right = false;
							table.get_cell(3).b_left = false;
							table.get_cell(3).Width(6).XOffset(-3.8).b_right = false;
						};

						// Index 0 to 4 stands for Details1 to Details5 and is printed in columns 4
						// to 8.
						List<double> kosten = new List<double> {
							eingaben.Details1.Kosten.AbschlusskostenEuro,
							eingaben.Details2.Kosten.AbschlusskostenEuro,
							eingaben.Details3.Kosten.AbschlusskostenEuro,
							eingaben.Details4.Kosten.AbschlusskostenEuro,
							eingaben.Details5.Kosten.AbschlusskostenEuro };
						List<double> kosten2;

						// The row appears only if some Anlageform has a non-zero amount, and only
						// non-zero columns get text, each as amount / years.
						if (hasEntries(kosten))
						{
							List<int> dauer = new List<int> {
								eingaben.Details1.Kosten.AbschkusskostenEuroDauer,
								eingaben.Details2.Kosten.AbschkusskostenEuroDauer,
								eingaben.Details3.Kosten.AbschkusskostenEuroDauer,
								eingaben.Details4.Kosten.AbschkusskostenEuroDauer,
								eingaben.Details5.Kosten.AbschkusskostenEuroDauer };
							formRowAction();
							table.get_cell(3).text = "Abschlusskosten in Euro / Verteilung auf:";
							// col and idx move together, so col 6 reads idx 2, which is Details3.
							for (int col = 4, idx = 0; col <= 8; col++, idx++)
							{
								if (kosten[idx] != 0)
								{
									table.get_cell(col).text = kosten[idx].toEuroString(eStringFormatZero.show_empty) + " / " + dauer[idx].ToString() + " Jahre";
								}
							}
						}

						kosten = new List<double> {
							eingaben.Details1.Kosten.Abschlusskosten,
							eingaben.Details2.Kosten.Abschlusskosten,
							eingaben.Details3.Kosten.Abschlusskosten,
							eingaben.Details4.Kosten.Abschlusskosten,
							eingaben.Details5.Kosten.Abschlusskosten };

						if (hasEntries(kosten))
						{
							List<int> dauer = new List<int> {
								eingaben.Details1.Kosten.AbschkusskostenDauer,
								eingaben.Details2.Kosten.AbschkusskostenDauer,
								eingaben.Details3.Kosten.AbschkusskostenDauer,
								eingaben.Details4.Kosten.AbschkusskostenDauer,
								eingaben.Details5.Kosten.AbschkusskostenDauer };
							formRowAction();
							table.get_cell(3).text = "Abschlusskosten Beitragssumme (alpha-Kosten) / Verteilung auf:";
							for (int col = 4, idx = 0; col <= 8; col++, idx++)
							{
								if (kosten[idx] != 0)
								{
									table.get_cell(col).text = kosten[idx].toProzentString() + " / " + dauer[idx].ToString() + " Jahre";
								}
							}
						}

						kosten = new List<double> {
							eingaben.Details1.Kosten.VerwaltungskostenAnfangskapital,
							eingaben.Details2.Kosten.VerwaltungskostenAnfangskapital,
							eingaben.Details3.Kosten.VerwaltungskostenAnfangskapital,
							eingaben.Details4.Kosten.VerwaltungskostenAnfangskapital,
							eingaben.Details5.Kosten.VerwaltungskostenAnfangskapital };
						kosten2 = new List<double> {
							eingaben.Details1.Kosten.VerwaltungskostenSparrate,
							eingaben.Details2.Kosten.VerwaltungskostenSparrate,
							eingaben.Details3.Kosten.VerwaltungskostenSparrate,
							eingaben.Details4.Kosten.VerwaltungskostenSparrate,
							eingaben.Details5.Kosten.VerwaltungskostenSparrate };

						// A pair row appears when either list has a value. A column is left blank
						// only when both values are zero; otherwise both are printed, a zero one
						// included.
						if (hasEntries(kosten) || hasEntries(kosten2))
						{
							formRowAction();
							table.get_cell(3).text = "Verwaltungskosten Anfangskapital / Sparrate (beta-Kosten):";
							for (int col = 4, idx = 0; col <= 8; col++, idx++)
							{
								if (kosten[idx] == 0 && kosten2[idx] == 0) { continue; }
								table.get_cell(col).text = kosten[idx].toProzentString() + " / " + kosten2[idx].toProzentString();
							}
						}

						kosten = new List<double> {
							eingaben.Details1.Kosten.KostenAufGebildetesKapital,
							eingaben.Details2.Kosten.KostenAufGebildetesKapital,
							eingaben.Details3.Kosten.KostenAufGebildetesKapital,
							eingaben.Details4.Kosten.KostenAufGebildetesKapital,
							eingaben.Details5.Kosten.KostenAufGebildetesKapital };

						if (hasEntries(kosten))
						{
							formRowAction();
							table.get_cell(3).text = "Kosten vom gebildeten Kapital (gamma-Kosten) p. a.:";
							for (int col = 4, idx = 0; col <= 8; col++, idx++)
							{
								if (kosten[idx] != 0) { table.get_cell(col).text = kosten[idx].toProzentString(); }
							}
						}

						kosten = new List<double> {
							eingaben.Details1.Kosten.Fixkosten,
							eingaben.Details2.Kosten.Fixkosten,
							eingaben.Details3.Kosten.Fixkosten,
							eingaben.Details4.Kosten.Fixkosten,
							eingaben.Details5.Kosten.Fixkosten };

						if (hasEntries(kosten))
						{
							formRowAction();
							table.get_cell(3).text = "Fixkosten / Stückkosten pro Jahr (K-Kosten):";
							for (int col = 4, idx = 0; col <= 8; col++, idx++)
							{
								if (kosten[idx] != 0) { table.get_cell(col).text = kosten[idx].toEuroString(eStringFormatZero.show_always); }
							}
						}

						kosten = new List<double> {
							eingaben.Details1.Kosten.AusgabekostenEinmal,
							eingaben.Details2.Kosten.AusgabekostenEinmal,
							eingaben.Details3.Kosten.AusgabekostenEinmal,
							eingaben.Details4.Kosten.AusgabekostenEinmal,
							eingaben.Details5.Kosten.AusgabekostenEinmal };
						kosten2 = new List<double> {
							eingaben.Details1.Kosten.AusgabekostenSpar,
							eingaben.Details2.Kosten.AusgabekostenSpar,
							eingaben.Details3.Kosten.AusgabekostenSpar,
							eingaben.Details4.Kosten.AusgabekostenSpar,
							eingaben.Details5.Kosten.AusgabekostenSpar };

						if (hasEntries(kosten) || hasEntries(kosten2))
						{
							formRowAction();
							table.get_cell(3).text = "Ausgabeaufschlag (Agio) auf Einmalanlage / Sparrate:";
							for (int col = 4, idx = 0; col <= 8; col++, idx++)
							{
								if (kosten[idx] == 0 && kosten2[idx] == 0) { continue; }
								table.get_cell(col).text = kosten[idx].toProzentString() + " / " + kosten2[idx].toProzentString();
							}
						}

						kosten = new List<double> {
							eingaben.Details1.Kosten.TER,
							eingaben.Details2.Kosten.TER,
							eingaben.Details3.Kosten.TER,
							eingaben.Details4.Kosten.TER,
							eingaben.Details5.Kosten.TER };

						if (hasEntries(kosten))
						{
							formRowAction();
							table.get_cell(3).text = "TER (Management- und Depotgebühren) p. a.:";
							for (int col = 4, idx = 0; col <= 8; col++, idx++)
							{
								if (kosten[idx] != 0) { table.get_cell(col).text = kosten[idx].toProzentString(); }
							}
						}

						kosten = new List<double> {
							eingaben.Details1.Kosten.SonstigeKosten,
							eingaben.Details2.Kosten.SonstigeKosten,
							eingaben.Details3.Kosten.SonstigeKosten,
							eingaben.Details4.Kosten.SonstigeKosten,
							eingaben.Details5.Kosten.SonstigeKosten };

						if (hasEntries(kosten))
						{
							formRowAction();
							table.get_cell(3).text = "Sonstige Kosten (Transaktionskosten, Market Impact Kosten, Performancegebühren) p. a.:";
							for (int col = 4, idx = 0; col <= 8; col++, idx++)
							{
								if (kosten[idx] != 0) { table.get_cell(col).text = kosten[idx].toProzentString(); }
							}
						}

						// Runs before the name row is added, so only the cost rows from row 3
						// onward get the smaller fonts, with labels in bold. With no cost rows
						// row_count is 2 and nothing changes.
						for (int rowIndex = 3; rowIndex <= table.row_count; rowIndex++)
						{
							for (int colIndex = 3; colIndex <= 8; colIndex++)
							{
								if (colIndex == 3) { table.get_cell(colIndex, rowIndex).Font(PdfConstants.not_so_small_font_bold); }
								else { table.get_cell(colIndex, rowIndex).Font(PdfConstants.not_so_small_font); }
							}
						}

						// No cell 3 text is set here, so this row keeps "Anlageform:" as the label
						// beside the five names.
						formRowAction();
						table.get_cell(4).text = ergebnisse.Details1.Bezeichnung;
						table.get_cell(5).text = ergebnisse.Details2.Bezeichnung;
						table.get_cell(6).text = ergebnisse.Details3.Bezeichnung;
						table.get_cell(7).text = ergebnisse.Details4.Bezeichnung;
						table.get_cell(8).text = ergebnisse.Details5.Bezeichnung;
						var fgfo = table.row.Font(PdfConstants.bold_font);

						// Tax row with the short tax label of each Anlageform.
						table.add_row();
						var b1 = table.row.borders(5);
						var h2 = table.row.HVAlign(HAlignment.center, VAlignment.middle);
						table.get_cell(3).Text("Steuerberechnung nach:").Width(5).b_right = false;
						table.get_cell(3).x_offset = -2.8;
						table.get_cell(3).HAlign(HAlignment.right);
						table.get_cell(1).b_right = false;
						table.get_cell(2).b_left = false;
						table.get_cell(2).b_right = false;
						table.get_cell(3).b_left = false;
						table.get_cell(4).text = SteuerartConverter.ConvertToShort(eingaben.Details1.Steuern.Steuern);
						table.get_cell(5).text = SteuerartConverter.ConvertToShort(eingaben.Details2.Steuern.Steuern);
						table.get_cell(6).text = SteuerartConverter.ConvertToShort(eingaben.Details3.Steuern.Steuern);
						table.get_cell(7).text = SteuerartConverter.ConvertToShort(eingaben.Details4.Steuern.Steuern);
						table.get_cell(8).text = SteuerartConverter.ConvertToShort(eingaben.Details5.Steuern.Steuern);
						// The row-wide bold font is set first and the value cells are then
						// overridden with the medium bold font; the other order would undo the
						// override.
						var d1 = table.row.Font(PdfConstants.bold_font);
						var d2 = table.get_cell(4).Font(PdfConstants.medium_bold_font);
						var d3 = table.get_cell(5).Font(PdfConstants.medium_bold_font);
						var d4 = table.get_cell(6).Font(PdfConstants.medium_bold_font);
						var d5 = table.get_cell(7).Font(PdfConstants.medium_bold_font);
						var d6 = table.get_cell(8).Font(PdfConstants.medium_bold_font);

						// Cell 4 spans 4 × 2.24 = 8.96, covering columns 4 to 7 under one heading
						// with their inner borders removed, and cell 8 holds "Ihr Wert".
						table.add_row();
						var b2 = table.row.borders(5);
						var h3 = table.row.HVAlign(HAlignment.center, VAlignment.middle);
						table.get_cell(3).x_offset = -2.8;
						table.get_cell(3).HAlign(HAlignment.right);
						table.get_cell(1).b_bottom = false;
						table.get_cell(2).b_bottom = false;
						table.get_cell(3).b_bottom = false;
						table.get_cell(4).Text("jährliche Rendite (Effektivzins der Nettoanlage) in %").Width(4 * columnWidth);
						table.get_cell(4).b_right = false;
						table.get_cell(5).b_left = false;
						table.get_cell(5).b_right = false;
						table.get_cell(6).b_left = false;
						table.get_cell(6).b_right = false;
						table.get_cell(7).b_left = false;
						table.get_cell(8).text = "Ihr Wert";
						var fgf1 = table.row.Font(PdfConstants.bold_font);
						table.get_cell(2).b_right = false;
						table.get_cell(3).b_left = false;

						// Cells 1 to 3 lose their top border and move up 0.3, so "Jahr" joins the
						// heading row above. Columns 4 to 8 show each Anlageform's return.
						table.add_row();
						var b3 = table.row.borders(5);
						table.get_cell(1).Y_TextOffset(-0.3);
						table.get_cell(2).Y_TextOffset(-0.3);
						table.get_cell(3).Y_TextOffset(-0.3);
						table.get_cell(1).b_top = false;
						table.get_cell(2).b_top = false;
						table.get_cell(3).b_top = false;
						var h4 = table.row.HVAlign(HAlignment.center, VAlignment.middle);
						table.get_cell(1).text = "Jahr";
						table.get_cell(2).b_right = false;
						table.get_cell(3).b_left = false;
						table.get_cell(4).text = eingaben.Details1.Rendite.toProzentString();
						table.get_cell(5).text = eingaben.Details2.Rendite.toProzentString();
						table.get_cell(6).text = eingaben.Details3.Rendite.toProzentString();
						table.get_cell(7).text = eingaben.Details4.Rendite.toProzentString();
						table.get_cell(8).text = eingaben.Details5.Rendite.toProzentString();
						var f3 = table.row.Font(PdfConstants.bold_font);

						// Returning here stops the first call from also adding the short title row
						// below.
						needsHeader = false;
						return;
					}

					// Short title row for later header calls: "Jahr" plus the five names.
					table.add_row();

					var c0 = table.row.borders(5);

					var h1 = table.row.HVAlign(HAlignment.center, VAlignment.middle);
					table.get_cell(1).text = "Jahr";
					table.get_cell(2).b_right = false;
					table.get_cell(3).b_left = false;
					table.get_cell(4).text = ergebnisse.Details1.Bezeichnung;
					table.get_cell(5).text = ergebnisse.Details2.Bezeichnung;
					table.get_cell(6).text = ergebnisse.Details3.Bezeichnung;
					table.get_cell(7).text = ergebnisse.Details4.Bezeichnung;
					table.get_cell(8).text = ergebnisse.Details5.Bezeichnung;
					var fgf2 = table.row.Font(PdfConstants.bold_font);
				},

				// draw next data line 
				delegate (int i) {

					// i indexes the possibly shortened yearResults, not the full year list.
					var j = yearResults[i];

					table.add_row();
					var b4 = table.row.borders(5);
					var d9 = table.get_cell(1).Text(j.Jahr.ToString()).Font(PdfConstants.bold_font);
					table.get_cell(2).b_right = false;
					table.get_cell(3).b_left = false;
					table.get_cell(4).text = j.Ergebnis1.toEuroStringOhneCents();
					table.get_cell(5).text = j.Ergebnis2.toEuroStringOhneCents();
					table.get_cell(6).text = j.Ergebnis3.toEuroStringOhneCents();
					table.get_cell(7).text = j.Ergebnis4.toEuroStringOhneCents();
					table.get_cell(8).text = j.Ergebnis5.toEuroStringOhneCents();

					// Even indices are shaded, starting with the first printed row, using the
					// colour that matches the blue theme setting.
					if (i % 2 == 0) { foreach (var cell in table.row) cell.bg_color = einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor; }

					var h5 = table.row.HAlign(HAlignment.center);

					// The highlight compares Jahr with AuswahlZeile + 1, not with the list index.
					// A column of 0 turns it off; otherwise that cell turns blue and bold, and the
					// row background set here replaces the zebra shading applied above.
					if (selectedYear == yearResults[i].Jahr && eingaben.AuswahlSpalte != 0)
					{
						var d10 = table.get_cell(eingaben.AuswahlSpalte).FgColor(XColors.Blue).Font(PdfConstants.bold_font);
						if (einstellungen.Optionen.UseBlueTheme) table.row.BgColor(XColorsBlueTheme.LightCyan);
						else table.row.BgColor(XColors.LightCyan);

					}
				},

				// draw footer
				delegate {
					// Four full-width rows: the example heading, its description, the tax heading
					// and the tax description. Only the outer left and right borders are forced
					// on.
					table.add_row();
					table.get_cell(1).Width(17.25);
					table.get_cell(1).b_left = true;
					table.get_cell(8).b_right = true;
					var d12 = table.get_cell(1).Text("Beispiel: " + ergebnisse.BeschriftungBeispiel).Font(PdfConstants.bold_font);

					table.add_row();
					table.get_cell(1).b_left = true;
					table.get_cell(8).b_right = true;
					var dc = table.get_cell(1).Width(17.25);
					table.get_cell(1).text = ergebnisse.Beschreibung;

					table.add_row();
					var dd = table.get_cell(1).Width(17.25);
					table.get_cell(1).b_left = true;
					table.get_cell(8).b_right = true;
					var de = table.get_cell(1).Text("Steuerliche Annahme").Font(PdfConstants.bold_font);

					table.add_row();
					var d11 = table.row.borders(2);
					table.get_cell(1).b_left = true;
					table.get_cell(8).b_right = true;
					var df = table.get_cell(1).Width(17.25);
					table.get_cell(1).text = ergebnisse.BeschreibungSteuern;
				},

				// mark negative values
				delegate {
					// Runs over every cell of the table, headers and footer included.
					pdf.RedIfNeg(table.all);
				},

				yearResults.Count,
				pdf,
				y,
				cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
				1,
				false,
				true,
				50,
				null
			);
		}


		/// <summary>
		/// One-column notice table with the headline "Wichtiger Hinweis" and the result's notice
		/// text. It returns its height either way and draws only when draw is true.
		/// </summary>
		private double WichtigerHinweis(bool draw = true)
		{
			var table = new TableNeu_NEU(
				cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), 
				new List<double> {PdfConstants.table_width},
				new XPoint(PdfConstants.distance_border_left, y),
				pdf.GetGFXLast(),
				PdfConstants.table_width,
				"Wichtiger Hinweis");

			// Only the drawing call adds the outline entry, so the measuring call in RenderPages
			// doesn't add a duplicate.
			if (draw) pdf.add_outline(table.headline);

			table.add_row();
			table.get_cell(1).text = ergebnisse.WichtigerHinweis;
			if (draw) { table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true); }

			return table.GetHeight();
		}

	}
}
