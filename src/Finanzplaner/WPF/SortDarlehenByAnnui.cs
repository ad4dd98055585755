/*
 * Comparer that orders Finanzierungsrechner objects by Ergebnis.ErgebnisseGesamt.SummeAnnuitaet,
 * largest first when Sort is false and smallest first when it is true.
 */
using Finanzplaner.Finanzierungsrechner;
using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF
{
    public sealed class SortDarlehenByAnnui : IComparer<Finanzierungsrechner.Finanzierungsrechner>
    {
        private bool Sort;

        public SortDarlehenByAnnui(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Finanzierungsrechner.Finanzierungsrechner x, Finanzierungsrechner.Finanzierungsrechner y)
        {
            var result = 0;
            // A smaller x sorts after y: x 500 and y 800 give 1, or -1 with Sort true; equal sums
            // give 0 either way.
            if (x.Ergebnis.ErgebnisseGesamt.SummeAnnuitaet < y.Ergebnis.ErgebnisseGesamt.SummeAnnuitaet)
            {
                result = 1;
            }
            else if (x.Ergebnis.ErgebnisseGesamt.SummeAnnuitaet > y.Ergebnis.ErgebnisseGesamt.SummeAnnuitaet)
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
