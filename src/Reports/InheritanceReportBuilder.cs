/*
 * Builds the PDF report for an inheritance calculation. The constructor runs the Erbfolge
 * calculation from the case data and prepares an empty PDF document. RenderInheritancePrint then
 * adds each section the print options select, in a fixed order: chart, heir list, important notice
 * with the revocation note, and notes. It then adds header, footer, cover and table of contents,
 * and returns the drawing wrapper. The field distance is the vertical cursor shared by all section
 * methods: each method places its table at the current distance, and the caller advances or resets
 * it after each section.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp;
using PdfSharp.Drawing;

namespace Reports
{
    internal sealed class InheritanceReportBuilder
    {
        cPDFWrapper_NEU_Derived MPDF;
        /// <summary>
        /// Current vertical write position on the page. The section methods read it as their table
        /// origin, so it must be set before they are called.
        /// </summary>
        double distance;
        Finanzplaner.Data.Einstellungen MEinstellungen;
        ErbfolgeEingaben Meingaben;
        Finanzplaner.Kundenverwaltung.Fall MFall;
        Finanzplaner.Rechner.Erbfolge MErbfolge;
        internal InheritanceReportBuilder(Finanzplaner.Data.Daten daten, Finanzplaner.Data.Einstellungen einstellungen)
        {
            MFall = daten.Fall;
            MEinstellungen = einstellungen;
            MErbfolge = new Finanzplaner.Rechner.Erbfolge(MFall);
            Meingaben = daten.ErbfolgeEingaben;
            MErbfolge.Eingaben = Meingaben;
            // With no persons entered, the calculator is cleared before Berechnen runs, so it
            // calculates from an empty state.
            if (Meingaben.Personen.Count == 0)
            {
                MErbfolge.Clear();
            }

            MErbfolge.Berechnen(false);


            MPDF = new cPDFWrapper_NEU_Derived(MEinstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            MPDF.PreparePDF("Muster Beratung GmbH", "Erbfolge");
        }
        internal DWrapper RenderInheritancePrint(erbfolge_print_object o)
        {
            if (o.Filename == null)
            {
                o.Filename = o.DefaultFilename;
            }
            if (o.is_option_set("Erbfolge"))
            {
                // Chart-Höhe ermittel -> Seitenausrichtung
                if (MErbfolge.Eingaben.Personen.OrderBy(x => -x.Ergebnis.X).ToList()[0].Ergebnis.X < 4)
                {
                    this.MPDF.AddPage(PdfSharp.PageOrientation.Portrait);
                    distance = PdfConstants.distance_border_top;

                    // Starts at the top border, then adds the chart height, the table gap and one
                    // extra unit.
                    distance += this.CreateChart() + PdfConstants.distance_between_tables + 1;
                }
                else
                {
                    this.MPDF.AddPage(PdfSharp.PageOrientation.Landscape);
                    distance = PdfConstants.distance_border_top;

                    distance += this.CreateChartQuerformat() + PdfConstants.distance_between_tables + 1;
                }
                this.MPDF.add_outline("Erbfolge");
            }
            if (o.is_option_set("Erbenliste"))
            {
                // The heir list is laid out only in landscape, so a portrait page left by the
                // chart forces a new landscape page.
                if (this.MPDF.CurrPageOrientation == PageOrientation.Portrait)
                {
                    this.MPDF.AddPage(PdfSharp.PageOrientation.Landscape);
                    distance = PdfConstants.distance_border_top;
                }
                // The first call passes false, so it only measures the table at the current
                // distance without drawing it. If the table would run past the bottom border, a
                // new page is started and the second call draws it from the top.
                if (distance + CreateErbenlisteQuerformat(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    this.MPDF.AddPage(PdfSharp.PageOrientation.Landscape);
                    distance = PdfConstants.distance_border_top;
                }
                distance = distance + CreateErbenlisteQuerformat() + PdfConstants.distance_between_tables;
            }
            if (o.is_option_set("Wichtiger Hinweis"))
            {
                // May add a portrait page and updates distance through the reference.
                this.MPDF.AddPageIfRequired(PageOrientation.Portrait, ref distance);
                if (distance + CreateWichtigerHinweis(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    this.MPDF.AddPage(PdfSharp.PageOrientation.Portrait);
                    distance = PdfConstants.distance_border_top;
                }
                distance = distance + CreateWichtigerHinweis();
                distance = distance + PdfConstants.distance_between_tables;

                NotesSection widerrufsvorbehalt = new NotesSection(MPDF, MEinstellungen);
                // Measure-then-draw again: the revocation note is measured at the current distance
                // and moved to a fresh portrait page if it would overflow the bottom border.
                if (distance + widerrufsvorbehalt.CreateWiderrufvorbehalt(distance, false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    this.MPDF.AddPage(PdfSharp.PageOrientation.Portrait);
                    distance = PdfConstants.distance_border_top;
                }
                var height = widerrufsvorbehalt.CreateWiderrufvorbehalt(distance);
            }
            if (o.is_option_set("Notizen"))
            {
                // Notes get their own portrait page only when they contain text. DrawNotes returns
                // the new position, so distance is replaced rather than incremented. The table gap
                // is still added when there are no notes.
                if (NotesTableLayout.HasText(MErbfolge.Eingaben.Notizen))
                {
                    this.MPDF.AddPage(PdfSharp.PageOrientation.Portrait);
                    distance = PdfConstants.distance_border_top;
                    distance = NotesTableLayout.DrawNotes(MErbfolge.Eingaben.Notizen, distance, MPDF, MEinstellungen, false, Assignment.keine, "Notizen", null);
                }
                distance = distance + PdfConstants.distance_between_tables;
            }
            bool includeCover = o.is_option_set("Deckblatt");
            bool includeTOC = o.is_option_set("Inhaltsverzeichnis");
            // Header, footer, cover and contents are created last, after every section page has
            // been added. Married clients pass Assignment.Beide, all others Assignment.keine.
            var headerinfo = new HeaderFooterCoverInfo(includeCover, includeTOC, "Erbfolge");
            MPDF.CreateHeaderFooterCoverpage(MEinstellungen, MFall, headerinfo, MFall.Familienstand == Finanzplaner.eFamilienstand.verheiratet ? Assignment.Beide : Assignment.keine);

            return MPDF.getDrawingWrapper();

        }
        private double CreateChart()
        {
            // The rectangle's height is 2.5 + 10 = 12.5, so the method reports 12.5 - 2 = 10.5 as
            // the height consumed on the page.
            double height = 10;
            XRect r = new XRect(2.2, 2.5, 17.1, 2.5 + height);
            ErbfolgeEingabenChart generator = new ErbfolgeEingabenChart(MEinstellungen, MPDF.getDrawingWrapper(), r, "", MErbfolge.Eingaben);
            generator.Draw();
            return r.Height - 2;
        }
        private double CreateChartQuerformat(bool includeTitle = true)
        {
            XRect r = new XRect(1.6, 2.5, 26.8, 17);
            ErbfolgeEingabenChart generator = new ErbfolgeEingabenChart(MEinstellungen, MPDF.getDrawingWrapper(), r, "", MErbfolge.Eingaben);
            generator.Draw();
            return 4711;
        }
        private double CreateErbenlisteQuerformat(bool includeTitle = true)
        {
            // Nine columns whose widths sum to 25.8, placed at the left border and the current
            // distance.
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(MEinstellungen.Optionen), new List<double>() { 4.5, 4, 1.6, 1.6, 1.9, 1.9, 3.5, 3.4, 3.4 }, new XPoint(PdfConstants.distance_border_left, distance), MPDF.GetGFXLast(), PdfConstants.table_width_quer, "Erbenliste");
            table.isQuerformat = true;
            table.add_row();
            table.get_cell(1).text = "Name";
            table.get_cell(2).text = "Verwandschafts- verhältnis";
            table.get_cell(3).text = "Erbord-\r\nnung";
            table.get_cell(4).text = "Gene\r\nration";
            table.get_cell(5).text = "Erb-\r\nanteil";
            table.get_cell(6).text = "Pflicht-\r\nanteil";
            table.get_cell(7).text = "Steuerklasse\r\n(§ 15 ErbStG)";
            table.get_cell(8).text = "Freibetrag\r\n(§ 16 ErbStG)";
            table.get_cell(9).text = "Versorgungs-\r\nfreibetrag\r\n(§ 17 ErbStG)";

            // Styles the header row: bold, centered, top and bottom borders, bottom-aligned. Name
            // and relationship are then left-aligned and the two allowance columns right-aligned
            // to match the data rows.
            table.row.Font(PdfConstants.bold_font).HAlign(HAlignment.CENTER).Set_Border_TB().VAlign(VAlignment.BOTTOM);
            table.get_cell(1).HAlign(HAlignment.LEFT);
            table.get_cell(2).HAlign(HAlignment.LEFT);
            table.get_cell(8).HAlign(HAlignment.RIGHT);
            table.get_cell(9).HAlign(HAlignment.RIGHT);

            var list = MErbfolge.Ergebnisse.ErgebnisListeKompakt;
            // Removes entries whose share string is "--" from the list held by the results object
            // itself. Because this method runs twice per render, the second call finds nothing
            // more to remove.
            list.RemoveAll(x => x.Ergebnis.AnteilString == "--");
            // Sorts by share fraction, descending, by negating it. For example, 1/2 gives -0.5 and
            // sorts before 1/4, which gives -0.25.
            foreach (var person in list.OrderBy(x => (double)x.Ergebnis.AnteilZaehler / (double)x.Ergebnis.AnteilNenner * -1).ToList())
            {
                table.add_row();
                table.get_cell(1).text = person.Ergebnis.VollerName;
                table.get_cell(2).text = VerwandschaftsverhaeltnisDetailConverter.Convert(person.Ergebnis.VerwandschaftsverhaeltnisDetail);
                table.get_cell(3).HAlign(HAlignment.CENTER).text = person.Ergebnis.Erbordnung.ToString();
                table.get_cell(4).HAlign(HAlignment.CENTER).text = person.Ergebnis.Generation.ToString();
                table.get_cell(5).HAlign(HAlignment.CENTER).text = person.Ergebnis.AnteilString;
                table.get_cell(6).HAlign(HAlignment.CENTER).text = person.Ergebnis.AnteilStringPflichtteil;
                table.get_cell(7).HAlign(HAlignment.CENTER).text = person.Ergebnis.Steuerklasse.ToString();
                table.get_cell(8).HAlign(HAlignment.RIGHT).text = person.Ergebnis.Freibetrag.toEuroStringOhneCents();
                table.get_cell(9).HAlign(HAlignment.RIGHT).text = person.Ergebnis.Versorgungsfreibetrag.toEuroStringOhneCents();
            }
            // Data rows alternate between white and the theme's odd-row color. The single header
            // row is excluded from the striping.
            MPDF.AlternateTableColors(table, XColors.White, MEinstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, numHeaderLines: 1);
            // With includeTitle false, the table is built only so that GetHeight can report its
            // size. Nothing is drawn and no outline entry is added.
            if (includeTitle)
            {
                var outline = MPDF.add_outline(table.headline);
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(MEinstellungen.Optionen), true);
            }
            return table.GetHeight();
        }
        private double CreateWichtigerHinweis(bool includeTitle = true)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(MEinstellungen.Optionen), new List<double>() { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, distance), MPDF.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis");

            // The outline entry is added before the rows, and only in the drawing pass.
            if (includeTitle)
            {
                var outline = MPDF.add_outline(table.headline);
            }

            // Two single-column rows: the important notice text followed by the risk notice text
            // from the calculation results.
            table.add_row();
            table.get_cell(1).text = MErbfolge.Ergebnisse.WichtigerHinweis;
            table.add_row();
            table.get_cell(1).text = MErbfolge.Ergebnisse.Risikohinweis;
            if (includeTitle)
            {
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(MEinstellungen.Optionen), true);
            }
            return table.GetHeight();

        }
    }
}
