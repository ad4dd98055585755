/*
 * Represents one body side as 21 independent booleans and moves them between the web service and
 * the core Rechner.GliedertaxeSeite. toFinanzplanerKern writes a field to the core only when
 * forced, or when the web value differs from the kopie snapshot. fromFinanzplanerKern copies all
 * 21 fields back unconditionally. Each field is read and written by name, so the names must match
 * the core type exactly.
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
	public class GliedertaxeSeite
	{
		/// <summary>
		/// Every field defaults to false. Nothing here stops several related fields, such as the
		/// different arm or leg levels, from being true at once.
		/// </summary>
		public Boolean Auge;

		public Boolean Gehoehr;

		public Boolean Arm_im_Schultergelenk;

		public Boolean Daumen;

		public Boolean Zeigefinger;

		public Boolean Mittelfinger;

		public Boolean Ringfinger;

		public Boolean Kleiner_Finger;

		public Boolean Hand_im_Handgelenk;

		public Boolean Arm_bis_oberhalb_des_Ellebogengelenks;

		public Boolean Arm_bis_unterhalb_des_Ellebogengelenks;

		public Boolean Bein_ueber_der_Mitte_des_Oberschenkels;

		public Boolean Bein_bis_zur_Mitte_des_Oberschenkels;

		public Boolean Bein_bis_unterhalb_des_Knies;

		public Boolean Bein_bis_zur_Mitte_des_Unterschenkels;

		public Boolean Fuss_im_Fußgelenk;

		public Boolean Grosser_Zeh;

		public Boolean Kleiner_Zeh;

		public Boolean Zeh1;

		public Boolean Zeh2;

		public Boolean Zeh3;

		

		public GliedertaxeSeite() {
			init();
			
		}
		
		/// <summary>
		/// Nothing to initialize: every field is a boolean that starts false.
		/// </summary>
		public void init() {
			

		}
		
		/// <summary>
		/// Example: with kopie.Daumen false, this.Daumen true and f.Daumen false, f.Daumen becomes
		/// true. If this.Daumen is also false, f.Daumen keeps its current value even if it differs.
		/// With force_overwrite true, all 21 values are copied. kopie must be non-null.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Rechner.GliedertaxeSeite f, Finanzplaner.Rechner.GliedertaxeSeite kopie, bool force_overwrite) {
			// Each block tests the flag first, so when forcing, the field on kopie is not compared
			// at all.
			if ((force_overwrite) || (kopie.Auge != this.Auge)) {
				f.Auge = this.Auge;
			}
			
			if ((force_overwrite) || (kopie.Gehoehr != this.Gehoehr)) {
				f.Gehoehr = this.Gehoehr;
			}
			
			if ((force_overwrite) || (kopie.Arm_im_Schultergelenk != this.Arm_im_Schultergelenk)) {
				f.Arm_im_Schultergelenk = this.Arm_im_Schultergelenk;
			}
			
			if ((force_overwrite) || (kopie.Daumen != this.Daumen)) {
				f.Daumen = this.Daumen;
			}
			
			if ((force_overwrite) || (kopie.Zeigefinger != this.Zeigefinger)) {
				f.Zeigefinger = this.Zeigefinger;
			}
			
			if ((force_overwrite) || (kopie.Mittelfinger != this.Mittelfinger)) {
				f.Mittelfinger = this.Mittelfinger;
			}
			
			if ((force_overwrite) || (kopie.Ringfinger != this.Ringfinger)) {
				f.Ringfinger = this.Ringfinger;
			}
			
			if ((force_overwrite) || (kopie.Kleiner_Finger != this.Kleiner_Finger)) {
				f.Kleiner_Finger = this.Kleiner_Finger;
			}
			
			if ((force_overwrite) || (kopie.Hand_im_Handgelenk != this.Hand_im_Handgelenk)) {
				f.Hand_im_Handgelenk = this.Hand_im_Handgelenk;
			}
			
			if ((force_overwrite) || (kopie.Arm_bis_oberhalb_des_Ellebogengelenks != this.Arm_bis_oberhalb_des_Ellebogengelenks)) {
				f.Arm_bis_oberhalb_des_Ellebogengelenks = this.Arm_bis_oberhalb_des_Ellebogengelenks;
			}
			
			if ((force_overwrite) || (kopie.Arm_bis_unterhalb_des_Ellebogengelenks != this.Arm_bis_unterhalb_des_Ellebogengelenks)) {
				f.Arm_bis_unterhalb_des_Ellebogengelenks = this.Arm_bis_unterhalb_des_Ellebogengelenks;
			}
			
			// Leg fields, like arm fields, are merged each on its own, so one request can change a
			// single level without touching the others.
			if ((force_overwrite) || (kopie.Bein_ueber_der_Mitte_des_Oberschenkels != this.Bein_ueber_der_Mitte_des_Oberschenkels)) {
				f.Bein_ueber_der_Mitte_des_Oberschenkels = this.Bein_ueber_der_Mitte_des_Oberschenkels;
			}
			
			if ((force_overwrite) || (kopie.Bein_bis_zur_Mitte_des_Oberschenkels != this.Bein_bis_zur_Mitte_des_Oberschenkels)) {
				f.Bein_bis_zur_Mitte_des_Oberschenkels = this.Bein_bis_zur_Mitte_des_Oberschenkels;
			}
			
			if ((force_overwrite) || (kopie.Bein_bis_unterhalb_des_Knies != this.Bein_bis_unterhalb_des_Knies)) {
				f.Bein_bis_unterhalb_des_Knies = this.Bein_bis_unterhalb_des_Knies;
			}
			
			if ((force_overwrite) || (kopie.Bein_bis_zur_Mitte_des_Unterschenkels != this.Bein_bis_zur_Mitte_des_Unterschenkels)) {
				f.Bein_bis_zur_Mitte_des_Unterschenkels = this.Bein_bis_zur_Mitte_des_Unterschenkels;
			}
			
			// The identifier contains ß on both sides; renaming it here needs the same change on
			// the core type.
			if ((force_overwrite) || (kopie.Fuss_im_Fußgelenk != this.Fuss_im_Fußgelenk)) {
				f.Fuss_im_Fußgelenk = this.Fuss_im_Fußgelenk;
			}
			
			if ((force_overwrite) || (kopie.Grosser_Zeh != this.Grosser_Zeh)) {
				f.Grosser_Zeh = this.Grosser_Zeh;
			}
			
			if ((force_overwrite) || (kopie.Kleiner_Zeh != this.Kleiner_Zeh)) {
				f.Kleiner_Zeh = this.Kleiner_Zeh;
			}
			
			// Zeh1 to Zeh3 are handled exactly like the named toes.
			if ((force_overwrite) || (kopie.Zeh1 != this.Zeh1)) {
				f.Zeh1 = this.Zeh1;
			}
			
			if ((force_overwrite) || (kopie.Zeh2 != this.Zeh2)) {
				f.Zeh2 = this.Zeh2;
			}
			
			if ((force_overwrite) || (kopie.Zeh3 != this.Zeh3)) {
				f.Zeh3 = this.Zeh3;
			}
			
			
		}
		
		/// <summary>
		/// Unconditional copy from the core side into this object; f must be non-null. Any web-side
		/// change not yet merged is lost.
		/// </summary>
		public void fromFinanzplanerKern(Finanzplaner.Rechner.GliedertaxeSeite f) {
			
			this.Auge = f.Auge;
			
			this.Gehoehr = f.Gehoehr;
			
			this.Arm_im_Schultergelenk = f.Arm_im_Schultergelenk;
			
			this.Daumen = f.Daumen;
			
			this.Zeigefinger = f.Zeigefinger;
			
			this.Mittelfinger = f.Mittelfinger;
			
			this.Ringfinger = f.Ringfinger;
			
			this.Kleiner_Finger = f.Kleiner_Finger;
			
			this.Hand_im_Handgelenk = f.Hand_im_Handgelenk;
			
			this.Arm_bis_oberhalb_des_Ellebogengelenks = f.Arm_bis_oberhalb_des_Ellebogengelenks;
			
			this.Arm_bis_unterhalb_des_Ellebogengelenks = f.Arm_bis_unterhalb_des_Ellebogengelenks;
			
			this.Bein_ueber_der_Mitte_des_Oberschenkels = f.Bein_ueber_der_Mitte_des_Oberschenkels;
			
			this.Bein_bis_zur_Mitte_des_Oberschenkels = f.Bein_bis_zur_Mitte_des_Oberschenkels;
			
			this.Bein_bis_unterhalb_des_Knies = f.Bein_bis_unterhalb_des_Knies;
			
			this.Bein_bis_zur_Mitte_des_Unterschenkels = f.Bein_bis_zur_Mitte_des_Unterschenkels;
			
			this.Fuss_im_Fußgelenk = f.Fuss_im_Fußgelenk;
			
			this.Grosser_Zeh = f.Grosser_Zeh;
			
			this.Kleiner_Zeh = f.Kleiner_Zeh;
			
			this.Zeh1 = f.Zeh1;
			
			this.Zeh2 = f.Zeh2;
			
			// Last of the 21 fields. A field added to the type needs a line here and a block in
			// toFinanzplanerKern, or it will not travel in that direction.
			this.Zeh3 = f.Zeh3;
			
			
		}
		
	}
}
