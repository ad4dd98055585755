/*
 * Mirrors one core-model profile question, with two flags and two answer fields. It is merged into
 * the core with the same compare-to-kopie rule as the enclosing profile and copied back
 * unconditionally.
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
	public class AnforderungsprofilFrage
	{
		public Boolean Ist_KO;

		public Boolean Ausgewaehlt;

		public int Antwort;

		public eAntwortAnforderungsprofil Antwort2;

		

		public AnforderungsprofilFrage() {
			init();
			
		}
		
		public void init() {
			

		}
		
		/// <summary>
		/// Writes a field only if forced or if it differs from kopie; kopie must be non-null.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage f, Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage kopie, bool force_overwrite) {
			if ((force_overwrite) || (kopie.Ist_KO != this.Ist_KO)) {
				f.Ist_KO = this.Ist_KO;
			}
			
			if ((force_overwrite) || (kopie.Ausgewaehlt != this.Ausgewaehlt)) {
				f.Ausgewaehlt = this.Ausgewaehlt;
			}
			
			if ((force_overwrite) || (kopie.Antwort != this.Antwort)) {
				f.Antwort = this.Antwort;
			}
			
			if ((force_overwrite) || (kopie.Antwort2 != this.Antwort2)) {
				f.Antwort2 = this.Antwort2;
			}
			
			
		}
		
		/// <summary>
		/// Copies all four fields from f unconditionally; f must be non-null.
		/// </summary>
		public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.AnforderungsprofilFrage f) {
			
			this.Ist_KO = f.Ist_KO;
			
			this.Ausgewaehlt = f.Ausgewaehlt;
			
			this.Antwort = f.Antwort;
			
			this.Antwort2 = f.Antwort2;
			
		}
		
	}
}
