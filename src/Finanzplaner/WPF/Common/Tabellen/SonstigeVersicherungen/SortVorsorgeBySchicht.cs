using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders provisions by their tier (Schicht). Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortVorsorgeBySchicht : IComparer<Vorsorge>
    {
        private bool Sort;

        public SortVorsorgeBySchicht(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Vorsorge x, Vorsorge y)
        {
            int result = (int)y.Ergebnisse.Schicht.CompareTo((int)x.Ergebnisse.Schicht);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
