/*
 * Carries the DeckungsstockLV inputs on the web service side and maps them to and from the
 * calculation core's class of the same name. toFinanzplanerKern writes into a core object f. It
 * copies the flag only when forced or when it differs from the baseline kopie, and hands both
 * Anlageverteilung parts down together with kopie's matching parts. fromFinanzplanerKern copies
 * everything back without comparing.
 */
using System;
using System.DirectoryServices;

/*************************************************************
 * Eingaben des DeckungsstockLV
 * 
 *************************************************************/
namespace Webservice.Eingaben
{
	[System.Serializable]
	public class DeckungsstockLVEingaben
	{
		public LVCheckEingabenAnlageverteilung Anlageverteilung;		
		public bool ZeigeEigeneAnlageverteilung;		
		public LVCheckEingabenAnlageverteilung EigeneAnlageverteilung;		
		
		public DeckungsstockLVEingaben()
		{
			init();
		}
		
		public void init()
		{
			Anlageverteilung = new LVCheckEingabenAnlageverteilung();
			EigeneAnlageverteilung = new LVCheckEingabenAnlageverteilung();
		}
		
		/// <summary>
		/// Nested parts always get force_overwrite false, so they are compared against kopie's
		/// parts even when the caller forces; kopie therefore needs its Anlageverteilung parts set.
		/// A null part here replaces f's part with a fresh empty one instead of copying into it.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Rechner.DeckungsstockLVEingaben f, Finanzplaner.Rechner.DeckungsstockLVEingaben kopie, bool force_overwrite)
		{
			if(f.Anlageverteilung == null) { f.Anlageverteilung = new Finanzplaner.Rechner.LVCheckEingabenAnlageverteilung(); }
			if(Anlageverteilung != null)
			{
				Anlageverteilung.toFinanzplanerKern(f.Anlageverteilung, kopie.Anlageverteilung, false);
			}
			else
			{
				f.Anlageverteilung = new Finanzplaner.Rechner.LVCheckEingabenAnlageverteilung();
			} 
			
			if(force_overwrite || kopie.ZeigeEigeneAnlageverteilung != ZeigeEigeneAnlageverteilung)
			{
				f.ZeigeEigeneAnlageverteilung = this.ZeigeEigeneAnlageverteilung;				
			}
			
			if(f.EigeneAnlageverteilung == null) { f.EigeneAnlageverteilung = new Finanzplaner.Rechner.LVCheckEingabenAnlageverteilung(); }
			if(EigeneAnlageverteilung != null)
			{
				EigeneAnlageverteilung.toFinanzplanerKern(f.EigeneAnlageverteilung, kopie.EigeneAnlageverteilung, false);
			}
			else
			{
				f.EigeneAnlageverteilung = new Finanzplaner.Rechner.LVCheckEingabenAnlageverteilung();
			}	
		}
		
		public void fromFinanzplanerKern(Finanzplaner.Rechner.DeckungsstockLVEingaben f)
		{
			// A missing part is recreated first so the copy-back call has a target; afterwards
			// both parts on this side are set.
			if (this.Anlageverteilung == null) { this.Anlageverteilung = new LVCheckEingabenAnlageverteilung(); }
			this.Anlageverteilung.fromFinanzplanerKern(f.Anlageverteilung);
			
			this.ZeigeEigeneAnlageverteilung = f.ZeigeEigeneAnlageverteilung;
			
			if (this.EigeneAnlageverteilung == null) { this.EigeneAnlageverteilung = new LVCheckEingabenAnlageverteilung(); }
			this.EigeneAnlageverteilung.fromFinanzplanerKern(f.EigeneAnlageverteilung);
		}
	}
}
