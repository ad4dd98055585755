using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// Tables of text rows for the reports of the retirement calculators (Basis-Rente, Förderanalyse,
    /// Günstigerprüfung, Netto-Renten-Rechner, Finanzierungsrechner): a headline, an optional bold
    /// row of column heads, then the rows, every column after the first aligned right. Zeichne
    /// measures (draw false) or draws a table that fits on one page and returns its height;
    /// ZeichneMitUmbruch draws a long table over as many pages as it needs and returns the position
    /// below it.
    /// </summary>
    internal sealed class RechnerTabelle
    {
        private readonly cPDFWrapper_NEU_Derived pdf;
        private readonly Einstellungen einstellungen;

        internal RechnerTabelle(cPDFWrapper_NEU_Derived pdf, Einstellungen einstellungen)
        {
            this.pdf = pdf;
            this.einstellungen = einstellungen;
        }

        private DrawingWrapper.DWrapperOptions Optionen => cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen);

        /// <summary>
        /// One table at y; drawn (with an outline entry for the headline) only when draw is true,
        /// measured either way.
        /// </summary>
        internal double Zeichne(string titel, double y, double[] breiten, string[] kopf, IEnumerable<string[]> zeilen, bool draw)
        {
            TableNeu_NEU t = new TableNeu_NEU(Optionen, breiten.ToList(), new XPoint(PdfConstants.distance_border_left, y), pdf.GetGFXLast(), PdfConstants.table_width, titel);
            if (kopf != null)
                Zeile(t, kopf, true);
            foreach (string[] zeile in zeilen)
                Zeile(t, zeile, false);
            if (draw)
            {
                pdf.add_outline(titel);
                t.Draw(Optionen, true);
            }
            return t.GetHeight();
        }

        /// <summary>
        /// A table that may run over several pages: the column heads are repeated on each page,
        /// the headline there gets " (Fortsetzung)". Returns the position below the table.
        /// </summary>
        internal double ZeichneMitUmbruch(string titel, double y, double[] breiten, string[] kopf, IList<string[]> zeilen)
        {
            pdf.add_outline(titel);
            TableNeu_NEU t = new TableNeu_NEU(Optionen, breiten.ToList(), new XPoint(PdfConstants.distance_border_left, y), pdf, PdfConstants.table_width, titel, false);
            return t.draw_with_pagebreak(() => Zeile(t, kopf, true), i => Zeile(t, zeilen[i], false), () => { }, () => { },
                zeilen.Count, pdf, y, Optionen, 1, false, true, 50, null);
        }

        /// <summary>
        /// The section "Personendaten / Analysedaten" as the Riester report prints it: the persons,
        /// their occupation, health insurance, gross income and pension dates.
        /// </summary>
        internal double Personendaten(Finanzplaner.Kundenverwaltung.Fall fall, string titel, double y, bool draw)
        {
            PersonendatenPrinterHelper helper = new PersonendatenPrinterHelper(einstellungen, fall, pdf, y);
            helper.InitTable(titel, draw);
            helper.PrintAnalyseAngabenUndHaushaltsverantwortliche();
            helper.PrintAngabenBerufFinanzenHeadline();
            helper.PrintAngabenBerufFinanzenBundeslandArbeitsstaette();
            helper.PrintAngabenBerufFinanzenKrankenversicherung();
            helper.PrintAngabenBerufFinanzenMonatlichesBrutto();
            helper.PrintRentenangaben();
            if (draw)
                helper.t.Draw(Optionen, true);
            return helper.t.GetHeight();
        }

        private static void Zeile(TableNeu_NEU t, string[] texte, bool fett)
        {
            t.add_row();
            for (int i = 0; i < texte.Length; i++)
            {
                Cell cell = t.get_cell(i + 1);
                cell.text = texte[i] ?? "";
                if (i > 0)
                {
                    cell.h_alignment = HAlignment.right;
                    cell.x_offset = -0.1;
                }
            }
            if (fett)
                t.row.Font(PdfConstants.bold_font);
        }
    }
}
