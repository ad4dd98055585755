/*
 * Builds a short retirement PDF from a light retirement calculation. The constructor runs the
 * calculation for the case, picks the person whose data is shown and opens the document. Render
 * places up to four sections in a fixed order. For each selected section it first calls the helper
 * with draw false to get its height, starts a new page if that height would pass the bottom
 * margin, then draws and moves top down by the height plus a gap. Each helper builds its content
 * at the current top and draws it only when asked, so both calls must run at the same top.
 */
using System.Collections.Generic;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Ressourcen;
using PdfSharp;
using Finanzplaner;
using Finanzplaner.PDFGenerator;
using DrawingWrapper;

namespace Reports
{
    class RetirementTeaserReport
    {
        RuhestandsplanungLightErgebnisse ergebnisse = null;
        /// <summary>
        /// The calculator instance; draw_chart reads its results again.
        /// </summary>
        RuhestandsplanungLight ruhestandsplanung = null;
        Fall fpfall;
        /// <summary>
        /// The person shown in the Stammdaten table.
        /// </summary>
        Erwachsener kunde;
        Einstellungen optionen;
        cPDFWrapper_NEU_Derived pdf;
        /// <summary>
        /// Vertical cursor that the helpers start at and Render moves down.
        /// </summary>
        double top;

      


        internal RetirementTeaserReport(Daten daten, Einstellungen einstellungen)
        {
            this.optionen = einstellungen;
            this.fpfall = daten.Fall;
            this.ruhestandsplanung = new RuhestandsplanungLight(fpfall);         
            // Berechnen runs before Ergebnisse is read.
            ruhestandsplanung.Berechnen();
            ergebnisse = ruhestandsplanung.Ergebnisse;
            // Chooses whose data the Stammdaten table shows. If the calculator is assigned to
            // Partner and the case has more than one person, the partner is used. In every other
            // case the Kunde is used.
            if (fpfall.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner)
            {
                if(fpfall.AnzahlPersonen >1)
                    kunde = fpfall.Partner;
                else
                    kunde = fpfall.Kunde;
            }
            else
                kunde = fpfall.Kunde;
            this.pdf = new cPDFWrapper_NEU_Derived(optionen.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("VelsaVik GmbH", "Ruhestandsteaser");
        }

        internal DrawingWrapper.DWrapper Render(ruhestandsteaser_print_object o)
        {
            pdf.AddPage(PageOrientation.Portrait);
            top = PdfConstants.distance_border_top;

            if (o.is_option_set("Stammdaten"))
            {
                // Fit check: with a top of 20, a section 8 high, a page height of 29.7 and a
                // bottom border of 2, 28 exceeds 27.7, so the section moves to a new page.
                if (top + draw_stammdaten(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PageOrientation.Portrait);
                    top = PdfConstants.distance_border_top;
                }

                top += draw_stammdaten() + PdfConstants.distance_between_tables;
            }

            if (o.is_option_set("Vorgaben"))
            {
                if (top + draw_vorgaben(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PageOrientation.Portrait);
                    top = PdfConstants.distance_border_top;
                }

                top += draw_vorgaben() + PdfConstants.distance_between_tables;
            }

            if (o.is_option_set("Diagramm"))
            {
                // The extra 0.5 is added before the fit check, so it counts toward the test.
                top += 0.5;

                if (top + draw_chart(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PageOrientation.Portrait);
                    top = PdfConstants.distance_border_top;
                }

                top += draw_chart() + PdfConstants.distance_between_tables;
            }

            if (o.is_option_set("Wichtige Hinweise"))
            {
                if (top + draw_hinweise(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PageOrientation.Portrait);
                    top = PdfConstants.distance_border_top;
                }

                top += draw_hinweise() + PdfConstants.distance_between_tables;
            }


            // Cover and table-of-contents options are read only after the body has been drawn.
            bool with_cover_page = o.is_option_set("Deckblatt");
            bool with_toc = o.is_option_set("Inhaltsverzeichnis");

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(with_cover_page, with_toc, "Ruhestandsteaser");

            // The calculator assignment from the case is passed on together with the options and
            // the case.
            pdf.CreateHeaderFooterCoverpage(optionen, fpfall, info, fpfall.Zuordnungen.EinzelrechnerZuordnung, false);
            return pdf.getDrawingWrapper();
        }

        private double draw_hinweise(bool draw = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen), new List<double>() { 16.5 }, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis", false);

            // Outline entries are added only in the drawing pass, so measuring leaves the outline
            // unchanged.
            if (draw)
                pdf.add_outline(t.headline);

            t.add_row();
            t.get_cell(1).Font(PdfConstants.bold_font).text = "Wichtige Hinweise";

            t.add_row();
            t.get_cell(1).text = "lorem ipsumm ....";

            if (draw)
                t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen));

            return t.GetHeight();
        }

        private double draw_chart(bool draw = true)
        {
            // The bar description comes from the calculation results and is given three fixed RGB
            // colors.
            BarChartDescription barchartdesc =
                            ruhestandsplanung.Ergebnisse.EinnahmenChartSimple.GetBarChartDescription(new FinanzplanerWPF.Common.Hilfsklassen.fpColor(144, 144, 144),
                            new FinanzplanerWPF.Common.Hilfsklassen.fpColor(182, 182, 182),
                            new FinanzplanerWPF.Common.Hilfsklassen.fpColor(0, 131, 143));
           

            double sum_bar1 = 0;
            double sum_bar2 = 0;

            // Adds up the first and second entries of every sequence; these totals feed the line
            // between the two bars. For example, sequences (100, 300) and (50, 200) give 150 and
            // 500. Each sequence needs at least two entries.
            foreach (BarSequence b in barchartdesc.BarSequences)
            {
                sum_bar1 += b.GetEntriesList()[0].Value;
                sum_bar2 += b.GetEntriesList()[1].Value;
            }

            // The chart spans x from 3 to 19.2 and reaches 5.5 below top; it does not use the
            // left-border constant.
            XRect bar_rect = new XRect(new XPoint(3, top), new XPoint(19.2, top + 5.5));
            ChartData bartextoptions = new ChartData(barchartdesc, true, eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol,true);
            bartextoptions.TextTopType = eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol;
            bartextoptions.bar_label_font_center = PdfConstants.FontInter8Regular ;

            BarChart_ALT bar = new BarChart_ALT(optionen, pdf.GetGFXLast(), bar_rect, bartextoptions, "", false, 0);
            bar.EnableLinefeedsInBars = true;
            bar.EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnsluecke = true;
            bar.EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueLeft = sum_bar1;
            bar.EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueRight = sum_bar2;
            // Builds the inflation label from the case's rate, so a rate of 2 gives "Ø 2 %
            // Inflation".
            bar.EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeInflationsText = string.Format("Ø {0} % Inflation", fpfall.Inflationsrate);
            bar.ForceWhiteTextInBars = true;
            bar.DrawAxises = true;
            bar.DrawBackground = false;
            bar.BarLabelFontTop = PdfConstants.FontInter8Regular;
            // In the measuring pass the chart is configured but not drawn.
            if (draw)
                bar.Draw();

            // The height is the rectangle's 5.5 plus 1, which is 6.5 whatever the data, so
            // measuring does not depend on the bars.
            return bar_rect.Height + 1;
        }

        /// <summary>
        /// Four columns, where the 0.1 column separates the value from the note in column 4 and
        /// stays empty.
        /// </summary>
        private double draw_stammdaten(bool draw = true)
        {
            List<double> widths = new List<double>();
            widths.Add(9.5);
            widths.Add(4.5);
            widths.Add(0.1);
            widths.Add(3);

            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen), widths, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "Stammdaten", false);

            if (draw)
                pdf.add_outline(table.headline);

            table.add_row();
            table.get_cell(1).text = "Geburtsdatum";
            // Column 4 adds a note to the value, here the person's age in short form after "= ".
            table.get_cell(2).text = kunde.Geburtsdatum.ToShortDateString();
            table.get_cell(4).text = "= " + kunde.Ergebnisse.Alter .ToShortString(false) ;

            table.add_row();
            table.get_cell(1).text = "Abschlagsfreier Rentenbeginn (Regelaltersgrenze)";
            table.get_cell(2).text = kunde.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.ToString();
            // "MM yyyy" gives the two-digit month and the year separated by a space.
            table.get_cell(4).text = "in " + kunde.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.ToString("MM yyyy");

            table.add_row();
            table.get_cell(1).text = "Gewünschter Rentenbeginn";
            table.get_cell(2).text = kunde.Rentenangaben.GewuenschterRentenbeginn.ToString();
            table.get_cell(4).text = "in " + kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.ToString("MM yyyy");

            table.add_row();
            table.get_cell(1).text = "Datum der Renteninformation";
            // This row has no note; the date shows as month and year joined by a dot.
            table.get_cell(2).text = kunde.Rentenangaben.Rentenauskunft_vom.ToString("MM.yyyy");

            table.add_row();
            table.get_cell(1).text = "bereits erreichte Rentenanwartschaft Stand heute";
            table.get_cell(2).text = kunde.Rentenangaben.bislang_erreichte_Rentenanwartschaft.toEuroString(); 

            table.add_row();
            table.get_cell(1).text = "Regelaltersrente gemäß Renteninformation";
            table.get_cell(2).text = kunde.Rentenangaben.Rente_gem_BfA_Auskunft.toEuroString();

            table.add_row();
            table.get_cell(1).text = "Aktueller Nettomonatsverdienst";
            table.get_cell(2).text = kunde.Gehaltsangaben.NettoGehalt.toEuroString();

            table.add_row();
            table.get_cell(1).text = "Teuerungsrate bis Rentenbeginn";
            table.get_cell(2).text = kunde.Rentenangaben.Inflationsrate.toProzentString(true);

            table.add_row();
            table.get_cell(1).text = "KVdR-Pflicht im Ruhestand";
            // The yes/no flag is written as Ja or Nein.
            table.get_cell(2).text = kunde.Rentenangaben.KVdR_Pflicht_im_Ruhestand ? "Ja" : "Nein";


            // Alignment is set after all rows exist, so that it covers every row.
            table.get_column(1).HAlign(HAlignment.Left);
            table.get_column(2).HAlign(HAlignment.Right);

            if (draw)
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen));

            return table.GetHeight();
        }

        /// <summary>
        /// Five columns of 8, 2, 2, 2 and 2.5 under the headline Vorgaben; as in the other helpers,
        /// the outline entry is added only in the drawing pass.
        /// </summary>
        private double draw_vorgaben(bool draw = true)
        {
            List<double> heads = new List<double>();
            heads.Add(8);
            heads.Add(2);
            heads.Add(2);
            heads.Add(2);
            heads.Add(2.5);

            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen), heads, new XPoint(PdfConstants.distance_border_left, top), pdf.GetGFXLast(), PdfConstants.table_width, "Vorgaben", false);

            if (draw)
                pdf.add_outline(table.headline);


            if (draw)
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(optionen.Optionen));

            return table.GetHeight();
        }
    }
}
