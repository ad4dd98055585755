using Finanzplaner.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Results of the calculator "Deckungsstock LV": the insurers' asset split (Aufteilung1) and
    /// the own split (Aufteilung2) as pies.
    /// </summary>
    public sealed class DeckungsstockLVErgebnisse
    {
        public DeckungsstockLVErgebnisse()
        {
            Aufteilung1 = new PieChartDaten();
            Aufteilung2 = new PieChartDaten();
        }

        public PieChartDaten Aufteilung1 { get; set; }

        public PieChartDaten Aufteilung2 { get; set; }
    }
}
