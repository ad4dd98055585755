using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the results of the calculator Deckungsstock LV: the insurers' asset split and the own split.
    /// </summary>
    [Serializable]
    public class DeckungsstockLVErgebnisse
    {
        public PieChartDaten Aufteilung1;
        public PieChartDaten Aufteilung2;

        public DeckungsstockLVErgebnisse()
        {
            Aufteilung1 = new PieChartDaten();
            Aufteilung2 = new PieChartDaten();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.DeckungsstockLVErgebnisse f)
        {
            if (Aufteilung1 == null) { Aufteilung1 = new PieChartDaten(); }
            if (f.Aufteilung1 != null) { Aufteilung1.fromFinanzplanerKern(f.Aufteilung1); }
            if (Aufteilung2 == null) { Aufteilung2 = new PieChartDaten(); }
            if (f.Aufteilung2 != null) { Aufteilung2.fromFinanzplanerKern(f.Aufteilung2); }
        }
    }
}
