/*
 * Holds the figures of one accident-insurance scenario, from Versorgungswunsch and
 * GesetzlicherAnspruch to Versorgungsluecke, Unfallrenten and the required total sums, along with
 * four GuenstigerpruefungZDetail lists. The tooltip properties rebuild their text on every read
 * from the current amounts and lists through GuenstigerpruefungDetailsTTTHelper. Clear resets the
 * numbers and lists so the object can be reused for a new run.
 */
namespace Finanzplaner.Rechner{
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.ViewModel;
using System.Collections.Generic;
public sealed class UnfallversicherungErgebnisseSzenario:ViewModelBase{
/// <summary>
/// Creates all four lists, so Clear and the tooltip properties can use them right after
/// construction.
/// </summary>
public UnfallversicherungErgebnisseSzenario(){
GesetzlicheAnspruecheListe=new List<GuenstigerpruefungZDetail>();
VorhandenePrivateVertraegeListe=new List<GuenstigerpruefungZDetail>();
WeitereEinnahmenListe=new List<GuenstigerpruefungZDetail>();
VorhandenePrivateVertraegeListeNeu=new List<GuenstigerpruefungZDetail>();
}
/// <summary>
/// Clears the lists in place rather than replacing them. gpErgebnisse and HinweisBarwert keep their
/// values.
/// </summary>
public void Clear(){
Versorgungswunsch=0;
GesetzlicherAnspruch=0;
RentenAusAuszahlungen=0;
Versorgungsluecke=0;
Unfallrenten=0;
UnfallrentenNetto=0;
UnfallrentenVorschlagNetto=0;
Steuern=0;
BarwertArbeitseinkommen=0;
BenoetigteGesamtsumme=0;
BenoetigteGesamtsummeTarif=0;
WeitereEinnahmen=0;
GrundSumme=0;
GesetzlicheAnspruecheListe.Clear();
VorhandenePrivateVertraegeListe.Clear();
VorhandenePrivateVertraegeListeNeu.Clear();
WeitereEinnahmenListe.Clear();
}
public GuenstigerpruefungErgebnisse gpErgebnisse{get;set;}
public double Versorgungswunsch{get;set;}
public double GesetzlicherAnspruch{get;set;}
public double RentenAusAuszahlungen{get;set;}
public double WeitereEinnahmen{get;set;}
public double GrundSumme{get;set;}
public List<GuenstigerpruefungZDetail> GesetzlicheAnspruecheListe{get;set;}
public List<GuenstigerpruefungZDetail> WeitereEinnahmenListe{get;set;}
public List<GuenstigerpruefungZDetail> VorhandenePrivateVertraegeListe{get;set;}
public List<GuenstigerpruefungZDetail> VorhandenePrivateVertraegeListeNeu{get;set;}
/// <summary>
/// Joins a fixed label, the WeitereEinnahmen amount formatted by toEuroString, and the helper's
/// text for the matching list.
/// </summary>
public string WeitereEinnahmenTTT{
get{
return "weitere vorhandene mtl. Einnahmen "+WeitereEinnahmen.toEuroString(eStringFormatZero.value,false)+GuenstigerpruefungDetailsTTTHelper.GetToolTipText(WeitereEinnahmenListe);
}
}
public string EinnahmenTTT{
get{
return GuenstigerpruefungDetailsTTTHelper.GetToolTipTextEinnahmen(GesetzlicheAnspruecheListe,VorhandenePrivateVertraegeListe,WeitereEinnahmenListe);
}
}
public string VorhandenePrivateVertraegeTTT{
get{
return "vorhandene private Vorsorge bei Unfall "+UnfallrentenNetto.toEuroString(eStringFormatZero.value,false)+GuenstigerpruefungDetailsTTTHelper.GetToolTipText(VorhandenePrivateVertraegeListe);
}
}
/// <summary>
/// Uses the same label as VorhandenePrivateVertraegeTTT, but shows UnfallrentenVorschlagNetto and
/// the entries of VorhandenePrivateVertraegeListeNeu.
/// </summary>
public string VorschlaegeTTT{
get{
return "vorhandene private Vorsorge bei Unfall "+UnfallrentenVorschlagNetto.toEuroString(eStringFormatZero.value,false)+GuenstigerpruefungDetailsTTTHelper.GetToolTipText(VorhandenePrivateVertraegeListeNeu);
}
}
public double Unfallrenten{get;set;}
public double Steuern{get;set;}
public double UnfallrentenNetto{get;set;}
public double UnfallrentenVorschlagNetto{get;set;}
public double Versorgungsluecke{get;set;}
public double BarwertArbeitseinkommen{get;set;}
public string HinweisBarwert{get;set;}
public double BenoetigteGesamtsumme{get;set;}
public double BenoetigteGesamtsummeTarif{get;set;}

/// <summary>
/// Sign-flipped copy of Versorgungsluecke for display: a stored 500 is shown as -500, and a stored
/// -200 as 200.
/// </summary>
public double VersorgungslueckeGUI{
get{
return -1.0*Versorgungsluecke;
}
}
}
}
