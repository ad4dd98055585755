using System;
using System.Collections.Generic;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders provisions by the text of their kind. Without the flag the order is descending; a true flag turns it
    /// ascending, as with the loan comparers.
    /// </summary>
    public sealed class SortVorsorgeByVorsorgeart : IComparer<Vorsorge>
    {
        private bool Sort;

        public SortVorsorgeByVorsorgeart(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(Vorsorge x, Vorsorge y)
        {
            int result = StringComparer.CurrentCulture.Compare(VorsorgeartConverter.Convert(y.Vorsorgeart), VorsorgeartConverter.Convert(x.Vorsorgeart));
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }
    }
}
