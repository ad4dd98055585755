using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders provisions by the payment frequency of the pay-in phase. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortVorsorgeByZahlweise : IComparer<Vorsorge>
    {
        private bool Sort;

        public SortVorsorgeByZahlweise(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Vorsorge x, Vorsorge y)
        {
            int result = (int)y.ZahlungsstromEinzahlungsphase.Zahlungsweise.CompareTo((int)x.ZahlungsstromEinzahlungsphase.Zahlungsweise);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
