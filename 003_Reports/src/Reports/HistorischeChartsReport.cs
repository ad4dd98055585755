using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.HistorischeCharts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    /// <summary>
    /// The report of the historical charts: per investment the final value, effective rate and
    /// volatility of the chosen plan over the period, the values per month and the disclaimers.
    /// </summary>
    internal sealed class HistorischeChartsReport
    {
        private readonly HistorischeChartsRechner rechner = new HistorischeChartsRechner();
        private readonly Einstellungen einstellungen;
        private readonly Fall fall;

        internal HistorischeChartsReport(Daten daten, Einstellungen einstellungen)
        {
            fall = daten.Fall;
            this.einstellungen = einstellungen;
            rechner.Eingaben = daten.HistorischeCharts;
            rechner.Berechnen();
        }

        internal DWrapper Render(historischcharts_print_object po)
        {
            HistorischeChartsRechnerErgebnisse r = rechner.Ergebnisse;
            var seite = new RechnerDruckSeite(einstellungen, "Historische Charts");
            if (po.is_option_set(historischcharts_print_object._print_zusammenfassung_str))
            {
                seite.Text("Berechnung", r.Diagrammtitel);
                seite.Tabelle("Zusammenfassung", new List<double> { 7.5, 3.0, 3.0, 3.0 },
                    r.Liste.Select(e => new[] { e.Beschriftung, e.Wert.toEuroString(), e.Effektivzins, e.Volatitaet }),
                    new[] { "Anlage", "Wert", "Effektivzins", "Volatilität" });
                seite.Text("Hinweis", r.HinweisText);
            }
            if (po.is_option_set(historischcharts_print_object._print_tabelle_str) && r.Monate.Count > 0)
                seite.Tabelle("Tabelle", new List<double> { 1.9, 1.6, 1.6, 1.6, 1.6, 1.6, 1.6, 1.6, 1.6, 1.7 },
                    r.Monate.Select(m => new[]
                    {
                        m.Stichtag.ToString("MM.yyyy"), m.Festgeld.toEuroStringOhneCents(), m.Sparbuch.toEuroStringOhneCents(), m.Goldpreis.toEuroStringOhneCents(),
                        m.DAX.toEuroStringOhneCents(), m.REX.toEuroStringOhneCents(), m.MSCI_World.toEuroStringOhneCents(), m.MSCI_Europe.toEuroStringOhneCents(),
                        m.Immofonds.toEuroStringOhneCents(), m.SummeEinzahlungen.toEuroStringOhneCents(),
                    }),
                    new[] { "Monat", "Festgeld", "Sparbuch", "Gold", "DAX", "REX", "MSCI World", "MSCI Europe", "Immofonds", "Einzahlungen" });
            if (po.is_option_set(historischcharts_print_object._print_disclaimer_str))
                seite.Text("Disclaimer", string.Join("\r\n", new[] { r.Disclaimer, r.Disclaimer2, r.Disclaimer3, r.Disclaimer4, r.Disclaimer5,
                    r.Disclaimer6, r.Disclaimer7, r.Disclaimer8, r.Disclaimer9, r.Disclaimer10 }.Where(t => !string.IsNullOrEmpty(t))));
            return seite.Abschliessen(fall, po, "Historische Charts");
        }
    }
}
