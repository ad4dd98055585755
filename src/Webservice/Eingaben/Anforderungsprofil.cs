/*
 * Carries a requirements profile between the web service and the Finanzplaner core model. The
 * profile holds a note, eight display flags and nine nested questions. toFinanzplanerKern writes a
 * value into the core object only when it differs from the kopie snapshot, or when force_overwrite
 * is set, and passes each question to AnforderungsprofilFrage.toFinanzplanerKern.
 * fromFinanzplanerKern copies in the other direction without any comparison. Both directions
 * recreate a null question before recursing into it.
 */
using System;
using Newtonsoft.Json;
using Webservice;
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Webservice.Eingaben;

namespace Webservice.Eingaben
{
	/// <summary>
	/// Plain data holder with public fields, marked Serializable so the runtime serializer can
	/// process it together with its nested questions.
	/// </summary>
	[Serializable()]
	public class Anforderungsprofil
	{
		/// <summary>
		/// Free-text note. The change check below uses string value equality, so equal text counts
		/// as unchanged, and null differs from an empty string.
		/// </summary>
		public String Notizen;

		public Boolean UnerfuellteSpaltenAnzeigen;

		public Boolean ZeigeBasisRente;

		public Boolean ZeigeDirektversicherung;

		public Boolean ZeigeUKasse;

		public Boolean ZeigeRiester;

		public Boolean ZeigeLeibrente;

		public Boolean ZeigeInvestmentanlage;

		public Boolean SpaltenbreiteAendern;

		/// <summary>
		/// Each of the nine question fields holds one AnforderungsprofilFrage. Both conversion
		/// methods handle them one by one, in the same order.
		/// </summary>
		public AnforderungsprofilFrage BeruflicherStatus;

		public AnforderungsprofilFrage Auszahlungszeitpunkt;

		public AnforderungsprofilFrage Kapital_oder_Rente;

		public AnforderungsprofilFrage Verfuegbarkeit;

		public AnforderungsprofilFrage Hartz_IV_Schutz;

		public AnforderungsprofilFrage Subventionen;

		public AnforderungsprofilFrage Steuerliche_Behandlung;

		public AnforderungsprofilFrage Hinterbliebenenregelung;

		public AnforderungsprofilFrage Rente_im_Ausland;

		

		/// <summary>
		/// Runs init so a newly constructed profile has no null questions. A question set to null
		/// afterwards is still tolerated by both conversion methods.
		/// </summary>
		public Anforderungsprofil() {
			init();
			
		}
		
		/// <summary>
		/// Replaces all nine questions with new default instances, so calling it on a filled
		/// profile discards every stored answer. The note and flags are left untouched.
		/// </summary>
		public void init() {
			

			this.BeruflicherStatus = new AnforderungsprofilFrage();

			this.Auszahlungszeitpunkt = new AnforderungsprofilFrage();

			this.Kapital_oder_Rente = new AnforderungsprofilFrage();

			this.Verfuegbarkeit = new AnforderungsprofilFrage();

			this.Hartz_IV_Schutz = new AnforderungsprofilFrage();

			this.Subventionen = new AnforderungsprofilFrage();

			this.Steuerliche_Behandlung = new AnforderungsprofilFrage();

			this.Hinterbliebenenregelung = new AnforderungsprofilFrage();

			this.Rente_im_Ausland = new AnforderungsprofilFrage();

		}
		
		/// <summary>
		/// Merges this web-side profile into the core object f, with kopie as the state the client
		/// last saw. A value is written only if it differs from kopie, so edits made to f in the
		/// meantime survive unless the client changed that same value. Example: kopie.ZeigeRiester
		/// false and this true gives f true; if this is also false, f keeps whatever it holds.
		/// kopie must be non-null, and so must each of its questions whose web-side counterpart is
		/// set.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Kundenverwaltung.Anforderungsprofil f, Finanzplaner.Kundenverwaltung.Anforderungsprofil kopie, bool force_overwrite) {
			// force_overwrite skips the comparison and copies unconditionally, but only for the
			// scalar fields at this level.
			if ((force_overwrite) || (kopie.Notizen != this.Notizen)) {
				f.Notizen = this.Notizen;
			}
			
			if ((force_overwrite) || (kopie.UnerfuellteSpaltenAnzeigen != this.UnerfuellteSpaltenAnzeigen)) {
				f.UnerfuellteSpaltenAnzeigen = this.UnerfuellteSpaltenAnzeigen;
			}
			
			if ((force_overwrite) || (kopie.ZeigeBasisRente != this.ZeigeBasisRente)) {
				f.ZeigeBasisRente = this.ZeigeBasisRente;
			}
			
			if ((force_overwrite) || (kopie.ZeigeDirektversicherung != this.ZeigeDirektversicherung)) {
				f.ZeigeDirektversicherung = this.ZeigeDirektversicherung;
			}
			
			if ((force_overwrite) || (kopie.ZeigeUKasse != this.ZeigeUKasse)) {
				f.ZeigeUKasse = this.ZeigeUKasse;
			}
			
			if ((force_overwrite) || (kopie.ZeigeRiester != this.ZeigeRiester)) {
				f.ZeigeRiester = this.ZeigeRiester;
			}
			
			if ((force_overwrite) || (kopie.ZeigeLeibrente != this.ZeigeLeibrente)) {
				f.ZeigeLeibrente = this.ZeigeLeibrente;
			}
			
			if ((force_overwrite) || (kopie.ZeigeInvestmentanlage != this.ZeigeInvestmentanlage)) {
				f.ZeigeInvestmentanlage = this.ZeigeInvestmentanlage;
			}
			
			if ((force_overwrite) || (kopie.SpaltenbreiteAendern != this.SpaltenbreiteAendern)) {
				f.SpaltenbreiteAendern = this.SpaltenbreiteAendern;
			}
			
			// Creates the target question if the core object lacks one, so the nested merge below
			// has something to write into.
			if (f.BeruflicherStatus == null) {
				f.BeruflicherStatus = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			// The nested merge always runs with force_overwrite false, even when this call was
			// forced, so answers are still filtered against kopie.
			if (this.BeruflicherStatus != null) {
this.BeruflicherStatus.toFinanzplanerKern(f.BeruflicherStatus, kopie.BeruflicherStatus, false);

			}
			else {
				// A missing web-side question resets the core question to a fresh default
				// instance, whatever f or kopie held.
				f.BeruflicherStatus = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			// Auszahlungszeitpunkt and the seven questions after it follow the same create,
			// merge-or-reset pattern as BeruflicherStatus.
			if (f.Auszahlungszeitpunkt == null) {
				f.Auszahlungszeitpunkt = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (this.Auszahlungszeitpunkt != null) {
this.Auszahlungszeitpunkt.toFinanzplanerKern(f.Auszahlungszeitpunkt, kopie.Auszahlungszeitpunkt, false);

			}
			else {
				f.Auszahlungszeitpunkt = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (f.Kapital_oder_Rente == null) {
				f.Kapital_oder_Rente = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (this.Kapital_oder_Rente != null) {
this.Kapital_oder_Rente.toFinanzplanerKern(f.Kapital_oder_Rente, kopie.Kapital_oder_Rente, false);

			}
			else {
				f.Kapital_oder_Rente = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (f.Verfuegbarkeit == null) {
				f.Verfuegbarkeit = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (this.Verfuegbarkeit != null) {
this.Verfuegbarkeit.toFinanzplanerKern(f.Verfuegbarkeit, kopie.Verfuegbarkeit, false);

			}
			else {
				f.Verfuegbarkeit = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (f.Hartz_IV_Schutz == null) {
				f.Hartz_IV_Schutz = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (this.Hartz_IV_Schutz != null) {
this.Hartz_IV_Schutz.toFinanzplanerKern(f.Hartz_IV_Schutz, kopie.Hartz_IV_Schutz, false);

			}
			else {
				f.Hartz_IV_Schutz = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (f.Subventionen == null) {
				f.Subventionen = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (this.Subventionen != null) {
this.Subventionen.toFinanzplanerKern(f.Subventionen, kopie.Subventionen, false);

			}
			else {
				f.Subventionen = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (f.Steuerliche_Behandlung == null) {
				f.Steuerliche_Behandlung = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (this.Steuerliche_Behandlung != null) {
this.Steuerliche_Behandlung.toFinanzplanerKern(f.Steuerliche_Behandlung, kopie.Steuerliche_Behandlung, false);

			}
			else {
				f.Steuerliche_Behandlung = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (f.Hinterbliebenenregelung == null) {
				f.Hinterbliebenenregelung = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (this.Hinterbliebenenregelung != null) {
this.Hinterbliebenenregelung.toFinanzplanerKern(f.Hinterbliebenenregelung, kopie.Hinterbliebenenregelung, false);

			}
			else {
				f.Hinterbliebenenregelung = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (f.Rente_im_Ausland == null) {
				f.Rente_im_Ausland = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			if (this.Rente_im_Ausland != null) {
this.Rente_im_Ausland.toFinanzplanerKern(f.Rente_im_Ausland, kopie.Rente_im_Ausland, false);

			}
			else {
				f.Rente_im_Ausland = new Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage();
			}
			
			
		}
		
		/// <summary>
		/// Overwrites every field of this object from the core profile, with no comparison and no
		/// flag; f must be non-null.
		/// </summary>
		public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Anforderungsprofil f) {
			
			this.Notizen = f.Notizen;
			
			this.UnerfuellteSpaltenAnzeigen = f.UnerfuellteSpaltenAnzeigen;
			
			this.ZeigeBasisRente = f.ZeigeBasisRente;
			
			this.ZeigeDirektversicherung = f.ZeigeDirektversicherung;
			
			this.ZeigeUKasse = f.ZeigeUKasse;
			
			this.ZeigeRiester = f.ZeigeRiester;
			
			this.ZeigeLeibrente = f.ZeigeLeibrente;
			
			this.ZeigeInvestmentanlage = f.ZeigeInvestmentanlage;
			
			this.SpaltenbreiteAendern = f.SpaltenbreiteAendern;
			
			// Recreates the question if it was left null, so the nested copy has a target.
			if (this.BeruflicherStatus == null) {
				this.BeruflicherStatus = new AnforderungsprofilFrage();
			}
			
			// The nested copy reads the fields of f.BeruflicherStatus directly, so each core-side
			// question must be non-null here.
			this.BeruflicherStatus.fromFinanzplanerKern(f.BeruflicherStatus);
			
			if (this.Auszahlungszeitpunkt == null) {
				this.Auszahlungszeitpunkt = new AnforderungsprofilFrage();
			}
			
			this.Auszahlungszeitpunkt.fromFinanzplanerKern(f.Auszahlungszeitpunkt);
			
			if (this.Kapital_oder_Rente == null) {
				this.Kapital_oder_Rente = new AnforderungsprofilFrage();
			}
			
			this.Kapital_oder_Rente.fromFinanzplanerKern(f.Kapital_oder_Rente);
			
			if (this.Verfuegbarkeit == null) {
				this.Verfuegbarkeit = new AnforderungsprofilFrage();
			}
			
			this.Verfuegbarkeit.fromFinanzplanerKern(f.Verfuegbarkeit);
			
			if (this.Hartz_IV_Schutz == null) {
				this.Hartz_IV_Schutz = new AnforderungsprofilFrage();
			}
			
			this.Hartz_IV_Schutz.fromFinanzplanerKern(f.Hartz_IV_Schutz);
			
			if (this.Subventionen == null) {
				this.Subventionen = new AnforderungsprofilFrage();
			}
			
			this.Subventionen.fromFinanzplanerKern(f.Subventionen);
			
			if (this.Steuerliche_Behandlung == null) {
				this.Steuerliche_Behandlung = new AnforderungsprofilFrage();
			}
			
			this.Steuerliche_Behandlung.fromFinanzplanerKern(f.Steuerliche_Behandlung);
			
			if (this.Hinterbliebenenregelung == null) {
				this.Hinterbliebenenregelung = new AnforderungsprofilFrage();
			}
			
			this.Hinterbliebenenregelung.fromFinanzplanerKern(f.Hinterbliebenenregelung);
			
			if (this.Rente_im_Ausland == null) {
				this.Rente_im_Ausland = new AnforderungsprofilFrage();
			}
			
			// After this step the web object mirrors f, so a later unforced toFinanzplanerKern
			// against a kopie with the same values writes nothing.
			this.Rente_im_Ausland.fromFinanzplanerKern(f.Rente_im_Ausland);
			
			
		}
		
	}
}
