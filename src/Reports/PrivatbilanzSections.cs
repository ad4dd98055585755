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
using PdfSharp.Drawing.Layout;

namespace Reports
{
    /// <summary>
    /// The sections of the household balance sheet report, drawn on the wrapper handed in with SetzeWrapper
    /// from the position set with SetzeY: the balance table (ZeichneBilanz), the pies of assets and liabilities
    /// (ZeichneTorten), the development chart (ZeichneDiagramm(zuordnung, true)) and the notice (ZeichneHinweis). The
    /// balance is computed once, on its own PrivatBilanz of the case with the stored inputs, at the
    /// balance date.
    /// </summary>
    internal sealed class PrivatbilanzSections
    {
        private const double Zeilenhoehe = 0.45;

        private readonly PrivatBilanz privatBilanz;
        private readonly Einstellungen settings;
        private double y;

        /// <summary>The wrapper the sections draw on.</summary>
        internal cPDFWrapper_NEU_Derived wrapper;

        internal PrivatbilanzSections(Daten daten, Einstellungen einstellungen)
        {
            this.settings = einstellungen;
            this.privatBilanz = new PrivatBilanz(daten.Fall);
            this.privatBilanz.Eingaben = daten.PrivatBilanz;
            this.privatBilanz.BerechneKapitalkonto();
            this.privatBilanz.Erstellen(this.privatBilanz.Eingaben.BilanzDatum);
            this.privatBilanz.ErstelleChartDaten();
        }

        internal void SetzeWrapper(cPDFWrapper_NEU_Derived pdf)
        {
            this.wrapper = pdf;
        }

        internal void SetzeY(double y)
        {
            this.y = y;
        }

        /// <summary>
        /// The balance table: assets on the left, liabilities and equity on the right, each category with its
        /// sum; with details also the single positions under it.
        /// </summary>
        internal void ZeichneBilanz(bool details, eZuordnung zuordnung)
        {
            PrivatBilanzErgebnisseDetails e = this.privatBilanz.Ergebnisse.GetErgebnisFromZuordnung(zuordnung);
            double breite = PdfConstants.table_width_quer / 2.0 - 0.5;
            Ueberschrift("Privatbilanz zum " + this.privatBilanz.Eingaben.BilanzDatum.ToShortDateString());
            double start = this.y;
            double links = Spalte(e.AktivaListe, details, "Summe Aktiva", e.SummeAktiva, PdfConstants.distance_border_left, start, breite);
            double rechts = Spalte(e.PassivaListe, details, "Summe Passiva", e.SummePassiva, PdfConstants.distance_border_left + breite + 1.0, start, breite);
            this.y = System.Math.Max(links, rechts);
        }

        /// <summary>
        /// The pies of assets and of liabilities by category.
        /// </summary>
        internal void ZeichneTorten(eZuordnung zuordnung)
        {
            PrivatBilanzErgebnisseDetails e = this.privatBilanz.Ergebnisse.GetErgebnisFromZuordnung(zuordnung);
            Ueberschrift("Aufteilung der Privatbilanz");
            double breite = PdfConstants.table_width_quer / 2.0 - 0.5;
            Torte("Aktiva", e.AktivaListe, PdfConstants.distance_border_left, breite);
            Torte("Passiva", e.PassivaListe, PdfConstants.distance_border_left + breite + 1.0, breite);
            this.y += 9.0;
        }

        /// <summary>
        /// With verlauf the development chart over the years (assets, liabilities, net worth); without,
        /// the pies.
        /// </summary>
        internal void ZeichneDiagramm(eZuordnung zuordnung, bool verlauf)
        {
            if (!verlauf)
            {
                ZeichneTorten(zuordnung);
                return;
            }
            Ueberschrift("Entwicklung der Privatbilanz");
            ChartData daten = new ChartData(this.privatBilanz.Ergebnisse.ChartVerlauf, true);
            XRect diagramm = new XRect(new XPoint(PdfConstants.distance_border_left + 1.2, this.y), new XPoint(PdfConstants.distance_border_left + PdfConstants.table_width_quer, this.y + 10.0));
            XRect legende = new XRect(new XPoint(diagramm.Left, diagramm.Bottom + 1.0), new XPoint(diagramm.Right - 7.0, diagramm.Bottom + 2.0));
            new BarChart_ALT(this.settings, this.wrapper.GetGFXLast(), diagramm, daten, string.Empty, true).Draw();
            new Legend_NEU(this.settings, this.wrapper.GetGFXLast(), legende, daten, 3).Draw();
            this.y = legende.Bottom + 0.5;
        }

        /// <summary>
        /// The important notice of the balance sheet; the second flag is not used by the notice.
        /// </summary>
        internal void ZeichneHinweis(bool hinweis, bool unbenutzt)
        {
            if (!hinweis)
                return;
            Ueberschrift("Wichtiger Hinweis");
            this.wrapper.GetGFXLast().DrawTextWrapper(this.privatBilanz.Ergebnisse.WichtigerHinweis, PdfConstants.medium_normal_font, new XSolidBrush(XColors.Black),
                XParagraphAlignment.Justify, XStringFormats.TopLeft, PdfConstants.distance_border_left, this.y, PdfConstants.table_width, 20.0);
        }

        private void Ueberschrift(string text)
        {
            this.wrapper.GetGFXLast().DrawTextWrapper(text, PdfConstants.headline_2_font, new XSolidBrush(XColors.Black), XParagraphAlignment.Left, XStringFormats.TopLeft,
                PdfConstants.distance_border_left, this.y, PdfConstants.table_width_quer, 0.8);
            this.y += 1.0;
        }

        private double Spalte(List<PrivatBilanzEintrag> liste, bool details, string summeText, double summe, double x, double y, double breite)
        {
            DWrapper gfx = this.wrapper.GetGFXLast();
            XSolidBrush schwarz = new XSolidBrush(XColors.Black);
            foreach (PrivatBilanzEintrag eintrag in liste)
            {
                if (!eintrag.Ueberschrift && !details)
                    continue;
                XFont schrift = eintrag.Ueberschrift ? PdfConstants.bold_font : PdfConstants.medium_normal_font;
                double einzug = eintrag.Ueberschrift ? 0 : 0.4;
                gfx.DrawTextWrapper(eintrag.Bezeichnung, schrift, schwarz, XParagraphAlignment.Left, XStringFormats.TopLeft, x + einzug, y, breite - 4.0 - einzug, Zeilenhoehe);
                gfx.DrawTextWrapper(eintrag.WertInEuro.toEuroString(), schrift, schwarz, XParagraphAlignment.Right, XStringFormats.TopLeft, x + breite - 4.0, y, 4.0, Zeilenhoehe);
                y += Zeilenhoehe;
            }
            y += 0.2;
            gfx.DrawTextWrapper(summeText, PdfConstants.bold_font, schwarz, XParagraphAlignment.Left, XStringFormats.TopLeft, x, y, breite - 4.0, Zeilenhoehe);
            gfx.DrawTextWrapper(summe.toEuroString(), PdfConstants.bold_font, schwarz, XParagraphAlignment.Right, XStringFormats.TopLeft, x + breite - 4.0, y, 4.0, Zeilenhoehe);
            return y + Zeilenhoehe;
        }

        private void Torte(string titel, List<PrivatBilanzEintrag> liste, double x, double breite)
        {
            PieChart torte = new PieChart(this.wrapper.GetGFXLast(), this.settings);
            torte.Titles.Add(new TextBlock { Text = titel });
            foreach (PrivatBilanzEintrag eintrag in liste)
            {
                if (eintrag.Ueberschrift && eintrag.WertInEuro > 0)
                    torte.DataPoints.Add(new DataPoint(eintrag.WertInEuro, eintrag.Bezeichnung));
            }
            torte.ShowLabelLines = true;
            torte.PlaceLabelsOutside = true;
            torte.Draw(x, this.y, breite, 8.0);
        }
    }
}
