/*
 * Berechnen writes one VBLHochrechnungErgebnisseJahr per year of age into Ergebnisse, sums the
 * Versorgungspunkte, multiplies the total by 4 and applies a reduction for a start before 67.
 * Eingaben and Ergebnisse must be set first.
 */
namespace Finanzplaner.Rechner{
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using System;
public sealed class VBLHochrechnungEingaben{
public VBLHochrechnungEingaben(){
}
public double Versorgungspunkte{get;set;}
public DateTime Geburtstag{get;set;}
public DateTime PrognoseDatum{get;set;}
public DateTime Rentenbeginn{get;set;}
}
public class VBLHochrechnung{
public VBLHochrechnung(){
}
public VBLHochrechnungEingaben Eingaben{get;set;}
public VBLHochrechnungErgebnisse Ergebnisse{get;set;}
public Fall Fall{get;set;}
public void Berechnen(){
Ergebnisse.Clear();
DateTime geburtsTag=Eingaben.Geburtstag;
// Age is taken at December 31 of the forecast year, so the loop starts with the age reached within
// that year.
Alter aktuellesAlter=Alter.Erstelle(geburtsTag,new DateTime(Eingaben.PrognoseDatum.Year,12,31),true);
int aktuellesJahr;
Alter rbeginn_alter=Alter.Erstelle(Eingaben.Geburtstag,Eingaben.Rentenbeginn,true);
aktuellesJahr=Eingaben.PrognoseDatum.Year;
// Both ends are inclusive. If the current age already exceeds the age at Rentenbeginn, no year is
// added.
for(int i1=aktuellesAlter.Jahre;i1<=rbeginn_alter.Jahre;i1++){
VBLHochrechnungErgebnisseJahr jahr_=new VBLHochrechnungErgebnisseJahr();
jahr_.Jahr=aktuellesJahr;
jahr_.Altersfaktor=Rechengroessen.VBLAltersfaktor(i1);
jahr_.Referenzentgelt=1000;
jahr_.JahresentgeltMtl=3000;
// Fixed 3000/1000, so every year adds 3 points times the age factor.
jahr_.Versorgungspunkte=jahr_.JahresentgeltMtl/jahr_.Referenzentgelt*jahr_.Altersfaktor;
Ergebnisse.Jahre.Add(jahr_);
Ergebnisse.SummeVersorgungspunkteZukunft+=jahr_.Versorgungspunkte;
aktuellesJahr++;
}
Ergebnisse.SummeVersorgungspunkteGesamt=Eingaben.Versorgungspunkte+Ergebnisse.SummeVersorgungspunkteZukunft;
Ergebnisse.BetriebsrenteVorMinderung=Ergebnisse.SummeVersorgungspunkteGesamt*4;
// Months short of age 67. A start at exactly 65 gives 24 months, and 24 x 0.3 = 7.2 %. From 36
// months on, the 10.8 % cap applies. At 67 or later, the percentage stays at the 0 set by Clear.
int restMonate=(67*12)-rbeginn_alter.MonateGesamt;
if(restMonate>0){
Ergebnisse.MinderungProzent=restMonate*0.3;
if(Ergebnisse.MinderungProzent>10.8){
Ergebnisse.MinderungProzent=10.8;
}
}
Ergebnisse.Minderung=Ergebnisse.BetriebsrenteVorMinderung*Ergebnisse.MinderungProzent*0.01;
Ergebnisse.Betriebsrente=Ergebnisse.BetriebsrenteVorMinderung-Ergebnisse.Minderung;
}
}
}
