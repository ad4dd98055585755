/*
 * Holds a left and a right body side plus three sense flags, and converts them to and from the
 * core Gliedertaxe type. Each side is delegated to GliedertaxeSeite. The sides are merged before
 * the flags, and neither step depends on the other.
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
	public class Gliedertaxe
	{
		public GliedertaxeSeite Links;

		public GliedertaxeSeite Rechts;

		public Boolean Geruchssinn;

		public Boolean Stimme;

		public Boolean Geschmackssinn;

		

		public Gliedertaxe() {
			init();
			
		}
		
		/// <summary>
		/// Creates both sides, so a new object can be merged without null checks.
		/// </summary>
		public void init() {
			this.Links = new GliedertaxeSeite();

			this.Rechts = new GliedertaxeSeite();

		}
		
		/// <summary>
		/// The side merges always pass force_overwrite false; the flag affects only Geruchssinn,
		/// Stimme and Geschmackssinn. A null web-side side resets the core side to a default
		/// instance.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Rechner.Gliedertaxe f, Finanzplaner.Rechner.Gliedertaxe kopie, bool force_overwrite) {
			if (f.Links == null) {
				f.Links = new Finanzplaner.Rechner.GliedertaxeSeite();
			}
			
			if (this.Links != null) {
this.Links.toFinanzplanerKern(f.Links, kopie.Links, false);

			}
			else {
				f.Links = new Finanzplaner.Rechner.GliedertaxeSeite();
			}
			
			if (f.Rechts == null) {
				f.Rechts = new Finanzplaner.Rechner.GliedertaxeSeite();
			}
			
			if (this.Rechts != null) {
this.Rechts.toFinanzplanerKern(f.Rechts, kopie.Rechts, false);

			}
			else {
				f.Rechts = new Finanzplaner.Rechner.GliedertaxeSeite();
			}
			
			if ((force_overwrite) || (kopie.Geruchssinn != this.Geruchssinn)) {
				f.Geruchssinn = this.Geruchssinn;
			}
			
			if ((force_overwrite) || (kopie.Stimme != this.Stimme)) {
				f.Stimme = this.Stimme;
			}
			
			if ((force_overwrite) || (kopie.Geschmackssinn != this.Geschmackssinn)) {
				f.Geschmackssinn = this.Geschmackssinn;
			}
			
			
		}
		
		/// <summary>
		/// Copies back without comparison; f.Links and f.Rechts must be non-null for the nested
		/// copies.
		/// </summary>
		public void fromFinanzplanerKern(Finanzplaner.Rechner.Gliedertaxe f) {
			
			if (this.Links == null) {
				this.Links = new GliedertaxeSeite();
			}
			
			this.Links.fromFinanzplanerKern(f.Links);
			
			if (this.Rechts == null) {
				this.Rechts = new GliedertaxeSeite();
			}
			
			this.Rechts.fromFinanzplanerKern(f.Rechts);
			
			this.Geruchssinn = f.Geruchssinn;
			
			this.Stimme = f.Stimme;
			
			this.Geschmackssinn = f.Geschmackssinn;
			
			
		}
		
	}
}
