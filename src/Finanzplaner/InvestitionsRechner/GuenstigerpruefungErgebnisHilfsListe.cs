namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ein beschrifteter Betrag einer Aufstellung der Günstigerprüfung (Brutto, Steuern, Versicherungen ...),
    /// als Jahres- und als Monatswert.
    /// </summary>
    public sealed class GuenstigerpruefungErgebnisHilfsListe
    {
        public eZuordnung Zuordnung { get; set; }
        public double Betrag { get; set; }
        public double BetragMonat { get; set; }
        public string Bezeichnung { get; set; }
    }
}
