/*
 * Carries the GarantieSimulation inputs of the web service (asset switches, yield, duration,
 * period, amounts, guarantee rate, notes and two Berechnung sets) and maps them to and from the
 * core class of the same name. The constructor runs init, which gives both Berechnung sets fresh
 * instances. toFinanzplanerKern writes into f only the values that changed against the baseline
 * kopie and recurses into the Berechnung sets. fromFinanzplanerKern overwrites every field from
 * the core object.
 */
using System;
using System.DirectoryServices;

/*************************************************************
 * Eingaben des GarantieSimulation
 * 
 *************************************************************/
namespace Webservice.Eingaben
{
	[System.Serializable]
	public class GarantieSimulationEingaben
	{
		public bool ZeigeChartBeitrag;		
		public bool VorgabeAnlagemix;		
		public double Rendite;		
		public bool DaxAktiv;		
		public bool RexAktiv;		
		public bool GoldAktiv;		
		public bool DowJonesAktiv;		
		public bool SP500Aktiv;		
		public bool EUROSTOXX50Aktiv;		
		public int Anlagedauer;		
		public bool RebalancingVerwenden;		
		public DateTime von;		
		public DateTime bis;		
		public double Einmalanlage;		
		public double Sparbeitrag;		
		public double Garantiezinssatz;		
		public string Notizen;		
		public GarantieSimulationEingabenBerechnung Berechnung1;		
		public GarantieSimulationEingabenBerechnung Berechnung2;		
		
		public GarantieSimulationEingaben()
		{
			init();
		}
		
		/// <summary>
		/// Calling init again replaces the current Berechnung sets with empty ones; scalar fields
		/// keep their values.
		/// </summary>
		public void init()
		{
			Berechnung1 = new GarantieSimulationEingabenBerechnung();
			Berechnung2 = new GarantieSimulationEingabenBerechnung();
		}
		
		/// <summary>
		/// Each scalar goes into f only when force_overwrite is set or this value differs from
		/// kopie's, so f keeps its own value where this matches the baseline. Example: Rendite 3.5
		/// here, 3.5 in kopie and 4.0 in f leaves f at 4.0, while Rendite 5.0 here sets f to 5.0.
		/// With force_overwrite true, kopie's scalars are never read.
		/// </summary>
		public void toFinanzplanerKern(Finanzplaner.Rechner.GarantieSimulationEingaben f, Finanzplaner.Rechner.GarantieSimulationEingaben kopie, bool force_overwrite)
		{
			if(force_overwrite || kopie.ZeigeChartBeitrag != ZeigeChartBeitrag)
			{
				f.ZeigeChartBeitrag = this.ZeigeChartBeitrag;				
			}
			
			if(force_overwrite || kopie.VorgabeAnlagemix != VorgabeAnlagemix)
			{
				f.VorgabeAnlagemix = this.VorgabeAnlagemix;				
			}
			
			// Under !=, a NaN Rendite never equals kopie's value and so is always copied.
			if(force_overwrite || kopie.Rendite != Rendite)
			{
				f.Rendite = this.Rendite;				
			}
			
			if(force_overwrite || kopie.DaxAktiv != DaxAktiv)
			{
				f.DaxAktiv = this.DaxAktiv;				
			}
			
			if(force_overwrite || kopie.RexAktiv != RexAktiv)
			{
				f.RexAktiv = this.RexAktiv;				
			}
			
			if(force_overwrite || kopie.GoldAktiv != GoldAktiv)
			{
				f.GoldAktiv = this.GoldAktiv;				
			}
			
			if(force_overwrite || kopie.DowJonesAktiv != DowJonesAktiv)
			{
				f.DowJonesAktiv = this.DowJonesAktiv;				
			}
			
			if(force_overwrite || kopie.SP500Aktiv != SP500Aktiv)
			{
				f.SP500Aktiv = this.SP500Aktiv;				
			}
			
			if(force_overwrite || kopie.EUROSTOXX50Aktiv != EUROSTOXX50Aktiv)
			{
				f.EUROSTOXX50Aktiv = this.EUROSTOXX50Aktiv;				
			}
			
			if(force_overwrite || kopie.Anlagedauer != Anlagedauer)
			{
				f.Anlagedauer = this.Anlagedauer;				
			}
			
			if(force_overwrite || kopie.RebalancingVerwenden != RebalancingVerwenden)
			{
				f.RebalancingVerwenden = this.RebalancingVerwenden;				
			}
			
			// DateTime != compares exact tick values, so a change only in the time of day also
			// counts as a difference.
			if(force_overwrite || kopie.von != von)
			{
				f.von = this.von;				
			}
			
			if(force_overwrite || kopie.bis != bis)
			{
				f.bis = this.bis;				
			}
			
			if(force_overwrite || kopie.Einmalanlage != Einmalanlage)
			{
				f.Einmalanlage = this.Einmalanlage;				
			}
			
			if(force_overwrite || kopie.Sparbeitrag != Sparbeitrag)
			{
				f.Sparbeitrag = this.Sparbeitrag;				
			}
			
			if(force_overwrite || kopie.Garantiezinssatz != Garantiezinssatz)
			{
				f.Garantiezinssatz = this.Garantiezinssatz;				
			}
			
			// String != compares contents, not references; null and an empty string count as
			// different.
			if(force_overwrite || kopie.Notizen != Notizen)
			{
				f.Notizen = this.Notizen;				
			}
			
			// The Berechnung sets always get force_overwrite false and read kopie's matching set,
			// which must therefore be non-null. A null set here resets f's set to an empty
			// instance.
			if(f.Berechnung1 == null) { f.Berechnung1 = new Finanzplaner.Rechner.GarantieSimulationEingabenBerechnung(); }
			if(Berechnung1 != null)
			{
				Berechnung1.toFinanzplanerKern(f.Berechnung1, kopie.Berechnung1, false);
			}
			else
			{
				f.Berechnung1 = new Finanzplaner.Rechner.GarantieSimulationEingabenBerechnung();
			} 
			
			if(f.Berechnung2 == null) { f.Berechnung2 = new Finanzplaner.Rechner.GarantieSimulationEingabenBerechnung(); }
			if(Berechnung2 != null)
			{
				Berechnung2.toFinanzplanerKern(f.Berechnung2, kopie.Berechnung2, false);
			}
			else
			{
				f.Berechnung2 = new Finanzplaner.Rechner.GarantieSimulationEingabenBerechnung();
			}	
		}
		
		public void fromFinanzplanerKern(Finanzplaner.Rechner.GarantieSimulationEingaben f)
		{
			this.ZeigeChartBeitrag = f.ZeigeChartBeitrag;
			
			this.VorgabeAnlagemix = f.VorgabeAnlagemix;
			
			this.Rendite = f.Rendite;
			
			this.DaxAktiv = f.DaxAktiv;
			
			this.RexAktiv = f.RexAktiv;
			
			this.GoldAktiv = f.GoldAktiv;
			
			this.DowJonesAktiv = f.DowJonesAktiv;
			
			this.SP500Aktiv = f.SP500Aktiv;
			
			this.EUROSTOXX50Aktiv = f.EUROSTOXX50Aktiv;
			
			this.Anlagedauer = f.Anlagedauer;
			
			this.RebalancingVerwenden = f.RebalancingVerwenden;
			
			this.von = f.von;
			
			this.bis = f.bis;
			
			this.Einmalanlage = f.Einmalanlage;
			
			this.Sparbeitrag = f.Sparbeitrag;
			
			this.Garantiezinssatz = f.Garantiezinssatz;
			
			this.Notizen = f.Notizen;
			
			// f's Berechnung sets must be non-null, since the nested copy reads their fields
			// directly.
			if (this.Berechnung1 == null) { this.Berechnung1 = new GarantieSimulationEingabenBerechnung(); }
			this.Berechnung1.fromFinanzplanerKern(f.Berechnung1);
			
			if (this.Berechnung2 == null) { this.Berechnung2 = new GarantieSimulationEingabenBerechnung(); }
			this.Berechnung2.fromFinanzplanerKern(f.Berechnung2);
		}
	}
}
