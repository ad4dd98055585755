namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Zeile der Einnahmen-/Ausgabenübersicht der Finanzanalyse: Betrag mit Beschreibung,
    /// Gruppe und Sortierung; Ueberschrift kennzeichnet eine Gruppenüberschrift ohne Betrag.
    /// </summary>
    public sealed class FinanzAnalyseNormEinAusgabe
    {
        public FinanzAnalyseNormEinAusgabe()
        {
            Beschreibung = string.Empty;
            Gruppierung = string.Empty;
        }

        public string Beschreibung { get; set; }
        public double Wert { get; set; }
        public string Gruppierung { get; set; }
        public int Sort { get; set; }
        public bool Ueberschrift { get; set; }
        public eZuordnung Zuordnung { get; set; }
        /// <summary>Anteil des Werts an der Summe seiner Seite in Prozent.</summary>
        public double WertInProzent { get; set; }
    }
}
