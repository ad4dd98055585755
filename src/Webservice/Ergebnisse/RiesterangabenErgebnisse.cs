/*
 * Holds Riester result values copied one to one from the Finanzplaner counterpart:
 * MaximalesRVGehaltVorjahr, the HinweisBerufseinsteigerbonus text, RentenbeginnZeitpunkt and five
 * eVisibility flags.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class RiesterangabenErgebnisse
    {
        #region Felder

        public double MaximalesRVGehaltVorjahr;
        public string HinweisBerufseinsteigerbonus;
        public Finanzplaner.eVisibility ZeigeHinweisMittelbarZulagenberechtigt;
        public Finanzplaner.eVisibility ZeigeEigenerRiestervertragEingaben;
        public Finanzplaner.eVisibility ZeigeEingabenRVPflichtigesEinkommen;
        public Finanzplaner.eVisibility ZeigeBeitrag;
        /// <summary>
        /// As a DateTime, RentenbeginnZeitpunkt holds default(DateTime) until fromFinanzplanerKern
        /// assigns it.
        /// </summary>
        public DateTime RentenbeginnZeitpunkt;
        public Finanzplaner.eVisibility ZeigeBerufseinsteigerbonus;

        #endregion

        #region Methoden

        /// <summary>
        /// f must not be null. All eight fields are assigned in declaration order.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.RiesterangabenErgebnisse f)
        {
            MaximalesRVGehaltVorjahr = f.MaximalesRVGehaltVorjahr;
            HinweisBerufseinsteigerbonus = f.HinweisBerufseinsteigerbonus;
            ZeigeHinweisMittelbarZulagenberechtigt = f.ZeigeHinweisMittelbarZulagenberechtigt;
            ZeigeEigenerRiestervertragEingaben = f.ZeigeEigenerRiestervertragEingaben;
            ZeigeEingabenRVPflichtigesEinkommen = f.ZeigeEingabenRVPflichtigesEinkommen;
            ZeigeBeitrag = f.ZeigeBeitrag;
            RentenbeginnZeitpunkt = f.RentenbeginnZeitpunkt;
            ZeigeBerufseinsteigerbonus = f.ZeigeBerufseinsteigerbonus;
        }

        #endregion
    }
}
