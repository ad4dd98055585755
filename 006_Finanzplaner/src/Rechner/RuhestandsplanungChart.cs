using System;
using System.Collections.Generic;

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
