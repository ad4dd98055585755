/*
 * Carries one historical chart result from the core library into a serializable web-service class:
 * four text fields and one number, copied field by field.
 */
using Finanzplaner.HistorischeCharts;
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class HistorischeChartsErgebnis
    {
        public string Effektivzins;

        public string TTT;

        public string Volatitaet;

        public string Beschriftung;

        public double Wert;

        public HistorischeChartsErgebnis() { }

        /// <summary>
        /// A null string in f stays null here, and a null f throws before anything is assigned.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.HistorischeCharts.HistorischeChartsErgebnis f)
        {
            Effektivzins = f.Effektivzins;
            TTT = f.TTT;
            Volatitaet = f.Volatitaet;
            Beschriftung = f.Beschriftung;
            Wert = f.Wert;
        }
    }
}
