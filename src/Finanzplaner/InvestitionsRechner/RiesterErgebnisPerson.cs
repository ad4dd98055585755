namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Riester-Ergebnis einer Person (oder des Haushalts) im Jahr: Sparleistung, Eigenbeitrag und Zulagen.
    /// </summary>
    public sealed class RiesterErgebnisPerson
    {
        public double Sparleistung;
        public double Eigenbeitrag;
        public double Grundzulage;
        public double Kinderzulage;
        public double BerufseinsteigerBonus;
        public bool KürzungAufMaximaleSparleistung;
        public bool MittelbarSonderausgabenabzugsberechtigt;

        /// <summary>Beitragsjahre bis zum Rentenbeginn.</summary>
        public int AnzahlJahre;

        /// <summary>Letztes Beitragsjahr (Jahr vor Rentenbeginn).</summary>
        public int LetztesJahr;

        /// <summary>Grund- und Kinderzulage zusammen (der Berufseinsteigerbonus ist in der Grundzulage enthalten).</summary>
        public double ZulageGesamt => Grundzulage + Kinderzulage;

        /// <summary>
        /// Setzt die Jahreswerte zurück; Beitragsjahre und letztes Jahr bleiben.
        /// </summary>
        public void Clear()
        {
            Sparleistung = 0;
            Eigenbeitrag = 0;
            Grundzulage = 0;
            Kinderzulage = 0;
            BerufseinsteigerBonus = 0;
            KürzungAufMaximaleSparleistung = false;
            MittelbarSonderausgabenabzugsberechtigt = false;
        }
    }
}
