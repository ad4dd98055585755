using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders provisions by the yearly increase of the payout phase. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortVorsorgeByDynamicAuszahlung : IComparer<Vorsorge>
    {
        private bool Sort;

        public SortVorsorgeByDynamicAuszahlung(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Vorsorge x, Vorsorge y)
        {
            int result = y.ZahlungsstromAuszahlungsphase.Dynamik.CompareTo(x.ZahlungsstromAuszahlungsphase.Dynamik);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
