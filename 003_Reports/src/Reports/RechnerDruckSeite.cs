using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// The pages of a plain calculator report: the headline, tables of rows under their titles one
    /// below the other, each moved to a new portrait page where it would run past the bottom
    /// margin (long tables continue on the next page with their column header repeated), then
    /// header, footer and cover page for the customer's case.
    /// </summary>
    internal sealed class RechnerDruckSeite
    {
        private readonly cPDFWrapper_NEU_Derived pdf;
        private readonly Einstellungen einstellungen;
        private double y;

        internal RechnerDruckSeite(Einstellungen einstellungen, string titel)
        {
            this.einstellungen = einstellungen;
            pdf = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("VelsaVik GmbH", titel);
            NeueSeite();
            y += new HeadlineRenderer(pdf, einstellungen).DrawHeadline(titel, y, true) + PdfConstants.distance_between_tables;
        }

        private double Unten => PdfConstants.page_height - PdfConstants.distance_border_bottom;

        private void NeueSeite()
        {
            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
            y = PdfConstants.distance_border_top;
        }

        private TableNeu_NEU NeueTabelle(string titel, List<double> breiten, string[] kopf)
        {
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), breiten,
                new XPoint(PdfConstants.distance_border_left, y), pdf.GetGFXLast(), PdfConstants.table_width, titel, false);
            if (kopf != null)
            {
                Zeile(table, kopf);
                table.row.Font(PdfConstants.bold_font);
            }
            return table;
        }

        private static void Zeile(TableNeu_NEU table, string[] werte)
        {
            table.add_row();
            for (int i = 0; i < werte.Length; i++)
                table.get_cell(i + 1).text = werte[i];
        }

        private void Zeichnen(TableNeu_NEU table)
        {
            for (int spalte = 2; spalte <= table.get_row(1).Count; spalte++)
                table.get_column(spalte).HAlign(HAlignment.right);
            pdf.RedIfNeg(table.all);
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            y += table.GetHeight() + PdfConstants.distance_between_tables;
        }

        /// <summary>
        /// A table of the rows (the first column a label, the others right-aligned values) under
        /// titel, with kopf as its bold first row where given. Rows whose first cell is null are left out.
        /// </summary>
        internal void Tabelle(string titel, List<double> breiten, IEnumerable<string[]> zeilen, string[] kopf = null)
        {
            TableNeu_NEU table = NeueTabelle(titel, breiten, kopf);
            if (y + table.GetHeight() + 1.5 > Unten)
            {
                NeueSeite();
                table = NeueTabelle(titel, breiten, kopf);
            }
            pdf.add_outline(titel);
            int zeilenImTeil = 0;
            foreach (string[] werte in zeilen)
            {
                if (werte[0] == null)
                    continue;
                if (zeilenImTeil > 0 && y + table.GetHeight() + 0.6 > Unten)
                {
                    Zeichnen(table);
                    NeueSeite();
                    table = NeueTabelle(titel, breiten, kopf);
                    zeilenImTeil = 0;
                }
                Zeile(table, werte);
                zeilenImTeil++;
            }
            Zeichnen(table);
        }

        /// <summary>
        /// A table of label and value rows over the full width.
        /// </summary>
        internal void Werte(string titel, IEnumerable<string[]> zeilen)
        {
            Tabelle(titel, new List<double> { 10.5, 6.0 }, zeilen);
        }

        /// <summary>
        /// A line chart of the series (name and one value per x label) with its legend beside it,
        /// in the size the table calculators' reports use (14 wide, 6 high).
        /// </summary>
        internal void Diagramm(string titel, IEnumerable<string> beschriftungen, IEnumerable<KeyValuePair<string, IEnumerable<double>>> reihen)
        {
            XColor[] farben = { XColors.Blue, XColors.Black, XColors.Gray, XColors.Orange, XColors.Green, XColors.Red };
            var daten = new ChartData();
            int nummer = 0;
            foreach (KeyValuePair<string, IEnumerable<double>> reihe in reihen)
            {
                var linie = new Line(farben[nummer++ % farben.Length], reihe.Key, false);
                foreach (double wert in reihe.Value)
                    linie.Add(wert, false);
                daten.AddLine(linie);
            }
            foreach (string beschriftung in beschriftungen)
                daten.AddXLabel(beschriftung);
            if (y + 7 > Unten)
                NeueSeite();
            pdf.add_outline(titel);
            var rechteck = new XRect(new XPoint(3, y), new XPoint(17, y + 6));
            new BarChart_ALT(einstellungen, pdf.GetGFXLast(), rechteck, daten, titel).Draw();
            new VLegend(pdf.GetGFXLast(), new XPoint(rechteck.Right + 0.5, rechteck.Top), 4.4, daten, einstellungen).Draw(true);
            y += 7 + PdfConstants.distance_between_tables;
        }

        /// <summary>
        /// A text over the full width under its title (notes, notices); nothing where it is empty.
        /// </summary>
        internal void Text(string titel, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return;
            Tabelle(titel, new List<double> { PdfConstants.table_width }, new[] { new[] { text } });
        }

        /// <summary>
        /// Header, footer and cover page on every page; the recorded document.
        /// </summary>
        internal DWrapper Abschliessen(Fall fall, print_object po, string deckblattTitel)
        {
            if (po.Filename == null)
                po.Filename = po.DefaultFilename;
            var info = new HeaderFooterCoverInfo(po.is_option_set(print_object._print_deckblatt_str), po.is_option_set(print_object._print_inhaltsverzeichnis_str), deckblattTitel);
            pdf.CreateHeaderFooterCoverpage(einstellungen, fall, info, Assignment.keine, false);
            return pdf.getDrawingWrapper();
        }
    }
}
