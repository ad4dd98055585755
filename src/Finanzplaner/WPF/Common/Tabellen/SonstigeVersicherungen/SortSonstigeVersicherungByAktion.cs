using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders other insurance by the planned action. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortSonstigeVersicherungByAktion : IComparer<SonstigeVersicherung>
    {
        private bool Sort;

        public SortSonstigeVersicherungByAktion(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(SonstigeVersicherung x, SonstigeVersicherung y)
        {
            int result = (int)y.Aktion.CompareTo((int)x.Aktion);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
