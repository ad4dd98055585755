using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis des PKV-Verlaufs: die Jahresbeiträge je Jahr, ihre Summe über alle Jahre und das
    /// Diagramm der Beiträge.
    /// </summary>
    public sealed class PKVVerlaufErgebnisse
    {
        public List<PKVBeitragJahr> PKVBeitraege { get; } = new List<PKVBeitragJahr>();

        public PKVBeitragJahr PKVBeitraegeSumme { get; } = new PKVBeitragJahr();

        public BarChartDescription Chart { get; set; } = new BarChartDescription();
    }
}
