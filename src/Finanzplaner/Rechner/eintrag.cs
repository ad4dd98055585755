using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Zahlung im <see cref="ZahlungsPlan"/>: Datum, positiver Betrag, Zahlungstyp (Ein- oder
    /// Auszahlung) und Bemerkung.
    /// </summary>
    public sealed class eintrag
    {
        public eintrag(Date datum, double betrag, eZahlungstyp zahlungstyp, string bemerkung)
        {
            Datum = datum;
            Betrag = betrag;
            Zahlungstyp = zahlungstyp;
            Bemerkung = bemerkung;
        }

        public Date Datum { get; }

        public double Betrag { get; }

        public eZahlungstyp Zahlungstyp { get; }

        public string Bemerkung { get; }

        /// <summary>Die Zahlung als einmalige Zahlungsposition des Kapitalkonto-Rechners an ihrem Datum.</summary>
        public KapitalKontoRechnerZahlungsposition GetKapitalKontoRechnerZahlungsposition()
        {
            return new KapitalKontoRechnerZahlungsposition(Bemerkung, Zahlungstyp, Betrag, eZahlungsweise.Einmal, 0, Datum.toDateTime(), Datum.toDateTime());
        }
    }
}
