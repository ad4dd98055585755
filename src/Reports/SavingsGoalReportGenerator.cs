/*
 * Builds a PDF report for a savings-goal financing calculation from the case data and application
 * settings. The constructor feeds the stored inputs into the calculator and runs it, so every
 * drawing method reads already computed results. BuildReport then lays sections out top to bottom
 * on portrait pages, moving one shared vertical cursor. Most section methods can either only
 * measure or also draw, so the caller can check the height first and start a new page before
 * drawing. Header, footer and cover page are added after all content, and the finished drawing
 * wrapper is returned.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using System.Collections.Generic;
using System;
using PdfSharp.Drawing;

namespace Reports
{
    sealed class SavingsGoalReportGenerator
    {
        /// <summary>
        /// The calculator runs only once, in the constructor, so its results reflect the inputs as
        /// they were when this generator was created.
        /// </summary>
        private Sparzielfinanzierung calculator = new Sparzielfinanzierung();

        private SparzielfinanzierungEingaben inputs;
        private SparzielfinanzierungErgebnisse results;
        private SparzielfinanzierungTexte texts;
        private cPDFWrapper_NEU_Derived pdf;
        private Einstellungen settings;
        private Fall clientCase;
        /// <summary>
        /// Vertical position where the next section starts; each table captures it at construction,
        /// so it must be updated before a section is built.
        /// </summary>
        private double currentY;

        internal SavingsGoalReportGenerator(Daten data, Einstellungen appSettings)
        {
            clientCase = data.Fall; settings = appSettings;
            // Order matters: inputs must be assigned before Berechnen runs, and Ergebnisse is read
            // only after that, so results hold the computed values.
            inputs = calculator.Eingaben = data.Sparzielfinanzierung; calculator.Berechnen(); results = calculator.Ergebnisse; 
            // Label texts depend on the financing type, so they are refreshed for the chosen
            // Finanzierungsart before any table uses them.
            texts = new SparzielfinanzierungTexte(); texts.updateTexte(inputs.Finanzierungsart);
            pdf = new cPDFWrapper_NEU_Derived(settings.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("VelsaVik GmbH", "Sparzielfinanzierung");
        }

        /// <summary>
        /// Each section follows the same steps: build the table with draw=false to get its height,
        /// add a page if the cursor plus that height passes the bottom margin, then call again to
        /// draw it at the new cursor. Drawing a section may add an outline entry, so the measuring
        /// call never does.
        /// </summary>
        internal DWrapper BuildReport(sparzielfinanzierungs_print_object printObject)
        {
            bool coverPage = printObject.is_option_set("Deckblatt");
            bool tableOfContents = printObject.is_option_set("Inhaltsverzeichnis");
            bool showInputs = printObject.is_option_set("Angaben");
            bool showChart = printObject.is_option_set("Diagramm");
            bool showTable = printObject.is_option_set("Tabelle");
            bool showNotes = printObject.is_option_set("Notizen");

            // A missing file name falls back to the default, so later consumers of the print
            // object never see null.
            if(printObject.Filename == null) { printObject.Filename = printObject.DefaultFilename; }

            currentY = PdfConstants.distance_border_top;
            pdf = new cPDFWrapper_NEU_Derived(settings.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("VelsaVik GmbH", "Sparzielfinanzierung");
            pdf.AddPage(PdfSharp.PageOrientation.Portrait);

            currentY = PdfConstants.distance_border_top;
            HeadlineRenderer headline = new HeadlineRenderer(pdf, settings);
            currentY += headline.DrawHeadline("Sparzielfinanzierung (" + SparzielfinanzierungConverter.Convert(calculator.Eingaben.Finanzierungsart) + ")", currentY, true);
            currentY += PdfConstants.distance_between_tables;

            if (showInputs)
            {
                // Example: with the cursor at 20 and a measured height of 6, the table is drawn
                // here only if 26 stays within page_height minus distance_border_bottom; otherwise
                // the page is added and the cursor reset first. The reset must come before the
                // drawing call because the table is built at the current cursor.
                if (currentY + DrawCalculationInputs(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) { pdf.AddPage(PdfSharp.PageOrientation.Portrait); currentY = PdfConstants.distance_border_top; }
                currentY += DrawCalculationInputs() + PdfConstants.distance_between_tables;
                if (currentY + DrawInflationAdjustment(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) { pdf.AddPage(PdfSharp.PageOrientation.Portrait); currentY = PdfConstants.distance_border_top; }
                currentY += DrawInflationAdjustment() + PdfConstants.distance_between_tables;
                if (currentY + DrawSavingsPhase(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) { pdf.AddPage(PdfSharp.PageOrientation.Portrait); currentY = PdfConstants.distance_border_top; }
                currentY += DrawSavingsPhase() + PdfConstants.distance_between_tables;
            }
            // Notes are drawn only when the option is set and there is text; DrawNotes returns the
            // new absolute position, so its result replaces the cursor rather than being added to
            // it.
            if (showNotes) if (NotesTableLayout.HasText(inputs.Notizen)) currentY = NotesTableLayout.DrawNotes(inputs.Notizen, currentY, pdf, settings, false, Assignment.keine, "Notizen", null);
            if (showChart)
            {
                currentY += 0.5;
                // After a page break the small 0.5 offset is applied again, so the chart keeps the
                // same gap below the top margin that it would have had without the break.
                if (currentY + DrawChart(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) { pdf.AddPage(PdfSharp.PageOrientation.Portrait); currentY = PdfConstants.distance_border_top; currentY += 0.5; }
                currentY += DrawChart() + PdfConstants.distance_between_tables;
                // Extra unit of space after the chart, on top of the normal gap between tables.
                currentY++;
            }

            // The disclaimer is not tied to any print option and appears in every report, below
            // whichever sections were chosen.
            if (currentY + DrawDisclaimer(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) { pdf.AddPage(PdfSharp.PageOrientation.Portrait); currentY = PdfConstants.distance_border_top; }
            currentY += DrawDisclaimer() + PdfConstants.distance_between_tables;
            if (showTable)
            {
                // Once the cursor is past 20 the payment table starts on a new page; otherwise it
                // keeps the current page with one unit of extra space.
                if (currentY > 20) { pdf.AddPage(PdfSharp.PageOrientation.Portrait); currentY = PdfConstants.distance_border_top; } else{ currentY++; }
                DrawPaymentTable();
            }
            // Header, footer and cover page are created only after all content pages exist, so
            // they can cover every page of the document.
            HeaderFooterCoverInfo coverInfo = new HeaderFooterCoverInfo(coverPage, tableOfContents, "");
            pdf.CreateHeaderFooterCoverpage(settings, clientCase, coverInfo, Assignment.keine, false);
            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// Builds the table of payout-phase inputs and returns its height. With draw=false nothing
        /// is written to the page, which lets BuildReport use the result for page-break checks.
        /// </summary>
        private double DrawCalculationInputs(bool draw = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 8.5, 8.0 }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, texts.TextUeberschrift, false);
            // The outline entry is made only on the drawing pass, so measuring first adds no
            // duplicate entry.
            if (draw) { pdf.add_outline(table.headline); }

            table.add_row(); table.get_cell(1).text = texts.TextDauerBisAuzahlungsbeginn; table.get_cell(2).text = inputs.DauerBisAuzahlungsbeginn_Jahre.ToString() + " Jahre";
            table.add_row(); table.get_cell(1).text = texts.TextGewuenschteAuszahlungsdauer; table.get_cell(2).text = inputs.GewuenschteAuszahlungsdauer_Jahre.ToString() + " Jahre";
            table.add_row(); table.get_cell(1).text = texts.TextGewuenschteRateMtl; table.get_cell(2).text = inputs.GewuenschteRateMtl.toEuroString();
            table.add_row(); table.get_cell(1).text = texts.TextEinmalauszahlung; table.get_cell(2).text = inputs.Einmalauszahlung.toEuroString();
            table.add_row(); table.get_cell(1).text = texts.TextVerbleibendesKapital; table.get_cell(2).text = inputs.VerbleibendesKapital.toEuroString();
            table.add_row(); table.get_cell(1).text = texts.TextRenditeAuszahlungsphase; table.get_cell(2).text = inputs.RenditeAuszahlungsphase.toProzentString(); 
            table.add_row(); table.get_cell(1).text = "Besteuerung nach"; table.get_cell(2).text = inputs.SteuerangabenAuszahlungsphase.Ergebnisse.SteuerTextLang;
            // Top alignment is set on the last row added, the tax description, whose long text may
            // wrap onto several lines. Right-aligning column 2 lines the values up at the table
            // edge.
            table.row.VAlign(VAlignment.top); table.get_column(2).HAlign(HAlignment.right); if (draw) table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            return table.GetHeight();
        }

        /// <summary>
        /// Shows the capital goal and what reaching it needs during the savings phase: either a
        /// lump sum or a monthly rate, with the "oder" row between them. Returns the table height.
        /// </summary>
        private double DrawSavingsPhase(bool draw = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 8.5, 8.0 }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Betrachtung der Ansparzeit (vor der Auszahlung)", false);
            if (draw) { pdf.add_outline(table.headline); }

            // The capital target shown here is the figure after inflation adjustment and taxes,
            // the same result used in the inflation table.
            table.add_row(); table.get_cell(1).text = texts.TextZielKapitale; table.get_cell(2).text = results.ErforderlichesKapitalNachInflationsausgleichUndSteuern.toEuroString(); table.row.Font(PdfConstants.bold_font);
            table.add_row(); table.get_cell(1).text = texts.TextRenditeAnsparphase; table.get_cell(2).text = inputs.RenditeAnsparphase.toProzentString();
            table.add_row(); table.get_cell(1).text = "Besteuerung nach"; table.get_cell(2).text = inputs.SteuerangabenAnsparphase.Ergebnisse.SteuerTextLang; table.row.VAlign(VAlignment.top);
            table.add_row(); table.get_cell(1).text = "Vorhandene Einmalanlage"; table.get_cell(2).text = inputs.VorhandeneEinmalanlge.toEuroString();
            table.add_row(); table.get_cell(1).text = texts.TextErforderlicheEinmalanlagee; table.get_cell(2).text = results.ErforderlicheEinmalanlage.toEuroString(); table.row.Font(PdfConstants.bold_font);
            table.add_row(); table.get_cell(1).text = "oder"; table.row.Font(PdfConstants.bold_font);
            table.add_row(); table.get_cell(1).text = texts.TextErforderlicheSparratee; table.get_cell(2).text = results.ErforderlicheSparrate.toEuroString(); table.row.Font(PdfConstants.bold_font);
            // The row for a rate that rises over time is added only for a nonzero increase. Its
            // label has the increase and the interval in years appended in parentheses, so the
            // table has one more row in that case.
            if (inputs.DynamikErhoehung != 0) { table.add_row(); table.get_cell(1).text = texts.TextErforderlicheSparrateMitDynamike + " (" + inputs.DynamikErhoehung.toProzentString() + " alle " + inputs.DynamikAnzahlJahre.ToString() + " Jahre)"; table.get_cell(2).text = results.ErforderlicheSparrateMitDynamik.toEuroString(); table.row.Font(PdfConstants.bold_font); }

            table.get_column(2).HAlign(HAlignment.right); if (draw) table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            return table.GetHeight();
        }

        /// <summary>
        /// Lists the inflation rate and the inflation-adjusted payout amounts, ending with the bold
        /// capital figures the plan needs. Returns the table height.
        /// </summary>
        private double DrawInflationAdjustment(bool draw = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 9, 7.5 }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Inflationsausgleich", false);
            if(draw) { OutlineContainer outline = pdf.add_outline(table.headline); }

            table.add_row(); table.get_cell(1).text = texts.TextInflationsrate; table.get_cell(2).text = inputs.Inflationsrate.toProzentString();
            table.add_row(); table.get_cell(1).text = texts.TextAuszahlungMtlNachInflation; table.get_cell(2).text = results.AuszahlungMtlNachInflation.toEuroString();
            table.add_row(); table.get_cell(1).text = texts.TextEinmalauszahlungNachInflation; table.get_cell(2).text = results.EinmalauszahlungNachInflation.toEuroString();
            table.add_row(); table.get_cell(1).text = texts.TextRestkapitalNachInflation; table.get_cell(2).text = results.RestkapitalNachInflation.toEuroString();
            // When payout-phase taxes are given as an overall effective rate, the row for capital
            // after inflation and taxes is left out, and only the inflation-adjusted capital row
            // below remains.
            if(inputs.SteuerangabenAuszahlungsphase.Steuern != eSteuerart.Ingesamt_Effektiver_Steuersatz)
            {
                table.add_row(); table.get_cell(1).text = texts.TextErforderlichesKapitalNachInflationsausgleichUndSteuern; table.get_cell(2).text = results.ErforderlichesKapitalNachInflationsausgleichUndSteuern.toEuroString(); table.row.Font(PdfConstants.bold_font);
            }
            table.add_row(); table.get_cell(1).text = texts.TextErforderlichesKapitalNachInflationsausgleich; table.get_cell(2).text = results.ErforderlichesKapitalNachInflationsausgleich.toEuroString(); table.row.Font(PdfConstants.bold_font);
            table.get_column(2).HAlign(HAlignment.right); if (draw) table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            return table.GetHeight();
        }

        /// <summary>
        /// Builds a bar chart with one bar per value in DiagrammDaten, all in one colour. X labels
        /// are counted from 1, so three values get the labels "1", "2" and "3".
        /// </summary>
        private double DrawChart(bool draw = true)
        {
            ChartData chartData = new ChartData(); BarLine barLine = new BarLine(XColor.FromArgb(0, 0, 255), "unused string"); int year = 1;
            foreach (double value in results.DiagrammDaten) { double barValue = value; barLine.Add(new Bar(barValue, "", null)); chartData.AddXLabel(year.ToString()); year++; }
            chartData.AddBarLine(barLine);
            // The chart area spans x 3 to 19 and exactly 7 units down from the cursor, which is
            // why the method returns the fixed value 7 whether or not it draws.
            XRect area = new XRect(new XPoint(3, currentY), new XPoint(19, currentY + 7));
            BarChart_ALT chart = new BarChart_ALT(settings, pdf.GetGFXLast(), area, chartData, texts.TextDiagramm, false);
            if (draw) chart.Draw();
            return 7;
        }

        /// <summary>
        /// Draws the year-by-year payment table over as many pages as needed and moves the cursor
        /// below its last part. It returns nothing, so BuildReport makes no height check for it
        /// beforehand.
        /// </summary>
        private void DrawPaymentTable()
        {
            XPdfFontOptions fontOptions = new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode);
            // Bold font with Unicode encoding, used for the header row and the sum row.
            XFont headerFont = new XFont("Arial", 8, XFontStyle.Bold, fontOptions);

            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 0.9, 2.7, 2.7, 2.7, 2.7, 2.7, 2.7 }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Tabelle", false);
            // Header row for the seven columns, matching the widths above: year, rate,
            // deposit/payout, capital at year start, interest, taxes, capital at year end.
            table.add_row(); table.row.HVAlign(HAlignment.center, VAlignment.center); table.get_cell(1).text = "Jahr"; table.get_cell(2).text = "Rate "; table.get_cell(3).text = "Einzahlung / Auszahlung"; table.get_cell(4).text = "Kapital am Jahresanfang"; table.get_cell(5).text = "Zinsen"; table.get_cell(6).text = "Steuern"; table.get_cell(7).text = "Kapital am Jahresende"; table.row.Font(headerFont).Set_Border_TB();
            foreach (KapitalberechnungJahr yearRow in results.Zahlungen)
            {
                // The height check runs before a year's row is added. When the part built so far
                // reaches the bottom margin, that part is styled and drawn, and the current year
                // goes into a new table on the next page.
                if (currentY + table.GetHeight() > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    table.get_column(1).HAlign(HAlignment.center);
                    // Alternating row colours depend on the theme setting; they are applied just
                    // before drawing, so each page's part gets its own banding.
                    pdf.AlternateTableColors(table, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, 1);
                    // Negative amounts are coloured red, then this part is drawn at the position
                    // it captured when it was built.
                    pdf.RedIfNeg(table.all); table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
                    pdf.AddPage(PdfSharp.PageOrientation.Portrait); currentY = PdfConstants.distance_border_top;
                    // A new table starts at the top margin of the new page with a repeated header
                    // row, so each page has its own column titles.
                    table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 0.9, 2.7, 2.7, 2.7, 2.7, 2.7, 2.7 }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Tabelle", false);
                    table.add_row(); table.row.HVAlign(HAlignment.center, VAlignment.center); table.get_cell(1).text = "Jahr"; table.get_cell(2).text = "Rate "; table.get_cell(3).text = "Einzahlung / Auszahlung"; table.get_cell(4).text = "Kapital am  Jahresanfang"; table.get_cell(5).text = "Zinsen"; table.get_cell(6).text = "Steuern"; table.get_cell(7).text = "Kapital am Jahresende"; table.row.Font(headerFont);
                }
                table.add_row(); table.row.HAlign(HAlignment.right).Font(PdfConstants.not_so_small_font); table.get_cell(1).text = yearRow.Jahr.ToString(); table.get_cell(2).text = yearRow.Rate.toEuroString(); table.get_cell(3).text = yearRow.Einzahlung.toEuroString(); table.get_cell(4).text = yearRow.Kapital_Anfang.toEuroString(); table.get_cell(5).text = yearRow.Zinsen.toEuroString(); table.get_cell(6).text = yearRow.Steuern.toEuroString(); table.get_cell(7).text = yearRow.Kapital_Ende.toEuroString();
            }
            // Closing sum row: only the year cell (Σ), interest and taxes are filled, using the
            // calculator's totals; the other columns stay empty.
            table.add_row(); table.row.HAlign(HAlignment.right).Font(headerFont).Set_Border_TB(); table.get_cell(1).text = "Σ"; table.get_cell(5).text = calculator.Ergebnisse.SummeZinsen.toEuroString(); table.get_cell(6).text = calculator.Ergebnisse.SummeSteuern.toEuroString();
            table.get_column(1).HAlign(HAlignment.center); pdf.AlternateTableColors(table, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 1, 0, 1);
            pdf.RedIfNeg(table.all); table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            // The cursor moves down by the height of the last part only, since earlier parts were
            // on earlier pages.
            currentY += table.GetHeight();
        }

        /// <summary>
        /// Single-column table as wide as the whole table width, holding two fixed disclaimer
        /// paragraphs. Returns its height whether drawn or only measured.
        /// </summary>
        private double DrawDisclaimer(bool draw = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis", false);
            if (draw) { pdf.add_outline(table.headline); }

            table.add_row(); table.get_cell(1).text = "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Die Berechnungen erfolgen ohne Gewähr.";
            table.add_row(); table.get_cell(1).text = "Für Ihre Anlageentscheidung sind die Bedingungen des jeweiligen Produktanbieters maßgeblich. Für steuerliche Beratungen wenden Sie sich an Ihren Steuerberater.";
            if (draw) table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            return table.GetHeight();
        }
    }
}
