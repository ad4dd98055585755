using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// Report of the civil servants' pay table (Besoldungstabelle): the monthly basic pay of the
    /// chosen state and table per group and step, for each pay scheme the table holds, as
    /// Besoldungstabellen lays it out for BesoldungstabelleViewModel. Only the steps some group
    /// has are printed.
    /// </summary>
    internal sealed class PayTableReport : PdfReportBase
    {
        private const string Titel = "Besoldungstabelle";

        private readonly Besoldungstabellen rechner = new Besoldungstabellen();

        internal PayTableReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, Titel)
        {
            rechner.Eingaben = daten.BesoldungstabellenEingaben;
        }

        internal DWrapper Render(besoldungs_print_object printObject)
        {
            rechner.Berechnen();
            BesoldungstabellenErgebnisse e = rechner.Ergebnisse;
            // The table shown may be an older one than chosen (WichtigerHinweis says so), so the
            // headline names the state and the validity, not the chosen table's name.
            string tabelle = BundeslandBesoldungstabelleConverter.Convert(rechner.Eingaben.BundeslandBesoldungstabelle) + " " + e.HinweisGueltig;

            EnsurePage();
            bool drucken = printObject.is_option_set(besoldungs_print_object._print_besoldung_str);
            AddBlock(drucken, draw => Stufentabelle("Besoldungsordnung A: " + tabelle, e.BesoldungstabelleA, draw));
            AddBlock(drucken && e.BesoldungstabelleB.Count > 0, draw => FesteBetraege("Besoldungsordnung B: " + tabelle, e.BesoldungstabelleB, draw));
            AddBlock(drucken && e.BesoldungstabelleC.Count > 0, draw => Stufentabelle("Besoldungsordnung C: " + tabelle, e.BesoldungstabelleC, draw));
            AddBlock(drucken && e.BesoldungstabelleR.Count > 0, draw => Stufentabelle("Besoldungsordnung R: " + tabelle, e.BesoldungstabelleR, draw));
            AddBlock(drucken && e.BesoldungstabelleW.Count > 0, draw => Stufentabelle("Besoldungsordnung W: " + tabelle, e.BesoldungstabelleW, draw));
            AddBlock(drucken && NotesTableLayout.HasText(e.WichtigerHinweis), draw =>
            {
                TableNeu_NEU hinweis = Tabelle("Wichtiger Hinweis", PdfConstants.table_width);
                hinweis.add_row();
                hinweis.get_cell(1).text = e.WichtigerHinweis;
                return Zeichnen(hinweis, draw);
            });

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(printObject.is_option_set("Deckblatt"), printObject.is_option_set("Inhaltsverzeichnis"), Titel);
            pdfWrapper.CreateHeaderFooterCoverpage(settings, customerCase, info, Assignment.keine);
            return pdfWrapper.getDrawingWrapper();
        }

        private static double[] Stufen(BesoldungstabellenAEintrag z)
        {
            return new[] { z.WertStufe0, z.WertStufe1, z.WertStufe2, z.WertStufe3, z.WertStufe4, z.WertStufe5, z.WertStufe6, z.WertStufe7,
                           z.WertStufe8, z.WertStufe9, z.WertStufe10, z.WertStufe11, z.WertStufe12, z.WertStufe13, z.WertStufe14, z.WertStufe15 };
        }

        /// <summary>
        /// One row per group, one column per step that some group of the scheme has.
        /// </summary>
        private double Stufentabelle(string ueberschrift, List<BesoldungstabellenAEintrag> zeilen, bool draw)
        {
            List<int> stufen = Enumerable.Range(0, 16).Where(s => zeilen.Any(z => Stufen(z)[s] != 0)).ToList();
            double gruppenbreite = 1.6;
            double breite = (PdfConstants.table_width - gruppenbreite) / System.Math.Max(1, stufen.Count);
            List<double> breiten = new List<double> { gruppenbreite };
            breiten.AddRange(stufen.Select(s => breite));
            TableNeu_NEU table = Tabelle(ueberschrift, breiten.ToArray());
            table.add_row();
            table.get_cell(1).text = "Gruppe";
            for (int i = 0; i < stufen.Count; i++)
                table.get_cell(i + 2).text = "Stufe " + stufen[i];
            table.row.Font(PdfConstants.small_bold_font);
            foreach (BesoldungstabellenAEintrag zeile in zeilen)
            {
                double[] werte = Stufen(zeile);
                table.add_row();
                table.get_cell(1).text = zeile.Gruppe;
                for (int i = 0; i < stufen.Count; i++)
                    table.get_cell(i + 2).text = werte[stufen[i]] == 0 ? "" : werte[stufen[i]].toEuroString();
                table.row.Font(PdfConstants.small_font);
            }
            return Zeichnen(table, draw);
        }

        /// <summary>
        /// Scheme B: one fixed amount per group.
        /// </summary>
        private double FesteBetraege(string ueberschrift, List<BesoldungstabellenBEintrag> zeilen, bool draw)
        {
            TableNeu_NEU table = Tabelle(ueberschrift, 11, PdfConstants.table_width - 11);
            foreach (BesoldungstabellenBEintrag zeile in zeilen)
                table.add_row(zeile.Gruppe, zeile.WertStufe.toEuroString());
            return Zeichnen(table, draw);
        }
    }
}
