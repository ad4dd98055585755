/*
 * Copies two flags and one enum setting between this web-side class and
 * Finanzplaner.Rechner.UmlaufRenditeEingaben. Toward the core, a field is written only when forced
 * or when it differs from kopie; back from the core, all three fields are copied.
 */
using System;

namespace Webservice.Eingaben
{
    [Serializable]
    public class UmlaufRenditeEingaben
    {
        public bool EntwicklungHoechstrechnungszins;
        public bool InflationsrateZeigen;
        public Finanzplaner.eGarantieNiveau GarantieNiveau;

        public UmlaufRenditeEingaben() { init(); }
        public void init()
        {
        }

        /// <summary>
        /// With force_overwrite false, a value already equal to kopie is skipped. Example:
        /// kopie.InflationsrateZeigen false, this false and f true leaves f true, while a true
        /// value here overwrites it. The enum is compared by its underlying value.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.UmlaufRenditeEingaben f,Finanzplaner.Rechner.UmlaufRenditeEingaben kopie, bool force_overwrite)
        {
			if (force_overwrite || kopie.EntwicklungHoechstrechnungszins != this.EntwicklungHoechstrechnungszins)
			{
				f.EntwicklungHoechstrechnungszins = this.EntwicklungHoechstrechnungszins;
			}
			if (force_overwrite || kopie.InflationsrateZeigen != this.InflationsrateZeigen)
			{
				f.InflationsrateZeigen = this.InflationsrateZeigen;
			}
			if (force_overwrite || kopie.GarantieNiveau != this.GarantieNiveau)
			{
				f.GarantieNiveau = this.GarantieNiveau;
			}

        }

        /// <summary>
        /// Overwrites all three fields from f without comparison; f must not be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.UmlaufRenditeEingaben f)
        {
			this.EntwicklungHoechstrechnungszins = f.EntwicklungHoechstrechnungszins;
			this.InflationsrateZeigen = f.InflationsrateZeigen;
			this.GarantieNiveau = f.GarantieNiveau;

        }
    }
}
