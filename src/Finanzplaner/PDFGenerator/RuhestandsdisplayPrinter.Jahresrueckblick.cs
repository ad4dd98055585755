/*
 * Renders the year-review and retirement-phase sections of a landscape PDF report: a
 * capital-account line chart, a paged detail table for one year, three summary tables, a
 * withdrawal history table and text notice boxes. The summary-table methods take a draw flag, so
 * PaginateSummaryTables can first measure a table and start a new landscape page when it would
 * cross the bottom margin, then draw it. All methods except the chart place their tables at the
 * shared currentY. DrawYearReview and PaginateSummaryTables move currentY forward themselves. The
 * withdrawal table and notice methods only return a height or position, which the caller applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.PdfSharp;
using Finanzplaner.Ressourcen;


namespace Finanzplaner.PDFGenerator {
	public sealed partial class RuhestandsdisplayPrinter
	{

        /// <summary>
        /// Draws one line series with one x label per point from GetCapitalAccountPoints, in that
        /// order. The bar for selectedYear is highlighted, and the legend is placed just below the
        /// chart.
        /// </summary>
        void DrawCapitalAccountChart (int selectedYear) {
			var chartData = new ChartData ();
			var line = new Line (XColors.LightGreen, "Kapitalkonto (liquides Vermögen)", true);
			foreach (DatenPunkt point in GetCapitalAccountPoints ()) {
				line.Add (point.Wert, false);
				chartData.AddXLabel (point.Beschriftung);
			}
			chartData.AddLine (line);
			chartData.draw_x_labels_direct_under_small_lines = true;
			chartData.headline_font = PdfConstants.not_so_small_font_bold;
			// The highlight index counts from the pension start year, starting at 1. With
			// RentenbeginnJahr 2030, selecting 2032 gives 3. Selecting 2028 gives -1, which the
			// next check raises to 0.
			chartData._highlight_bar = selectedYear - this.investmentCalculator.Ergebnis.RentenbeginnJahr + 1;
			if (chartData._highlight_bar < 0)
				chartData._highlight_bar = 0;
			// The chart uses a fixed top position rather than currentY, so it ignores and does not
			// move the running vertical cursor.
			double y_pos_mid = 12.5;
			var bounds = new XRect (new XPoint (this.chartLeft, y_pos_mid), new XPoint (this.chartRight, y_pos_mid + this.chartHeight));
			// The legend strip runs from 0.8 to 1.3 below the chart bottom and starts 4 units left
			// of it, so it sits under the x labels.
			XRect legendBounds = new XRect (new XPoint (bounds.Left - 4d, bounds.Bottom + 0.8), new XPoint (bounds.Right, bounds.Bottom + 1.3));
			var legend = new Legend_NEU (this.settings, this.pdfWrapper.GetGFXLast (), legendBounds, chartData, 2, Legend_NEU.legend_style.normal);
			// The chart is drawn before the legend; both target the last page returned by
			// GetGFXLast.
			var chart = new LineChartAlt (this.settings, this.pdfWrapper.GetGFXLast (), bounds, chartData, "Verlauf Kapitalkonto (Liquides Vermögen)", false);
			chart.Draw ();
			legend.Draw ();
		}

		/// <summary>
		/// Each table goes through the same two passes. The first call (draw false) only returns
		/// the height. If currentY plus that height would pass the bottom limit, a landscape page
		/// is added and currentY resets to the top margin. The second call then draws the table and
		/// advances currentY.
		/// </summary>
		void PaginateSummaryTables (GuenstigerpruefungErgebnisse results) {
			double num = PdfConstants.page_height_quer - PdfConstants.distance_border_bottom;
			// flag is passed as withoutHeadline. It stays true unless a page break happened, in
			// which case the table is drawn with the "(Fortsetzung)" headline on the new page. It
			// is reset to true before each table.
			bool flag = true;
			if (this.currentY + this.DrawYearTotalsTable (false, flag, results) > num) {
				// isFirstPage is shared printer state and is raised on every page break made here.
				this.isFirstPage = true;
				this.pdfWrapper.AddPage (global::PdfSharp.PageOrientation.Landscape);
				this.currentY = PdfConstants.distance_border_top;
				flag = false;
			}
			// Subtracting 1 pulls the next table up by one unit. The net balance table opens with
			// its own spacer row rather than a header.
			this.currentY = this.currentY + this.DrawYearTotalsTable (true, flag, results) - 1d;
			flag = true;
			if (this.currentY + this.DrawNetBalanceTable (false, flag, results) > num) {
				this.isFirstPage = true;
				this.pdfWrapper.AddPage (global::PdfSharp.PageOrientation.Landscape);
				this.currentY = PdfConstants.distance_border_top;
				flag = false;
			}
			this.currentY = this.currentY + this.DrawNetBalanceTable (true, flag, results) - 1d;
			flag = true;
			// The difference table appears only for years at or after the pension start year.
			// After it, a full table gap is added instead of the overlap used above.
			if (results.Jahr >= this.investmentCalculator.Ergebnis.RentenbeginnJahr) {
				if (this.currentY + this.DrawDifferenceTable (false, flag, results) > num) {
					this.isFirstPage = true;
					this.pdfWrapper.AddPage (global::PdfSharp.PageOrientation.Landscape);
					this.currentY = PdfConstants.distance_border_top;
					flag = false;
				}
				this.currentY = this.currentY + this.DrawDifferenceTable (true, flag, results) + PdfConstants.distance_between_tables;
			}
		}

		/// <summary>
		/// Stores results on the printer as UmlageRechner and wires a DemandTableBuilder to this
		/// printer and results. The builder's callbacks then fill a seven-column table that
		/// draw_with_pagebreak spreads over as many pages as needed.
		/// </summary>
		void DrawYearReview (DrawingWrapper.OutlineContainer outline, GuenstigerpruefungErgebnisse results) {
			this.UmlageRechner = results;
			var builder = new DemandTableBuilder ();
			builder.printer = this;
			builder.results = results;
			XPdfFontOptions fontOptions = new XPdfFontOptions (PdfFontEncoding.Unicode);
			builder.headerFont = new XFont ("Arial", 8d, XFontStyle.Regular, fontOptions);
			builder.normalFont = new XFont ("Arial", 8d, XFontStyle.Bold, fontOptions);
			// A year of 0 falls back to ErstesJahr. The fallback affects only the headline text;
			// builder.results.Jahr stays unchanged.
			int year = builder.results.Jahr;
			if (year == 0) {
				year = this.investmentCalculator.Ergebnis.ErstesJahr;
			}
			builder.table = new TableNeu_NEU (cPDFWrapper_NEU_Derived.GetDWrapperOptions (this.settings.Optionen), new List<double> { 4.7, 4.4, 0.5, 1.7, 1.6, 2.5, 2.1 }, new XPoint (PdfConstants.distance_border_left, this.currentY), this.pdfWrapper.GetGFXLast (), PdfConstants.table_width, (string.Concat ("Jahresbetrachtung ", year.ToString ())), false) { isQuerformat = true };
			// With a container, the headline is nested under the caller's outline entry at the
			// current page number. Without one, it becomes a top-level bookmark.
			if (outline != null) {
				outline.Add (builder.table.headline, this.pdfWrapper.CurrPageNumber);
			} else {
				this.pdfWrapper.add_outline (builder.table.headline);
			}
			// Per-row callbacks run once for each entry in ZDetails. The empty action fills the
			// unused callback slot. The returned position becomes the new currentY, below the last
			// drawn row.
			this.currentY = builder.table.draw_with_pagebreak (new Action (builder.AddDemandHeader), new Action<int> (builder.AddDetailRow), new Action (() => { }), new Action (builder.MarkNegatives), builder.results.ZDetails.Count, this.pdfWrapper, this.currentY, cPDFWrapper_NEU_Derived.GetDWrapperOptions (this.settings.Optionen), 1);
		}

		/// <summary>
		/// Builds the gross-to-net block: a bold header row, then gross income, taxes, social
		/// security and net income. Each pair of rows is separated by a thin spacer row of height
		/// 0.2. The table is drawn only when draw is true. The height is returned either way, so
		/// the caller can measure before committing to a page.
		/// </summary>
		double DrawYearTotalsTable (bool draw, bool withoutHeadline, GuenstigerpruefungErgebnisse results) {
			XPdfFontOptions encoding = new XPdfFontOptions (PdfFontEncoding.Unicode);
			var font = new XFont ("Arial", 8d, XFontStyle.Regular, encoding);
			var boldFont = new XFont ("Arial", 8d, XFontStyle.Bold, encoding);
			double height_fixed = 0.2;
			DrawingWrapper.DWrapperOptions wrapperoptions = cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen);
			List<double> columnwidths = new List<double> {
				12.9,
				2.5,
				2.1
			};
			XPoint ypos = new XPoint (PdfConstants.distance_border_left, currentY);
			DrawingWrapper.DWrapper drawpage = pdfWrapper.GetGFXLast ();
			double tablewith = 13d;
			string headline;
			// Without suppression, the headline marks the table as a continuation of the year
			// review started by DrawYearReview.
			if (!withoutHeadline) {
				headline = string.Concat ("Jahresbetrachtung ",
				results.Jahr.ToString (), " (Fortsetzung)");
			} else {
				headline = "";
			}
			Finanzplaner.PdfSharp.TableNeu_NEU tableNEU = new Finanzplaner.PdfSharp.TableNeu_NEU (wrapperoptions, columnwidths, ypos, drawpage, tablewith, headline, false) { isQuerformat = true };
			tableNEU.add_row ();
			tableNEU.get_cell (2).text = "ø-Monatswert\r\n(Jahreswert / 12)";
			tableNEU.get_cell (3).text = "Jahreswert";
			tableNEU.row.Font (boldFont);
			// An empty row followed by setting row_height makes a spacer row; row_height applies
			// to the row just added.
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = "Bruttoeinkünfte";
			tableNEU.get_cell (2).text = results.SummeBruttoeinnahmenMonat.toEuroString ();
			tableNEU.get_cell (3).text = results.SummeBruttoeinnahmenJahr.toEuroString ();
			tableNEU.row.BgColor (settings.Optionen.UseBlueTheme ? XColorsBlueTheme.Wheat : XColors.Wheat).Font (font);
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = results.BeschriftungSteuern2;
			tableNEU.get_cell (2).text = results.SummeSteuernMonat.toEuroString ();
			tableNEU.get_cell (3).text = results.SummeSteuernJahr.toEuroString ();
			tableNEU.row.Font (font);
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = "./. Sozialversicherungsbeiträge (RV, ALV, KV, PKV, etc...)";
			tableNEU.get_cell (2).text = results.MonatsSVBelastung.toEuroString ();
			tableNEU.get_cell (3).text = results.Sozialversicherungsabgaben.toEuroString ();
			tableNEU.row.Font (font);
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = "Nettoeinkünfte nach Steuern und SV";
			tableNEU.get_cell (2).text = results.SummeNettoeinnahmenMonat.toEuroString ();
			tableNEU.get_cell (3).text = results.SummeNettoeinnahmenJahr.toEuroString ();
			tableNEU.row.BgColor (settings.Optionen.UseBlueTheme ? XColorsBlueTheme.Wheat : XColors.Wheat).Font (font);
			// The monthly and yearly amount columns are right-aligned. RedIfNeg then runs over all
			// cells, after their texts are set, so negative amounts are shown in red.
			tableNEU.get_column (2).HAlign (HAlignment.Right);
			tableNEU.get_column (3).HAlign (HAlignment.Right);
			pdfWrapper.RedIfNeg (tableNEU.all);
			if (draw) {
				tableNEU.Draw (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen));
			}
			return tableNEU.GetHeight (-1);
		}

		/// <summary>
		/// Continues the summary with other net income/expenses, the net balance and the
		/// inflation-adjusted net amount. It has no header row and starts with a spacer, so it
		/// reads as part of the previous table. It uses the same measure/draw and height-return
		/// pattern.
		/// </summary>
		double DrawNetBalanceTable (bool draw, bool withoutHeadline, GuenstigerpruefungErgebnisse results) {
			XPdfFontOptions encoding = new XPdfFontOptions (PdfFontEncoding.Unicode);
			var font = new XFont ("Arial", 8d, XFontStyle.Regular, encoding);
			var boldFont = new XFont ("Arial", 8d, XFontStyle.Bold, encoding);
			double height_fixed = 0.2;
			Finanzplaner.PdfSharp.TableNeu_NEU tableNEU = new Finanzplaner.PdfSharp.TableNeu_NEU (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen), new List<double> {
				12.9,
				2.5,
				2.1
			}, new XPoint (PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast (), 13d, (withoutHeadline ? "" : (string.Concat ("Jahresbetrachtung ", results.Jahr.ToString (), " (Fortsetzung)"))), false) { isQuerformat = true };
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = "+ weitere Nettoeinnahmen/-ausgaben";
			tableNEU.get_cell (2).text = results.SummeNettoeinnahmenAusgabenMonat.toEuroString ();
			tableNEU.get_cell (3).text = results.SummeNettoeinnahmenAusgabenJahr.toEuroString ();
			tableNEU.row.Font (font);
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = "Netto-Saldo nach Einnahmen/Ausgaben";
			tableNEU.get_cell (2).text = results.SummeNettoSaldoMonat.toEuroString ();
			tableNEU.get_cell (3).text = results.SummeNettoSaldoJahr.toEuroString ();
			tableNEU.row.BgColor (settings.Optionen.UseBlueTheme ? XColorsBlueTheme.Wheat : XColors.Wheat).Font (boldFont);
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = results.NettoeinnahmenNachInflationBeschreibung;
			tableNEU.get_cell (2).text = results.SummeNettoeinnahmenNachInflationMonat.toEuroString ();
			tableNEU.get_cell (3).text = results.SummeNettoeinnahmenNachInflationJahr.toEuroString ();
			tableNEU.get_column (2).HAlign (HAlignment.Right);
			tableNEU.get_column (3).HAlign (HAlignment.Right);
			pdfWrapper.RedIfNeg (tableNEU.all);
			if (draw) {
				tableNEU.Draw (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen));
			}
			return tableNEU.GetHeight (-1);
		}

		/// <summary>
		/// Closes the summary. It shows the monthly and yearly surplus or shortfall, an optional
		/// first-pension-year row and note, an optional capital withdrawal row, the capital account
		/// value at year end and a settings note. Rows are added only when the matching visibility
		/// flag is Visible, so the measured height depends on them.
		/// </summary>
		double DrawDifferenceTable (bool draw, bool withoutHeadline, GuenstigerpruefungErgebnisse results) {
			XPdfFontOptions encoding = new XPdfFontOptions (PdfFontEncoding.Unicode);
			var font = new XFont ("Arial", 8d, XFontStyle.Regular, encoding);
			var boldFont = new XFont ("Arial", 8d, XFontStyle.Bold, encoding);
			double height_fixed = 0.2;
			Finanzplaner.PdfSharp.TableNeu_NEU tableNEU = new Finanzplaner.PdfSharp.TableNeu_NEU (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen), new List<double> {
				12.9,
				2.5,
				2.1
			}, new XPoint (PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast (), 13d, (withoutHeadline ? "" : (string.Concat ("Jahresbetrachtung ", results.Jahr.ToString (), " (Fortsetzung)"))), false) { isQuerformat = true };
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = "Differenz (Überschuss / Fehlbetrag)";
			tableNEU.get_cell (2).text = results.MonatsSaldo.toEuroString ();
			tableNEU.get_cell (3).text = results.Differenz.toEuroString ();
			tableNEU.row.BgColor (settings.Optionen.UseBlueTheme ? XColorsBlueTheme.Wheat : XColors.Wheat).Font (boldFont);
			// This row fills only the monthly column. The note row below it gets a cell width of
			// 17.5, the sum of the column widths 12.9 + 2.5 + 2.1, so the text spans the full
			// table. Its line breaks are replaced by spaces so it wraps as one paragraph.
			if (results.ZeigeSummeBruttoMonatJahresanteilig == Finanzplaner.eVisibility.Visible) {
				tableNEU.add_row ();
				tableNEU.row_height = height_fixed;
				tableNEU.add_row ();
				tableNEU.get_cell (1).text = "Differenz erstes Rentenjahr (Überschuss / Fehlbetrag)";
				tableNEU.get_cell (2).text = results.MonatsSaldoJahresAnteilig.toEuroString ();
				tableNEU.row.BgColor (settings.Optionen.UseBlueTheme ? XColorsBlueTheme.LightPink : XColors.LightPink).Font (boldFont);
				tableNEU.add_row ();
				tableNEU.get_cell (1).Width (17.5).Font (PdfConstants.not_so_small_font).text = results.HinweisSummeBruttoMonatJahresanteilig.Replace ("\r\n", " ");
			}
			if (results.ZeigeSubstanzEntnahme == Finanzplaner.eVisibility.Visible) {
				tableNEU.add_row ();
				tableNEU.row_height = height_fixed;
				tableNEU.add_row ();
				tableNEU.get_cell (1).text = "Substanz-Entnahme aus Kapitalkonto";
				tableNEU.get_cell (2).text = results.SubstanzEntnahmeMonat.toEuroString ();
				tableNEU.get_cell (3).text = results.SubstanzEntnahmeJahr.toEuroString ();
				tableNEU.row.Font (boldFont);
			}
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = "Wert Kapitalkonto (Liquides Vermögen)";
			// The account value is a year-end figure, so only the yearly column is filled.
			tableNEU.get_cell (3).text = results.KapitalKontoJahresEnde.toEuroString ();
			tableNEU.row.BgColor (settings.Optionen.UseBlueTheme ? XColorsBlueTheme.Wheat : XColors.Wheat).Font (boldFont);
			tableNEU.add_row ();
			tableNEU.row_height = height_fixed;
			tableNEU.add_row ();
			// The closing note uses the same full-span width of 17.5 as the note above.
			Cell cell_hinweis = tableNEU.get_cell (1).Text (results.HinweisSettings).Width (17.5).Font (font);
			tableNEU.get_column (2).HAlign (HAlignment.Right);
			tableNEU.get_column (3).HAlign (HAlignment.Right);
			pdfWrapper.RedIfNeg (tableNEU.all);
			if (draw) {
				tableNEU.Draw (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen));
			}
			return tableNEU.GetHeight (-1);
		}

		/// <summary>
		/// Draws the "Verlauf Entnahme" table with nine columns, one data row per entry in
		/// SaldenListe, paged by draw_with_pagebreak, and adds a top-level bookmark for its
		/// headline. The vertical position after the last row is returned, and currentY is left for
		/// the caller to update.
		/// </summary>
		double DrawWithdrawalChart() {
			var context = new WithdrawalChartContext ();
			context.printer = this;
			context.table = new Finanzplaner.PdfSharp.TableNeu_NEU (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen), new List<double> { 1.7, 3.1, 3.1, 3d, 3d, 3d, 3d, 3d, 3d }, new XPoint (PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast (), PdfConstants.table_width, "Verlauf Entnahme", false);
			var outlinecontainer = pdfWrapper.add_outline (context.table.headline);
			context.table.isQuerformat = true;
			return context.table.draw_with_pagebreak (new Action (context.AddSaldoHeader), new Action<int> (context.AddYearRow), new Action (() => { }), new Action (context.ApplyBorders), investmentCalculator.Ergebnis.SaldenListe.Count, pdfWrapper, currentY, cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen), 1);
		}

		/// <summary>
		/// Draws a single-column notice with a 0.3 spacer, the risk note and the general note from
		/// the calculator result. With drucken false it only measures. The returned value is the
		/// table height, not an absolute position.
		/// </summary>
		double DrawImportantNotice (bool drucken = true, DrawingWrapper.OutlineContainer outline = null) {
			Finanzplaner.PdfSharp.TableNeu_NEU tableNEU = new Finanzplaner.PdfSharp.TableNeu_NEU (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen), new List<double> { PdfConstants.table_width }, new XPoint (PdfConstants.distance_border_left, currentY), pdfWrapper, PdfConstants.table_width, "Wichtiger Hinweis", false);
			if (outline != null) {
				outline.Add (tableNEU.headline, pdfWrapper.CurrPageNumber);
			}
			tableNEU.add_row ();
			tableNEU.row_height = 0.3;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = investmentCalculator.Ergebnis.Risikohinweis;
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = investmentCalculator.Ergebnis.Hinweis;
			if (drucken) {
				tableNEU.Draw (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen));
			}
			return tableNEU.GetHeight ();
		}

		/// <summary>
		/// Stacks two single-column notices about the pension reduction. The second starts 0.3
		/// below the first, at currentY plus num. Both bookmarks are registered with the page
		/// number current before drawing.
		/// </summary>
		double DrawPensionReductionNotes (bool drucken = true, DrawingWrapper.OutlineContainer outline = null) {
			Finanzplaner.PdfSharp.TableNeu_NEU tableNEU = new Finanzplaner.PdfSharp.TableNeu_NEU (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen), new List<double> { PdfConstants.table_width }, new XPoint (PdfConstants.distance_border_left, currentY), pdfWrapper, PdfConstants.table_width, "Hinweis zur Kürzung der gesetzlichen Altersrente (Aufwandsvergleich)", false);
			if (outline != null) {
				outline.Add (tableNEU.headline, pdfWrapper.CurrPageNumber);
			}
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = investmentCalculator.Ergebnis.HinweisDV;
			if (drucken) {
				tableNEU.Draw (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen));
			}
			double num = tableNEU.GetHeight () + 0.3;
			tableNEU = new Finanzplaner.PdfSharp.TableNeu_NEU (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen), new List<double> { PdfConstants.table_width }, new XPoint (PdfConstants.distance_border_left, currentY + num), pdfWrapper, PdfConstants.table_width, "Hinweis zur Kürzung der gesetzlichen Altersrente (Optimierung)", false);
			if (outline != null) {
				outline.Add (tableNEU.headline, pdfWrapper.CurrPageNumber);
			}
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = investmentCalculator.Ergebnis.HinweisDVOptimierung;
			if (drucken) {
				tableNEU.Draw (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen));
			}
			// Unlike the other notice methods, this returns an absolute position. With currentY 5,
			// a first height of 2 (num 2.3) and a second height of 1.5, it returns 9.1, which is
			// 0.3 below the second table's bottom at 8.8.
			return currentY + 0.3 + tableNEU.GetHeight () + num;
		}

		/// <summary>
		/// Draws the single notice on the capital account calculation method. With drucken false it
		/// only measures. It returns the table height, leaving currentY unchanged.
		/// </summary>
		double DrawCapitalAccountNote (bool drucken = true, DrawingWrapper.OutlineContainer outline = null) {
			Finanzplaner.PdfSharp.TableNeu_NEU tableNEU = new Finanzplaner.PdfSharp.TableNeu_NEU (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen), new List<double> { PdfConstants.table_width }, new XPoint (PdfConstants.distance_border_left, currentY), pdfWrapper, PdfConstants.table_width, "Hinweis zur Berechnungsmethode 'Kapitalkonto' (Liquides Vermögen)", false);
			if (outline != null) {
				outline.Add (tableNEU.headline, pdfWrapper.CurrPageNumber);
			}
			tableNEU.add_row ();
			tableNEU.get_cell (1).text = investmentCalculator.Ergebnis.HinweisKapitalkonto;
			if (drucken) {
				tableNEU.Draw (cPDFWrapper_NEU_Derived.GetDWrapperOptions (settings.Optionen));
			}
			return tableNEU.GetHeight ();
		}
	}
}
