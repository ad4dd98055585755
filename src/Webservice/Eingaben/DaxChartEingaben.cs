/*
 * Moves the chart inputs, six DaxChartEingabenDetails blocks plus a time span, between this
 * web-side object and Finanzplaner.Rechner.DaxChartEingaben. toFinanzplanerKern merges the plain
 * fields by comparing them against kopie and hands each detail block to that block's own
 * toFinanzplanerKern. It replaces the Zeitraum instance only when its years or months changed.
 * fromFinanzplanerKern copies everything back, creating any missing child object here before
 * delegating to it. A new nested field needs an entry in init and in both methods before it is
 * carried across.
 */
using System;

namespace Webservice.Eingaben
{
    [Serializable]
    public class DaxChartEingaben
    {
        public bool WertzuwachsAnzeigen;
        public bool AusschnittAnzeigen;
        public bool GleicheEingaben;
        public DaxChartEingabenDetails Dax;
        public DaxChartEingabenDetails Rex;
        public DaxChartEingabenDetails Gold;
        public DaxChartEingabenDetails EUROSTOXX50;
        public DaxChartEingabenDetails DowJones;
        public DaxChartEingabenDetails SP500;
        public bool SummeAktiv;
        public bool SummeAktivCDC;
        public string Notizen;
        public DateTime bis;
        public Finanzplaner.eDAXVorgabe ZeitraumVorgabe;
        public Alter Zeitraum;
        public DateTime von;
        public string VorgabeText;

        public DaxChartEingaben() { init(); }
        /// <summary>
        /// init creates all six detail blocks and Zeitraum, so a freshly constructed object can be
        /// converted without finding null children on this side.
        /// </summary>
        public void init()
        {
            Dax = new DaxChartEingabenDetails();
            Rex = new DaxChartEingabenDetails();
            Gold = new DaxChartEingabenDetails();
            EUROSTOXX50 = new DaxChartEingabenDetails();
            DowJones = new DaxChartEingabenDetails();
            SP500 = new DaxChartEingabenDetails();
            Zeitraum = new Alter();
        }

        /// <summary>
        /// Plain fields are copied when force_overwrite is true or when they differ from kopie. The
        /// detail blocks are always merged with force_overwrite false, so forcing does not reach
        /// inside them. The matching child of kopie must not be null whenever the child here is
        /// set.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.DaxChartEingaben f,Finanzplaner.Rechner.DaxChartEingaben kopie, bool force_overwrite)
        {
			if (force_overwrite || kopie.WertzuwachsAnzeigen != this.WertzuwachsAnzeigen)
			{
				f.WertzuwachsAnzeigen = this.WertzuwachsAnzeigen;
			}
			if (force_overwrite || kopie.AusschnittAnzeigen != this.AusschnittAnzeigen)
			{
				f.AusschnittAnzeigen = this.AusschnittAnzeigen;
			}
			if (force_overwrite || kopie.GleicheEingaben != this.GleicheEingaben)
			{
				f.GleicheEingaben = this.GleicheEingaben;
			}
			// A missing target block is created first, so the delegated call always has a target.
			// If the block here is null, the target block is instead replaced by a fresh default,
			// which discards whatever f held.
			if (f.Dax == null)
			{
				f.Dax = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if ( this.Dax != null)
			{
				this.Dax.toFinanzplanerKern(f.Dax,kopie.Dax, false);
			}
			else
			{
				f.Dax = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if (f.Rex == null)
			{
				f.Rex = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if ( this.Rex != null)
			{
				this.Rex.toFinanzplanerKern(f.Rex,kopie.Rex, false);
			}
			else
			{
				f.Rex = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if (f.Gold == null)
			{
				f.Gold = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if ( this.Gold != null)
			{
				this.Gold.toFinanzplanerKern(f.Gold,kopie.Gold, false);
			}
			else
			{
				f.Gold = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if (f.EUROSTOXX50 == null)
			{
				f.EUROSTOXX50 = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if ( this.EUROSTOXX50 != null)
			{
				this.EUROSTOXX50.toFinanzplanerKern(f.EUROSTOXX50,kopie.EUROSTOXX50, false);
			}
			else
			{
				f.EUROSTOXX50 = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if (f.DowJones == null)
			{
				f.DowJones = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if ( this.DowJones != null)
			{
				this.DowJones.toFinanzplanerKern(f.DowJones,kopie.DowJones, false);
			}
			else
			{
				f.DowJones = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if (f.SP500 == null)
			{
				f.SP500 = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if ( this.SP500 != null)
			{
				this.SP500.toFinanzplanerKern(f.SP500,kopie.SP500, false);
			}
			else
			{
				f.SP500 = new Finanzplaner.Rechner.DaxChartEingabenDetails();
			}
			if (force_overwrite || kopie.SummeAktiv != this.SummeAktiv)
			{
				f.SummeAktiv = this.SummeAktiv;
			}
			if (force_overwrite || kopie.SummeAktivCDC != this.SummeAktivCDC)
			{
				f.SummeAktivCDC = this.SummeAktivCDC;
			}
			if (force_overwrite || kopie.Notizen != this.Notizen)
			{
				f.Notizen = this.Notizen;
			}
			// DateTime != compares ticks only. Two values with the same ticks but a different Kind
			// count as equal and are not copied.
			if (force_overwrite || kopie.bis != this.bis)
			{
				f.bis = this.bis;
			}
			if (force_overwrite || kopie.ZeitraumVorgabe != this.ZeitraumVorgabe)
			{
				f.ZeitraumVorgabe = this.ZeitraumVorgabe;
			}
			// A null target span is replaced by a default Alter, so f.Zeitraum is non-null after
			// this block in every branch.
			if (f.Zeitraum == null)
			{
				f.Zeitraum = new Finanzplaner.Alter();
			}
			if ( this.Zeitraum != null)
			{
				// Zeitraum ignores force_overwrite. Example: kopie holds 5 years 0 months and this
				// holds 5 years 6 months, so f.Zeitraum becomes a new Alter(5, 6). With this at 5
				// years 0 months, the existing f.Zeitraum instance stays, even if it holds other
				// values. kopie.Zeitraum must be non-null here.
				if (this.Zeitraum.Jahre != kopie.Zeitraum.Jahre || this.Zeitraum.Monate != kopie.Zeitraum.Monate)
				{
					f.Zeitraum = new Finanzplaner.Alter(this.Zeitraum.Jahre, this.Zeitraum.Monate);
				}
			}
			else
			{
				f.Zeitraum = new Finanzplaner.Alter();
			}
			if (force_overwrite || kopie.von != this.von)
			{
				f.von = this.von;
			}
			if (force_overwrite || kopie.VorgabeText != this.VorgabeText)
			{
				f.VorgabeText = this.VorgabeText;
			}

        }

        /// <summary>
        /// Copies every field unconditionally. Each child of f is passed straight to the matching
        /// child's fromFinanzplanerKern.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.DaxChartEingaben f)
        {
			this.WertzuwachsAnzeigen = f.WertzuwachsAnzeigen;
			this.AusschnittAnzeigen = f.AusschnittAnzeigen;
			this.GleicheEingaben = f.GleicheEingaben;
			// A child that was set to null on this side is recreated before delegation, so every
			// nested field here is non-null afterwards.
			if (this.Dax == null)
			{
				this.Dax = new Webservice.Eingaben.DaxChartEingabenDetails();
			}
			this.Dax.fromFinanzplanerKern(f.Dax);
			if (this.Rex == null)
			{
				this.Rex = new Webservice.Eingaben.DaxChartEingabenDetails();
			}
			this.Rex.fromFinanzplanerKern(f.Rex);
			if (this.Gold == null)
			{
				this.Gold = new Webservice.Eingaben.DaxChartEingabenDetails();
			}
			this.Gold.fromFinanzplanerKern(f.Gold);
			if (this.EUROSTOXX50 == null)
			{
				this.EUROSTOXX50 = new Webservice.Eingaben.DaxChartEingabenDetails();
			}
			this.EUROSTOXX50.fromFinanzplanerKern(f.EUROSTOXX50);
			if (this.DowJones == null)
			{
				this.DowJones = new Webservice.Eingaben.DaxChartEingabenDetails();
			}
			this.DowJones.fromFinanzplanerKern(f.DowJones);
			if (this.SP500 == null)
			{
				this.SP500 = new Webservice.Eingaben.DaxChartEingabenDetails();
			}
			this.SP500.fromFinanzplanerKern(f.SP500);
			this.SummeAktiv = f.SummeAktiv;
			this.SummeAktivCDC = f.SummeAktivCDC;
			this.Notizen = f.Notizen;
			this.bis = f.bis;
			this.ZeitraumVorgabe = f.ZeitraumVorgabe;
			if (this.Zeitraum == null)
			{
				this.Zeitraum = new Webservice.Eingaben.Alter();
			}
			this.Zeitraum.fromFinanzplanerKern(f.Zeitraum);
			this.von = f.von;
			this.VorgabeText = f.VorgabeText;

        }
    }
}
