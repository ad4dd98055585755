/*
 * Holds one Berechnung parameter set of the guarantee simulation: description, duration, savings
 * contribution, lump sum, guarantee rate, free-investment yield and guarantee level, all flat
 * fields with no nested objects. toFinanzplanerKern copies a field into the core object f only
 * when forced or when it differs from the baseline kopie. fromFinanzplanerKern copies all seven
 * back without comparing.
 */
using System;
using System.DirectoryServices;

/*************************************************************
 * Eingaben des GarantieSimulationEingaben_Berechnung
 * 
 *************************************************************/
namespace Webservice.Eingaben
{
	[System.Serializable]
	public class GarantieSimulationEingabenBerechnung
	{
		public string Beschreibung;		
		public int Anlagedauer;		
		public double Sparbeitrag;		
		public double Einmalanlage;		
		public double Garantiezinssatz;		
		public double RenditeFreieAnlage;		
		public double Garantieniveau;		
		
		public GarantieSimulationEingabenBerechnung()
		{
			init();
		}
		
		/// <summary>
		/// There is nothing to set up, since every field is a number or a string, and the string
		/// starts as null.
		/// </summary>
		public void init()
		{
		}
		
		/// <summary>
		/// When called from GarantieSimulationEingaben, force_overwrite is false, so kopie must be
		/// non-null. Only with force_overwrite true is kopie never read, because the ||
		/// short-circuits before each comparison.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Rechner.GarantieSimulationEingabenBerechnung f, Finanzplaner.Rechner.GarantieSimulationEingabenBerechnung kopie, bool force_overwrite)
		{
			if(force_overwrite || kopie.Beschreibung != Beschreibung)
			{
				f.Beschreibung = this.Beschreibung;				
			}
			
			if(force_overwrite || kopie.Anlagedauer != Anlagedauer)
			{
				f.Anlagedauer = this.Anlagedauer;				
			}
			
			if(force_overwrite || kopie.Sparbeitrag != Sparbeitrag)
			{
				f.Sparbeitrag = this.Sparbeitrag;				
			}
			
			if(force_overwrite || kopie.Einmalanlage != Einmalanlage)
			{
				f.Einmalanlage = this.Einmalanlage;				
			}
			
			if(force_overwrite || kopie.Garantiezinssatz != Garantiezinssatz)
			{
				f.Garantiezinssatz = this.Garantiezinssatz;				
			}
			
			if(force_overwrite || kopie.RenditeFreieAnlage != RenditeFreieAnlage)
			{
				f.RenditeFreieAnlage = this.RenditeFreieAnlage;				
			}
			
			if(force_overwrite || kopie.Garantieniveau != Garantieniveau)
			{
				f.Garantieniveau = this.Garantieniveau;				
			}			
		}
		
		public void fromFinanzplanerKern(Finanzplaner.Rechner.GarantieSimulationEingabenBerechnung f)
		{
			this.Beschreibung = f.Beschreibung;
			
			this.Anlagedauer = f.Anlagedauer;
			
			this.Sparbeitrag = f.Sparbeitrag;
			
			this.Einmalanlage = f.Einmalanlage;
			
			this.Garantiezinssatz = f.Garantiezinssatz;
			
			this.RenditeFreieAnlage = f.RenditeFreieAnlage;
			
			this.Garantieniveau = f.Garantieniveau;
		}
	}
}
