/*
 * Holds calculator inputs (a note, a start date, an end age, payment and contribution figures, and
 * tax and inflation values) and converts them to and from the core LVRechnerEingaben. Scalar
 * fields follow the compare-to-kopie rule. Ablaufalter is compared by Jahre and Monate and, when
 * it changed, is replaced with a new core Alter instance.
 */
using System;
using Newtonsoft.Json;
using Webservice;
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Webservice.Eingaben;

namespace Webservice.Eingaben
{
	[Serializable()]
	public class LVRechnerEingaben
	{
		public String Notizen;

		public DateTime Versicherungsbeginn;

		/// <summary>
		/// Age split into Jahre and Monate; init creates it, so it is non-null after construction.
		/// </summary>
		public Alter Ablaufalter;

		public int Einzahlungsdauer;

		public eZahlungsweise Zahlungsweise;

		public double Beitrag;

		public double Einmalanlage;

		public double Beitragsdynamik;

		public int BeitragsdynamikIntervall;

		public double LV_Rendite_nach_Kosten;

		public eAGStSteuerbelastungNach SteuerbelastungNach;

		public double Steuersatz;

		public double zuVersteuerndesEinkommen;

		public double Inflationsrate;

		

		public LVRechnerEingaben() {
			init();
			
		}
		
		public void init() {
			this.Ablaufalter = new Alter();

		}
		
		/// <summary>
		/// When this.Ablaufalter is set, kopie and kopie.Ablaufalter must both be non-null, because
		/// they are read without checks.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Kundenverwaltung.LVRechnerEingaben f, Finanzplaner.Kundenverwaltung.LVRechnerEingaben kopie, bool force_overwrite) {
			if ((force_overwrite) || (kopie.Notizen != this.Notizen)) {
				f.Notizen = this.Notizen;
			}
			
			// DateTime compares by value, so an unchanged date sent back by the client is not
			// copied.
			if ((force_overwrite) || (kopie.Versicherungsbeginn != this.Versicherungsbeginn)) {
				f.Versicherungsbeginn = this.Versicherungsbeginn;
			}
			
			if (f.Ablaufalter == null) {
				f.Ablaufalter = new Finanzplaner.Alter();
			}
			
			if (this.Ablaufalter != null) {
				// This comparison ignores force_overwrite, so a forced merge with an unchanged age
				// leaves f.Ablaufalter as it is. Example: this at 67 years 0 months against kopie
				// at 65 years 0 months creates new Alter(67, 0) for f, while 67/0 against 67/0
				// writes nothing.
				if (this.Ablaufalter.Jahre != kopie.Ablaufalter.Jahre || this.Ablaufalter.Monate != kopie.Ablaufalter.Monate) {
					f.Ablaufalter = new Finanzplaner.Alter(this.Ablaufalter.Jahre, this.Ablaufalter.Monate);
				}
			}
			else {
				// A null web-side age resets the core age to a default Alter.
				f.Ablaufalter = new Finanzplaner.Alter();
			}
			
			if ((force_overwrite) || (kopie.Einzahlungsdauer != this.Einzahlungsdauer)) {
				f.Einzahlungsdauer = this.Einzahlungsdauer;
			}
			
			if ((force_overwrite) || (kopie.Zahlungsweise != this.Zahlungsweise)) {
				f.Zahlungsweise = this.Zahlungsweise;
			}
			
			// Doubles compare exactly, and NaN never equals itself, so a NaN value is copied on
			// every call.
			if ((force_overwrite) || (kopie.Beitrag != this.Beitrag)) {
				f.Beitrag = this.Beitrag;
			}
			
			if ((force_overwrite) || (kopie.Einmalanlage != this.Einmalanlage)) {
				f.Einmalanlage = this.Einmalanlage;
			}
			
			if ((force_overwrite) || (kopie.Beitragsdynamik != this.Beitragsdynamik)) {
				f.Beitragsdynamik = this.Beitragsdynamik;
			}
			
			if ((force_overwrite) || (kopie.BeitragsdynamikIntervall != this.BeitragsdynamikIntervall)) {
				f.BeitragsdynamikIntervall = this.BeitragsdynamikIntervall;
			}
			
			if ((force_overwrite) || (kopie.LV_Rendite_nach_Kosten != this.LV_Rendite_nach_Kosten)) {
				f.LV_Rendite_nach_Kosten = this.LV_Rendite_nach_Kosten;
			}
			
			if ((force_overwrite) || (kopie.SteuerbelastungNach != this.SteuerbelastungNach)) {
				f.SteuerbelastungNach = this.SteuerbelastungNach;
			}
			
			if ((force_overwrite) || (kopie.Steuersatz != this.Steuersatz)) {
				f.Steuersatz = this.Steuersatz;
			}
			
			if ((force_overwrite) || (kopie.zuVersteuerndesEinkommen != this.zuVersteuerndesEinkommen)) {
				f.zuVersteuerndesEinkommen = this.zuVersteuerndesEinkommen;
			}
			
			if ((force_overwrite) || (kopie.Inflationsrate != this.Inflationsrate)) {
				f.Inflationsrate = this.Inflationsrate;
			}
			
			
		}
		
		/// <summary>
		/// Copies every value back. Ablaufalter is filled in place through its own
		/// fromFinanzplanerKern, so f.Ablaufalter must be non-null.
		/// </summary>
		public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LVRechnerEingaben f) {
			
			this.Notizen = f.Notizen;
			
			this.Versicherungsbeginn = f.Versicherungsbeginn;
			
			if (this.Ablaufalter == null) {
				this.Ablaufalter = new Alter();
			}
			
			this.Ablaufalter.fromFinanzplanerKern(f.Ablaufalter);
			
			this.Einzahlungsdauer = f.Einzahlungsdauer;
			
			this.Zahlungsweise = f.Zahlungsweise;
			
			this.Beitrag = f.Beitrag;
			
			this.Einmalanlage = f.Einmalanlage;
			
			this.Beitragsdynamik = f.Beitragsdynamik;
			
			this.BeitragsdynamikIntervall = f.BeitragsdynamikIntervall;
			
			this.LV_Rendite_nach_Kosten = f.LV_Rendite_nach_Kosten;
			
			this.SteuerbelastungNach = f.SteuerbelastungNach;
			
			this.Steuersatz = f.Steuersatz;
			
			this.zuVersteuerndesEinkommen = f.zuVersteuerndesEinkommen;
			
			this.Inflationsrate = f.Inflationsrate;
			
			
		}
		
	}
}
