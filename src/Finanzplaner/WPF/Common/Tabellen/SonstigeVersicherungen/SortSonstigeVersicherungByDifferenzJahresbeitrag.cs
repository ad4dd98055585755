using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders other insurance by the difference of the yearly contributions. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortSonstigeVersicherungByDifferenzJahresbeitrag : IComparer<SonstigeVersicherung>
    {
        private bool Sort;

        public SortSonstigeVersicherungByDifferenzJahresbeitrag(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(SonstigeVersicherung x, SonstigeVersicherung y)
        {
            int result = y.Ergebnisse.DifferenzJahresbeitrag.CompareTo(x.Ergebnisse.DifferenzJahresbeitrag);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
