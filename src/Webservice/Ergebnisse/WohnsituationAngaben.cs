/*
 * Serializable web service wrapper for a Finanzplaner.Kundenverwaltung.WohnsituationAngaben:
 * fromFinanzplanerKern hands the source's Ergebnisse on to the nested
 * WohnsituationAngabenErgebnisse, which the constructor creates up front.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class WohnsituationAngaben
    {
        public WohnsituationAngabenErgebnisse Ergebnisse;

        #region Use in Webservice

        public WohnsituationAngaben()
        {
            Ergebnisse = new WohnsituationAngabenErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.WohnsituationAngaben f)
        {
            // The field is public and may have been set to null since construction, so it is
            // recreated before delegating.
            if (Ergebnisse == null)
                Ergebnisse = new WohnsituationAngabenErgebnisse();
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }

        #endregion

    }
}
