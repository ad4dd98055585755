/*
 * Builds the sick-pay report as a PDF. The constructor prepares a PDF wrapper. CreateDocument
 * picks which adult to report on, runs Calculate to get a KrankengeldRechner result, and lays out
 * the sections from top to bottom. Each section method builds a table at the shared yPosition and
 * returns its height. CreateDocument first calls a section method with draw false to measure it,
 * starts a new page if the section would cross the bottom margin, then calls it with draw true and
 * advances yPosition. When both persons are requested, the section loop runs again for the
 * partner; header, footer, cover page and table of contents are added last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PdfSharp.Drawing;
using PdfSharp;
using DrawingWrapper;

using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.Data.Drucken;
using PrintStrings = Finanzplaner.Rechner.Data.Drucken.PrintStrings;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.PdfSharp;

namespace Reports
{

    /// <summary>
    /// tha generator for the krankentagegeld print object.
    /// </summary>
    internal sealed class KrankengeldReportBuilder
    {
        /// <summary>
        /// Calculator for the current person; Calculate replaces it each time, so a partner pass
        /// discards the customer's calculator.
        /// </summary>
        KrankengeldRechner krankengeldRechner;
        /// <summary>
        /// Result of the latest Calculate, read by every section method; it is the same object as
        /// krankengeldRechner.Ergebnis.
        /// </summary>
        KrankengeldRechnerErgebnis krankenGeldRechnerErgebnis;
        Fall fall;
        /// <summary>
        /// Adult whose data fills the tables: the customer when Zuordnung is Kunde, otherwise the
        /// partner.
        /// </summary>
        Erwachsener ErwachseneRechner;
        /// <summary>
        /// Owns the PDF pages; every section draws on its most recent page through GetGFXLast.
        /// </summary>
        cPDFWrapper_NEU_Derived mPDFWrapper;
        Einstellungen settings;
        /// <summary>
        /// Decides which adult Calculate uses; CreateDocument must set it before the first
        /// Calculate call.
        /// </summary>
        Assignment Zuordnung;
        /// <summary>
        /// Records whether the partner option was set; section headlines and the notes block
        /// receive the assignment only when this is true.
        /// </summary>
        bool fieldprint;
        /// <summary>
        /// Current vertical position on the page. Each section method reads it as the top of its
        /// table, and CreateDocument advances it after each section is drawn.
        /// </summary>
        double yPosition;


        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="Daten">The daten.</param>
        /// <param name="_settings">The settings.</param>
        internal KrankengeldReportBuilder(Daten Daten, Einstellungen _settings)
        {
            settings = _settings;
            fall = Daten.Fall;
            // Pages are added later by CreateDocument; here the wrapper is only created and
            // prepared.
            mPDFWrapper = new cPDFWrapper_NEU_Derived(settings.Optionen, PrintHelpers.getResourcesAssembly());
            mPDFWrapper.PreparePDF("Beispielhaus AG", "Krankengeld");
        }


        /// <summary>
        /// Berechnungen of the krankentagegeld.
        /// </summary>
        internal void Calculate()
        {
            // Any assignment other than Kunde falls through to the partner, so Calculate needs a
            // partner on the case unless Zuordnung is Kunde.
            if (Zuordnung == Assignment.Kunde)
                ErwachseneRechner = fall.Kunde;
            else
                ErwachseneRechner = fall.Partner;

            // A fresh calculator per call, so results from an earlier person never mix into the
            // current one.
            krankengeldRechner = new KrankengeldRechner(fall);
            krankengeldRechner.Zuordnung = Zuordnung;
            // Zuordnung must be set on the calculator before Berechnen runs, because the
            // calculation uses the selected adult's display setting.
            krankengeldRechner.Berechnen(ErwachseneRechner.SVAngaben.DarstellungRechnerBiometrie);
            krankenGeldRechnerErgebnis = krankengeldRechner.Ergebnis;
        }

        //*******************************************************************************
        /// <summary>
        /// Ermittlung of the krankentagegeld.
        /// </summary>
        /// <param name="print_object">The print object.</param>
        /// <returns>DWrapper.</returns>
        internal DWrapper CreateDocument(krankentagegeld_print_object print_object)
        {
            // The partner option decides both the starting assignment and whether the section loop
            // may run a second time.
            bool show_both_persons = print_object.is_option_set(
                PrintStrings.BiometrischeRisiken.KrankentagegeldPrintStrings._print_partner_str);
            fieldprint = show_both_persons;
            // With both persons requested on a two-person case, the report starts with the
            // customer and the loop later switches to the partner; otherwise it uses the case's
            // single-calculator assignment and renders one person.
            if (show_both_persons && fall.Familienstand.is2Personen())
                Zuordnung = Assignment.Kunde;
            else
                Zuordnung = fall.Zuordnungen.EinzelrechnerZuordnung;

            // Must run after Zuordnung is set and before the headline, because the headline reads
            // the chosen adult's name.
            Calculate();

            HeadlineRenderer PDF_Wrapper = new HeadlineRenderer(mPDFWrapper, settings);

            mPDFWrapper.AddPage();
            // Starts slightly above the regular top border. The headline height, less 0.2, is then
            // added, so the first table sits close under the headline.
            yPosition = PdfConstants.distance_border_top - 0.3;
            //----Headline----
            yPosition += PDF_Wrapper.DrawHeadline("Krankengeldberechnung für "
                + ErwachseneRechner.Ergebnisse.VollerNameMitAnrede, yPosition, true) - 0.2;

            // Runs once per person. On the first pass show_both_persons is true, so the flag flips
            // to false; if the case has at least two persons the partner is calculated at the end,
            // a second pass renders the partner, the flag flips back to true and the loop ends.
            // If the partner option is off, the flag starts false, flips to true after one pass,
            // and the loop ends.
            do
            {
                // If the result is not visible, all sections for this person are skipped, but the
                // loop still flips the flag and may go on to the partner.
                if (krankenGeldRechnerErgebnis.ZeigeErgebnisse == eVisibility.Visible)
                {
                    if (print_object.is_option_set(PrintStrings.BiometrischeRisiken.
                        KrankentagegeldPrintStrings._print_text_str))
                    {
                        //----Stammdaten----
                        if (yPosition + PDF_distance_Stammdaten_Erwerbstaetigkeit(false) >
                        PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            mPDFWrapper.AddPage();
                            // Resetting yPosition before the drawing call matters, because the
                            // section method builds its table at yPosition; drawing first would
                            // place it on the old page.
                            yPosition = PdfConstants.distance_border_top;
                        }
                        // Drawing pass at the final position; the returned height plus the table
                        // gap moves yPosition below the table.
                        yPosition += PDF_distance_Stammdaten_Erwerbstaetigkeit() +
                            PdfConstants.distance_between_tables;

                        //----Absicherung ----
                        if (yPosition + PDF_distance_Krankengeldberechnung(false) >
                                    PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            mPDFWrapper.AddPage();
                            yPosition = PdfConstants.distance_border_top;
                        }
                        // The calculation table is drawn with the same measure-then-draw pattern,
                        // right after the Stammdaten table.
                        yPosition += PDF_distance_Krankengeldberechnung() +
                            PdfConstants.distance_between_tables;
                    }

                    //----Chart----
                    if (print_object.is_option_set(PrintStrings.BiometrischeRisiken.
                        KrankentagegeldPrintStrings._print_chart_str))
                    {
                        //Platzbedarf im Dokument ermitteln
                        if (yPosition + PDF_distance_KrankengeldModernKompakt(false) >
                            PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            mPDFWrapper.AddPage();
                            yPosition = PdfConstants.distance_border_top;
                        }
                        // The chart method returns its table height reduced by 0.5, so the next
                        // section moves up slightly.
                        yPosition += PDF_distance_KrankengeldModernKompakt() +
                            PdfConstants.distance_between_tables;
                    }

                    //----Fazit----
                    //Platzbedarf im Dokument ermitteln
                    if (yPosition + PDF_distance_Fazit(false) >
                        PdfConstants.page_height - PdfConstants.distance_border_bottom)
                    {
                        mPDFWrapper.AddPage();
                        yPosition = PdfConstants.distance_border_top;
                    }
                    yPosition += PDF_distance_Fazit() + PdfConstants.distance_between_tables;

                    //----Notizen----
                    if (print_object.is_option_set(
                        PrintStrings.BiometrischeRisiken.KrankentagegeldPrintStrings
                        ._print_notizen_str))
                    {
                        // Notes are drawn only when the text has content. DrawNotes returns the
                        // new y position itself, so it is assigned rather than added.
                        if (NotesTableLayout.HasText(ErwachseneRechner.SVAngaben.Notizen_Krankentagegeld))
                        {
                            yPosition = NotesTableLayout.DrawNotes(
                                ErwachseneRechner.SVAngaben.Notizen_Krankentagegeld, yPosition,
                                mPDFWrapper, settings, false, fieldprint ? Zuordnung : Assignment.keine,
                                "Notizen", null);
                        }
                    }
                }

                // The partner is calculated only on the first pass, while show_both_persons is
                // still true. The sections then use the partner result on the next pass.
                if (show_both_persons && fall.AnzahlPersonen >= 2)
                {
                    Zuordnung = Assignment.Partner;
                    Calculate();
                }
                show_both_persons = !show_both_persons;
            }
            while (!show_both_persons && fall.AnzahlPersonen >= 2);

            //----Wichtiger Hinweis----
            if (print_object.is_option_set(
                PrintStrings.BiometrischeRisiken.KrankentagegeldPrintStrings._print_wichtiger_hinweis_str))
            {
                //Platzbedarf im Dokument ermitteln
                if (yPosition + PDF_distance_Hinweis(false) >
                    PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    mPDFWrapper.AddPage();
                    yPosition = PdfConstants.distance_border_top;
                }
                yPosition += PDF_distance_Hinweis() + PdfConstants.distance_between_tables;
            }
            //----Inhaltsverzeichnis/Header/Footer----
            bool do_coverpage = print_object.is_option_set("Deckblatt");
            // These two options are looked up by literal names, unlike the other options, which
            // come from the print-string constants.
            bool do_toc = print_object.is_option_set("Inhaltsverzeichnis");
            var header_footer_info = new HeaderFooterCoverInfo(do_coverpage, do_toc,
                "Bedarfsermittlung zum\r\nKrankengeld");
            // Header, footer, cover page and table of contents are created after all content pages
            // exist. The combined assignment Beide is used only when both persons were
            // requested and the case has at least two persons.
            mPDFWrapper.CreateHeaderFooterCoverpage(settings, fall, header_footer_info,
                fieldprint && fall.AnzahlPersonen >= 2 ?
                Assignment.Beide :
                fall.Zuordnungen.EinzelrechnerZuordnung, false);

            // The caller receives the finished drawing wrapper holding all pages; the builder
            // keeps its own reference to it.
            return mPDFWrapper.getDrawingWrapper();
        }




        //*******************************************************************************
        /// <summary>
        /// PDF s the distance_ hinweis.
        /// </summary>
        /// <param name="draw">if set to <c>true</c> [draw].</param>
        /// <returns>System.Double.</returns>
        double PDF_distance_Hinweis(bool draw = true)
        {
            // One full-width column of 16.5; the headline is the wichtiger-Hinweis print-string
            // constant, which also names the outline entry.
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 16.5 },
                new XPoint(PdfConstants.distance_border_left, yPosition), mPDFWrapper.GetGFXLast(),
                PdfConstants.table_width,
                PrintStrings.BiometrischeRisiken.KrankentagegeldPrintStrings._print_wichtiger_hinweis_str, false);

            // Rows one and two always appear: paragraph one in bold, paragraph two in regular
            // font.
            table.add_row();

            //----Erster Absatz----
            table.get_cell(1).Font(PdfConstants.bold_font).text =
                krankenGeldRechnerErgebnis.WichtigerHinweis1;

            //----Zweiter Absatz----
            table.add_row();
            table.get_cell(1).text = krankenGeldRechnerErgebnis.WichtigerHinweis2;

            //----Dritter Absatz----
            if (krankenGeldRechnerErgebnis.ZeigeHinweisGesetzlichVersicherteArbeitnehmer == eVisibility.Visible)
            {
                // Paragraphs three and four come as a pair and appear only when the hint for
                // statutorily insured employees is visible, so the table has either two or four
                // rows.
                table.add_row();
                table.get_cell(1).Font(PdfConstants.bold_font).text =
                    krankenGeldRechnerErgebnis.WichtigerHinweis3;

                //----Vierter Absatz----
                table.add_row();
                table.get_cell(1).text = krankenGeldRechnerErgebnis.WichtigerHinweis4;
            }

            // Left alignment applies to the only column, and so to every paragraph.
            table.get_column(1).HAlign(HAlignment.Left);

            // Measuring never adds an outline entry; only the drawing call bookmarks the section.
            if (draw)
            {
                OutlineContainer oc = mPDFWrapper.add_outline(table.headline);
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            // The height is computed the same way for measuring and drawing, so the caller's
            // page-break decision matches what is drawn.
            return table.GetHeight();
        }

        //*******************************************************************************
        /// <summary>
        /// PDF s the distance_ fazit.
        /// </summary>
        /// <param name="draw">if set to <c>true</c> [draw].</param>
        /// <returns>System.Double.</returns>
        double PDF_distance_Fazit(bool draw = true)
        {
            // Returning 0 without building a table leaves the Fazit out for private health
            // insurance, both when measuring and when drawing.
            if (ErwachseneRechner.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Privat)
            {
                return 0;
            }
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 16.5 },
                new XPoint(PdfConstants.distance_border_left, yPosition), mPDFWrapper.GetGFXLast(), PdfConstants.table_width, "Fazit", draw);

            table.add_row();
            // A single row holding the result's basic-entitlement hint; the table headline is the
            // literal "Fazit".
            table.get_cell(1).text = krankenGeldRechnerErgebnis.HinweisGrundsaetzlicherAnspruchKTG;

            if (draw)
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            return table.GetHeight();
        }

        //*******************************************************************************
        /// <summary>
        /// PDF s the distance_ krankengeld modern kompakt.
        /// </summary>
        /// <param name="draw">if set to <c>true</c> [draw].</param>
        /// <returns>System.Double.</returns>
        double PDF_distance_KrankengeldModernKompakt(bool draw = true)
        {
            // Takes the bar chart description straight from the calculator's result. After a
            // partner Calculate this is the partner's data.
            BarChartDescription diagramm_daten = krankengeldRechner.Ergebnis.DiagrammDaten;

            // Two columns, 8.0 and 8.5, with an empty headline; the row is turned into a chart row
            // of height 7.2, whose rectangle later frames the chart and legend.
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 8.0, 8.5 },
                new XPoint(PdfConstants.distance_border_left, yPosition), mPDFWrapper.GetGFXLast(), PdfConstants.table_width, "", false);

            table.add_row();
            table.row_height = 7.2;
            table.set_chart_row();

            //Anlegen der Daten für das Diagramm
            ChartData chart_data = new ChartData();

            // Each bar sequence becomes a bar line with its gradient brush and legend caption.
            // Each of its entries becomes a bar, labelled with its euro value only when the
            // sequence has fewer than five entries.
            foreach (var barsequenz in diagramm_daten.BarSequences)
            {
                BarLine bar_line = new BarLine(BrushFactory.ConvertIBrushesStructToBrushesObject(barsequenz.DefaultBackgroundColorVerlauf), barsequenz.BeschriftungLegende);
                foreach (var barentry in barsequenz.EntriesList)
                {
                    bar_line.Add(new Bar(barentry.Value,
                    barsequenz.EntriesList.Count >= 5 ? "" : barentry.Value.toEuroString(eStringFormatZero.DefaultWerte)));
                }
                chart_data.AddBarLine(bar_line);
            }

            // With fewer than five entries per sequence, the values at each x position are summed
            // over all sequences and shown as top text on the bars of the last line. For example,
            // sequences [1000, 500] and [200, 300] give top texts 1200 € and 800 €.
            if (diagramm_daten.BarSequences.Count > 0)
            {
                // The count comes from the first sequence, and every later sequence is indexed
                // with it, so each sequence needs at least that many entries.
                int count = diagramm_daten.BarSequences[0].EntriesList.Count;
                if (count < 5)
                {
                    double[] arrEntriesLists = new double[count];
                    foreach (var content in diagramm_daten.BarSequences)
                    {
                        for (int cnt = 0; cnt < count; cnt++)
                        {
                            arrEntriesLists[cnt] += content.EntriesList[cnt].Value;
                        }
                    }
                    for (int cnt = 0; cnt < count; cnt++)
                    {
                        chart_data.GetBarLines().Last().GetValues()[cnt].BarTopText = arrEntriesLists[cnt].toEuroString(eStringFormatZero.DefaultWerte);
                    }
                    // Set only when totals are shown as top text; with five or more entries,
                    // neither labels nor totals are drawn.
                    chart_data.adjust_highest_value_factor = 1.2;
                }
            }
            // X-axis labels are added in the order of the x-axis entries, which matches the bar
            // order of each line.
            foreach (var content in diagramm_daten.XAxisSequence.EntriesList)
            {
                chart_data.AddXLabel(content.Value);
            }
            chart_data.use_big_label_font = true;
            chart_data.force_drawing_every_label = false;

            //Rechtecke für das Diagramm berechnen
            XRect chart_rect = table.get_chart_row_rect(0);
            // The bar chart sits inside the chart row, inset 1.5 on the left and right, 1 at the
            // top and 1.8 at the bottom, leaving room for the legend below it.
            XRect bar_chart_rect = new XRect(new XPoint(chart_rect.Left + 1.5, chart_rect.Top + 1),
                                             new XPoint(chart_rect.Right - 1.5, chart_rect.Bottom - 1.8));
            // The legend strip starts 1 below the chart, is 1 high and ends 10.5 short of the
            // chart's right edge.
            XRect legend_rect = new XRect(new XPoint(bar_chart_rect.Left, bar_chart_rect.Bottom + 1),
                                          new XPoint(bar_chart_rect.Right - 10.5, bar_chart_rect.Bottom + 2));

            //Zeichnen des Diagramms
            BarChart_ALT bar_chart = new BarChart_ALT(settings, mPDFWrapper.GetGFXLast(), bar_chart_rect, chart_data, diagramm_daten.Headline.Title, false, 0);
            Legend_NEU legend = new Legend_NEU(settings,
                                           mPDFWrapper.GetGFXLast(), legend_rect,
                                           chart_data, 1,
                                           Legend_NEU.legend_style.normal);

            if (draw)
            {
                // The outline title uses the chart headline with line breaks turned into spaces,
                // passed through getHeadline with the assignment and the both-persons flag.
                OutlineContainer oc = mPDFWrapper.add_outline(
                    PrintHelpers.getHeadline(diagramm_daten.Headline.Title.Replace("\r\n", " "),
                    Zuordnung, fieldprint));
                // The table is drawn first, then the bars and then the legend, so the chart
                // appears on top of the table row.
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
                bar_chart.Draw();
                legend.Draw();
            }

            return table.GetHeight() - 0.5;
        }

        //*******************************************************************************
        /// <summary>
        /// PDF s the distance_ Stammdaten_ Erwerbstaetigkeit.
        /// </summary>
        /// <param name="draw">if set to <c>true</c> [draw].</param>
        /// <returns>System.Double.</returns>
        double PDF_distance_Stammdaten_Erwerbstaetigkeit(bool draw = true)
        {
            // Three columns: a bold label of 4, a narrow column of 0.4 holding dashes, and 12.7
            // for the values.
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),

                new List<double> { 4D, 0.4, 12.7 },
                new XPoint(PdfConstants.distance_border_left, yPosition),
                mPDFWrapper.GetGFXLast(), PdfConstants.table_width,
                PrintHelpers.getHeadline(PrintStrings.BiometrischeRisiken.KrankentagegeldPrintStrings.
                    _print_text_str, Zuordnung, fieldprint), false);

            // The outline entry is added before any rows exist and only when drawing; measuring
            // never adds bookmarks.
            if (draw)
                mPDFWrapper.add_outline(table.headline);

            //----Stammdaten----
            table.add_row();
            // The label is set only on the first row of each block; the rows that follow leave
            // column 1 empty and show only a dash and a value.
            table.get_cell(1).Font(PdfConstants.bold_font).text = "Stammdaten";
            table.get_cell(2).text = "-";
            table.get_cell(3).text = ErwachseneRechner.Ergebnisse.VollerNameMitAnrede;

            table.add_row();
            table.get_cell(2).text = "-";
            // The age comes from the adult's results, so it matches the date shown only if both
            // are current.
            table.get_cell(3).text = "Geburtsdatum: " + ErwachseneRechner.Geburtsdatum.ToShortDateString()
                + " (" + ErwachseneRechner.Ergebnisse.Alter.ToShortString(false) + ")";

            //----Angaben Beruf----
            IEnumerable<Cell> cells_for_borders = table.row.borders(2);
            table.add_row();
            table.get_cell(1).Font(PdfConstants.bold_font).text = "Angaben zum Beruf";
            table.get_cell(2).text = "-";
            table.get_cell(3).text = ErwachseneRechner.GetPrintBerufText();

            table.add_row();
            table.get_cell(2).text = "-";
            table.get_cell(3).text = "Bundesland: " + BundeslandConverter.Convert(ErwachseneRechner.Bundesland);

            table.add_row();
            table.get_cell(2).text = "-";
            table.get_cell(3).text = "SV-pflichtiger Bruttomonatsverdienst: " + ErwachseneRechner.Gehaltsangaben.Ergebnisse.SV_pflichtigesBruttogehalt.toEuroString(eStringFormatZero.DefaultWerte);

            // A custom one-time payment replaces the calculated one. If the custom flag is set but
            // its amount is 0, no row appears and the calculated amount is not used.
            if (ErwachseneRechner.SVAngaben.AbweichendeEinmalzahlungKTG == true)
            {
                if (ErwachseneRechner.SVAngaben.EinmalzahlungKTG != 0)
                {
                    table.add_row();
                    table.get_cell(2).text = "-";
                    table.get_cell(3).text = "Beitragspflichtige Einmalzahlungen (Weihnachtsgeld, Urlaubsgeld): " + ErwachseneRechner.SVAngaben.EinmalzahlungKTG.toEuroString(eStringFormatZero.DefaultWerte);
                }
            }

            else if (krankengeldRechner.Ergebnis.Einmalzahlungen != 0)
            {
                table.add_row();
                table.get_cell(2).text = "-";
                table.get_cell(3).text = "Beitragspflichtige Einmalzahlungen (Weihnachtsgeld, Urlaubsgeld): " + krankengeldRechner.Ergebnis.Einmalzahlungen.toEuroString(eStringFormatZero.DefaultWerte);
            }

            table.add_row();
            table.get_cell(2).text = "-";
            // The net monthly pay shown excludes special payments, whereas the gross line before
            // it is the social-insurance-liable gross.
            table.get_cell(3).text = "Nettomonatsverdienst: " + ErwachseneRechner.Gehaltsangaben.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen.toEuroString(eStringFormatZero.DefaultWerte);
            table.add_row();
            table.get_cell(2).text = "-";
            table.get_cell(3).text = "Krankenversicherung: " + ErwachseneRechner.Krankenversicherung.GetPrintKVText();

            table.row.VAlign(VAlignment.Top);

            if (draw)
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            // The row count, and so the height, depends on the one-time payment branch; measuring
            // and drawing take the same branch, so they agree.
            return table.GetHeight();

        }

        //*******************************************************************************
        /// <summary>
        /// print distance_ krankengeldberechnung.
        /// </summary>
        /// <param name="draw">if set to <c>true</c> [draw].</param>
        /// <returns>System.Double.</returns>
        double PDF_distance_Krankengeldberechnung(bool draw = true)
        {
            // Column 1 holds the label, column 2 an operator sign such as "./." or "+", and column
            // 3 the amount.
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            { 11.5, 0.5, 2},
                new XPoint(PdfConstants.distance_border_left, yPosition), mPDFWrapper.GetGFXLast(), PdfConstants.table_width,
                PrintHelpers.getHeadline(PrintStrings.BiometrischeRisiken.KrankentagegeldPrintStrings.
                         _print_krankengeldberechnung_str, Zuordnung, fieldprint), false
            );

            if (draw)
            {
                OutlineContainer oc = mPDFWrapper.add_outline(table.headline);
            }

            //show only if gesetzliche Krankenversicherung or freiwillig Krankenversichert
            if (ErwachseneRechner.Krankenversicherung.Versicherungstyp != eKrankenversicherung.Privat)
            {

                //----Netto aus Job----
                table.add_row();
                table.get_cell(1).text = "Anspruch auf Krankengeld (brutto) monatlich";
                table.get_cell(3).text = krankenGeldRechnerErgebnis.Anspruch_auf_Krankentagegeld.toEuroString(eStringFormatZero.DefaultWerte);

                //----Abzüge----
                table.add_row();
                table.get_cell(1).text = "SV-Abgaben*";
                table.get_cell(2).text = "./.";
                table.get_cell(3).text = krankenGeldRechnerErgebnis.SVAbgaben.toEuroString(eStringFormatZero.DefaultWerte);

                //----Abzüge Hinweis----
                table.add_row();
                // The footnote row widens its first cell to 16.5 so the small-font text runs
                // across all three columns.
                Cell cell = table.get_cell(1).Font(PdfConstants.small_font).Text(
                    "* Hinweis zur SV-Beiträgen " + krankenGeldRechnerErgebnis.AbzuegeText
                    ).Width(16.5);

                //----Anspruch nach Abzügen----
                table.add_row();
                table.get_cell(1).text = "Netto-Krankengeld nach SV-Abgabe";
                // The net amount after deductions gets border style 8, setting it off as the
                // subtotal of the rows above.
                Cell c_anspruch_nach_abzuegen =
                 table.get_cell(3).Text(krankenGeldRechnerErgebnis.Anspruch_nach_Abzuegen.toEuroString(eStringFormatZero.DefaultWerte)
                 ).borders(8);

                //----leer zeile----
                table.add_row();
                table.add_row();
                table.get_cell(1).text = krankenGeldRechnerErgebnis.BeschriftungTaeglicherBedarf;
                table.get_cell(3).text = krankenGeldRechnerErgebnis.Taeglicher_Bedarf_Gerundet.toEuroString(eStringFormatZero.DefaultWerte);
            }

            //Zeige folgende Felder nur für keine GKV und Arbeitnehmer
            if (ErwachseneRechner.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Privat)
            {
                // Private branch: net income after the private-insurance contribution, plus the
                // contributions that are added back; the pension and professional-pension-fund
                // lines each depend on their own visibility flag.
                table.add_row();
                table.get_cell(1).text = krankengeldRechner.Ergebnis.BeschriftungNettoeinkommenPKV;
                table.get_cell(3).text = krankengeldRechner.Ergebnis.NettoeinkommenNachPKV.toEuroString(eStringFormatZero.DefaultWerte);

                table.add_row();
                table.get_cell(1).text = "Beitrag zur PKV und Pflegeversicherung";
                table.get_cell(2).text = "+";
                table.get_cell(3).text = krankenGeldRechnerErgebnis.Beitrag_PKV.toEuroString(eStringFormatZero.DefaultWerte);

                if (krankenGeldRechnerErgebnis.ZeigeBeitragRV == eVisibility.Visible)
                {
                    table.add_row();
                    table.get_cell(1).text = "Beitrag zur Rentenversicherung (AG + AN)";
                    table.get_cell(2).text = "+";
                    table.get_cell(3).text = krankenGeldRechnerErgebnis.Beitrag_RV.toEuroString(eStringFormatZero.DefaultWerte);
                }

                if (krankenGeldRechnerErgebnis.ZeigeBeitragVersorgungswerk == eVisibility.Visible)
                {
                    table.add_row();
                    table.get_cell(1).text = "Beitrag zum berufsst. Versorgungswerk";
                    table.get_cell(2).text = "+";
                    table.get_cell(3).text = krankenGeldRechnerErgebnis.BeitragVersorgungswerk.toEuroString(eStringFormatZero.DefaultWerte);
                }

                //----zu versichernder Bedarf----
                table.add_row();
                table.get_cell(1).text = "zu abzusichernder Bedarf";
                Cell c_zu_versichern_der_bedarf = table.get_cell(3).Text(krankenGeldRechnerErgebnis.ZuVersichernderBedarf.toEuroString(eStringFormatZero.DefaultWerte)).borders(8);
                IEnumerable<Cell> cells_bold_2 = table.row.Font(PdfConstants.bold_font);

                // The differing-need row appears only when the need percentage is not 100, so the
                // default 100 % adds no row.
                if (ErwachseneRechner.SVAngaben.AbweichenderBedarfKTGProzent != 100)
                {
                    table.add_row();
                    table.get_cell(1).text = "davon abweichender Bedarf";
                    Cell c_zu_versichern_der_bedarf_abweichend = table.get_cell(3).Text(krankenGeldRechnerErgebnis.AbweichenderBedarf.toEuroString(eStringFormatZero.DefaultWerte));
                }

                //----leer zeile----
                table.add_row();
                table.add_row();
                table.get_cell(1).text = krankenGeldRechnerErgebnis.BeschriftungTaeglicherBedarf;
                table.get_cell(3).text = krankenGeldRechnerErgebnis.Taeglicher_Bedarf_Gerundet.toEuroString(eStringFormatZero.DefaultWerte);
            }

            //----Krankentagegeldbedarf Text----
            table.add_row();
            // Both insurance branches end here: the existing daily sick pay is subtracted, with
            // the waiting period from the first sick-pay entry shown in the label.
            table.get_cell(1).text = "vorhandenes Krankentagegeld (Karenzzeit " + krankenGeldRechnerErgebnis.KrankenTageGelder.KarenzzeitKrankengeld1 + "KT)";
            table.get_cell(2).text = "./.";
            table.get_cell(3).text = krankenGeldRechnerErgebnis.Vorhandenes_KTG.toEuroString(eStringFormatZero.DefaultWerte);

            //----zu versichernder Bedarf----
            table.add_row();
            // The amount still to insure is bold and bordered, set off like the earlier subtotals.
            table.get_cell(1).text = krankenGeldRechnerErgebnis.BeschriftungKrankentagegeld;
            Cell cell_a = table.get_cell(3).Text(krankenGeldRechnerErgebnis.Krankentagegeld.toEuroString(eStringFormatZero.DefaultWerte)).borders(8);
            IEnumerable<Cell> cells_bold_3 = table.row.Font(PdfConstants.bold_font);

            //----leer zeile----
            table.add_row();
            table.add_row();
            // These two gap rows are bold. Their values are the result's GUI figures, which may be
            // negative.
            table.get_cell(1).text = "Nettolücke (-) nach vorhanden Absicherungen mtl.";
            Cell cell_b = table.get_cell(3).Text(krankenGeldRechnerErgebnis.Nettoluecke_nach_Vorhandenem_KTGUI.toEuroString(eStringFormatZero.DefaultWerte));
            IEnumerable<Cell> cells_bold_4 = table.row.Font(PdfConstants.bold_font);

            table.add_row();
            table.get_cell(1).text = "Nettolücke (-) nach 72 Wochen (max. Dauer)";
            Cell cell_c = table.get_cell(3).Text(krankenGeldRechnerErgebnis.Nettoluecke72WochenGUI.toEuroString(eStringFormatZero.DefaultWerte));
            IEnumerable<Cell> cells_bold_x = table.row.Font(PdfConstants.bold_font);
            // Labels are left-aligned; operator signs and amounts are right-aligned so the numbers
            // line up.
            IEnumerable<Cell> cells_x1 = table.get_column(1).HAlign(HAlignment.Left);
            IEnumerable<Cell> cells_x2 = table.get_column(2).HAlign(HAlignment.Right);
            IEnumerable<Cell> cells_x3 = table.get_column(3).HAlign(HAlignment.Right);
            // Applied to every cell after all rows exist, so each negative amount, such as a net
            // gap, is shown in red.
            mPDFWrapper.RedIfNeg(table.all);
            if (draw)
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            // Height depends on insurance type and on the visibility flags; measuring and drawing
            // use the same result, so the page-break check matches the drawn table.
            return table.GetHeight();

        }

    }
}
