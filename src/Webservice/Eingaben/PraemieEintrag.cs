/*
 * Holds one premium row, two integer bounds, a value and a step, and copies it to or from
 * Finanzplaner.Rechner.PraemieEintrag. Toward the target it uses the same forced-or-changed write
 * rule as the other input classes.
 */
using System;

namespace Webservice.Eingaben
{
    [Serializable]
    public class PraemieEintrag
    {
        public int von;
        public int bis;
        public double Wert;
        public int Schrittweite;

        public PraemieEintrag() { init(); }
        public void init()
        {
        }

        /// <summary>
        /// Praemien calls this with one brand-new entry as both f and kopie and with
        /// force_overwrite true, so every field is written into that entry.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.PraemieEintrag f,Finanzplaner.Rechner.PraemieEintrag kopie, bool force_overwrite)
        {
			if (force_overwrite || kopie.von != this.von)
			{
				f.von = this.von;
			}
			if (force_overwrite || kopie.bis != this.bis)
			{
				f.bis = this.bis;
			}
			if (force_overwrite || kopie.Wert != this.Wert)
			{
				f.Wert = this.Wert;
			}
			if (force_overwrite || kopie.Schrittweite != this.Schrittweite)
			{
				f.Schrittweite = this.Schrittweite;
			}

        }

        /// <summary>
        /// Copies all four fields from f without comparison, so the row here ends up identical to
        /// the source row.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.PraemieEintrag f)
        {
			this.von = f.von;
			this.bis = f.bis;
			this.Wert = f.Wert;
			this.Schrittweite = f.Schrittweite;

        }
    }
}
