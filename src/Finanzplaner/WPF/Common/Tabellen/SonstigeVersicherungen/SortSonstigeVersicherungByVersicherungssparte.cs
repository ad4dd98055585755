using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders other insurance by the text of their insurance line. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortSonstigeVersicherungByVersicherungssparte : IComparer<SonstigeVersicherung>
    {
        private bool Sort;

        public SortSonstigeVersicherungByVersicherungssparte(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(SonstigeVersicherung x, SonstigeVersicherung y)
        {
            int result = StringComparer.CurrentCulture.Compare(VersicherungsspartenConverter.Convert(y.Versicherungssparte), VersicherungsspartenConverter.Convert(x.Versicherungssparte));
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
