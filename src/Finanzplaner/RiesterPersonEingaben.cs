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
    }
}
