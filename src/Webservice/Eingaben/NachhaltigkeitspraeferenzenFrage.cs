/*
 * Models one sustainability-preference question as three answer lists, Antworten1 to Antworten3,
 * plus a free-text remark, mapped to and from the core class of the same name. toFinanzplanerKern
 * sends each answer list into f's matching list, where it is rebuilt from scratch. It copies the
 * remark only when forced or changed against kopie. fromFinanzplanerKern copies all four parts
 * back.
 */
using System;
using System.DirectoryServices;

/*************************************************************
 * Eingaben des NachhaltigkeitspraeferenzenFrage
 * 
 *************************************************************/
namespace Webservice.Eingaben
{
	[System.Serializable]
	public class NachhaltigkeitspraeferenzenFrage
	{
		public NachhaltigkeitspraeferenzenFrageAnworten Antworten1;		
		public NachhaltigkeitspraeferenzenFrageAnworten Antworten2;		
		public NachhaltigkeitspraeferenzenFrageAnworten Antworten3;		
		public string Bemerkungen;		
		
		public NachhaltigkeitspraeferenzenFrage()
		{
			init();
		}
		
		/// <summary>
		/// Each of the three answer lists gets a fresh container holding an empty list; Bemerkungen
		/// stays null.
		/// </summary>
		public void init()
		{
			Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten();
			Antworten2 = new NachhaltigkeitspraeferenzenFrageAnworten();
			Antworten3 = new NachhaltigkeitspraeferenzenFrageAnworten();
		}
		
		/// <summary>
		/// The answer lists are passed kopie's lists, but the list mapping clears and refills f's
		/// list without reading them, so the change-only rule applies here only to Bemerkungen.
		/// kopie must still be non-null, since its list fields are read.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage f, Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage kopie, bool force_overwrite)
		{
			if(f.Antworten1 == null) { f.Antworten1 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnworten(); }
			if(Antworten1 != null)
			{
				Antworten1.toFinanzplanerKern(f.Antworten1, kopie.Antworten1, false);
			}
			else
			{
				// A null answer list here leaves f with a new empty list instead of keeping its
				// old answers.
				f.Antworten1 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnworten();
			} 
			
			if(f.Antworten2 == null) { f.Antworten2 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnworten(); }
			if(Antworten2 != null)
			{
				Antworten2.toFinanzplanerKern(f.Antworten2, kopie.Antworten2, false);
			}
			else
			{
				f.Antworten2 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnworten();
			} 
			
			if(f.Antworten3 == null) { f.Antworten3 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnworten(); }
			if(Antworten3 != null)
			{
				Antworten3.toFinanzplanerKern(f.Antworten3, kopie.Antworten3, false);
			}
			else
			{
				f.Antworten3 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnworten();
			} 
			
			// NachhaltigkeitspraeferenzenEingaben calls this with false, so the remark is written
			// only when its string content differs from kopie's.
			if(force_overwrite || kopie.Bemerkungen != Bemerkungen)
			{
				f.Bemerkungen = this.Bemerkungen;				
			}			
		}
		
		public void fromFinanzplanerKern(Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage f)
		{
			// Recreating a missing list first means the copy-back always has a target; f's answer
			// lists must be non-null.
			if (this.Antworten1 == null) { this.Antworten1 = new NachhaltigkeitspraeferenzenFrageAnworten(); }
			this.Antworten1.fromFinanzplanerKern(f.Antworten1);
			
			if (this.Antworten2 == null) { this.Antworten2 = new NachhaltigkeitspraeferenzenFrageAnworten(); }
			this.Antworten2.fromFinanzplanerKern(f.Antworten2);
			
			if (this.Antworten3 == null) { this.Antworten3 = new NachhaltigkeitspraeferenzenFrageAnworten(); }
			this.Antworten3.fromFinanzplanerKern(f.Antworten3);
			
			this.Bemerkungen = f.Bemerkungen;
		}
	}
}
