using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the income development results: titles, notes, the yearly table and the basic allowance (the charts are not carried over).
    /// </summary>
    [Serializable]
    public class EinkommensentwicklungErgebnisse
    {
        public string DiagrammTitel;
        public string TabellenTitel;
        public string FaktorDamals;
        public string FaktorLetztesJahr;
        public string HinweisKalteProgression;
        public string Copyright;
        public SVRechengroessenErgebnisVerlauf Grundfreibetrag;
        public List<EinkommensentwicklungErgebnisseJahr> Steuerjahre;

        public EinkommensentwicklungErgebnisse()
        {
            Grundfreibetrag = new SVRechengroessenErgebnisVerlauf();
            Steuerjahre = new List<EinkommensentwicklungErgebnisseJahr>();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.EinkommensentwicklungErgebnisse f)
        {
            DiagrammTitel = f.DiagrammTitel;
            TabellenTitel = f.TabellenTitel;
            FaktorDamals = f.FaktorDamals;
            FaktorLetztesJahr = f.FaktorLetztesJahr;
            HinweisKalteProgression = f.HinweisKalteProgression;
            Copyright = f.Copyright;
            if (Grundfreibetrag == null) { Grundfreibetrag = new SVRechengroessenErgebnisVerlauf(); }
            if (f.Grundfreibetrag != null) { Grundfreibetrag.fromFinanzplanerKern(f.Grundfreibetrag); }
            if (Steuerjahre == null) { Steuerjahre = new List<EinkommensentwicklungErgebnisseJahr>(); }
            Steuerjahre.Clear();
            if (f.Steuerjahre != null)
            {
                foreach (var e in f.Steuerjahre)
                {
                    var d = new EinkommensentwicklungErgebnisseJahr();
                    d.fromFinanzplanerKern(e);
                    Steuerjahre.Add(d);
                }
            }
        }
    }
}
