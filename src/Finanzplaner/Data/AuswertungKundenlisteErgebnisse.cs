namespace Finanzplaner.Data
{
    /// <summary>
    /// Summary of one case for the client list (AuswertungKundenliste.GetErgebnisse): household,
    /// both persons, liability risks, assets and the financial score, the values that
    /// AuswertungKundenlisteErgebnisseFilter filters on.
    /// </summary>
    public sealed class AuswertungKundenlisteErgebnisse
    {
        public eFamilienstand Familienstand { get; set; }

        /// <summary>
        /// Adults of the case plus its active children.
        /// </summary>
        public int AnzahlPersonenImHaushalt { get; set; }

        public int AnzahlKindergeldberechtigteKinder { get; set; }

        public eWohnsituation Wohnsituation { get; set; }

        public AuswertungKundenlisteErgebnissePerson Kunde { get; set; }

        public AuswertungKundenlisteErgebnissePerson Partner { get; set; }

        public bool HaftungsrisikoHausundGrund { get; set; }

        public bool HaftungsrisikoGewaesserschaeden { get; set; }

        public bool HaftungsrisikoJagd { get; set; }

        public bool HaftungsrisikoPhotovoltaik { get; set; }

        public bool UeberschuldungGemDINEingetreten { get; set; }

        public double SummeVermoegen { get; set; }

        public double SummeVerbindlichkeiten { get; set; }

        public double SaldoVermoegen { get; set; }

        public double FinanzscoreGesamt { get; set; }

        public double FinanzscoreThemenbereichAbsicherung { get; set; }

        public double FinanzscoreThemenbereichVorsorge { get; set; }

        public double FinanzscoreVermoegensplanug { get; set; }
    }
}
