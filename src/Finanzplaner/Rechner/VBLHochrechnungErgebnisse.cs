/*
 * Collects the output of VBLHochrechnung.Berechnen: the per-year rows, the point sums, and the
 * pension before and after Minderung.
 */
namespace Finanzplaner.Rechner{
using System.Collections.Generic;
public class VBLHochrechnungErgebnisse{
public VBLHochrechnungErgebnisse(){
Jahre=new List<VBLHochrechnungErgebnisseJahr>();
}
public List<VBLHochrechnungErgebnisseJahr> Jahre{get;set;}
public double SummeVersorgungspunkteZukunft{get;set;}
public double SummeVersorgungspunkteGesamt{get;set;}
public double BetriebsrenteVorMinderung{get;set;}
public double Minderung{get;set;}
public double MinderungProzent{get;set;}
public double Betriebsrente{get;set;}
/// <summary>
/// Empties Jahre in place and zeroes every figure, so a repeated Berechnen does not add onto the
/// previous sums.
/// </summary>
public void Clear(){
SummeVersorgungspunkteZukunft=0;
SummeVersorgungspunkteGesamt=0;
BetriebsrenteVorMinderung=0;
Minderung=0;
MinderungProzent=0;
Betriebsrente=0;
Jahre.Clear();
}
}
}
