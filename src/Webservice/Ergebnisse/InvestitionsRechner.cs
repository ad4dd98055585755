/*
 * Serializable depreciation result types: AbschreibungErgebnisse copies a total and an integer
 * duration from its core counterpart, while AbschreibungenErgebnisse takes its core object without
 * copying anything.
 */
using System;
using Finanzplaner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Rechner;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class AbschreibungenErgebnisse
    {
        public AbschreibungenErgebnisse()
        {
        }
        public void fromFinanzplanerKern(Finanzplaner.AbschreibungenErgebnisse f)
        {
        }
    }
    [Serializable]
    public class AbschreibungErgebnisse
    {
        public double Summe;
        public int Dauer;
        public AbschreibungErgebnisse()
        {
        }
        public void fromFinanzplanerKern(Finanzplaner.AbschreibungErgebnisse f)
        {
            // f must not be null.
            Summe = f.Summe;
            Dauer = f.Dauer;
        }
    }
}
