/*
 * Holds one statutory figure's yearly history and derives from it the average yearly increases and
 * a bar chart. The caller fills Jahre, ErstesJahr, LetztesJahr, Titel, Anzahl and the labels, then
 * calls BerechneSteigerungen and ErstelleDiagramm. Both methods only read the history and
 * overwrite their outputs, so calling them again after a change gives fresh results.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// History of a statutory figure (contribution ceiling, reference value, average income, basic
    /// allowance) from ErstesJahr to LetztesJahr with one or two series, the average yearly increase
    /// over the last 3, 5, 10, 20 and 30 years and the bar chart of the values.
    /// </summary>
    public sealed class SVRechengroessenErgebnisVerlauf
    {
        /// <summary>
        /// Starts with one series and an empty history and chart, so the list and chart are not
        /// null before they are filled.
        /// </summary>
        public SVRechengroessenErgebnisVerlauf()
        {
            Jahre = new List<SVrechengroessenErgebnisVerlaufJahr>();
            DiagrammDaten = new BarChartDescription();
            Anzahl = 1;
        }

        public List<SVrechengroessenErgebnisVerlaufJahr> Jahre { get; set; }
        public int ErstesJahr { get; set; }
        public int LetztesJahr { get; set; }
        public string Titel { get; set; }
        public string Hinweis { get; set; }

        /// <summary>
        /// Number of series (1 or 2).
        /// </summary>
        public int Anzahl { get; set; }
        public string Beschriftung1 { get; set; }
        public string Beschriftung2 { get; set; }
        public BarChartDescription DiagrammDaten { get; set; }

        public double WertSteigerung3 { get; set; }
        public double WertSteigerung5 { get; set; }
        public double WertSteigerung10 { get; set; }
        public double WertSteigerung20 { get; set; }
        public double WertSteigerung30 { get; set; }
        public double WertSteigerung3_2 { get; set; }
        public double WertSteigerung5_2 { get; set; }
        public double WertSteigerung10_2 { get; set; }
        public double WertSteigerung20_2 { get; set; }
        public double WertSteigerung30_2 { get; set; }
        public string BeschriftungSteigerung3 { get; set; }
        public string BeschriftungSteigerung5 { get; set; }
        public string BeschriftungSteigerung10 { get; set; }
        public string BeschriftungSteigerung20 { get; set; }
        public string BeschriftungSteigerung30 { get; set; }

        /// <summary>
        /// Computes the average yearly increases (percent) up to the last year; a period reaching
        /// before the first year, or starting at a value of 0, gives 0.
        /// </summary>
        public void BerechneSteigerungen()
        {
            // The second-series increases are computed even for a single series; rows whose Wert2
            // is 0 then give 0 through the guard in Steigerung.
            WertSteigerung3 = Steigerung(3, j => j.Wert1);
            WertSteigerung5 = Steigerung(5, j => j.Wert1);
            WertSteigerung10 = Steigerung(10, j => j.Wert1);
            WertSteigerung20 = Steigerung(20, j => j.Wert1);
            WertSteigerung30 = Steigerung(30, j => j.Wert1);
            WertSteigerung3_2 = Steigerung(3, j => j.Wert2);
            WertSteigerung5_2 = Steigerung(5, j => j.Wert2);
            WertSteigerung10_2 = Steigerung(10, j => j.Wert2);
            WertSteigerung20_2 = Steigerung(20, j => j.Wert2);
            WertSteigerung30_2 = Steigerung(30, j => j.Wert2);
            // Labels are made for every span whether or not its value could be computed, so a span
            // reaching before ErstesJahr shows its label with an increase of 0.
            BeschriftungSteigerung3 = Beschriftung(3);
            BeschriftungSteigerung5 = Beschriftung(5);
            BeschriftungSteigerung10 = Beschriftung(10);
            BeschriftungSteigerung20 = Beschriftung(20);
            BeschriftungSteigerung30 = Beschriftung(30);
        }

        /// <summary>
        /// Builds the bar chart: one bar per year and series, labelled with the year.
        /// </summary>
        public void ErstelleDiagramm()
        {
            // The chart is replaced on every call, so repeated calls don't stack bars.
            DiagrammDaten = new BarChartDescription();
            BarSequence reihe1 = new BarSequence(Beschriftung1 ?? "", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence reihe2 = new BarSequence(Beschriftung2 ?? "", BarSequence.eBarSequenceOnlineColor.red);
            XAxisTextSequence achse = new XAxisTextSequence();
            foreach (SVrechengroessenErgebnisVerlaufJahr j in Jahre)
            {
                achse.Add(j.Jahr.ToString());
                reihe1.Add(j.Wert1, "", j.ToolTipText1 ?? "");
                // reihe2 is always filled but is added to the chart only with two series, and the
                // legend appears only then as well.
                reihe2.Add(j.Wert2, "", j.ToolTipText2 ?? "");
            }
            DiagrammDaten.Add(reihe1);
            if (Anzahl > 1)
                DiagrammDaten.Add(reihe2);
            DiagrammDaten.Add(achse);
            DiagrammDaten.ZeigeLegende = Anzahl > 1;
            if (Titel != null)
                DiagrammDaten.Headline = new ChartHeadline(Titel);
            DiagrammDaten.CalculateVerticalValuesList();
        }

        private string Beschriftung(int jahre)
        {
            // With LetztesJahr 2024 and 10 years, the label reads "... 2014 bis 2024", the same
            // start year that Steigerung looks up.
            return "Durchschnittliche Steigerung p. a. " + (LetztesJahr - jahre) + " bis " + LetztesJahr;
        }

        private double Steigerung(int jahre, Func<SVrechengroessenErgebnisVerlaufJahr, double> wert)
        {
            // Both ends are found by year, not by position. Find returns the first row with a
            // matching year, and a missing year gives null and so an increase of 0.
            SVrechengroessenErgebnisVerlaufJahr ende = Jahre.Find(j => j.Jahr == LetztesJahr);
            SVrechengroessenErgebnisVerlaufJahr anfang = Jahre.Find(j => j.Jahr == LetztesJahr - jahre);
            if (ende == null || anfang == null || wert(anfang) <= 0.0)
                return 0.0;
            // Compound average yearly growth in percent: from 60,000 to 90,000 over 10 years it is
            // (1.5^(1/10) − 1) × 100 ≈ 4.14.
            return (Math.Pow(wert(ende) / wert(anfang), 1.0 / jahre) - 1.0) * 100.0;
        }
    }
}
