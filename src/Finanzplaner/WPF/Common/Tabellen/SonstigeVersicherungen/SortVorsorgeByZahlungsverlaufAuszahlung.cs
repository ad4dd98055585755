using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders provisions by the start of the payout phase. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortVorsorgeByZahlungsverlaufAuszahlung : IComparer<Vorsorge>
    {
        private bool Sort;

        public SortVorsorgeByZahlungsverlaufAuszahlung(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Vorsorge x, Vorsorge y)
        {
            int result = y.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt.CompareTo(x.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
