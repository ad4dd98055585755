namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Results of the simplified retirement plan (RuhestandsplanungLight): monthly amounts in
    /// euro, the five charts of the retirement pages of the Finanzanalyse report and their texts.
    /// All charts and texts exist (empty) before the first calculation.
    /// </summary>
    public sealed class RuhestandsplanungLightErgebnisse
    {
        public RuhestandsplanungLightErgebnisse()
        {
            NettoeinnahmenChart = new RuhestandsplanungChart();
            KaufkraftChartSimple = new RuhestandsplanungChart();
            EinnahmenChartSimple = new RuhestandsplanungChart();
            AltersarmutChart = new RuhestandsplanungChart();
            NettoeinnahmenNachWunschsparrateChart = new RuhestandsplanungChart();
            HinweisFrueherBeginn = string.Empty;
            FazitRentenbedarfChart = string.Empty;
            FazitBedarfVorsorgenChart = string.Empty;
        }

        /// <summary>Years from the forecast date to the desired pension start of the client.</summary>
        public int JahreBisRentenbeginn { get; set; }

        /// <summary>Monthly net income of the household today.</summary>
        public double NettoeinnahmenHeute { get; set; }

        /// <summary>Desired monthly purchasing power in retirement, in today's money.</summary>
        public double BedarfHeute { get; set; }

        /// <summary>The same purchasing power at the pension start, grown by the inflation rate.</summary>
        public double BedarfRentenbeginn { get; set; }

        /// <summary>Monthly statutory and civil-service pensions at the pension start.</summary>
        public double VersorgungGesetzlich { get; set; }

        /// <summary>Monthly other (occupational and private) pensions at the pension start.</summary>
        public double VersorgungSonstige { get; set; }

        /// <summary>Need at the pension start not covered by the pensions (never below 0).</summary>
        public double Versorgungsluecke { get; set; }

        /// <summary>Capital needed at the pension start to pay the gap until the end of the plan.</summary>
        public double Kapitalbedarf { get; set; }

        /// <summary>Monthly savings rate from today that builds the capital needed.</summary>
        public double BenoetigteSparrate { get; set; }

        /// <summary>Monthly pension that the desired savings rate buys at the pension start.</summary>
        public double RenteAusWunschsparrate { get; set; }

        /// <summary>Net income today against the provision in retirement (today's money), line: the need.</summary>
        public RuhestandsplanungChart NettoeinnahmenChart { get; set; }

        /// <summary>Need today against the need at the pension start (grown by inflation).</summary>
        public RuhestandsplanungChart KaufkraftChartSimple { get; set; }

        /// <summary>Need at the pension start against statutory pensions, other pensions and the gap.</summary>
        public RuhestandsplanungChart EinnahmenChartSimple { get; set; }

        /// <summary>Savings rate needed when starting today, in 5 and in 10 years; line: the desired rate.</summary>
        public RuhestandsplanungChart AltersarmutChart { get; set; }

        /// <summary>Net income today after the desired savings rate against the provision with it in retirement.</summary>
        public RuhestandsplanungChart NettoeinnahmenNachWunschsparrateChart { get; set; }

        public string HinweisFrueherBeginn { get; set; }

        public string FazitRentenbedarfChart { get; set; }

        public string FazitBedarfVorsorgenChart { get; set; }
    }
}
