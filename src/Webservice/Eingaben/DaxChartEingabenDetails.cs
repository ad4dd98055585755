/*
 * Holds the active flag and two amounts for one chart series and copies them to or from the
 * Rechner type of the same name. Toward the target it writes only fields that are forced or that
 * differ from kopie.
 */
using System;

namespace Webservice.Eingaben
{
    [Serializable]
    public class DaxChartEingabenDetails
    {
        public bool Aktiv;
        public double AnlageBetrag;
        public double Sparrate;

        public DaxChartEingabenDetails() { init(); }
        public void init()
        {
        }

        /// <summary>
        /// DaxChartEingaben calls this with force_overwrite false, so a field is written only when
        /// it differs from kopie. Example: kopie.Sparrate 50, this.Sparrate 50 and f.Sparrate 75
        /// leaves 75 in f.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.DaxChartEingabenDetails f,Finanzplaner.Rechner.DaxChartEingabenDetails kopie, bool force_overwrite)
        {
			if (force_overwrite || kopie.Aktiv != this.Aktiv)
			{
				f.Aktiv = this.Aktiv;
			}
			if (force_overwrite || kopie.AnlageBetrag != this.AnlageBetrag)
			{
				f.AnlageBetrag = this.AnlageBetrag;
			}
			if (force_overwrite || kopie.Sparrate != this.Sparrate)
			{
				f.Sparrate = this.Sparrate;
			}

        }

        public void fromFinanzplanerKern(Finanzplaner.Rechner.DaxChartEingabenDetails f)
        {
			this.Aktiv = f.Aktiv;
			this.AnlageBetrag = f.AnlageBetrag;
			this.Sparrate = f.Sparrate;

        }
    }
}
