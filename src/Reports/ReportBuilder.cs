/*
 * Builds a demo PDF printout from one loan calculation. The constructor runs the calculator on the
 * first loan's inputs and prepares the PDF wrapper. CreateDocument then stacks blocks down the
 * page: a headline, several payment schedules and batches of placeholder tables. Each block reads
 * the shared currentY cursor as its top edge, and the caller advances the cursor from the block's
 * return value. The nested writer supplies row callbacks so the schedule table can break across
 * pages. Header, footer and cover page are added after all content.
 */
using Color = PdfSharp.Drawing.XColor;
using Colors = PdfSharp.Drawing.XColors;

using System;
using System.Collections.Generic;
using System.Linq;
using PdfSharp.Drawing;

namespace Reports
{
	using Finanzplaner;
	using Finanzplaner.PdfSharp;
	using Finanzplaner.PDFGenerator;
	using Finanzplaner.FromInterop.Pdf.Common;
	using Finanzplaner.Data;
	using Finanzplaner.InvestitionsRechner;
	using Finanzplaner.Kundenverwaltung;
	using Finanzplaner.Finanzierungsrechner;
	using DWrapper = DrawingWrapper.DWrapper;
	using Table = Finanzplaner.PdfSharp.TableNeu_NEU;

	internal sealed class ReportBuilder
	{
		private FinanzierungsRechnerEingaben inputs;
		private FinanzierungsRechnerErgebnis result;
		private Fall caseData;
		private Erwachsener customer;
		private Einstellungen settings;
		/// <summary>
		/// Owns the pages being built; blocks draw on its last page via GetGFXLast, so AddPage must
		/// come before drawing on a new page.
		/// </summary>
		private Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived pdfWrapper;
		/// <summary>
		/// Vertical layout cursor. PodiumsBlock returns only a height, while the other blocks'
		/// results are assigned as the new position.
		/// </summary>
		private double currentY;
		/// <summary>
		/// Set to 4..8 in the constructor: Random.Next() is non-negative, so Next() % 5 gives 0..4,
		/// then +4 is added.
		/// </summary>
		internal int SectionCount;
		/// <summary>
		/// Number of placeholder rows for the filler tables. It is 5..9 after construction and is
		/// re-rolled to 5..13 before each Test_Table2 call.
		/// </summary>
		internal int RowCount;
		private Finanzplaner.Finanzierungsrechner.Finanzierungsrechner calculator = new Finanzplaner.Finanzierungsrechner.Finanzierungsrechner();

		private BasisRenteTexte texts = new BasisRenteTexte();


		internal ReportBuilder(Daten daten, Einstellungen einstellungen)
		{
			settings = einstellungen;
			// Only the first loan is used, so Darlehen must contain at least one entry.
			inputs = daten.FinanzierungsmelreVo.Darlehen[0].Eingaben;
			caseData = daten.Fall;
			customer = caseData.Kunde;

			calculator = new Finanzplaner.Finanzierungsrechner.Finanzierungsrechner();
			calculator.Eingaben = inputs;
			// Eingaben must be set before Berechnen, and Ergebnis is read only afterwards; the
			// schedule writer later reads calculator.Ergebnis directly.
			calculator.Berechnen();
			result = calculator.Ergebnis;

			pdfWrapper = new cPDFWrapper_NEU_Derived(settings.Optionen, PrintHelpers.getResourcesAssembly());
			pdfWrapper.PreparePDF("Musterberatung AG", "Demoprinter");

			Random random = new();
			SectionCount = random.Next() % (9-4) + 4;
			RowCount = random.Next() % 5 + 5;
		}

		//
		// Zusammenfassung:
		//     Erstellung des Inhaltes der Druckvorlage (mittels des cPDFWrappers_NEU)
		internal DWrapper Render(demoprinter_print_object demoprint_object)
		{
			bool needs_deckblatt = demoprint_object.is_option_set("Deckblatt");
			bool needs_table = demoprint_object.is_option_set("Tabelle");

			return CreateDocument(needs_deckblatt, needs_table);
		}

		//
		// Zusammenfassung:
		//     Erstellung des Inhaltes der Druckvorlage (mittels des cPDFWrappers_NEU)
		internal DWrapper CreateDocument(bool deckblatt_und_Uberschrifts_zeile = true, bool include_tabelle = true)
		{
			pdfWrapper.AddPage(PdfSharp.PageOrientation.Portrait);
			// Starts slightly above the top border. PodiumsBlock returns a height, so it is added
			// with += rather than assigned.
			currentY = PdfConstants.distance_border_top - 0.3; ;
			currentY += PodiumsBlock() + PdfConstants.distance_between_tables;

			if (include_tabelle)
			{
				// Schedule blocks return the position below themselves, which becomes the next
				// block's top.
				currentY = Zins_Und_OnlyTilgungsBlock(true) + PdfConstants.distance_between_tables;
				currentY = Zins_Und_OnlyTilgungsBlock(true) + PdfConstants.distance_between_tables;
				for (int i = 0; i < 20; ++i)
				{
					Random random = new();
					// Each filler table gets 5..13 rows (Next() % 9 plus 5), so where page breaks
					// fall varies from run to run.
					RowCount = random.Next() % 9 + 5;
					currentY = Test_Table2(i) + PdfConstants.distance_between_tables;
				}

				currentY = Zins_Und_OnlyTilgungsBlock(true) + PdfConstants.distance_between_tables;
				for (int i = 0; i < 20; ++i)
				{
					Random random = new();
					RowCount = random.Next() % 9 + 5;
					currentY = Test_Table2(i) + PdfConstants.distance_between_tables;
				}

				currentY = Zins_Und_OnlyTilgungsBlock(true) + PdfConstants.distance_between_tables;
				for (int i = 0; i < 20; ++i)
				{
					Random random = new();
					RowCount = random.Next() % 9 + 5;
					currentY = Test_Table2(i) + PdfConstants.distance_between_tables;
				}
			}
			// Runs after the last AddPage, once all content pages exist.
			DrawingWrapper.HeaderFooterCoverInfo coverInfo = new(deckblatt_und_Uberschrifts_zeile, "Demoprinter");
			pdfWrapper.CreateHeaderFooterCoverpage(settings, caseData, coverInfo, Assignment.keine);

			return pdfWrapper.getDrawingWrapper();
		}


		private double PodiumsBlock()
		{
			// A single 16.5-wide borderless column holding only the headline.
			Table testtable = new(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
				new List<double> { 16.5 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");

			testtable.add_row();
			testtable.get_cell(1).Font(PdfConstants.headline_font).text = "Demo Druck Überschrift";

			testtable._draw_border = false;
			testtable.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
			return testtable.GetHeight();
		}

		/// <summary>
		/// With draw false, the table is built but not drawn and no outline entry is added, so the
		/// call only measures the height.
		/// </summary>
		private double FinanzierungsBlock(bool draw = true)
		{
			Table testtable = new(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
				new List<double> { 9, 5, 3 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width_quer, "Ergebnis");

			if(draw)
			{
				var oututl = pdfWrapper.add_outline(testtable.headline);
			}

			testtable.add_row();
			testtable.get_cell(2).Font(PdfConstants.bold_font).text = "Summe Einzahlungen:";
			testtable.add_row();
			testtable.get_cell(2).Font(PdfConstants.bold_font).Text("Summe Auszahlungen:").FgColor(Colors.Red);
			testtable.add_row();
			testtable.get_cell(2).Font(PdfConstants.bold_font).text = "Effektivzins:";
			// The "%" format specifier multiplies by 100, so the percent value is scaled down
			// first: 3.25 becomes 0.0325 and prints as "3.2500 %".
			testtable.get_cell(3).Font(PdfConstants.bold_font).text = (result.ErgebnisseGesamt.Effektivzins * 0.01).ToString("#,####0.0000 %");

			// A rate that rounds to -1000 or -100 is treated as a failed calculation. The message
			// goes in column 1, widened to 16.5 so it spans the row, and the label and value cells
			// are blanked.
			if (Math.Round(result.ErgebnisseGesamt.Effektivzins, 2) == -1000 || Math.Round(result.ErgebnisseGesamt.Effektivzins, 2) == -100)
			{
				var test = testtable.get_cell(1).Text("Die Eingaben ermöglichen keine Berechnung! Bitte überprüfen Sie Ihre Eingaben!").FgColor(Colors.Red).Width(16.5).Font(PdfConstants.bold_font);
				testtable.get_cell(2).text = "";
				testtable.get_cell(3).text = "";
			}
			foreach (var cell in testtable.get_column(3))
			{
				cell.h_alignment = HAlignment.Right;
				// Column 3 is right-aligned and nudged 0.1 left of the border.
				cell.x_offset = -0.1;
			}
			foreach (var cell in testtable.get_column(2))
			{
				cell.h_alignment = HAlignment.Right;
			}

			// Applied after all texts are set, so it covers every cell including the error row.
			pdfWrapper.RedIfNeg(testtable.all);

			if (draw)
			{
				testtable.y_border_offset = -0.06;
				testtable._draw_border = true;
				testtable.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
			}
			return testtable.GetHeight();

		}

		/// <summary>
		/// Fills RowCount placeholder rows. Column 1 is right-aligned, column 2 left-aligned, with
		/// horizontal borders; returns only the height.
		/// </summary>
		private double AmortisationsBlock(bool draw = true)
		{
			Table table = new(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
				new List<double> { 10, 7}, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Überschrift Platzhalter");

			
			for (int i=0; i < RowCount; i++)
				{
				table.add_row();
				table.get_cell(1).text = "Das ist eine Zeile";
				table.get_cell(2).text = "Und das ist ein Wert";
			}

			var right = table.get_column(1).HVAlign(HAlignment.Right);
			var left = table.get_column(2).HVAlign(HAlignment.Left);
			var borders = table.all.borders(BorderPosition.Horizontal);

			if (draw)
			{
				table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
			}
			return table.GetHeight();

		}


		private double Test_Table2(int number, bool draw = true)
		{
			Table table = new(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
				new List<double> { 10, 7 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, $"Überschrift Platzhalter {number}");


			for (int i = 0; i < RowCount; i++)
			{
				table.add_row();
				table.get_cell(1).text = "Das ist eine Zeile";
				table.get_cell(2).text = "Und das ist ein Wert";
			}

			var right = table.get_column(1).HVAlign(HAlignment.Right);
			var left = table.get_column(2).HVAlign(HAlignment.Left);
			var borders = table.all.borders(BorderPosition.Horizontal);
			// Measured before drawing to decide whether the table still fits below currentY.
			var size = table.GetHeight();
			// For example, with currentY 20 and height 9 the sum is 29, which exceeds the limit of
			// 28, so a new portrait page is started. The table is handed that page's graphics and
			// drawn there, and the new position is its height plus the top border. Otherwise it is
			// drawn in place and the result is currentY plus its height.
			if (size + currentY > 28)
			{
				pdfWrapper.AddPage(PdfSharp.PageOrientation.Portrait);
				table.add_page(pdfWrapper.GetGFXLast());
				table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
				return size + PdfConstants.distance_border_top;
			}
			else
			{
				table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
				return size + currentY;
			}
		}

		private double Zins_Und_OnlyTilgungsBlock(bool draw = true)
		{
			ScheduleTableWriter writer = new();
			writer.Report = this;
			// Seven columns: position, date, remark, rate, interest, repayment and remaining debt.
			writer.Table = new Table(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
				new List<double> { 1, 1.9, 3.4, 2.4, 2.4, 2.4, 3 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "Überschrift der Tabelle");

			// draw_with_pagebreak calls the header, row, totals and border callbacks and receives
			// the number of payments; its result is used as the next vertical position.
			return writer.Table.draw_with_pagebreak(writer.AddHeader, writer.AddScheduleRow, writer.AddTotals, writer.AddBorders, calculator.Ergebnis.Zahlungen.Count, pdfWrapper, currentY, cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), 1, false);
		}

		/// <summary>
		/// Holds the table being filled and a back-reference to the builder, so the callbacks can
		/// read the calculator result and the settings.
		/// </summary>
		private sealed class ScheduleTableWriter
		{
			public Table Table;
			public ReportBuilder Report;

			internal void AddHeader()
			{
				Table.add_row();
				Table.get_cell(1).text = "Pos";
				Table.get_cell(2).text = "Datum";
				Table.get_cell(3).text = "Bemerkung";
				Table.get_cell(4).text = "Rate";
				Table.get_cell(5).text = "Zinsen";
				Table.get_cell(6).text = "Tilgung";
				Table.get_cell(7).text = "Restschuld";
				Table.row.Font(PdfConstants.medium_bold_font);
			}

			/// <summary>
			/// Fills one schedule row from payment i and shows it one-based in the Pos column (i =
			/// 0 shows "1").
			/// </summary>
			internal void AddScheduleRow(int i)
			{
				var c = Report.calculator.Ergebnis.Zahlungen[i];
				Table.add_row();
				Table.get_cell(1).text = (i + 1).ToString();
				Table.get_cell(2).text = c.Datum.ToShortDateString();
				Table.get_cell(3).text = c.Bemerkung;
				Table.get_cell(4).text = c.Annuitaet.toEuroString();
				Table.get_cell(5).text = c.Zinsen.toEuroString();
				Table.get_cell(6).text = c.Tilgung.toEuroString();
				Table.get_cell(7).text = c.Restkapital.toEuroString();

				// Filler remark texts overwrite column 3. When i is divisible by 5, the last
				// assignment wins, also for i = 0 or 15, which are divisible by 3 too.
				if (i % 3 == 0)
				{
					Table.get_cell(3).text = "Ai, das ist aber ein langer Satz! He he ho ho ho... ";
				}

				if (i % 5 == 0)
				{
					Table.get_cell(3).text = "Ai, das ist aber ein langer Satz! He he ho ho ho... Ai, das ist aber ein langer Satz! He he ho ho ho... Ai, das ist aber ein langer Satz! He he ho ho ho... Ai, das ist aber ein langer Satz! He he ho ho ho... Ai, das ist aber ein langer Satz! He he ho ho ho... ";
				}
				if (i % 5 == 0)
				{
					Table.get_cell(3).text = "He he ho ho ho... Ai, das ist aber ein langer Satz! He he ho ho ho... Ai, das ist aber ein langer Satz! He he ho ho ho... Ai, das ist aber ein langer Satz! He he ho ho ho... ";
				}
				// Even rows get a shade that depends on UseBlueTheme, and odd rows are white.
				var cell_bg_color = (i % 2) switch
				{
					0 => Report.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColor : PdfConstants.oddRowColorBlueTheme,
					_ => Colors.White
				};

				// These checks use the payment's own Bemerkung, not the overwritten cell text.
				// Because of the else chain, any row with nonzero interest is light blue, so
				// striping only shows on zero-interest rows. Bemerkung must not be null here,
				// since Contains is called on it.
				if (c.Bemerkung == "Gebühren")
				{
					cell_bg_color = Colors.Yellow;
				}
				else if (c.Bemerkung.Contains("Sollzinssatzänderung"))
				{
					// Rows that mark a change of the borrowing rate are also given a row height of
					// 1.
					Table.row_height = 1;
					cell_bg_color = Colors.Orange;
				}
				else if (c.Bemerkung.Contains("Sondertilgung"))
				{
					cell_bg_color = Colors.Orange;
				}
				else if (c.Zinsen != 0D)
				{
					cell_bg_color = Colors.LightBlue;
				}

				// The colour is applied to every cell of the current row.
				foreach (var cell in Table.row)
				{
					cell.bg_color = cell_bg_color;
				}
			}

			internal void AddTotals()
			{
				// Unicode encoding is used so the ∑ glyph outside the ANSI range can be rendered
				// in this bold Arial 9 font.
				XPdfFontOptions poptions = new(PdfSharp.Pdf.PdfFontEncoding.Unicode);
				XFont bold = new("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Bold, poptions);

				Table.add_row();
				// Totals go in the rate, interest and repayment columns; remaining debt is left
				// empty.
				Table.get_cell(1).text = "∑";
				Table.get_cell(4).text = Report.calculator.Ergebnis.ErgebnisseGesamt.SummeAnnuitaet.toEuroString();
				Table.get_cell(5).text = Report.calculator.Ergebnis.ErgebnisseGesamt.SummeZinszahlungen.toEuroString();
				Table.get_cell(6).text = Report.calculator.Ergebnis.ErgebnisseGesamt.SummeTilgungen.toEuroString();
				Table.row.Font(bold);
			}

			/// <summary>
			/// Callback that applies horizontal borders to all cells of the schedule table.
			/// </summary>
			internal void AddBorders()
			{
				var borders = Table.all.borders(BorderPosition.Horizontal);
			}
		}
	}
}
