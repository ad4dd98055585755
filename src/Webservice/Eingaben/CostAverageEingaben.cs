/*
 * Mirrors the cost-average inputs between this web-side class and
 * Finanzplaner.Rechner.CostAverageEingaben. toFinanzplanerKern copies a field into the target only
 * when forced or when it differs from the reference copy kopie, and leaves every other target
 * field unchanged. fromFinanzplanerKern copies all fields back unconditionally. Every field is a
 * number, flag, enum or string, so no child objects are created in either direction.
 */
using System;

namespace Webservice.Eingaben
{
    [Serializable]
    public class CostAverageEingaben
    {
        public double Investition;
        public double HGProzent;
        public Finanzplaner.eCostAverageAuswahl SelectedAuswahl;
        public Finanzplaner.eCABeitragsoptionen Beitragsoption;
        public bool KaufFebruar;
        public bool KaufMaerz;
        public bool KaufApril;
        public bool KaufMai;
        public double KursFebruar;
        public double KursMaerz;
        public double KursApril;
        public double KursMai;
        public double Verkauf;
        public string Notizen;

        /// <summary>
        /// init is empty because no field needs an instance; Notizen therefore starts as null.
        /// </summary>
        public CostAverageEingaben() { init(); }
        public void init()
        {
        }

        /// <summary>
        /// Doubles are compared with the != operator, so exact values decide. 100.0 against 100.0
        /// is skipped, but 100.0 against 100.0000001 is copied. A NaN held here is always copied,
        /// because NaN never equals itself.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.CostAverageEingaben f,Finanzplaner.Rechner.CostAverageEingaben kopie, bool force_overwrite)
        {
			if (force_overwrite || kopie.Investition != this.Investition)
			{
				f.Investition = this.Investition;
			}
			if (force_overwrite || kopie.HGProzent != this.HGProzent)
			{
				f.HGProzent = this.HGProzent;
			}
			if (force_overwrite || kopie.SelectedAuswahl != this.SelectedAuswahl)
			{
				f.SelectedAuswahl = this.SelectedAuswahl;
			}
			if (force_overwrite || kopie.Beitragsoption != this.Beitragsoption)
			{
				f.Beitragsoption = this.Beitragsoption;
			}
			if (force_overwrite || kopie.KaufFebruar != this.KaufFebruar)
			{
				f.KaufFebruar = this.KaufFebruar;
			}
			if (force_overwrite || kopie.KaufMaerz != this.KaufMaerz)
			{
				f.KaufMaerz = this.KaufMaerz;
			}
			if (force_overwrite || kopie.KaufApril != this.KaufApril)
			{
				f.KaufApril = this.KaufApril;
			}
			if (force_overwrite || kopie.KaufMai != this.KaufMai)
			{
				f.KaufMai = this.KaufMai;
			}
			if (force_overwrite || kopie.KursFebruar != this.KursFebruar)
			{
				f.KursFebruar = this.KursFebruar;
			}
			if (force_overwrite || kopie.KursMaerz != this.KursMaerz)
			{
				f.KursMaerz = this.KursMaerz;
			}
			if (force_overwrite || kopie.KursApril != this.KursApril)
			{
				f.KursApril = this.KursApril;
			}
			if (force_overwrite || kopie.KursMai != this.KursMai)
			{
				f.KursMai = this.KursMai;
			}
			if (force_overwrite || kopie.Verkauf != this.Verkauf)
			{
				f.Verkauf = this.Verkauf;
			}
			// String != compares contents, not references. A null Notizen here against an empty
			// kopie.Notizen counts as a change and writes null into f.
			if (force_overwrite || kopie.Notizen != this.Notizen)
			{
				f.Notizen = this.Notizen;
			}

        }

        /// <summary>
        /// Overwrites every field from f without comparison, including Notizen, which may become
        /// null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.CostAverageEingaben f)
        {
			this.Investition = f.Investition;
			this.HGProzent = f.HGProzent;
			this.SelectedAuswahl = f.SelectedAuswahl;
			this.Beitragsoption = f.Beitragsoption;
			this.KaufFebruar = f.KaufFebruar;
			this.KaufMaerz = f.KaufMaerz;
			this.KaufApril = f.KaufApril;
			this.KaufMai = f.KaufMai;
			this.KursFebruar = f.KursFebruar;
			this.KursMaerz = f.KursMaerz;
			this.KursApril = f.KursApril;
			this.KursMai = f.KursMai;
			this.Verkauf = f.Verkauf;
			this.Notizen = f.Notizen;

        }
    }
}
