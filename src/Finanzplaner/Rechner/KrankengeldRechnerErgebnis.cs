/*
 * Holds the results of a sick-pay calculation as settable properties for display. These include
 * income bases, contributions, daily need, entitlement and net gap, plus per-month detail rows
 * with a sum row, chart data, an error list, and eVisibility flags that switch parts of the view
 * on or off. A few members are computed on each read instead of stored: two sign-flipped gap
 * values, two HTML renderings of text fields, and three fixed notice texts. The constructor
 * creates the collections and nested objects, and Clear zeroes most numeric results so an instance
 * can be refilled.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.Ressourcen;
using Finanzplaner.SharedEnums;
using System.Collections.Generic;
using System.Windows;

namespace Finanzplaner.Rechner
{
	public sealed class KrankengeldRechnerErgebnis
	{
		public double Einmalzahlungen { get; set; }

		public eVisibility ZeigeAbweichenderBeitragVersorgungswerk { get; set; }

		public List<SidebarItemFehler> FehlerListe { get; set; }

		public eVisibility ZeigeAbweichendenBedarf { get; set; }

		public double RelevantesBruttoEinkommen { get; set; }

		public double RelevantesNettoEinkommen { get; set; }

		public eVisibility ZeigeAbweichendesBruttoNettoVorgabe { get; set; }

		public eVisibility ZeigeAbweichendesBruttoNetto { get; set; }

		public double AbweichenderBedarf { get; set; }

		public List<KrankengeldRechnerErgebnisDetail> Monate { get; set; }

		public KrankengeldRechnerErgebnisDetail SummeMonate { get; set; }

		public BarChartDescription DiagrammDaten { get; set; }

		public eVisibility ZeigeMonatsauswahl { get; set; }

		public string DiagrammTitel { get; set; }

		public double Bruttoeinkommen_70_Prozent { get; set; }

		public double BBG_70_Prozent { get; set; }

		public double Nettoeinkommen_90_Prozent { get; set; }

		public double Nettoeinkommen_100_Prozent { get; set; }

		public double KumuliertesNettoarbeitsentgelt { get; set; }

		public double Nettoeinkommen { get; set; }

		public double NettoeinkommenNachPKV { get; set; }

		public double Beitrag_RV { get; set; }

		public string HinweisBeitrag_RV { get; set; } = "";


		/// <summary>
		/// Starts as an empty string rather than null. Unlike HinweisBeitrag_RV, Clear does not
		/// reset it, so an earlier text stays until it is overwritten.
		/// </summary>
		public string HinweisBeitrag_Versorgungswerk { get; set; } = "";


		public double Beitrag_AV { get; set; }

		public double Beitrag_PV { get; set; }

		public double Beitrag_KV { get; set; }

		public double Beitrag_PKV { get; set; }

		public double ZuVersichernderBedarf { get; set; }

		public double ZuVersichernderBedarfGerundet { get; set; }

		public double Taeglicher_Bedarf_Gerundet { get; set; }

		public string HinweisTaeglicherBedarf { get; set; }

		public string BeschriftungKrankentagegeld { get; set; }

		public double Krankentagegeld { get; set; }

		public double Anspruch_auf_Krankentagegeld { get; set; }

		public double SVAbgaben { get; set; }

		public string SVAbgabenText { get; set; }

		public string RVAbgabenText { get; set; }

		public double Anspruch_nach_Abzuegen { get; set; }

		public double Anspruch_nach_AbzuegenPTag { get; set; }

		public double Nettoluecke { get; set; }

		public double Nettoluecke72Wochen { get; set; }

		/// <summary>
		/// Read-only mirror of Nettoluecke72Wochen with the sign flipped, so a stored -1200 reads
		/// as 1200. It has no setter and always follows the stored value.
		/// </summary>
		public double Nettoluecke72WochenGUI => -Nettoluecke72Wochen;

		public double NettolueckeTaeglich { get; set; }

		public double NettoeinkommenPerAnno { get; set; }

		public double Vorhandenes_KTG { get; set; }

		public KrankenTageGelder KrankenTageGelder { get; set; }

		public double Nettoluecke_nach_Vorhandenem_KTG { get; set; }

		/// <summary>
		/// Same sign flip for Nettoluecke_nach_Vorhandenem_KTG: a stored 350 reads as -350.
		/// </summary>
		public double Nettoluecke_nach_Vorhandenem_KTGUI => -Nettoluecke_nach_Vorhandenem_KTG;

		public string HinweisGrundsaetzlicherAnspruchKTG { get; set; }

		/// <summary>
		/// Converted through StringHelper.Text2HTML on every read, so it reflects the current
		/// HinweisGrundsaetzlicherAnspruchKTG. Nothing is cached.
		/// </summary>
		public string HinweisGrundsaetzlicherAnspruchKTGHTML => StringHelper.Text2HTML(HinweisGrundsaetzlicherAnspruchKTG, true);

		public string HinweisGrundsaetzlicherAnspruchKTGShort { get; set; }

		public string BeschriftungTaeglicherBedarf { get; set; }

		public string BeschriftungNettoeinkommenPKV { get; set; }

		/// <summary>
		/// WichtigerHinweis1 to 3 are fixed texts with no setter; only WichtigerHinweis4 can be
		/// assigned.
		/// </summary>
		public string WichtigerHinweis1 => "Entgeltfortzahlung im Krankheitsfall";

		public string WichtigerHinweis2 => "Nach dem Entgeltfortzahlungsgesetz haben Arbeitnehmer bei Arbeitsunfähigkeit infolge unverschuldeter Krankheit Anspruch auf Entgeltfortzahlung im Krankheitsfall durch den Arbeitgeber, für die Zeit der Arbeitsunfähigkeit bis zur Dauer von sechs Wochen.";

		public string WichtigerHinweis3 => "Berechnung der Versorgungslücke für gesetzlich versicherte Arbeitnehmer";

		public string WichtigerHinweis4 { get; set; }

		public string AbzuegeText { get; set; }

		public string AbzuegeTextHTML => StringHelper.Text2HTML(AbzuegeText, true);

		public eVisibility ZeigeBerufswarnung { get; set; }

		public double BeitragVersorgungswerk { get; set; }

		public double ZuschussSGB_V_P47a { get; set; }

		public double BeitragVersorgungswerkAusVertraegen { get; set; }

		public double BeitragFreiwilligeRV { get; set; }

		public eVisibility ZeigeBeitragFreiwilligeRV { get; set; }

		public eVisibility ZeigeBeitragVersorgungswerk { get; set; }

		public eVisibility ZeigeBeitragRV { get; set; }

		public string Berufswarnung { get; set; }

		public eVisibility ZeigeErgebnisse { get; set; }

		public eVisibility ZeigeHinweisGesetzlichVersicherteArbeitnehmer { get; set; }

		/// <summary>
		/// Creates the month list, the sum row, chart data, KrankenTageGelder and the error list,
		/// so none of them is null right after construction. Their setters are public, so a caller
		/// can still replace them later.
		/// </summary>
		public KrankengeldRechnerErgebnis()
		{
			Monate = new List<KrankengeldRechnerErgebnisDetail>();
			SummeMonate = new KrankengeldRechnerErgebnisDetail();
			DiagrammDaten = new BarChartDescription();
			KrankenTageGelder = new KrankenTageGelder();
			FehlerListe = new List<SidebarItemFehler>();
		}

		/// <summary>
		/// Zeroes only the figures listed here, empties DiagrammTitel and HinweisBeitrag_RV. Other
		/// values keep their contents: Nettoeinkommen_100_Prozent, KumuliertesNettoarbeitsentgelt,
		/// NettoeinkommenNachPKV, the Versorgungswerk and voluntary RV amounts, all Zeige flags,
		/// most texts, Monate, SummeMonate and FehlerListe. A caller reusing an instance must reset
		/// those itself.
		/// </summary>
		public void Clear()
		{
			DiagrammTitel = string.Empty;
			Bruttoeinkommen_70_Prozent = 0.0;
			BBG_70_Prozent = 0.0;
			Nettoeinkommen_90_Prozent = 0.0;
			Nettoeinkommen = 0.0;
			Beitrag_RV = 0.0;
			Beitrag_PV = 0.0;
			Beitrag_AV = 0.0;
			Beitrag_KV = 0.0;
			HinweisBeitrag_RV = "";
			Beitrag_PKV = 0.0;
			ZuVersichernderBedarf = 0.0;
			ZuVersichernderBedarfGerundet = 0.0;
			Taeglicher_Bedarf_Gerundet = 0.0;
			Krankentagegeld = 0.0;
			Anspruch_auf_Krankentagegeld = 0.0;
			SVAbgaben = 0.0;
			Anspruch_nach_Abzuegen = 0.0;
			Nettoluecke = 0.0;
			Nettoluecke72Wochen = 0.0;
			NettolueckeTaeglich = 0.0;
			NettoeinkommenPerAnno = 0.0;
			Nettoluecke_nach_Vorhandenem_KTG = 0.0;
			Anspruch_nach_AbzuegenPTag = 0.0;
			ZuschussSGB_V_P47a = 0.0;
		}
	}
}
