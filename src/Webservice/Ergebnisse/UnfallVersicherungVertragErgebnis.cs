/*
 * Holds the values for an UnfallVersicherungVertrag: eVisibility flags, amounts such as
 * MaximaleLeistung, Auszahlung, Rente and UnfallRente, a Verrentungsdauer kept as an Alter, and
 * the RenteTTT text. fromFinanzplanerKern copies the flat fields one to one and maps
 * Verrentungsdauer through Alter's own mapper.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class UnfallVersicherungVertragErgebnis
    {
        #region Felder

        public Finanzplaner.eVisibility ZeigeZeitRenteDauer;
        public Finanzplaner.eVisibility ZeigeRentenAusrechnung;
        public double MaximaleLeistung;
        /// <summary>
        /// Verrentungsdauer is the only nested object here. The constructor allocates it so that an
        /// instance that has never been mapped does not hold null in this field.
        /// </summary>
        public Alter Verrentungsdauer;
        public Finanzplaner.eVisibility ZeigeVerrentungBisAlter;
        public double AngenommenerInvaliditaetsgrad;
        public Finanzplaner.eVisibility ZeigeInvaliditaetsgradEingabe;
        public Finanzplaner.eVisibility ZeigeInvaliditaetsgradErgebnis;
        /// <summary>
        /// InvaliditätsgradEnabled is a plain bool, unlike the eVisibility flags. Its non-ASCII
        /// name must match the source member exactly.
        /// </summary>
        public bool InvaliditätsgradEnabled;
        public double LeistungsSatz;
        public double Auszahlung;
        public double Rente;
        public double UnfallRente;
        public string RenteTTT;

        #endregion

        #region Methoden

        public UnfallVersicherungVertragErgebnis()
        {
            Verrentungsdauer = new Alter();
        }

        /// <summary>
        /// f and f.Verrentungsdauer must both be non-null, because the latter is read inside
        /// Alter.fromFinanzplanerKern.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.UnfallVersicherungVertragErgebnis f)
        {
            ZeigeZeitRenteDauer = f.ZeigeZeitRenteDauer;
            ZeigeRentenAusrechnung = f.ZeigeRentenAusrechnung;
            MaximaleLeistung = f.MaximaleLeistung;
            if (Verrentungsdauer == null) Verrentungsdauer = new Alter();
            Verrentungsdauer.fromFinanzplanerKern(f.Verrentungsdauer);
            ZeigeVerrentungBisAlter = f.ZeigeVerrentungBisAlter;
            AngenommenerInvaliditaetsgrad = f.AngenommenerInvaliditaetsgrad;
            ZeigeInvaliditaetsgradEingabe = f.ZeigeInvaliditaetsgradEingabe;
            ZeigeInvaliditaetsgradErgebnis = f.ZeigeInvaliditaetsgradErgebnis;
            InvaliditätsgradEnabled = f.InvaliditätsgradEnabled;
            LeistungsSatz = f.LeistungsSatz;
            Auszahlung = f.Auszahlung;
            Rente = f.Rente;
            UnfallRente = f.UnfallRente;
            RenteTTT = f.RenteTTT;
        }
        #endregion
    }
}
