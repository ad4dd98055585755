
/*
 * Holds one user's PSD2 data: bank accounts, expenses, income for two persons and contracts, with
 * every collection and sub-object created up front.
 */
using System.Collections.Generic;

namespace Finanzplaner.Data.PSD2
{
    public sealed class PSD2Daten
    {
        /// <summary>
        /// All collections and sub-objects are created here so callers can add to them at once;
        /// FinoUserId is the only property left null.
        /// </summary>
        public PSD2Daten ()
        {
            Bankkonten = new List<PSD2Bankkonto> ();
            Ausgaben = new PSD2DatenAusgaben ();
            EinnahmenPerson1 = new PSD2DatenEinnahmen ();
            // Each person gets a separate instance, so changes to one income set never show up in
            // the other.
            EinnahmenPerson2 = new PSD2DatenEinnahmen ();
            Vertraege = new List<PSD2DatenVertrag> ();
        }

        public string FinoUserId { get; set; }

        public List<PSD2Bankkonto> Bankkonten { get; set; }

        public PSD2DatenAusgaben Ausgaben { get; set; }

        public PSD2DatenEinnahmen EinnahmenPerson1 { get; set; }

        public PSD2DatenEinnahmen EinnahmenPerson2 { get; set; }

        public List<PSD2DatenVertrag> Vertraege { get; set; }
    }

    public class PSD2DatenVertrag
    {
        public PSD2DatenVertrag ()
        {
        }

        /// <summary>
        /// New contracts count as active unless set otherwise.
        /// </summary>
        public bool Aktiv { get; set; } = true;

        public ePSD2Vertragsart Vertragsart { get; set; }

        public string Vertragspartner { get; set; }

        public string Vertragsnummer { get; set; }

        public double Beitrag { get; set; }

        public eZahlungsweise Zahlweise { get; set; }

        public double Beitragsdynamik { get; set; }

        public string PaymentPartner { get; set; }
    }
}
