using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Results of the need and liquidity calculation: monthly sums today and in retirement and
    /// the chart data of the screen.
    /// </summary>
    public sealed class BedarfLiqiditätsRechnerErgebnis
    {
        private readonly XAxisTextSequence _xAchse = new XAxisTextSequence();
        private readonly BarSequence _heute = new BarSequence("heute", BarSequence.eBarSequenceOnlineColor.blue);
        private readonly BarSequence _ruhestand = new BarSequence("im Ruhestand", BarSequence.eBarSequenceOnlineColor.green);

        public BedarfLiqiditätsRechnerErgebnis()
        {
            ChartVergleich = new BarChartDescription { Headline = new ChartHeadline("Monatliche Ausgaben heute und im Ruhestand") };
            ChartVergleich.Add(_xAchse);
            ChartVergleich.Add(_heute);
            ChartVergleich.Add(_ruhestand);
            Haushaltsdaten = new PieChartDaten("Ausgabenstruktur", "heute", "");
            PieChartAufteilungHeute = new PieChartDaten("Aufteilung der Ausgaben", "heute", "");
            PieChartAufteilungRuhestand = new PieChartDaten("Aufteilung der Ausgaben", "im Ruhestand", "");
        }

        /// <summary>
        /// Monthly expenses today.
        /// </summary>
        public double SummeHeuteKunde { get; set; }

        /// <summary>
        /// Monthly expenses in retirement: the lines that continue, at their retirement amount.
        /// </summary>
        public double SummeRuhestandKunde { get; set; }

        public BarChartDescription ChartVergleich { get; private set; }

        public PieChartDaten Haushaltsdaten { get; private set; }

        public PieChartDaten PieChartAufteilungHeute { get; private set; }

        public PieChartDaten PieChartAufteilungRuhestand { get; private set; }

        internal void AddVergleich(string beschriftung, double heute, double ruhestand)
        {
            _xAchse.Add(beschriftung);
            _heute.Add(heute, "", beschriftung + ": " + heute.toEuroString() + " heute", true);
            _ruhestand.Add(ruhestand, "", beschriftung + ": " + ruhestand.toEuroString() + " im Ruhestand", true);
        }
    }
}
