using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one investor of the cost-average calculator: purchase rows and totals.
    /// </summary>
    [Serializable]
    public class CostAverageErgebnisVariante
    {
        public List<CostAverageErgebnisZeile> Zeilen;
        public double SummeInvestition;
        public double SummeAnteile;
        public double Durchschnittskurs;
        public double Verkaufswert;
        public double Gewinn;
        public double Rendite;

        public CostAverageErgebnisVariante()
        {
            Zeilen = new List<CostAverageErgebnisZeile>();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.CostAverageErgebnisVariante f)
        {
            if (Zeilen == null) { Zeilen = new List<CostAverageErgebnisZeile>(); }
            Zeilen.Clear();
            if (f.Zeilen != null)
            {
                foreach (var e in f.Zeilen)
                {
                    var d = new CostAverageErgebnisZeile();
                    d.fromFinanzplanerKern(e);
                    Zeilen.Add(d);
                }
            }
            SummeInvestition = f.SummeInvestition;
            SummeAnteile = f.SummeAnteile;
            Durchschnittskurs = f.Durchschnittskurs;
            Verkaufswert = f.Verkaufswert;
            Gewinn = f.Gewinn;
            Rendite = f.Rendite;
        }
    }
}
