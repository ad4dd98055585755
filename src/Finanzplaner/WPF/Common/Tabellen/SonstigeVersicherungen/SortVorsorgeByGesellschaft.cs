using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders provisions by company name. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortVorsorgeByGesellschaft : IComparer<Vorsorge>
    {
        private bool Sort;

        public SortVorsorgeByGesellschaft(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Vorsorge x, Vorsorge y)
        {
            int result = StringComparer.CurrentCulture.Compare(y.Gesellschaft, x.Gesellschaft);
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
