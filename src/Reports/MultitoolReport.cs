/*
 * Prints the Finanzrechner of the case. The constructor takes the Multitool stored in Daten and
 * calls Berechnen, so the visibility flags and results read in Render are up to date. Render
 * always draws a headline naming the calculation type. With the Finanzrechner option it prints one
 * value table per active calculation, built by Zeilen, then the conclusion and the notes. The
 * important notice is printed in every case.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// The report of the Finanzrechner (Multitool): per compared calculation its inputs and the
    /// figure it solves for, then the conclusion, the notes and the notice.
    /// </summary>
    internal sealed class MultitoolReport : RechnerTabellenReport
    {
        private readonly Multitool rechner;

        internal MultitoolReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Finanzrechner")
        {
            rechner = daten.Multitool;
            rechner.Berechnen();
        }

        internal DWrapper Render(multitool_print_object po)
        {
            // The headline shows the converted calculation type in parentheses after the title.
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Finanzrechner (" + BerechnungsTypMultitoolConverter.Convert(rechner.BerechnungsTyp) + ")", currentY, draw));
            if (po.is_option_set(multitool_print_object._print_finanzrechner_str))
            {
                MultitoolBerechnung[] berechnungen = { rechner.Berechnung1, rechner.Berechnung2, rechner.Berechnung3 };
                // Counts are clamped to the three calculations available: if AnzahlBerechnungen
                // converts to 5, only calculations 1 to 3 are printed.
                int anzahl = AnzahlConverter.ToInt(rechner.AnzahlBerechnungen);
                for (int i = 0; i < anzahl && i < berechnungen.Length; i++)
                    Werte("Berechnung " + (i + 1) + (string.IsNullOrEmpty(berechnungen[i].Beschreibung) ? "" : ": " + berechnungen[i].Beschreibung), Zeilen(berechnungen[i]));
                Text("Fazit", rechner.Ergebnis.Fazit);
                Text("Notizen", rechner.Notizen);
            }
            // Printed whatever the options, unlike conclusion and notes.
            Text("Wichtiger Hinweis", rechner.WichtigerHinweis);
            return Abschliessen(po, "Finanzrechner");
        }

        /// <summary>
        /// The inputs the calculation type asks for (those the view shows) and its result.
        /// </summary>
        private IEnumerable<string[]> Zeilen(MultitoolBerechnung b)
        {
            MultitoolBerechnungErgebnis e = b.Ergebnisse;
            if (e.ZeigeAnfangskapitalEingabe == eVisibility.Visible)
                yield return new[] { "Anfangskapital", b.Anfangskapital.toEuroString() };
            if (e.ZeigeSparrateEingabe == eVisibility.Visible)
                yield return new[] { "Sparrate", b.Sparrate.toEuroString() + " (" + ZahlungsweiseConverter.Convert(b.Zahlungsweise) + ")" };
            // Dynamics appear only alongside a visible savings rate and when the rate is not zero;
            // the row shows the rate and then "alle n Jahre".
            if (e.ZeigeSparrateEingabe == eVisibility.Visible && b.SparrateDynamik != 0)
                yield return new[] { "Dynamik", b.SparrateDynamik.toProzentString() + " alle " + b.SparrateDynamikIntervall + " Jahre" };
            if (e.ZeigeRenditeEingabe == eVisibility.Visible)
                yield return new[] { "Rendite p. a.", b.Rendite.toProzentString() };
            if (e.ZeigeEndkapitalEingabe == eVisibility.Visible)
                yield return new[] { "Endkapital", b.EndKapital.toEuroString() };
            if (e.ZeigeRestkapital == eVisibility.Visible)
                yield return new[] { "Restkapital", b.Restkapital.toEuroString() };
            if (e.ZeigeEinzahlungsdauer == eVisibility.Visible || e.ZeigeEinzahlungsundBerechnungsdauer == eVisibility.Visible)
                yield return new[] { "Einzahlungsdauer", b.Einzahlungsdauer.ToString() };
            if (e.ZeigeBerechnungsdauer == eVisibility.Visible || e.ZeigeEinzahlungsundBerechnungsdauer == eVisibility.Visible)
                yield return new[] { "Berechnungsdauer", b.BerechnungsDauer.ToString() };
            // Tax and cost rows depend on the input switches, not on visibility flags.
            if (b.SteuernBeruecksichtigen)
                yield return new[] { "Steuern", e.SteuerText };
            if (b.KostenBeruecksichtigen)
                yield return new[] { "Kosten", e.SummeKosten.toEuroString() };
            if (e.ZeigeSummeEinzahlung == eVisibility.Visible)
                yield return new[] { "Summe der Einzahlungen", e.SummeEinzahlung.toEuroString() };
            yield return new[] { e.ErgebnisBeschriftung, e.ErgebnisWert };
        }
    }
}
