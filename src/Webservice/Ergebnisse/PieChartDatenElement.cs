using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one slice of a pie chart: label and value (the colour is not carried over).
    /// </summary>
    [Serializable]
    public class PieChartDatenElement
    {
        public string Beschriftung;
        public string BeschriftungKurz;
        public string ToolTip;
        public double Wert;

        public PieChartDatenElement()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Charts.PieChartDatenElement f)
        {
            Beschriftung = f.Beschriftung;
            BeschriftungKurz = f.BeschriftungKurz;
            ToolTip = f.ToolTip;
            Wert = f.Wert;
        }
    }
}
