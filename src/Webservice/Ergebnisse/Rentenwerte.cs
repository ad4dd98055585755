/*
 * Carries the pension-value increase figures, the list of yearly pension values and their texts as
 * serializable public fields. fromFinanzplanerKern copies the scalar fields directly. For the
 * list, it builds a new RentenberechnungRentenwerte for each source element and lets that element
 * copy itself, so the result holds its own objects rather than references into the core result.
 * The list is always rebuilt from scratch, so repeated calls replace its contents instead of
 * adding to them.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the pension values calculator: average increases over 1 to 20 years (west and east), the values table and its texts (the chart is not carried over).
    /// </summary>
    [Serializable]
    public class Rentenwerte
    {
        /// <summary>
        /// Each label shares its numeric suffix with the two increase fields below it, so, for
        /// example, BeschriftungSteigerung10 goes with DurchschnittlicheSteigerung10 and
        /// DurchschnittlicheSteigerungOst10.
        /// </summary>
        public string BeschriftungSteigerung1;
        public string BeschriftungSteigerung3;
        public string BeschriftungSteigerung5;
        public string BeschriftungSteigerung10;
        public string BeschriftungSteigerung15;
        public string BeschriftungSteigerung20;
        public double DurchschnittlicheSteigerung1;
        public double DurchschnittlicheSteigerung3;
        public double DurchschnittlicheSteigerung5;
        public double DurchschnittlicheSteigerung10;
        public double DurchschnittlicheSteigerung15;
        public double DurchschnittlicheSteigerung20;
        public double DurchschnittlicheSteigerungOst1;
        public double DurchschnittlicheSteigerungOst3;
        public double DurchschnittlicheSteigerungOst5;
        public double DurchschnittlicheSteigerungOst10;
        public double DurchschnittlicheSteigerungOst15;
        public double DurchschnittlicheSteigerungOst20;
        public List<RentenberechnungRentenwerte> ListeRentenwerte;
        public string HinweisRentenwerte;
        public string BeschriftungChart;

        public Rentenwerte()
        {
            // Starting with an empty list means a fresh instance never exposes null here.
            ListeRentenwerte = new List<RentenberechnungRentenwerte>();
        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.Rentenwerte f)
        {
            BeschriftungSteigerung1 = f.BeschriftungSteigerung1;
            BeschriftungSteigerung3 = f.BeschriftungSteigerung3;
            BeschriftungSteigerung5 = f.BeschriftungSteigerung5;
            BeschriftungSteigerung10 = f.BeschriftungSteigerung10;
            BeschriftungSteigerung15 = f.BeschriftungSteigerung15;
            BeschriftungSteigerung20 = f.BeschriftungSteigerung20;
            DurchschnittlicheSteigerung1 = f.DurchschnittlicheSteigerung1;
            DurchschnittlicheSteigerung3 = f.DurchschnittlicheSteigerung3;
            DurchschnittlicheSteigerung5 = f.DurchschnittlicheSteigerung5;
            DurchschnittlicheSteigerung10 = f.DurchschnittlicheSteigerung10;
            DurchschnittlicheSteigerung15 = f.DurchschnittlicheSteigerung15;
            DurchschnittlicheSteigerung20 = f.DurchschnittlicheSteigerung20;
            DurchschnittlicheSteigerungOst1 = f.DurchschnittlicheSteigerungOst1;
            DurchschnittlicheSteigerungOst3 = f.DurchschnittlicheSteigerungOst3;
            DurchschnittlicheSteigerungOst5 = f.DurchschnittlicheSteigerungOst5;
            DurchschnittlicheSteigerungOst10 = f.DurchschnittlicheSteigerungOst10;
            DurchschnittlicheSteigerungOst15 = f.DurchschnittlicheSteigerungOst15;
            DurchschnittlicheSteigerungOst20 = f.DurchschnittlicheSteigerungOst20;
            // The field is public and can be set to null from outside or by a serializer, so it is
            // recreated before use to avoid a NullReferenceException on Clear.
            if (ListeRentenwerte == null) { ListeRentenwerte = new List<RentenberechnungRentenwerte>(); }
            // Clearing first makes the copy repeatable: if the source holds 3 entries, calling the
            // method twice still leaves 3 entries, not 6.
            ListeRentenwerte.Clear();
            // When the source list is null, the result keeps an empty list instead of null.
            if (f.ListeRentenwerte != null)
            {
                foreach (var e in f.ListeRentenwerte)
                {
                    // Each element gets a new transfer object filled through its own
                    // fromFinanzplanerKern. The source order is kept because entries are added in
                    // iteration order.
                    var d = new RentenberechnungRentenwerte();
                    d.fromFinanzplanerKern(e);
                    ListeRentenwerte.Add(d);
                }
            }
            HinweisRentenwerte = f.HinweisRentenwerte;
            BeschriftungChart = f.BeschriftungChart;
        }
    }
}
