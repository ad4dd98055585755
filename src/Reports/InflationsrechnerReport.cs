/*
 * Prints the inflation calculator. The constructor gives an Inflationsrechner the saved inputs and
 * computes it. Render then sets the input values from Eingaben next to the results from Ergebnis
 * in value blocks, a year table and two charts, each behind its own option. The notes follow their
 * option, while the important notice is printed in every case before Abschliessen.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// The report of the Inflationsrechner: the average rates of the last years, the loss of
    /// purchasing power of a capital, the amount that keeps a purchasing power, the consumer
    /// price index per year and the notes.
    /// </summary>
    internal sealed class InflationsrechnerReport : RechnerTabellenReport
    {
        private readonly Inflationsrechner rechner = new Inflationsrechner();

        internal InflationsrechnerReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Inflationsrechner")
        {
            rechner.Eingaben = daten.Inflationsrechner;
            rechner.Berechnen();
        }

        internal DWrapper Render(inflationsrechner_print_object po)
        {
            InflationsrechnerEingabe e = rechner.Eingaben;
            InflationsrechnerErgebnis r = rechner.Ergebnis;
            // The headline is drawn whatever the options say, so even with everything unchecked
            // the printout has it and the notice.
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Inflationsrechner", currentY, draw));

            // Labels and rates both come from the result, one row for each of the five fixed
            // periods.
            if (po.is_option_set(inflationsrechner_print_object._print_text_teuerungsraten_str))
                Werte("Durchschnittliche Teuerungsraten", new[]
                {
                    new[] { r.Beschriftung15, r.Wert15.toProzentString() },
                    new[] { r.Beschriftung20, r.Wert20.toProzentString() },
                    new[] { r.Beschriftung25, r.Wert25.toProzentString() },
                    new[] { r.Beschriftung30, r.Wert30.toProzentString() },
                    new[] { r.Beschriftung45, r.Wert45.toProzentString() },
                });

            // Read once and used by both value blocks, so the second period is hidden or shown in
            // both blocks together.
            bool zusaetzlich = r.ZeigeZusaetzlicheJahre == eVisibility.Visible;
            // With the extra years hidden, the last row's label is passed as null while its amount
            // is still formatted; the Kaufkrafterhalt block below does the same.
            if (po.is_option_set(inflationsrechner_print_object._print_text_kaufkraftverlust_str))
                Werte("Kaufkraftverlust durch Inflation", new[]
                {
                    new[] { "Heutiger Betrag", e.KaufkraftverlustStartkapital.toEuroString() },
                    new[] { "Inflationsrate p. a.", e.KaufkraftverlustInflationsrate.toProzentString() },
                    new[] { r.BeschriftungKaufkraftverlust1, r.Kaufkraftverlust1.toEuroString() },
                    new[] { zusaetzlich ? r.BeschriftungKaufkraftverlust2 : null, r.Kaufkraftverlust2.toEuroString() },
                });

            if (po.is_option_set(inflationsrechner_print_object._print_text_kaufkrafterhalt_str))
                Werte("Kaufkrafterhalt nach Inflation", new[]
                {
                    new[] { "Gewünschte Kaufkraft", e.KaufkrafterhaltGewuenschteKaufkraft.toEuroString() },
                    new[] { "Inflationsrate p. a.", e.KaufkrafterhaltInflationsrate.toProzentString() },
                    new[] { r.BeschriftungErforderlicheKaufkraft1, r.ErforderlicheKaufkraft1.toEuroString() },
                    new[] { zusaetzlich ? r.BeschriftungErforderlicheKaufkraft2 : null, r.ErforderlicheKaufkraft2.toEuroString() },
                });

            // Index values get two decimals with the culture's separator, so 1.2345 prints as
            // 1.23; the widths add up to 16.5.
            if (po.is_option_set(inflationsrechner_print_object._print_table_kaufkraftverlust_teuerung_str))
                Jahrestabelle("Verbraucherpreisindex", new List<double> { 4.1, 4.1, 4.1, 4.2 }, new[] { "Jahr", "Inflationsrate", "Preisindex", "Preisindex abgezinst" },
                    r.Jahre.Select(j => new[] { j.Jahr.ToString(), j.Inflationsrate.toProzentString(), j.VerbraucherPreisIndexKumuliert.ToString("0.00"), j.VerbraucherPreisIndexAbgezinst.ToString("0.00") }).ToList(),
                    null);

            // Both charts label their points with the years of r.Jahre, one point per year,
            // matching the table.
            if (po.is_option_set(inflationsrechner_print_object._print_chart_preisindizes_str))
                Diagramm("Abgezinster Verbraucherpreisindex", r.Jahre.Select(j => j.Jahr.ToString()),
                    new[] { new KeyValuePair<string, IEnumerable<double>>("Preisindex abgezinst", r.Jahre.Select(j => j.VerbraucherPreisIndexAbgezinst)) });
            if (po.is_option_set(inflationsrechner_print_object._print_chart_lebenshaltung_str))
                Diagramm("Preisindex für die Lebenshaltung", r.Jahre.Select(j => j.Jahr.ToString()),
                    new[] { new KeyValuePair<string, IEnumerable<double>>("Preisindex", r.Jahre.Select(j => j.VerbraucherPreisIndexKumuliert)) });

            if (po.is_option_set(inflationsrechner_print_object._print_notizen_str))
                Text("Notizen", e.Notizen);
            // Not behind an option, so every printout of this calculator ends with this notice.
            Text("Wichtiger Hinweis", r.WichtigerHinweis);
            return Abschliessen(po, "Inflationsrechner");
        }
    }
}
