/*
 * Holds the results of the accident-insurance calculation for display: one
 * UnfallversicherungErgebnisseSzenario each for Berufsunfall and Freizeitunfall, chart
 * descriptions, error entries, visibility flags, proposal values and fixed hint texts. The
 * constructor creates the nested objects, and Clear resets only some of them.
 */
namespace Finanzplaner.Rechner{
using Finanzplaner;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.Allgemein.Charts;
using System.Collections.Generic;
public sealed class UnfallversicherungErgebnisse{
/// <summary>
/// Initialized at its declaration, not in the constructor. Clear empties it in place, so any other
/// reference to this list also sees it empty.
/// </summary>
public List<Verletzung> Verletzungen=new List<Verletzung>();
/// <summary>
/// Creates both scenarios, both chart descriptions and the error list, so Clear and callers can use
/// them right away. Strings and visibility values start at their defaults.
/// </summary>
public UnfallversicherungErgebnisse(){
Berufsunfall=new UnfallversicherungErgebnisseSzenario();
Freizeitunfall=new UnfallversicherungErgebnisseSzenario();
DiagrammDaten=new BarChartDescription();
DiagrammDatenProgression=new BarChartDescription();
FehlerListe=new List<SidebarItemFehler>();
}
public eVisibility ZeigeVorschlage{get;set;}
public eVisibility ZeigeNettoNachKV{get;set;}
public double NettoNachKV{get;set;}
public List<SidebarItemFehler> FehlerListe{get;set;}
public BarChartDescription DiagrammDaten{get;set;}
public BarChartDescription DiagrammDatenProgression{get;set;}
public string HinweisText{get;set;}
public string SummeVerletzungenString{get;set;}
public double SummeVerletzungen{get;set;}
public UnfallversicherungErgebnisseSzenario Berufsunfall{get;set;}
public UnfallversicherungErgebnisseSzenario Freizeitunfall{get;set;}
public double Invaliditaetsgrundsummen{get;set;}
public string BeschriftungUnfall{get;set;}
public double Invaliditaetsgrad{get;set;}
public double InvaliditaetsgradNachProgression{get;set;}
public string mswAusgabe{get;set;}
public string AuszahlungBeschriftung{get;set;}
public double Auszahlung{get;set;}
public double Gesetzlicher_Anspruch{get;set;}
public bool VorschlagBerufsunfallInvaliditaetsgradEnabled{get;set;}
public bool VorschlagFreizeitunfallInvaliditaetsgradEnabled{get;set;}
public double VorschlagBerufsunfallLeistung{get;set;}
public double VorschlagFreizeitunfallLeistung{get;set;}
public eVisibility ZeigeVorhandeneUnfallversicherungEingaben{get;set;}
/// <summary>
/// Returns fixed text for three progression levels. Traced at 100 % invalidity under 350 %: 25
/// points at 1x, 25 at 3x and 50 at 5x give 25 + 75 + 250 = 350 %.
/// </summary>
public string HinweiseProgression{
get{
return "Progression 225 %\r\nAb einem Invaliditätsgrad von 0 % bis 25 % erhält der Versicherte hierbei die im Versicherungsschein festgelegte normale Versicherungsleistung. Für den 25 %, nicht aber 50 % übersteigenden Teil des Invaliditätsgrades erhält der Versicherte jeweils die doppelte Versicherungssumme. Ab einem Invaliditätsgrad von über 50 % wird die dreifache Versicherungssumme ausgezahlt.\r\n\r\nProgression 350 %\r\nAb einem Invaliditätsgrad von 0 % bis 25 % erhält der Versicherte hierbei die im Versicherungsschein festgelegte normale Versicherungsleistung. Für den 25 %, nicht aber 50 % übersteigenden Teil des Invaliditätsgrades erhält der Versicherte jeweils die dreifache Versicherungssumme. Ab einem Invaliditätsgrad von über 50 % wird die fünffache Versicherungssumme ausgezahlt.\r\n\r\nProgression 500 %\r\nAb einem Invaliditätsgrad von 0 % bis 25 % erhält der Versicherte hierbei die im Versicherungsschein festgelegte normale Versicherungsleistung. Für den 25 %, nicht aber 50 % übersteigenden Teil des Invaliditätsgrades erhält der Versicherte die fünffache Versicherungssumme. Ab einem Invaliditätsgrad von über 50 % wird die siebenfache Versicherungssumme ausgezahlt.";
}
}
public string HinweisGesetzlicherAnspruch{get;set;}
/// <summary>
/// Fixed text containing HTML paragraph and line-break tags. Its example matches the 350 % level:
/// 100,000 € at 350 % reaches 350,000 €.
/// </summary>
public string HinweisGrundsumme{
get{
return "<p>Die benötigte Invaliditätsgrundsumme gibt den Betrag an, der dem Kunden ab heute zur Verfügung stehen muss, damit er unter den gegeben Annahmen bis zum Ruhestandsbeginn abgesichert ist. Durch die Wahl einer entsprechenden Progressionsstufe lässt sich dieser Bedarf weiter reduzieren.</p><p>Bsp.:<br />Beträgt der Bedarf 350.000 € bei einem angenommenen Invaliditätsgrad von 100 %, so kann dieser bei einer Grundsumme von 100.000 € und 350 % Progression erreicht werden.</p>";
}
}public void Clear(){
Invaliditaetsgrad=0;
InvaliditaetsgradNachProgression=0;
Invaliditaetsgrundsummen=0;
Verletzungen.Clear();
// Calls into both scenario objects, so neither may have been set to null through its setter.
Berufsunfall.Clear();
Freizeitunfall.Clear();
}
}
}
