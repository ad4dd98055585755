/*
 * Bundles the UnfallrentenRechner inputs: two numbers, a note, a Gliedertaxe, and for each of the
 * Berufsunfall and Freizeitunfall proposals a flag, a degree and a tariff. toFinanzplanerKern
 * merges the scalars with the compare-to-kopie rule and hands the three nested objects to their
 * own toFinanzplanerKern methods. fromFinanzplanerKern copies everything back, recreating a nested
 * object first if it is null.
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
	public class UnfallrentenRechnerEingaben
	{
		public double RenditeKapital;

		public double Einmalkosten;

		public String Notizen;

		/// <summary>
		/// Nested limb table, converted through the methods of Gliedertaxe rather than field by
		/// field here.
		/// </summary>
		public Gliedertaxe Gliedertaxe;

		public Boolean VorschlagBerufsunfallVerbesserteGliedertaxe;

		public double VorschlagBerufsunfallInvaliditaetsgrad;

		public UnfallTarifEingaben VorschlagBerufsunfallTarif;

		public Boolean VorschlagFreizeitunfallVerbesserteGliedertaxe;

		public double VorschlagFreizeitunfallInvaliditaetsgrad;

		public UnfallTarifEingaben VorschlagFreizeitunfallTarif;

		

		public UnfallrentenRechnerEingaben() {
			init();
			
		}
		
		/// <summary>
		/// Creates the Gliedertaxe and both tariff objects, so all three nested references start
		/// non-null.
		/// </summary>
		public void init() {
			this.Gliedertaxe = new Gliedertaxe();

			this.VorschlagBerufsunfallTarif = new UnfallTarifEingaben();

			this.VorschlagFreizeitunfallTarif = new UnfallTarifEingaben();

		}
		
		/// <summary>
		/// kopie must be non-null, and so must each of its three nested objects whose web-side
		/// counterpart is set, since they are passed on and read without checks.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Kundenverwaltung.UnfallrentenRechnerEingaben f, Finanzplaner.Kundenverwaltung.UnfallrentenRechnerEingaben kopie, bool force_overwrite) {
			if ((force_overwrite) || (kopie.RenditeKapital != this.RenditeKapital)) {
				f.RenditeKapital = this.RenditeKapital;
			}
			
			if ((force_overwrite) || (kopie.Einmalkosten != this.Einmalkosten)) {
				f.Einmalkosten = this.Einmalkosten;
			}
			
			if ((force_overwrite) || (kopie.Notizen != this.Notizen)) {
				f.Notizen = this.Notizen;
			}
			
			// Guarantees a core Gliedertaxe to merge into before delegating.
			if (f.Gliedertaxe == null) {
				f.Gliedertaxe = new Finanzplaner.Rechner.Gliedertaxe();
			}
			
			if (this.Gliedertaxe != null) {
// force_overwrite is not passed on, so nested values are compared against kopie.Gliedertaxe even
// in a forced merge.
this.Gliedertaxe.toFinanzplanerKern(f.Gliedertaxe, kopie.Gliedertaxe, false);

			}
			else {
				// A null web-side Gliedertaxe replaces the core one with a default instance,
				// dropping all its sides and flags.
				f.Gliedertaxe = new Finanzplaner.Rechner.Gliedertaxe();
			}
			
			if ((force_overwrite) || (kopie.VorschlagBerufsunfallVerbesserteGliedertaxe != this.VorschlagBerufsunfallVerbesserteGliedertaxe)) {
				f.VorschlagBerufsunfallVerbesserteGliedertaxe = this.VorschlagBerufsunfallVerbesserteGliedertaxe;
			}
			
			if ((force_overwrite) || (kopie.VorschlagBerufsunfallInvaliditaetsgrad != this.VorschlagBerufsunfallInvaliditaetsgrad)) {
				f.VorschlagBerufsunfallInvaliditaetsgrad = this.VorschlagBerufsunfallInvaliditaetsgrad;
			}
			
			// The Berufsunfall tariff follows the same create, merge-or-reset pattern, again with
			// force_overwrite false.
			if (f.VorschlagBerufsunfallTarif == null) {
				f.VorschlagBerufsunfallTarif = new Finanzplaner.UnfallTarifEingaben();
			}
			
			if (this.VorschlagBerufsunfallTarif != null) {
this.VorschlagBerufsunfallTarif.toFinanzplanerKern(f.VorschlagBerufsunfallTarif, kopie.VorschlagBerufsunfallTarif, false);

			}
			else {
				f.VorschlagBerufsunfallTarif = new Finanzplaner.UnfallTarifEingaben();
			}
			
			if ((force_overwrite) || (kopie.VorschlagFreizeitunfallVerbesserteGliedertaxe != this.VorschlagFreizeitunfallVerbesserteGliedertaxe)) {
				f.VorschlagFreizeitunfallVerbesserteGliedertaxe = this.VorschlagFreizeitunfallVerbesserteGliedertaxe;
			}
			
			if ((force_overwrite) || (kopie.VorschlagFreizeitunfallInvaliditaetsgrad != this.VorschlagFreizeitunfallInvaliditaetsgrad)) {
				f.VorschlagFreizeitunfallInvaliditaetsgrad = this.VorschlagFreizeitunfallInvaliditaetsgrad;
			}
			
			// The Freizeitunfall tariff gets the same pattern, handled independently of the
			// Berufsunfall tariff.
			if (f.VorschlagFreizeitunfallTarif == null) {
				f.VorschlagFreizeitunfallTarif = new Finanzplaner.UnfallTarifEingaben();
			}
			
			if (this.VorschlagFreizeitunfallTarif != null) {
this.VorschlagFreizeitunfallTarif.toFinanzplanerKern(f.VorschlagFreizeitunfallTarif, kopie.VorschlagFreizeitunfallTarif, false);

			}
			else {
				f.VorschlagFreizeitunfallTarif = new Finanzplaner.UnfallTarifEingaben();
			}
			
			
		}
		
		/// <summary>
		/// Reverse copy without comparison. f and its three nested objects must be non-null,
		/// because they are read directly.
		/// </summary>
		public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.UnfallrentenRechnerEingaben f) {
			
			this.RenditeKapital = f.RenditeKapital;
			
			this.Einmalkosten = f.Einmalkosten;
			
			this.Notizen = f.Notizen;
			
			if (this.Gliedertaxe == null) {
				this.Gliedertaxe = new Gliedertaxe();
			}
			
			this.Gliedertaxe.fromFinanzplanerKern(f.Gliedertaxe);
			
			this.VorschlagBerufsunfallVerbesserteGliedertaxe = f.VorschlagBerufsunfallVerbesserteGliedertaxe;
			
			this.VorschlagBerufsunfallInvaliditaetsgrad = f.VorschlagBerufsunfallInvaliditaetsgrad;
			
			if (this.VorschlagBerufsunfallTarif == null) {
				this.VorschlagBerufsunfallTarif = new UnfallTarifEingaben();
			}
			
			this.VorschlagBerufsunfallTarif.fromFinanzplanerKern(f.VorschlagBerufsunfallTarif);
			
			this.VorschlagFreizeitunfallVerbesserteGliedertaxe = f.VorschlagFreizeitunfallVerbesserteGliedertaxe;
			
			this.VorschlagFreizeitunfallInvaliditaetsgrad = f.VorschlagFreizeitunfallInvaliditaetsgrad;
			
			if (this.VorschlagFreizeitunfallTarif == null) {
				this.VorschlagFreizeitunfallTarif = new UnfallTarifEingaben();
			}
			
			// Last nested copy; any web-side value not merged before this call is overwritten with
			// the state of f.
			this.VorschlagFreizeitunfallTarif.fromFinanzplanerKern(f.VorschlagFreizeitunfallTarif);
			
			
		}
		
	}
}
