using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders provisions by the person they belong to. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortVorsorgeByZuordnung : IComparer<Vorsorge>
    {
        private bool Sort;

        public SortVorsorgeByZuordnung(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Vorsorge x, Vorsorge y)
        {
            int result = (int)y.Zuordnung.CompareTo((int)x.Zuordnung);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
