namespace Finanzplaner.WPF.Rechner
{
    using System.Windows.Media;
    using Finanzplaner.Finanzierungsrechner;
    using Steuerelemente;
    using Steuerelemente.Graphics;

    /// <summary>
    /// Interaktionslogik für childTilgungGrafik.xaml: the remaining debt of one loan over its
    /// repayment plan, shown in a child window of the loan list.
    /// </summary>
    public sealed partial class childTilgungGrafik
    {
        private readonly FiPoPen _bluePen = new FiPoPen(Colors.Blue, 4);

        /// <summary>
        /// Binds to itself; the result must hold the repayment plan (Zahlungen).
        /// </summary>
        public childTilgungGrafik(FinanzierungsRechnerErgebnis ergebnis)
        {
            this.InitializeComponent();
            this.Ergebnis = ergebnis;
            this.DataContext = this;
        }

        public FinanzierungsRechnerErgebnis Ergebnis { get; set; }

        public string Titel => "Tilgungsverlauf: Restschuld nach jeder Zahlung";

        /// <summary>
        /// One chart point per payment of the plan: the remaining debt at its date.
        /// </summary>
        public LineAreaChartModel Grafik
        {
            get
            {
                LineAreaChartItem restschuld = new LineAreaChartItem(_bluePen, "Restschuld");
                foreach (FinanzierungsRechnerBerechnungJahr zahlung in Ergebnis.Zahlungen)
                {
                    restschuld.Add(new LineAreaChartData(zahlung.Restkapital, zahlung.Datum.toDateTime()));
                }
                LineAreaChartModel model = new LineAreaChartModel();
                model.Legends.Add(new ChartLegend() { Pen = _bluePen, Text = "Restschuld" });
                model.Add(restschuld);
                model.HideDayInDate = true;
                return model;
            }
        }
    }
}
