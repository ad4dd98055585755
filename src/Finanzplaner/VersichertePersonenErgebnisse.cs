using System;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// Names and birth dates of client and partner of the case a contract's insured persons belong
    /// to, read from the case on each access.
    /// </summary>
    public sealed class VersichertePersonenErgebnisse
    {
        private readonly VersichertePersonen _versichertePersonen;

        public VersichertePersonenErgebnisse(VersichertePersonen versichertePersonen)
        {
            this._versichertePersonen = versichertePersonen;
        }

        private Fall Fall => this._versichertePersonen?.Fall;

        public string VollerNameKunde => Fall?.GetName(eZuordnung.Kunde, false) ?? string.Empty;

        public string VollerNamePartner => Fall?.GetName(eZuordnung.Partner, false) ?? string.Empty;

        public DateTime GeburtsdatumKunde => Fall?.Kunde?.Geburtsdatum ?? DateTime.MinValue;

        public DateTime GeburtsdatumPartner => Fall?.Partner?.Geburtsdatum ?? DateTime.MinValue;

        /// <summary>
        /// The partner is shown when the case has two persons.
        /// </summary>
        public eVisibility ZeigePartner => Fall != null && Fall.AnzahlPersonen == 2 ? eVisibility.Visible : eVisibility.Collapsed;
    }
}
