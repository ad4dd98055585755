using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Anlagestrategie;

namespace Reports
{
    /// <summary>
    /// The report of the Cost-Average-Effekt: the prices from January to May, what investor A
    /// (fixed units or one payment) and investor B (fixed amount each month) buy, their totals at
    /// the sale in June, and the notes.
    /// </summary>
    internal sealed class CostAverageReport
    {
        private static readonly string[] Monate = { "Januar", "Februar", "März", "April", "Mai" };

        private readonly CostAverageRechner rechner = new CostAverageRechner();
        private readonly Einstellungen einstellungen;
        private readonly Fall fall;

        internal CostAverageReport(Daten daten, Einstellungen einstellungen)
        {
            fall = daten.Fall;
            this.einstellungen = einstellungen;
            rechner.Eingaben = daten.CostAverageRechnerEingaben;
            rechner.Berechnen();
        }

        internal DWrapper Render(costaverage_print_object po)
        {
            CostAverageEingaben e = rechner.Eingaben;
            CostAverageErgebnisVariante a = rechner.Ergebnis.AnlegerA;
            CostAverageErgebnisVariante b = rechner.Ergebnis.AnlegerB;
            var seite = new RechnerDruckSeite(einstellungen, "Cost-Average-Effekt");

            if (po.is_option_set(CostAverageEffectPrintStrings._print_cost_average_effect_str))
            {
                seite.Werte("Eingaben", new[]
                {
                    new[] { "Investition je Kaufmonat", e.Investition.toEuroString() },
                    new[] { "Verkaufskurs Juni", e.Verkauf.toEuroString() },
                    new[] { "Garantie", CABeitragsoptionenConverter.Convert(e.Beitragsoption) },
                });
                seite.Tabelle("Käufe", new List<double> { 2.5, 2.4, 2.9, 2.9, 2.9, 2.9 },
                    Enumerable.Range(0, Monate.Length).Select(i => new[]
                    {
                        Monate[i], a.Zeilen[i].Kurs.toEuroString(), a.Zeilen[i].Investition.toEuroString(), a.Zeilen[i].Anteil.ToString("N4"),
                        b.Zeilen[i].Investition.toEuroString(), b.Zeilen[i].Anteil.ToString("N4"),
                    }),
                    new[] { "Monat", "Kurs", "Investition A", "Anteile A", "Investition B", "Anteile B" });
                seite.Tabelle("Ergebnis", new List<double> { 6.5, 5.0, 5.0 }, new[]
                {
                    new[] { "Investiert", a.SummeInvestition.toEuroString(), b.SummeInvestition.toEuroString() },
                    new[] { "Anteile", a.SummeAnteile.ToString("N4"), b.SummeAnteile.ToString("N4") },
                    new[] { "Durchschnittskurs", a.Durchschnittskurs.toEuroString(), b.Durchschnittskurs.toEuroString() },
                    new[] { "Verkaufswert", a.Verkaufswert.toEuroString(), b.Verkaufswert.toEuroString() },
                    new[] { "Gewinn", a.Gewinn.toEuroString(), b.Gewinn.toEuroString() },
                    new[] { "Rendite", a.Rendite.toProzentString(), b.Rendite.toProzentString() },
                }, new[] { "", "Anleger A", "Anleger B (Cost-Average)" });
            }
            if (po.is_option_set(CostAverageEffectPrintStrings._print_notizen_str))
                seite.Text("Notizen", e.Notizen);
            return seite.Abschliessen(fall, po, "Cost-Average-Effekt");
        }
    }
}
