/*
 * Prints the return comparison of up to three investments from the Renditerechner held by the case
 * data. The calculator is computed once when the report is created. Render adds a headline and
 * then, if chosen, one table whose value columns are the active investments. It closes the
 * document through Abschliessen. Each table row is built by applying one selector to each
 * investment in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.Renditerechner;

namespace Reports
{
    /// <summary>
    /// The report of the Renditerechner: the compared investments side by side, their payments,
    /// costs and expected payout, and the returns before and after taxes and inflation.
    /// </summary>
    internal sealed class RenditerechnerReport : RechnerTabellenReport
    {
        /// <summary>
        /// This is the calculator object held by the case data, and Berechnen runs on it when the
        /// report is built.
        /// </summary>
        private readonly Renditerechner rechner;

        internal RenditerechnerReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Renditerechner")
        {
            rechner = daten.RenditeRechner;
            rechner.Berechnen();
        }

        internal DWrapper Render(renditerechner_print_object po)
        {
            // The headline block is always added, even if the table option is off.
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Renditerechner", currentY, draw));
            if (po.is_option_set(renditerechner_print_object._print_tabelle_str))
            {
                // Keeps the first N of the three details, with N taken from AnzahlBerechnungen.
                // For example, 2 prints Berechnung1 and Berechnung2. Take stops at 3 for larger N
                // and yields nothing for N of 0 or less.
                List<RenditerechnerDetail> anlagen = new[] { rechner.Berechnung1, rechner.Berechnung2, rechner.Berechnung3 }
                    .Take(AnzahlConverter.ToInt(rechner.AnzahlBerechnungen)).ToList();
                Func<string, Func<RenditerechnerDetail, string>, string[]> zeile = (text, wert) => new[] { text }.Concat(anlagen.Select(wert)).ToArray();
                // The label column is 16.5 − 3.5 × n wide, so the total stays 16.5. With 3
                // investments it is 6.0; with 1 it is 13.0.
                var breiten = new List<double> { 16.5 - 3.5 * anlagen.Count };
                breiten.AddRange(anlagen.Select(a => 3.5));
                // The header row shows each investment's Beschreibung. The Sparrate row appends
                // the payment-frequency text from ZahlungsweiseConverter to the amount.
                Tabelle("Vergleich", breiten, new[]
                {
                    new[] { "" }.Concat(anlagen.Select(a => a.Beschreibung)).ToArray(),
                    zeile("Einmalanlage", a => a.EinmalanlageBrutto.toEuroString()),
                    zeile("Sparrate", a => a.SparrrateBrutto.toEuroString() + " " + ZahlungsweiseConverter.Convert(a.Zahlungen_pa)),
                    zeile("Einzahlungsdauer", a => a.Einzahlungsdauer.ToString()),
                    zeile("Anlagedauer", a => a.Anlagedauer.ToString()),
                    zeile("Eingezahlte Anlagesumme nach Kosten", a => a.Ergebnisse.EingezahlteAnlagesummeNachKosten.toEuroString()),
                    zeile("Summe der Kosten", a => a.Ergebnisse.SummeKosten.toEuroString()),
                    zeile("Erwartete Auszahlung vor Steuern", a => a.ErwarteteAuszahlungVorSteuern.toEuroString()),
                    zeile("Rendite der Nettoanlage vor Steuern", a => a.Ergebnisse.RenditeNettoanlageVorSteuern.toProzentString()),
                    zeile("Besteuerung", a => a.Ergebnisse.SteuerText),
                    zeile("Auszahlung nach Steuern", a => a.Ergebnisse.Auszahlung_nach_Steuern.toEuroString()),
                    zeile("Rendite nach Steuern", a => a.Ergebnisse.Rendite_nach_Steuern.toProzentString()),
                    zeile("Inflationsrate", a => a.Inflationsrate.toProzentString()),
                    zeile("Kaufkraft nach Steuern und Inflation", a => a.Ergebnisse.Kaufkraft_nach_Steuern_Inflation.toEuroString()),
                    zeile("Rendite nach Steuern und Inflation", a => a.Ergebnisse.Rendite_nach_Steuern_Inflation.toProzentString()),
                }, true);
            }
            // Closes with cover and contents as chosen in the print object, under the title
            // Renditerechner.
            return Abschliessen(po, "Renditerechner");
        }
    }
}
