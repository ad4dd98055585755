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

        #region Namen, unter denen die Günstigerprüfung die Felder setzt

        internal int A { get => Jahr; set => Jahr = value; }
        internal bool B { get => Kirchensteuerpflichtig; set => Kirchensteuerpflichtig = value; }
        internal double C { get => Einkommensersatzleistungen; set => Einkommensersatzleistungen = value; }
        internal double D { get => AusserordentlicheEinkuenfte; set => AusserordentlicheEinkuenfte = value; }
        internal double E { get => InflationierungSteuertabelle; set => InflationierungSteuertabelle = value; }
        internal bool fha { get => Zusammenveranlagung; set => Zusammenveranlagung = value; }
        internal double fhb { get => Mindesteigenbeitrag; set => Mindesteigenbeitrag = value; }
        internal eBundesland fhd { get => Bundesland; set => Bundesland = value; }
        internal RiesterPersonEingaben fhg { get => Kunde; set => Kunde = value; }
        internal RiesterPersonEingaben fhh { get => Partner; set => Partner = value; }
        internal double fhi { get => Einkommen; set => Einkommen = value; }
        internal eZuordnung fhj { get => Zuordnung; set => Zuordnung = value; }

        #endregion
    }
}
