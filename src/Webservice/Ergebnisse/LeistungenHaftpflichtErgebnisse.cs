/*
 * Carries four visibility flags for the liability benefits view, copied one to one from the core
 * result by fromFinanzplanerKern.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenHaftpflichtErgebnisse
    {
        public Finanzplaner.eVisibility ZeigeWeitereLeistungen;
        public Finanzplaner.eVisibility ZeigeLeistungenTHHP;
        public Finanzplaner.eVisibility ZeigePauschaleDeckungssumme;
        public Finanzplaner.eVisibility ZeigeDetails;

        public LeistungenHaftpflichtErgebnisse()
        { }

        /// <summary>
        /// A null f throws on the first read, and no field is checked or translated.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenHaftpflichtErgebnisse f)
        {
            this.ZeigeWeitereLeistungen = f.ZeigeWeitereLeistungen;
            this.ZeigeLeistungenTHHP = f.ZeigeLeistungenTHHP;
            this.ZeigePauschaleDeckungssumme = f.ZeigePauschaleDeckungssumme;
            this.ZeigeDetails = f.ZeigeDetails;
        }
    }
}
