/*
 * Prints the index and gold comparison. The constructor computes a DaxChart from the stored
 * inputs. Render lists every visible investment with its values, adds a sum row when more than one
 * is visible, prints the notes and notices, and completes the document through Abschliessen.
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
    /// The report of the DAX/Gold/REX chart: the period, per investment switched on its one-off
    /// amount, payments, final value, gain, effective rate and volatility, the sum
    /// of the investments, the notes and the notice.
    /// </summary>
    internal sealed class DaxChartReport : RechnerTabellenReport
    {
        private readonly DaxChart rechner = new DaxChart();

        internal DaxChartReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "DAX, REX und Gold")
        {
            rechner.Eingaben = daten.DaxChartRechner;
            rechner.Berechnen();
        }

        internal DWrapper Render(daxchart_print_object po)
        {
            DaxChartErgebnisse r = rechner.Ergebnisse;
            // The headline prints whatever options are set.
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("DAX, REX und Gold", currentY, draw));
            if (po.is_option_set(daxchart_print_object._print_dax_str))
            {
                // Only investments that exist and are visible in the chart are printed, in this
                // fixed order.
                List<DaxChartErgebnisseDetail> anlagen = new[] { r.AnlageDAX, r.AnlageREX, r.AnlageGold, r.AnlageEUROSTOXX50, r.AnlageDowJones, r.AnlageSP500 }
                    .Where(a => a != null && a.Sichtbar == eVisibility.Visible).ToList();
                // The sum row is appended only when two or more investments are shown. For
                // example, DAX and Gold shown gives three rows, while DAX alone gives one.
                if (anlagen.Count > 1)
                    anlagen.Add(r.AnlageSumme);
                Werte("Anlagezeitraum", new[] { new[] { "Zeitraum", r.AnlageDauerText } });
                Tabelle("Wertentwicklung der Anlagen", new List<double> { 2.8, 2.3, 2.3, 2.3, 2.3, 2.2, 2.3 },
                    new[] { new[] { "Anlage", "Einmalanlage", "Einzahlungen", "Endwert", "Gewinn", "Effektivzins", "Volatilität" } }.Concat(anlagen.Select(a => new[]
                    {
                        a.Bezeichnung, a.AnlageWert.toEuroString(), a.SummeEinzahlungen.toEuroString(), a.EndWert.toEuroString(),
                        a.Gewinn.toEuroString(), a.Effektivzins.toProzentString(), a.Volatilitaet.toProzentString(),
                    })).ToList(), true);
                // The notice text is passed only when no investment is visible; otherwise null is
                // passed.
                Text("Hinweis", anlagen.Count == 0 ? r.HinweisText : null);
                Text("Notizen", rechner.Eingaben.Notizen);
            }
            // The important notice sits outside the option check, so it is passed even when the
            // chart section is off.
            Text("Wichtiger Hinweis", r.WichtigerHinweis);
            return Abschliessen(po, "DAX, REX und Gold");
        }
    }
}
