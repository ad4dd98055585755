using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the data of a pie chart: titles, source and slices.
    /// </summary>
    [Serializable]
    public class PieChartDaten
    {
        public string Titel1;
        public string Titel2;
        public string Quelle;
        public string Format;
        public List<PieChartDatenElement> Elemente;
        public Finanzplaner.Charts.ePieChartTyp ChartTyp;

        public PieChartDaten()
        {
            Elemente = new List<PieChartDatenElement>();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Charts.PieChartDaten f)
        {
            Titel1 = f.Titel1;
            Titel2 = f.Titel2;
            Quelle = f.Quelle;
            Format = f.Format;
            if (Elemente == null) { Elemente = new List<PieChartDatenElement>(); }
            Elemente.Clear();
            if (f.Elemente != null)
            {
                foreach (var e in f.Elemente)
                {
                    var d = new PieChartDatenElement();
                    d.fromFinanzplanerKern(e);
                    Elemente.Add(d);
                }
            }
            ChartTyp = f.ChartTyp;
        }
    }
}
