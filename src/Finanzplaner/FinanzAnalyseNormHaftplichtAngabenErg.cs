namespace Finanzplaner
{
    /// <summary>
    /// Was die Finanzanalyse (Norm) zu den Haftpflichtangaben eines Vermögenswerts anzeigt: die
    /// Gesellschaft und Sparte des Vertrags und seine Deckungssumme.
    /// </summary>
    public sealed class FinanzAnalyseNormHaftplichtAngabenErg
    {
        public eVisibility ZeigeWertAngabe { get; set; }
        public eVisibility ZeigeDeckungssumme { get; set; }

        public eWertangabe Wertangabe { get; set; }
        public double Deckungssumme { get; set; }
        public string Gesellschaft { get; set; }
        public string GesellschaftLogo { get; set; }
        public string Sparte { get; set; }
        public string DeckungssummeText { get; set; }
    }
}
