/*
 * Comparer that orders Finanzierungsrechner objects by Ergebnis.ErgebnisseGesamt.Effektivzins,
 * highest first when Sort is false and lowest first when it is true.
 */
using Finanzplaner.Finanzierungsrechner;
using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF
{
    public sealed class SortDarlehenByEffektivzins : IComparer<Finanzierungsrechner.Finanzierungsrechner>
    {
        private bool Sort;

        public SortDarlehenByEffektivzins(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Finanzierungsrechner.Finanzierungsrechner x, Finanzierungsrechner.Finanzierungsrechner y)
        {
            var result = 0;
            // A lower rate sorts x after y: x 3.5 and y 4.0 give 1, or -1 with Sort true; equal
            // rates give 0 either way.
            if (x.Ergebnis.ErgebnisseGesamt.Effektivzins < y.Ergebnis.ErgebnisseGesamt.Effektivzins)
            {
                result = 1;
            }
            else if (x.Ergebnis.ErgebnisseGesamt.Effektivzins > y.Ergebnis.ErgebnisseGesamt.Effektivzins)
            {
                result = -1;
            }
            else
            {
                result = 0;
            }
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
