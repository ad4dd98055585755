using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders other insurance by the yearly contribution of the alternative. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortSonstigeVersicherungByJahresBeitragAlternative : IComparer<SonstigeVersicherung>
    {
        private bool Sort;

        public SortSonstigeVersicherungByJahresBeitragAlternative(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(SonstigeVersicherung x, SonstigeVersicherung y)
        {
            int result = y.Ergebnisse.JahresBeitragAlternative.CompareTo(x.Ergebnisse.JahresBeitragAlternative);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
