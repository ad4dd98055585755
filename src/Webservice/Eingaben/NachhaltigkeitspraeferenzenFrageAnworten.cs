/*
 * Holds the answer options of one question as a list and maps it to and from the core's list. In
 * both directions the target list is cleared and rebuilt entry by entry rather than merged.
 */
using System.Collections.Generic;
using System;
using System.DirectoryServices;

/*************************************************************
 * Eingaben des List< NachhaltigkeitspraeferenzenFrageAnwort >
 * 
 *************************************************************/
namespace Webservice.Eingaben
{
	[System.Serializable]
	public class NachhaltigkeitspraeferenzenFrageAnworten
	{
		public List<NachhaltigkeitspraeferenzenFrageAnwort> Antworten;		
		
		public NachhaltigkeitspraeferenzenFrageAnworten()
		{
			init();
		}
		
		public void init()
		{
			Antworten = new List<NachhaltigkeitspraeferenzenFrageAnwort>();
		}
		
		/// <summary>
		/// f's list is cleared first, so old entries disappear, and a null list here leaves f's
		/// list empty; kopie is not consulted. Each entry is mapped into a fresh core object passed
		/// as both target and baseline with force_overwrite true, which copies every field without
		/// comparing.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnworten f, Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnworten kopie, bool force_overwrite)
		{
			if(f.Antworten == null) { f.Antworten = new Finanzplaner.ViewModel.FpList<Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnwort>(); }
			f.Antworten.Clear();
			if(this.Antworten != null)
			{
				for(int i = 0; i < this.Antworten.Count; i++)
				{
					Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnwort vergleich = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnwort();
					this.Antworten[i].toFinanzplanerKern(vergleich, vergleich, true);
					f.Antworten.Add(vergleich);
				}
			}				
		}
		
		public void fromFinanzplanerKern(Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnworten f)
		{
			if(this.Antworten == null) { this.Antworten = new List<NachhaltigkeitspraeferenzenFrageAnwort>(); }
			this.Antworten.Clear();
			// f.Antworten must be non-null for the foreach. Entries are added in source order,
			// each as a new object.
			foreach(var eintrag in f.Antworten)
			{
				NachhaltigkeitspraeferenzenFrageAnwort t = new NachhaltigkeitspraeferenzenFrageAnwort();
				t.fromFinanzplanerKern(eintrag);
				this.Antworten.Add(t);
			}
		}
	}
}
