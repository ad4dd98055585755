/*
 * Pairs a description with two Gliedertaxe values, passed in the order GesetzlicheGliedertaxe,
 * IhreGliedertaxe.
 */
namespace Finanzplaner.Rechner{
using System;
public sealed class Verletzung{
public Verletzung(String _beschreibung,double _wert1,double _wert2){
Beschreibung=_beschreibung;
GesetzlicheGliedertaxe=_wert1;
IhreGliedertaxe=_wert2;
}
public String Beschreibung{get;set;}
public double GesetzlicheGliedertaxe{get;set;}
public double IhreGliedertaxe{get;set;}
}
}
