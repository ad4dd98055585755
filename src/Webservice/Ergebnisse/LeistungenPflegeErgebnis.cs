/*
 * Carries display flags, a benefit text and a care-grade setting for the care result block, copied
 * field by field from the core result.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenPflegeErgebnis
    {
        public Finanzplaner.eVisibility ZeigeEingabeProzentWerte;
        public Finanzplaner.eVisibility ZeigeErgebnisseProzentWerte;

        public String LeistungsText;
        public Finanzplaner.ePflegeStufe BeitragsfreiheitImPflegefall;

        public Finanzplaner.eVisibility ZeigeEingabeLeistungenEuro;
        public Finanzplaner.eVisibility ZeigeEingabeLeistungenProzent;

        public LeistungenPflegeErgebnis()
        { }

        /// <summary>
        /// LeistungsText is copied by reference, so it is null here whenever it is null in f.
        /// Because strings are immutable, sharing the reference with f cannot change the text
        /// later.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenPflegeErgebnis f)
        {
            this.ZeigeEingabeProzentWerte = f.ZeigeEingabeProzentWerte;
            this.ZeigeErgebnisseProzentWerte = f.ZeigeErgebnisseProzentWerte;
            this.LeistungsText = f.LeistungsText;
            this.BeitragsfreiheitImPflegefall = f.BeitragsfreiheitImPflegefall;
            this.ZeigeEingabeLeistungenEuro = f.ZeigeEingabeLeistungenEuro;
            this.ZeigeEingabeLeistungenProzent = f.ZeigeEingabeLeistungenProzent;

        }
    }
}
