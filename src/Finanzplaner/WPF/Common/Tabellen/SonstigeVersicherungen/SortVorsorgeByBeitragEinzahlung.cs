using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders provisions by the contribution of the pay-in phase. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortVorsorgeByBeitragEinzahlung : IComparer<Vorsorge>
    {
        private bool Sort;

        public SortVorsorgeByBeitragEinzahlung(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Vorsorge x, Vorsorge y)
        {
            int result = y.ZahlungsstromEinzahlungsphase.Betrag.CompareTo(x.ZahlungsstromEinzahlungsphase.Betrag);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
