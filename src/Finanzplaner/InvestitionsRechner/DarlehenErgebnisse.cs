/*
 * Adds up the repayment schedules of a case's active loans into per-calendar-year rows and overall
 * sums, then builds a bar chart of the yearly instalments from those rows. Setze resets everything
 * first, so each call replaces earlier results instead of adding to them. It reads each loan's
 * Ergebnis, so every active loan must already be calculated. Years are collected in a sorted
 * dictionary, so Zahlungsjahre and the chart bars run in ascending year order.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Finanzierungsrechner;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ergebnisse aller Darlehen eines Falls (Darlehen.Berechnen): Jahressummen, Summen von
    /// Darlehensbetrag und Raten und der Verlauf der Raten als Diagramm.
    /// </summary>
    public sealed class DarlehenErgebnisse
    {
        public DarlehenErgebnisse()
        {
            Zahlungsjahre = new List<DarlehenErgebnisseZahlungsJahr>();
            Diagramm = new BarChartDescription();
            // Before the first Setze no loan is known, so the inputs start hidden.
            EingabenVisibility = eVisibility.Collapsed;
        }

        public List<DarlehenErgebnisseZahlungsJahr> Zahlungsjahre { get; set; }
        public double SummeDarlehen { get; set; }
        /// <summary>Summe der Raten aller aktiven Darlehen über die Gesamtlaufzeit.</summary>
        public double SummeAnnuitaet { get; set; }
        /// <summary>Die Eingaben werden gezeigt, sobald ein Darlehen erfasst ist.</summary>
        public eVisibility EingabenVisibility { get; set; }
        public BarChartDescription Diagramm { get; set; }

        /// <summary>
        /// Summiert die Tilgungspläne der aktiven, berechneten Darlehen je Kalenderjahr.
        /// </summary>
        public void Setze(IList<Finanzierungsrechner.Finanzierungsrechner> darlehen)
        {
            Zahlungsjahre.Clear();
            SummeDarlehen = 0;
            SummeAnnuitaet = 0;
            // Inactive loans count here too, so a case that has only inactive loans still shows
            // its inputs while all totals stay zero.
            EingabenVisibility = darlehen.Count > 0 ? eVisibility.Visible : eVisibility.Collapsed;
            var jahre = new SortedDictionary<int, DarlehenErgebnisseZahlungsJahr>();
            foreach (Finanzierungsrechner.Finanzierungsrechner d in darlehen)
            {
                // Inactive loans add nothing to the sums or to any year, and they create no year
                // rows.
                if (!d.Aktiv)
                {
                    continue;
                }
                FinanzierungsRechnerErgebnis r = d.Ergebnis;
                // Turns the percentage into a factor; for example, 40 becomes 0.4, which scales
                // both the deductible interest and the disagio of this loan.
                double anteil = d.Eingaben.SteuerlichAnsetzbar / 100.0;
                SummeDarlehen += r.Darlehen;
                SummeAnnuitaet += r.ErgebnisseGesamt.SummeAnnuitaet;
                foreach (FinanzierungsRechnerBerechnungJahr zeile in r.Zahlungen)
                {
                    DarlehenErgebnisseZahlungsJahr jahr = Jahr(jahre, zeile.Datum.Year);
                    // The disagio is booked once per loan, in the year of its row with Pos 0: with
                    // Darlehen 100000, NettoAuszahlung 98000 and 50 percent deductible, 1000 is
                    // added to that year.
                    if (zeile.Pos == 0)
                    {
                        jahr.Disagio += (r.Darlehen - r.NettoAuszahlung) * anteil;
                    }
                    jahr.JahresWert += zeile.Annuitaet;
                    jahr.Zinsen += zeile.Zinsen;
                    jahr.Tilgung += zeile.Tilgung;
                    jahr.Sondertilgungen += zeile.Sondertilgung;
                    jahr.ZinsenAbzugsfaehig += zeile.Zinsen * anteil;
                }
            }
            // Restschuld am Jahresende: Summe der Restschulden aller Darlehen nach ihrer letzten Zeile im Jahr.
            foreach (DarlehenErgebnisseZahlungsJahr jahr in jahre.Values)
            {
                foreach (Finanzierungsrechner.Finanzierungsrechner d in darlehen)
                {
                    if (d.Aktiv)
                    {
                        jahr.Restschuld += d.Ergebnis.GetRestschuld(new Date(jahr.Jahr, 12, 31));
                    }
                }
                Zahlungsjahre.Add(jahr);
            }
            Diagramm = ErstelleDiagramm();
        }

        /// <summary>
        /// Returns the row for a year, creating and registering an empty one on first use so the
        /// additions above always have a target.
        /// </summary>
        private static DarlehenErgebnisseZahlungsJahr Jahr(SortedDictionary<int, DarlehenErgebnisseZahlungsJahr> jahre, int jahr)
        {
            DarlehenErgebnisseZahlungsJahr eintrag;
            if (!jahre.TryGetValue(jahr, out eintrag))
            {
                eintrag = new DarlehenErgebnisseZahlungsJahr { Jahr = jahr };
                jahre.Add(jahr, eintrag);
            }
            return eintrag;
        }

        private BarChartDescription ErstelleDiagramm()
        {
            var chart = new BarChartDescription();
            var raten = new BarSequence("Raten", BarSequence.eBarSequenceOnlineColor.blue);
            var achse = new XAxisTextSequence();
            foreach (DarlehenErgebnisseZahlungsJahr jahr in Zahlungsjahre)
            {
                // The detail text of each bar lists the year's instalments, interest, principal
                // and residual debt, separated by line breaks.
                string text = "Jahr: " + jahr.Jahr + "\r\n\r\nRaten: " + jahr.JahresWert.toEuroString(eStringFormatZero.value, false)
                    + "\r\nZinsen: " + jahr.Zinsen.toEuroString(eStringFormatZero.value, false)
                    + "\r\nTilgung: " + jahr.Tilgung.toEuroString(eStringFormatZero.value, false)
                    + "\r\nRestschuld: " + jahr.Restschuld.toEuroString(eStringFormatZero.value, false);
                raten.Add(jahr.JahresWert, "", text, true);
                // Axis labels are added in the same loop as the bars, so the nth label belongs to
                // the nth bar.
                achse.Add(jahr.Jahr.ToString());
            }
            chart.Add(achse);
            chart.Add(raten);
            // Both finishing calls run only after the axis and bar sequences are added, so they
            // see the complete data.
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Verlauf der Darlehensraten");
            return chart;
        }
    }
}
