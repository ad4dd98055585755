/*
 * Carries one social-insurance figure as a series of years plus its average increases and labels,
 * all as serializable public fields. fromFinanzplanerKern first rebuilds the year list, converting
 * each source year into a new SVrechengroessenErgebnisVerlaufJahr through that type's own copy
 * method. It then assigns the remaining scalar fields directly. The list is cleared before
 * filling, so repeated calls replace its contents instead of adding to them.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of a social-insurance figure over the years: the yearly values and the average increases.
    /// </summary>
    [Serializable]
    public class SVRechengroessenErgebnisVerlauf
    {
        public List<SVrechengroessenErgebnisVerlaufJahr> Jahre;
        /// <summary>
        /// ErstesJahr, LetztesJahr and Anzahl are copied from the source, not computed from Jahre,
        /// so they hold whatever the core result reports.
        /// </summary>
        public int ErstesJahr;
        public int LetztesJahr;
        public string Titel;
        public string Hinweis;
        public int Anzahl;
        public string Beschriftung1;
        public string Beschriftung2;
        public double WertSteigerung3;
        public double WertSteigerung5;
        public double WertSteigerung10;
        public double WertSteigerung20;
        public double WertSteigerung30;
        /// <summary>
        /// The _2 fields are a second value for each of the same horizons (3, 5, 10, 20 and 30),
        /// copied alongside the first set.
        /// </summary>
        public double WertSteigerung3_2;
        public double WertSteigerung5_2;
        public double WertSteigerung10_2;
        public double WertSteigerung20_2;
        public double WertSteigerung30_2;
        public string BeschriftungSteigerung3;
        public string BeschriftungSteigerung5;
        public string BeschriftungSteigerung10;
        public string BeschriftungSteigerung20;
        public string BeschriftungSteigerung30;

        public SVRechengroessenErgebnisVerlauf()
        {
            // Starting with an empty list means a fresh instance never exposes null here.
            Jahre = new List<SVrechengroessenErgebnisVerlaufJahr>();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.SVRechengroessenErgebnisVerlauf f)
        {
            // The public field may have been set to null, so it is recreated before Clear. Clear
            // keeps a second call from doubling the entries, for example 10 years instead of 20.
            if (Jahre == null) { Jahre = new List<SVrechengroessenErgebnisVerlaufJahr>(); }
            Jahre.Clear();
            // When the source has no year list, the result keeps an empty list instead of null.
            if (f.Jahre != null)
            {
                foreach (var e in f.Jahre)
                {
                    // A new object per year keeps the result free of references into the core
                    // objects and keeps the source order.
                    var d = new SVrechengroessenErgebnisVerlaufJahr();
                    d.fromFinanzplanerKern(e);
                    Jahre.Add(d);
                }
            }
            ErstesJahr = f.ErstesJahr;
            LetztesJahr = f.LetztesJahr;
            Titel = f.Titel;
            Hinweis = f.Hinweis;
            Anzahl = f.Anzahl;
            Beschriftung1 = f.Beschriftung1;
            Beschriftung2 = f.Beschriftung2;
            WertSteigerung3 = f.WertSteigerung3;
            WertSteigerung5 = f.WertSteigerung5;
            WertSteigerung10 = f.WertSteigerung10;
            WertSteigerung20 = f.WertSteigerung20;
            WertSteigerung30 = f.WertSteigerung30;
            WertSteigerung3_2 = f.WertSteigerung3_2;
            WertSteigerung5_2 = f.WertSteigerung5_2;
            WertSteigerung10_2 = f.WertSteigerung10_2;
            WertSteigerung20_2 = f.WertSteigerung20_2;
            WertSteigerung30_2 = f.WertSteigerung30_2;
            BeschriftungSteigerung3 = f.BeschriftungSteigerung3;
            BeschriftungSteigerung5 = f.BeschriftungSteigerung5;
            BeschriftungSteigerung10 = f.BeschriftungSteigerung10;
            BeschriftungSteigerung20 = f.BeschriftungSteigerung20;
            BeschriftungSteigerung30 = f.BeschriftungSteigerung30;
        }
    }
}
