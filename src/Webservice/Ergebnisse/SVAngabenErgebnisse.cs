/*
 * Holds SV result values copied one to one from Finanzplaner.Kundenverwaltung.SVAngabenErgebnisse:
 * LohnfortzahlungsdauerTage as an int and five eVisibility flags.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class SVAngabenErgebnisse
    {
        #region Felder

        public Finanzplaner.eVisibility ZeigeKV_Vorgaben_BO_ohneAnspruch;
        public int LohnfortzahlungsdauerTage;
        public Finanzplaner.eVisibility ZeigeLohnfortzahlungsdauerErfassung;
        public Finanzplaner.eVisibility ZeigeLohnfortzahlungsdauerEingabe;
        public Finanzplaner.eVisibility ZeigeLohnfortzahlungsdauerErgebnisse;
        public Finanzplaner.eVisibility ZeigePflegeSaetze;

        #endregion

        #region Methoden

        /// <summary>
        /// f must not be null. Without a constructor, an instance that has never been mapped holds
        /// zero and default eVisibility values.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.SVAngabenErgebnisse f)
        {
            ZeigeKV_Vorgaben_BO_ohneAnspruch = f.ZeigeKV_Vorgaben_BO_ohneAnspruch;
            LohnfortzahlungsdauerTage = f.LohnfortzahlungsdauerTage;
            ZeigeLohnfortzahlungsdauerErfassung = f.ZeigeLohnfortzahlungsdauerErfassung;
            ZeigeLohnfortzahlungsdauerEingabe = f.ZeigeLohnfortzahlungsdauerEingabe;
            ZeigeLohnfortzahlungsdauerErgebnisse = f.ZeigeLohnfortzahlungsdauerErgebnisse;
            ZeigePflegeSaetze = f.ZeigePflegeSaetze;
        }
        #endregion
    }
}
