using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one year of a social-insurance figure.
    /// </summary>
    [Serializable]
    public class SVrechengroessenErgebnisVerlaufJahr
    {
        public int Jahr;
        public double Wert1;
        public double Wert2;
        public string ToolTipText1;
        public string ToolTipText2;

        public SVrechengroessenErgebnisVerlaufJahr()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.SVrechengroessenErgebnisVerlaufJahr f)
        {
            Jahr = f.Jahr;
            Wert1 = f.Wert1;
            Wert2 = f.Wert2;
            ToolTipText1 = f.ToolTipText1;
            ToolTipText2 = f.ToolTipText2;
        }
    }
}
