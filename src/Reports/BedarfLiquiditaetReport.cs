/*
 * Prints the customer's monthly expenses today and in retirement as one table that breaks across
 * pages. The constructor runs BedarfLiqiditätsRechner on the case and prepares the PDF wrapper.
 * Render adds a portrait page and the table only when the section option is set, and adds header,
 * footer, cover and contents afterwards. The expense rows come from the case's active payments,
 * while the sum row is read from the engine's result.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// The need and liquidity report (Bedarf und Liquidität): the customer's active monthly
    /// expenses today and in retirement, as the calculator lists them, with the sums its engine
    /// computes, then header, footer and the ticked cover page and contents.
    /// </summary>
    internal sealed class BedarfLiquiditaetReport
    {
        private readonly Fall fall;
        private readonly Einstellungen einstellungen;
        private readonly BedarfLiqiditätsRechner rechner;
        private readonly cPDFWrapper_NEU_Derived pdf;

        internal BedarfLiquiditaetReport(Daten daten, Einstellungen einstellungen)
        {
            fall = daten.Fall;
            this.einstellungen = einstellungen;
            rechner = new BedarfLiqiditätsRechner(fall);
            // The calculation runs once here, and DrawAusgaben reads only rechner.Ergebnis for the
            // sums.
            rechner.Berechnen();
            pdf = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            // Runs in the constructor, so it precedes every AddPage and the header and footer call
            // in Render.
            pdf.PreparePDF("Musterberatung AG", "Bedarf und Liquidität");
        }

        internal DWrapper Render(bedarfliquiditaet_print_object po)
        {
            if (po.is_option_set(bedarfliquiditaet_print_object._print_bedarf_liquiditaet_str))
            {
                // A page is added only for the section. DrawAusgaben then draws on the last page
                // (GetGFXLast), starting at the top border.
                pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                DrawAusgaben(PdfConstants.distance_border_top);
            }
            // The cover and contents flags use the general print_object option names. Header,
            // footer and cover are created after the content has been drawn.
            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(po.is_option_set(print_object._print_deckblatt_str), po.is_option_set(print_object._print_inhaltsverzeichnis_str), "Bedarf und Liquidität");
            pdf.CreateHeaderFooterCoverpage(einstellungen, fall, info, Assignment.Kunde);
            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// One row per active expense (an expense that ends in retirement shows 0 there), then the
        /// sums of the result; returns the y position below the table.
        /// </summary>
        private double DrawAusgaben(double y)
        {
            // Inactive payments are dropped here. The per-row delegate indexes this filtered list,
            // and its count is passed to draw_with_pagebreak.
            List<BedarfLiquiditaetZahlung> zahlungen = new List<BedarfLiquiditaetZahlung>();
            foreach (BedarfLiquiditaetZahlung z in fall.BedarfLiquiditaet.Zahlungen)
            {
                if (z.Aktiv)
                    zahlungen.Add(z);
            }
            DWrapperOptions optionen = cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen);
            // Three columns: the label and the two monthly amounts. The headline names the
            // customer and is also added as a PDF outline entry.
            TableNeu_NEU table = new TableNeu_NEU(optionen, new List<double> { 9.1, 4.0, 4.0 }, new XPoint(PdfConstants.distance_border_left, y), pdf.GetGFXLast(),
                PdfConstants.table_width, "Bedarf und Liquidität von " + fall.Kunde.Vorname + " " + fall.Kunde.Nachname);
            pdf.add_outline(table.headline);
            // draw_with_pagebreak receives four delegates plus the row count. The first writes the
            // bold heading row, the second the expense at the given index into zahlungen, the
            // third the bold sum row, and the fourth right-aligns the amount columns. Its result
            // is returned as the y position below the table.
            return table.draw_with_pagebreak(delegate
            {
                table.add_row();
                // Cells are numbered from 1.
                table.get_cell(1).text = "Ausgabe";
                table.get_cell(2).text = "heute mtl.";
                table.get_cell(3).text = "im Ruhestand mtl.";
                table.row.Font(PdfConstants.medium_bold_font).Set_Border_TB();
            }, delegate (int index)
            {
                BedarfLiquiditaetZahlung z = zahlungen[index];
                table.add_row();
                table.get_cell(1).text = z.Beschriftung;
                table.get_cell(2).text = z.BetragHeute.toEuroString();
                // An expense that is not relevant in retirement shows 0 there. For example, a rate
                // of 300 € that ends before retirement shows 300 € today and 0 € in retirement.
                table.get_cell(3).text = (z.RelevantImRuhestand ? z.BetragRuhestand : 0).toEuroString();
            }, delegate
            {
                table.add_row();
                table.get_cell(1).text = "Summe";
                // The sums come from the engine's result for the customer, not from adding up the
                // rows drawn above.
                table.get_cell(2).text = rechner.Ergebnis.SummeHeuteKunde.toEuroString();
                table.get_cell(3).text = rechner.Ergebnis.SummeRuhestandKunde.toEuroString();
                table.row.Font(PdfConstants.medium_bold_font).Set_Border_TB();
            }, delegate
            {
                table.get_column(2).HAlign(HAlignment.Right);
                table.get_column(3).HAlign(HAlignment.Right);
            }, zahlungen.Count, pdf, y, optionen);
        }
    }
}
