/*
 * Prints the life and pension insurance analysis as report sections chosen by the print options.
 * The constructor builds an LVCheck for the case with the stored inputs and calculates once,
 * before anything is drawn. Render first goes through the case's LV/RV contracts. For each it
 * prints a buy-back table from the results stored on that contract, then one table per entered
 * calculation. The asset allocation, the notice and the notes then come from lvCheck. Abschliessen
 * receives the cover-page and table-of-contents choices last.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// Ausdruck der LV-/RV-Analyse (LVCheckViewModel): je Lebens- und Rentenversicherung des Falls
    /// der Rückkauf und je Berechnung die Zahlungsreihen (Vertrag, Fortführung, Beitragsfreistellung,
    /// nach Steuern und Inflation) mit Beiträgen, Leistung, Überschuss und Rendite, wie die Ansicht sie
    /// zeigt; dann die Anlageverteilung der Lebensversicherer (AnlageverteilungBlock.Zeichne), der wichtige Hinweis und die
    /// Notizen. Gerechnet wie in der Ansicht (LVCheck.Berechnen).
    /// </summary>
    internal sealed class LVRVAnalyseReport : RechnerTabellenReport
    {
        /// <summary>
        /// Kept so the later sections can read the inputs and results of the calculation run in the
        /// constructor.
        /// </summary>
        private readonly LVCheck lvCheck;

        internal LVRVAnalyseReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "LV-/RV-Analyse")
        {
            lvCheck = new LVCheck(daten.Fall) { Eingaben = daten.LVCheck };
            // The calculation runs here, so Render only formats results that already exist.
            lvCheck.Berechnen(true);
        }

        internal DWrapper Render(lvrvanalyse_print_object po)
        {
            if (po.is_option_set(lvrvanalyse_print_object._print_vertraege_str))
            {
                // Only contracts whose Vorsorgeart passes isLVRV are printed; all other provisions
                // are skipped.
                foreach (Vorsorge v in customerCase.Vorsorgen.Liste.Where(v => VorsorgeartConverter.isLVRV(v.Vorsorgeart)))
                {
                    LVCheckVertragErgebnis e = v.LVCheckErgebnisse;
                    // Joins the non-empty parts with single spaces, so a description "Rente", an
                    // empty company and the number "123" give "Rente 123".
                    string name = string.Join(" ", new[] { v.Beschreibung, v.Gesellschaft, v.Vertragsnummer }.Where(t => !string.IsNullOrEmpty(t)));
                    // The date suffix is left off when RueckkaufswertDatum is DateTime.MinValue,
                    // which counts as having no date.
                    Werte(name + ": Rückkauf", new List<string[]>
                    {
                        new[] { "Rückkaufswert" + (v.RueckkaufswertDatum == System.DateTime.MinValue ? "" : " zum " + v.RueckkaufswertDatum.ToShortDateString()), e.RKW.SummeEinnahmen.toEuroString() },
                        new[] { "Rendite bei Rückkauf", e.RKW.Rendite.toProzentString() },
                        new[] { "Rückkaufswert nach Steuern", e.RKWNachSteuern.SummeEinnahmenNetto.toEuroString() },
                        new[] { "Rendite nach Steuern", e.RKWNachSteuern.Rendite.toProzentString() }
                    });
                    // AnzahlEingaben indexes this array, so it must lie between 0 and 4; only the
                    // first AnzahlEingaben variants are printed.
                    LVCheckVertragErgebnisVariante[] varianten = { e.Variante1, e.Variante2, e.Variante3, e.Variante4 };
                    for (int i = 0; i < e.AnzahlEingaben; i++)
                    {
                        LVCheckVertragErgebnisVariante variante = varianten[i];
                        // The seven series always appear in this order, one table line each.
                        LVCheckErgebnisseDetails[] reihen = { variante.Vertrag, variante.Fortfuehrung, variante.Beitragsfreistellung, variante.VertragNachSteuern,
                            variante.VertragNachInflation, variante.BeitragsfreistellungNachSteuern, variante.BeitragsfreiStellungBenoetigt };
                        // Without a description the title uses the 1-based position, so an
                        // undescribed second variant becomes "Berechnung 2". The header row is put
                        // in front with Concat. The first column is 5.3 wide and the four value
                        // columns 2.8 each.
                        Tabelle(name + ": " + (string.IsNullOrEmpty(variante.Beschreibung) ? "Berechnung " + (i + 1) : variante.Beschreibung), new[] { 5.3, 2.8, 2.8, 2.8, 2.8 },
                            new[] { new[] { "", "Beiträge", "Leistung", "Überschuss", "Rendite" } }.Concat(reihen.Select(d => new[]
                            {
                                d.Beschreibung, d.SummeAusgaben.toEuroString(), d.SummeEinnahmenNetto.toEuroString(), d.Ueberschuss.toEuroString(), d.Rendite.toProzentString()
                            })).ToList(), true);
                    }
                }
            }
            if (po.is_option_set(lvrvanalyse_print_object._print_anlageverteilung_str))
            {
                LVCheckEingaben e = lvCheck.Eingaben;
                // The allocation is drawn at the current Y position with the lvCheck inputs,
                // including whether the custom allocation is shown.
                AddBlock(true, draw => AnlageverteilungBlock.Zeichne(draw, e.Anlageverteilung, e.EigeneAnlageverteilung, e.ZeigeEigeneAnlageverteilung, pdfWrapper, settings, lvCheck, currentY));
            }
            if (po.is_option_set(lvrvanalyse_print_object._print_wichtiger_hinweis_str))
                Text(lvrvanalyse_print_object._print_wichtiger_hinweis_str, lvCheck.Ergebnisse.WichtigerHinweis);
            if (po.is_option_set(lvrvanalyse_print_object._print_notizen_str))
                Text(lvrvanalyse_print_object._print_notizen_str, lvCheck.Eingaben.Notizen);
            // The customer is the assignment passed for header, footer and cover.
            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), po.is_option_set(print_object._print_inhaltsverzeichnis_str), Assignment.Kunde);
        }
    }
}
