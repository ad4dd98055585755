/*
 * Carries the population-pyramid inputs in both directions between this web-side object and
 * Finanzplaner.Rechner.BevoelkerungspyramideEingaben. toFinanzplanerKern writes a field into the
 * target only when forced or when it differs from the reference copy kopie, so any target field
 * equal to kopie here keeps whatever the target already holds. fromFinanzplanerKern copies every
 * field back without a condition. All fields are value types, so there are no nested objects to
 * create.
 */
using System;

namespace Webservice.Eingaben
{
    [Serializable]
    public class BevoelkerungspyramideEingaben
    {
        public bool VergleichsWert;
        public bool GrenzenAnzeigen;
        public Finanzplaner.eVariante VarianteVergleich;
        public int JahrVergleich;
        public Finanzplaner.eVariante Variante;
        public int Jahr;
        public bool UeberschussAnzeigen;
        public int AlterGruppe1;
        public int AlterGruppe2;

        /// <summary>
        /// The constructor runs init, which creates nothing here because every field is a value
        /// type and already has its default.
        /// </summary>
        public BevoelkerungspyramideEingaben() { init(); }
        public void init()
        {
        }

        /// <summary>
        /// Example: with force_overwrite false, kopie.Jahr 2030, this.Jahr 2030 and f.Jahr 2040, f
        /// keeps 2040; if this.Jahr is 2035, f.Jahr becomes 2035. With force_overwrite true every
        /// field is copied. Neither f nor kopie may be null, since both are dereferenced on the
        /// first comparison.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.BevoelkerungspyramideEingaben f,Finanzplaner.Rechner.BevoelkerungspyramideEingaben kopie, bool force_overwrite)
        {
			if (force_overwrite || kopie.VergleichsWert != this.VergleichsWert)
			{
				f.VergleichsWert = this.VergleichsWert;
			}
			if (force_overwrite || kopie.GrenzenAnzeigen != this.GrenzenAnzeigen)
			{
				f.GrenzenAnzeigen = this.GrenzenAnzeigen;
			}
			if (force_overwrite || kopie.VarianteVergleich != this.VarianteVergleich)
			{
				f.VarianteVergleich = this.VarianteVergleich;
			}
			if (force_overwrite || kopie.JahrVergleich != this.JahrVergleich)
			{
				f.JahrVergleich = this.JahrVergleich;
			}
			if (force_overwrite || kopie.Variante != this.Variante)
			{
				f.Variante = this.Variante;
			}
			if (force_overwrite || kopie.Jahr != this.Jahr)
			{
				f.Jahr = this.Jahr;
			}
			if (force_overwrite || kopie.UeberschussAnzeigen != this.UeberschussAnzeigen)
			{
				f.UeberschussAnzeigen = this.UeberschussAnzeigen;
			}
			if (force_overwrite || kopie.AlterGruppe1 != this.AlterGruppe1)
			{
				f.AlterGruppe1 = this.AlterGruppe1;
			}
			if (force_overwrite || kopie.AlterGruppe2 != this.AlterGruppe2)
			{
				f.AlterGruppe2 = this.AlterGruppe2;
			}

        }

        /// <summary>
        /// This is a plain field-by-field copy with no comparison, so afterwards this object
        /// mirrors f exactly; f must not be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.BevoelkerungspyramideEingaben f)
        {
			this.VergleichsWert = f.VergleichsWert;
			this.GrenzenAnzeigen = f.GrenzenAnzeigen;
			this.VarianteVergleich = f.VarianteVergleich;
			this.JahrVergleich = f.JahrVergleich;
			this.Variante = f.Variante;
			this.Jahr = f.Jahr;
			this.UeberschussAnzeigen = f.UeberschussAnzeigen;
			this.AlterGruppe1 = f.AlterGruppe1;
			this.AlterGruppe2 = f.AlterGruppe2;

        }
    }
}
