/*
 * Wraps the Aktiv flag of a single answer option and maps it to and from the core class of the
 * same name.
 */
using System;
using System.DirectoryServices;

/*************************************************************
 * Eingaben des NachhaltigkeitspraeferenzenFrageAnwort
 * 
 *************************************************************/
namespace Webservice.Eingaben
{
	[System.Serializable]
	public class NachhaltigkeitspraeferenzenFrageAnwort
	{
		public bool Aktiv;		
		
		public NachhaltigkeitspraeferenzenFrageAnwort()
		{
			init();
		}
		
		public void init()
		{
		}
		
		/// <summary>
		/// Copies Aktiv when forced or when it differs from kopie's. The list mapper passes one
		/// fresh object as both f and kopie with force_overwrite true, so the flag is always
		/// written there.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnwort f, Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnwort kopie, bool force_overwrite)
		{
			if(force_overwrite || kopie.Aktiv != Aktiv)
			{
				f.Aktiv = this.Aktiv;				
			}			
		}
		
		public void fromFinanzplanerKern(Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen.NachhaltigkeitspraeferenzenFrageAnwort f)
		{
			this.Aktiv = f.Aktiv;
		}
	}
}
