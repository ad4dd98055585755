namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ein Vorschlag der Ruhestandsplanung: ein neuer Vertrag eines Durchführungswegs für eine Person
    /// mit Monatsbeitrag, Arbeitgeberanteil und Auszahlungsweise, und sein Ergebnis.
    /// </summary>
    public sealed class Vorschlag
    {
        public bool Aktiv = true;
        public string Beschreibung;
        public eVorsorgeart Vorsorgeart;
        public eZuordnung Zuordnung;
        public double Beitrag;
        public double BeitragAG;
        public eZahlungsweise AuszahlungZahlweise;

        /// <summary>Vorgegebene Rente (bei Vorgabe der Rente statt des Beitrags).</summary>
        public double Rente;

        public VorschlagErgebnis Ergebnisse = new VorschlagErgebnis();

        public Vorschlag() { }

        public Vorschlag(string beschreibung, eVorsorgeart vorsorgeart, eZuordnung zuordnung, double beitrag, double beitragAG, eZahlungsweise auszahlungZahlweise)
        {
            Beschreibung = beschreibung;
            Vorsorgeart = vorsorgeart;
            Zuordnung = zuordnung;
            Beitrag = beitrag;
            BeitragAG = beitragAG;
            AuszahlungZahlweise = auszahlungZahlweise;
        }
    }
}
