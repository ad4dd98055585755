using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    public class RuhestandsplanungChart
    {
        /// <summary>
        /// Both lists start empty, so a new chart can be filled without null checks. The public
        /// setters can still replace them with null.
        /// </summary>
        public RuhestandsplanungChart()
        {
            SeriesColor = new List<String>();
            Entries = new List<RuhestandsplanungChartEntry>();
        }

        public double Inflationsrate { get; set; }

        public List<String> SeriesColor { get; set; }

        public List<RuhestandsplanungChartEntry> Entries { get; set; }

        /// <summary>
        /// One bar per entry, stacked from up to three series (the first, second and third value
        /// of each entry in the three colours); the entry's texts are written into its bars.
        /// </summary>
        public BarChartDescription GetBarChartDescription(fpColor farbeEins, fpColor farbeZwei, fpColor farbeDrei)
        {
            var chart = new BarChartDescription();
            var eins = new BarSequence("", farbeEins);
            var zwei = new BarSequence("", farbeZwei);
            var drei = new BarSequence("", farbeDrei);
            foreach (var entry in Entries)
            {
                eins.Add(entry.yAxisOneValue, entry.yAxisOneString ?? "", "");
                zwei.Add(entry.yAxisTwoValue, entry.yAxisTwoString ?? "", "");
                drei.Add(entry.yAxisThreeValue, entry.yAxisThreeString ?? "", "");
            }
            chart.Add(eins);
            chart.Add(zwei);
            chart.Add(drei);
            chart.CalculateVerticalValuesList();
            return chart;
        }

        /// <summary>
        /// One bar per entry from the first value (with its text in the bar) in the given colour,
        /// and the second values as a line over the bars (e.g. the need the bars are measured
        /// against).
        /// </summary>
        public BarChartDescription GetBarChartDescriptionWithLine(fpColor farbe)
        {
            var chart = new BarChartDescription();
            var balken = new BarSequence("", farbe);
            var linie = new LineSequence(fpColors.Black, "");
            foreach (var entry in Entries)
            {
                balken.Add(entry.yAxisOneValue, entry.yAxisOneString ?? "", "");
                linie.Add(entry.yAxisTwoValue);
            }
            chart.Add(balken);
            chart.Add(linie);
            chart.CalculateVerticalValuesList();
            return chart;
        }
    }

    public class RuhestandsplanungChartEntry
    {

        public RuhestandsplanungChartEntry()
        {
        }

        public double yAxisOneValue { get; set; }

        public double yAxisTwoValue { get; set; }

        public double yAxisThreeValue { get; set; }

        public string yAxisOneString { get; set; }

        public string yAxisTwoString { get; set; }

        public string yAxisThreeString { get; set; }
    }
}
