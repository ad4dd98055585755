/*
 * Holds the plain public inputs for one Günstigerprüfung run: a forecast date and year, the
 * capital at the start of the year, the tax table inflation settings, and one input object each
 * for the customer and the partner.
 */
using System;

namespace Finanzplaner
{
    /// <summary>
    /// Eingaben für die Günstigerprüfung
    /// </summary>
    public sealed class GuenstigerpruefungEingaben
    {
        public DateTime Prognosedatum;
        public int Jahr;

        public double KapitalKontoJahresAnfang;

        public bool BerechneInflationierteSteuertabelle;
        public double Inflationierung_Steuertabelle;

        public GuenstigerpruefungEingabenPerson Kunde;
        public GuenstigerpruefungEingabenPerson Partner;

        public bool ErwerbsminderungsRentenRechner;
        public eRiesterEigenbeitragsErmittlung VorgabeBestehenderRiesterVertraege = eRiesterEigenbeitragsErmittlung.Sparleistung;

        public eFamilienstand Familienstand = eFamilienstand.ledig;

        public int AnzahlPersonen = 1;

        public GuenstigerpruefungEingaben()
        {
            this.BerechneInflationierteSteuertabelle = true;
            // Both person objects are always created, so Partner is never null right after
            // construction, even while AnzahlPersonen stays at 1.
            this.Kunde = new GuenstigerpruefungEingabenPerson();
            this.Partner = new GuenstigerpruefungEingabenPerson();
        }
    }
}
