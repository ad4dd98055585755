using System;

namespace Finanzplaner
{
    /// <summary>
    /// Angaben einer Person zum Riester-Rechner: Förderberechtigung, Beitrag und Zeitraum.
    /// </summary>
    public sealed class RiesterPersonEingaben
    {
        public DateTime Geburtsdatum;
        public AlterErgebnis Alter = new AlterErgebnis();
        public AlterErgebnis Rentenbeginn = new AlterErgebnis();
        public DateTime RentenbeginnZeitpunkt;

        /// <summary>Unmittelbar zulageberechtigt (in der gesetzlichen Rentenversicherung pflichtversichert).</summary>
        public bool Pflichtversichert;
        public bool Steuerpflichtig;
        public bool Berufseinsteiger;

        /// <summary>Vorgegebener Eigenbeitrag bzw. vorgegebene Sparleistung im Jahr.</summary>
        public double Beitrag;
        public double Sparleistung;

        /// <summary>Rentenversicherungspflichtiges Einkommen des Vorjahres.</summary>
        public double VorjahresEinkommen;

        public eRiesterEigenbeitragsErmittlung Ermittlung;

        /// <summary>Erstes und letztes Jahr der Förderung.</summary>
        public int StartJahr;
        public int EndJahr;

        #region Namen, unter denen die Günstigerprüfung die Felder setzt

        internal double C { get => Beitrag; set => Beitrag = value; }
        internal int fhm { get => StartJahr; set => StartJahr = value; }
        internal int fhn { get => EndJahr; set => EndJahr = value; }
        internal eRiesterEigenbeitragsErmittlung fho { get => Ermittlung; set => Ermittlung = value; }
        internal bool fhp { get => Pflichtversichert; set => Pflichtversichert = value; }
        internal double fhq { get => VorjahresEinkommen; set => VorjahresEinkommen = value; }
        internal bool fhs { get => Berufseinsteiger; set => Berufseinsteiger = value; }
        internal bool fht { get => Steuerpflichtig; set => Steuerpflichtig = value; }

        #endregion
    }
}
