/*
 * One year's Versicherte and Rentenbestand together with their quotient.
 */
namespace Finanzplaner.Rechner{
using Finanzplaner;
public sealed class RentenZeitreiheEintrag{
public RentenZeitreiheEintrag(int jahr,double versicherte,double rentenbestand){
Jahr=jahr;
Versicherte=versicherte;
Rentenbestand=rentenbestand;
// Set only here, so changing either value later through its setter leaves this quotient unchanged.
Verhaeltnis=Versicherte/Rentenbestand;
}
public int Jahr{get;set;}
public double Versicherte{get;set;}
public double Rentenbestand{get;set;}
public double Verhaeltnis{get;set;}
}
}
