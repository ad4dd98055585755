/*
 * Holds eight sustainability-preference questions, Frage0 to Frage7, on the web service side and
 * maps them to and from the core class of the same name. Each question is a
 * NachhaltigkeitspraeferenzenFrage with three answer lists and a remark. The class has no scalar
 * fields of its own, so force_overwrite is accepted but never read here, and all work goes to the
 * questions. Each question is handed f's and kopie's question in the same slot.
 * fromFinanzplanerKern walks the same eight slots back from the core.
 */
using System;
using System.DirectoryServices;

/*************************************************************
 * Eingaben des NachhaltigkeitspraeferenzenEingaben
 * 
 *************************************************************/
namespace Webservice.Eingaben
{
	[System.Serializable]
	public class NachhaltigkeitspraeferenzenEingaben
	{
		public NachhaltigkeitspraeferenzenFrage Frage0;		
		public NachhaltigkeitspraeferenzenFrage Frage1;		
		public NachhaltigkeitspraeferenzenFrage Frage2;		
		public NachhaltigkeitspraeferenzenFrage Frage3;		
		public NachhaltigkeitspraeferenzenFrage Frage4;		
		public NachhaltigkeitspraeferenzenFrage Frage5;		
		public NachhaltigkeitspraeferenzenFrage Frage6;		
		public NachhaltigkeitspraeferenzenFrage Frage7;		
		
		/// <summary>
		/// Because the constructor runs init, all eight questions start as fresh, empty instances.
		/// </summary>
		public NachhaltigkeitspraeferenzenEingaben()
		{
			init();
		}
		
		/// <summary>
		/// Calling init again drops any answers and remarks the questions already hold.
		/// </summary>
		public void init()
		{
			Frage0 = new NachhaltigkeitspraeferenzenFrage();
			Frage1 = new NachhaltigkeitspraeferenzenFrage();
			Frage2 = new NachhaltigkeitspraeferenzenFrage();
			Frage3 = new NachhaltigkeitspraeferenzenFrage();
			Frage4 = new NachhaltigkeitspraeferenzenFrage();
			Frage5 = new NachhaltigkeitspraeferenzenFrage();
			Frage6 = new NachhaltigkeitspraeferenzenFrage();
			Frage7 = new NachhaltigkeitspraeferenzenFrage();
		}
		
		/// <summary>
		/// For each slot, f first gets an instance if it has none. Then either this question copies
		/// itself into it against kopie's question with force_overwrite false, or, if this slot is
		/// null, f's question is replaced with a new empty one and whatever it held is lost. kopie
		/// must have all eight questions set, because each nested call reads from them.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenEingaben f, Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenEingaben kopie, bool force_overwrite)
		{
			// Creating f.Frage0 first matters only for the copy path; the else branch replaces it
			// anyway.
			if(f.Frage0 == null) { f.Frage0 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage(); }
			if(Frage0 != null)
			{
				Frage0.toFinanzplanerKern(f.Frage0, kopie.Frage0, false);
			}
			else
			{
				f.Frage0 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage();
			} 
			
			if(f.Frage1 == null) { f.Frage1 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage(); }
			if(Frage1 != null)
			{
				Frage1.toFinanzplanerKern(f.Frage1, kopie.Frage1, false);
			}
			else
			{
				f.Frage1 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage();
			} 
			
			if(f.Frage2 == null) { f.Frage2 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage(); }
			if(Frage2 != null)
			{
				Frage2.toFinanzplanerKern(f.Frage2, kopie.Frage2, false);
			}
			else
			{
				f.Frage2 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage();
			} 
			
			if(f.Frage3 == null) { f.Frage3 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage(); }
			if(Frage3 != null)
			{
				Frage3.toFinanzplanerKern(f.Frage3, kopie.Frage3, false);
			}
			else
			{
				f.Frage3 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage();
			} 
			
			if(f.Frage4 == null) { f.Frage4 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage(); }
			if(Frage4 != null)
			{
				Frage4.toFinanzplanerKern(f.Frage4, kopie.Frage4, false);
			}
			else
			{
				f.Frage4 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage();
			} 
			
			if(f.Frage5 == null) { f.Frage5 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage(); }
			if(Frage5 != null)
			{
				Frage5.toFinanzplanerKern(f.Frage5, kopie.Frage5, false);
			}
			else
			{
				f.Frage5 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage();
			} 
			
			if(f.Frage6 == null) { f.Frage6 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage(); }
			if(Frage6 != null)
			{
				Frage6.toFinanzplanerKern(f.Frage6, kopie.Frage6, false);
			}
			else
			{
				f.Frage6 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage();
			} 
			
			if(f.Frage7 == null) { f.Frage7 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage(); }
			if(Frage7 != null)
			{
				Frage7.toFinanzplanerKern(f.Frage7, kopie.Frage7, false);
			}
			else
			{
				f.Frage7 = new Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrage();
			}	
		}
		
		/// <summary>
		/// Missing questions on this side are recreated before copying, so afterwards all eight
		/// slots are set. f must supply all eight, because each nested call reads its answer lists.
		/// </summary>
		public void fromFinanzplanerKern(Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenEingaben f)
		{
			if (this.Frage0 == null) { this.Frage0 = new NachhaltigkeitspraeferenzenFrage(); }
			this.Frage0.fromFinanzplanerKern(f.Frage0);
			
			if (this.Frage1 == null) { this.Frage1 = new NachhaltigkeitspraeferenzenFrage(); }
			this.Frage1.fromFinanzplanerKern(f.Frage1);
			
			if (this.Frage2 == null) { this.Frage2 = new NachhaltigkeitspraeferenzenFrage(); }
			this.Frage2.fromFinanzplanerKern(f.Frage2);
			
			if (this.Frage3 == null) { this.Frage3 = new NachhaltigkeitspraeferenzenFrage(); }
			this.Frage3.fromFinanzplanerKern(f.Frage3);
			
			if (this.Frage4 == null) { this.Frage4 = new NachhaltigkeitspraeferenzenFrage(); }
			this.Frage4.fromFinanzplanerKern(f.Frage4);
			
			if (this.Frage5 == null) { this.Frage5 = new NachhaltigkeitspraeferenzenFrage(); }
			this.Frage5.fromFinanzplanerKern(f.Frage5);
			
			if (this.Frage6 == null) { this.Frage6 = new NachhaltigkeitspraeferenzenFrage(); }
			this.Frage6.fromFinanzplanerKern(f.Frage6);
			
			// Frage7 is the last slot; another question would need its own field, an init line and
			// a block in both mapping methods.
			if (this.Frage7 == null) { this.Frage7 = new NachhaltigkeitspraeferenzenFrage(); }
			this.Frage7.fromFinanzplanerKern(f.Frage7);
		}
	}
}
