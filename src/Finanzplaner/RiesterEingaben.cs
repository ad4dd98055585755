using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// Eingaben des Riester-Rechners (RiesterAltRechner) für ein Jahr: Haushalt, Steuerangaben und
    /// die Angaben je Person.
    /// </summary>
    public sealed class RiesterEingaben
    {
        public int Jahr;
        public int AnzahlPersonen = 1;
        public eFamilienstand Familienstand = eFamilienstand.ledig;

        /// <summary>Gemeinsame Veranlagung, beide Zulagen werden aufeinander abgestimmt.</summary>
        public bool Zusammenveranlagung;

        /// <summary>Bei eheähnlicher Gemeinschaft die Person, für die gerechnet wird.</summary>
        public eZuordnung Zuordnung = eZuordnung.Kunde;

        public eFoerderquote Foerderquote;

        /// <summary>Mindesteigenbeitrag im Jahr (Sockelbetrag, 60 €).</summary>
        public double Mindesteigenbeitrag = 60d;

        // Steuerangaben
        public double Einkommen;
        public double Einkommensersatzleistungen;
        public double AusserordentlicheEinkuenfte;
        public double InflationierungSteuertabelle;
        public bool Kirchensteuerpflichtig;
        public eBundesland Bundesland;

        public RiesterPersonEingaben Kunde;
        public RiesterPersonEingaben Partner;

        public RiesterEingaben()
        {
            Kunde = new RiesterPersonEingaben();
            Partner = new RiesterPersonEingaben();
        }
    }
}
