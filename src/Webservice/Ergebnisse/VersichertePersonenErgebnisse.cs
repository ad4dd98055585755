/*
 * Holds the names and birth dates of customer and partner, plus the flag for showing the partner,
 * all copied from the core result.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class VersichertePersonenErgebnisse
    {
        public String VollerNameKunde;
        public String VollerNamePartner;
        public DateTime GeburtsdatumKunde;
        public DateTime GeburtsdatumPartner;

        public Finanzplaner.eVisibility ZeigePartner;

        public VersichertePersonenErgebnisse()
        {
        }

        /// <summary>
        /// Partner fields are copied regardless of ZeigePartner, so they hold whatever the core
        /// holds even when the partner is hidden.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.VersichertePersonenErgebnisse f)
        {
            this.VollerNameKunde = f.VollerNameKunde;
            this.VollerNamePartner = f.VollerNamePartner;
            this.GeburtsdatumKunde = f.GeburtsdatumKunde;
            this.GeburtsdatumPartner = f.GeburtsdatumPartner;
            this.ZeigePartner = f.ZeigePartner;
        }
    }
}
