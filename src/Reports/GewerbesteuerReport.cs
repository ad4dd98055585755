/*
 * Prints the trade tax calculation. The constructor gives a GewerbesteuerRechner the case's saved
 * inputs and computes it at once. Render then reads its Eingaben and Ergebnisse into three
 * two-column tables and the notes, all only when the single section option is checked. Cover and
 * contents follow their own options in Abschliessen, which gets no person assignment.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// The trade tax calculator's print: its inputs, the way from the trade income to the trade tax
    /// and the comparison after the change amount, as GewerbesteuerRechner computes them from the
    /// case's GewerbesteuerrechnerEingaben (the inputs the view model hands it), then the notes.
    /// </summary>
    internal sealed class GewerbesteuerReport : RechnerTabellenReport
    {
        private readonly GewerbesteuerRechner rechner;

        internal GewerbesteuerReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Gewerbesteuer")
        {
            // Computed in the constructor, so Render only formats results that already exist.
            rechner = new GewerbesteuerRechner();
            rechner.Eingaben = daten.GewerbesteuerrechnerEingaben;
            rechner.Berechnen();
        }

        /// <summary>
        /// Draws the "Gewerbesteuer" section when it is checked, then cover and page frame.
        /// </summary>
        internal DWrapper Render(gewerbesteuer_print_object po)
        {
            if (po.is_option_set(gewerbesteuer_print_object._print_gewerbesteuer_str))
            {
                GewerbesteuerRechnerEingaben e = rechner.Eingaben;
                GewerbesteuerRechnerErgebnisse r = rechner.Ergebnisse;
                // Shared by all three tables so the label and amount columns line up, 12.5 + 4 =
                // 16.5 in total.
                List<double> widths = new List<double>() { 12.5, 4 };
                // In this input table the Hebesatz uses the format #,##0 with no decimals, so 400
                // prints as 400 % and a group separator of the current culture appears from 1000
                // on.
                Tabelle("Eingaben Gewerbesteuer", widths, new List<string[]>()
                {
                    new[] { "Rechtsform", RechtsformConverter.Convert(e.Rechtsform) },
                    new[] { "Gewerbeertrag", e.Gewerbeertrag.toEuroString() },
                    new[] { "Hinzurechnungen", e.Hinzurechnungsbetrag.toEuroString() },
                    new[] { "Kürzungen", e.Kuerzungsbetrag.toEuroString() },
                    new[] { "Hebesatz der Gemeinde", e.Hebesatz.ToString("#,##0") + " %" },
                });
                // The rows follow the computation from the allowance down to the income left after
                // the tax, each value read from Ergebnisse.
                Tabelle("Berechnung der Gewerbesteuer", widths, new List<string[]>()
                {
                    new[] { "Freibetrag", r.Freibetrag.toEuroString() },
                    new[] { "Gewerbeertrag nach Freibetrag", r.GewerbeertragNachFreibetrag.toEuroString() },
                    new[] { "Gewerbeertrag (auf volle 100 € abgerundet)", r.GewerbeertragGerundet.toEuroString() },
                    new[] { "Steuermessbetrag (3,5 %)", r.Steuermessbetrag.toEuroString() },
                    new[] { "Gewerbesteuer", r.Gewerbesteuer.toEuroString() },
                    new[] { "Gewerbeertrag nach Gewerbesteuer", r.NettoNachSteuer.toEuroString() },
                });
                // The change amount is an input; the rounded income, the tax and the difference
                // after the change are computed results.
                Tabelle("Änderung des Gewerbeertrags", widths, new List<string[]>()
                {
                    new[] { "Änderungsbetrag", e.Aenderungsbetrag.toEuroString() },
                    new[] { "Gewerbeertrag nach Änderung (abgerundet)", r.GewerbeertragNachAenderungGerundet.toEuroString() },
                    new[] { "Gewerbesteuer nach Änderung", r.GewerbesteuernachAenderung.toEuroString() },
                    new[] { "Differenz der Gewerbesteuer", r.GewerbesteuerDifferenz.toEuroString() },
                });
                // Notes are drawn only when they hold text, and currentY takes the returned
                // position so that anything drawn later starts below them.
                if (NotesTableLayout.HasText(e.Notizen))
                    currentY = NotesTableLayout.DrawNotes(e.Notizen, currentY, pdfWrapper, settings);
            }

            return Abschliessen(po.is_option_set("Deckblatt"), po.is_option_set("Inhaltsverzeichnis"), Assignment.keine);
        }
    }
}
