using System;
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// Writes the case's contract overviews into a report: the retirement provisions, the money
    /// investments and the participations of the case, one table each with one row per contract,
    /// drawn from a y position with page breaks. The report hands in its document, settings, case
    /// and headline colours.
    /// </summary>
    internal sealed class VorsorgeTableWriter
    {
        internal cPDFWrapper_NEU_Derived pdf;
        internal Einstellungen e;
        internal Fall fall;
        internal XColor HeadlineBgColor_Neu_dunkel;
        internal XColor HeadlineBgColor;
        internal double p_normal;

        /// <summary>The retirement provisions of the case; without inaktive only the active ones.</summary>
        internal List<Vorsorge> GetAltersvorsorgen(bool inaktive)
        {
            return Vorsorgen(v => v.IsAltersvorsorge(), inaktive);
        }

        /// <summary>The money investments of the case; without inaktive only the active ones.</summary>
        internal List<Vorsorge> GetGeldanlagen(bool inaktive)
        {
            return Vorsorgen(v => v.IsGeldanlage(), inaktive);
        }

        /// <summary>The participations of the case; without inaktive only the active ones.</summary>
        internal List<Beteiligung> GetBeteiligungen(bool inaktive)
        {
            List<Beteiligung> liste = new List<Beteiligung>();
            foreach (Beteiligung b in fall.Beteiligungen.Liste)
                if (inaktive || b.Aktiv)
                    liste.Add(b);
            return liste;
        }

        private List<Vorsorge> Vorsorgen(Func<Vorsorge, bool> art, bool inaktive)
        {
            List<Vorsorge> liste = new List<Vorsorge>();
            foreach (Vorsorge v in fall.Vorsorgen.Liste)
                if ((inaktive || v.Aktiv) && art(v))
                    liste.Add(v);
            return liste;
        }

        /// <summary>
        /// One row per contract: kind, company and description, person, contribution with its
        /// payment mode, term and, with mitWert, the surrender value (else the benefit text).
        /// Returns the y position below the table.
        /// </summary>
        internal double Print(double y_position, OutlineContainer outline, string titel, List<Vorsorge> liste, bool mitWert = true)
        {
            List<string[]> zeilen = new List<string[]>();
            foreach (Vorsorge v in liste)
            {
                zeilen.Add(new[]
                {
                    VorsorgeartConverter.Convert(v.Vorsorgeart),
                    Text(v.Gesellschaft, v.Beschreibung),
                    ZuordnungsConverter.Convert(v.Zuordnung),
                    v.ZahlungsstromEinzahlungsphase.Betrag.toEuroString() + " " + ZahlungsweiseConverter.Convert(v.ZahlungsstromEinzahlungsphase.Zahlungsweise),
                    Zeitraum(v.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet, v.ZahlungsstromEinzahlungsphase.Ergebnis.EndZeitpunktErrechnet),
                    mitWert ? v.Rueckkaufswert.toEuroString() : v.Ergebnisse.LeistungsText
                });
            }
            return Zeichne(y_position, outline, titel, new[] { "Art", "Gesellschaft / Beschreibung", "Person", "Beitrag", "Laufzeit", mitWert ? "Wert" : "Leistung" }, zeilen);
        }

        /// <summary>One row per participation: kind, company and description, person, value and its date.</summary>
        internal double Print(double y_position, OutlineContainer outline, string titel, List<Beteiligung> liste)
        {
            List<string[]> zeilen = new List<string[]>();
            foreach (Beteiligung b in liste)
            {
                zeilen.Add(new[]
                {
                    BeteiligungsartConverter.Convert(b.Beteiligungsart),
                    Text(b.Gesellschaft, b.Beschreibung),
                    ZuordnungsConverter.Convert(b.Zuordnung),
                    b.Wert.toEuroString(),
                    b.WertDatum == DateTime.MinValue ? "" : b.WertDatum.ToString("dd.MM.yyyy"),
                    ""
                });
            }
            return Zeichne(y_position, outline, titel, new[] { "Art", "Gesellschaft / Beschreibung", "Person", "Wert", "Stand", "" }, zeilen);
        }

        private static string Text(string gesellschaft, string beschreibung)
        {
            if (string.IsNullOrEmpty(beschreibung))
                return gesellschaft ?? "";
            return string.IsNullOrEmpty(gesellschaft) ? beschreibung : gesellschaft + "\r\n" + beschreibung;
        }

        private static string Zeitraum(DateTime? beginn, DateTime? ende)
        {
            string von = beginn.HasValue && beginn.Value != DateTime.MinValue ? beginn.Value.ToString("MM.yyyy") : "";
            string bis = ende.HasValue && ende.Value != DateTime.MinValue ? ende.Value.ToString("MM.yyyy") : "";
            return von + " - " + bis;
        }

        private double Zeichne(double y_position, OutlineContainer outline, string titel, string[] kopf, List<string[]> zeilen)
        {
            double w = PdfConstants.table_width;
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(e.Optionen),
                new List<double> { w * 0.17, w * 0.27, w * 0.1, w * 0.16, w * 0.14, w * 0.16 },
                new XPoint(PdfConstants.distance_border_left, y_position), pdf.GetGFXLast(), w, titel);
            if (outline != null)
                outline.Add(t.headline, pdf.CurrPageNumber);
            return t.draw_with_pagebreak(() =>
            {
                t.add_row();
                for (int i = 0; i < kopf.Length; i++)
                    t.get_cell(i + 1).text = kopf[i];
                t.row.Font(PdfConstants.bold_font).BgColor(HeadlineBgColor);
            },
            r =>
            {
                t.add_row();
                for (int i = 0; i < zeilen[r].Length; i++)
                    t.get_cell(i + 1).text = zeilen[r][i];
                t.row.VAlign(VAlignment.Top);
            },
            () => { },
            () => { },
            zeilen.Count, pdf, y_position, cPDFWrapper_NEU_Derived.GetDWrapperOptions(e.Optionen));
        }
    }
}
