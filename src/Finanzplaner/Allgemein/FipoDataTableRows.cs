/*
 * Appends rows to a list of string rows that the caller passes in and keeps using. Each Add copies
 * the given values into a new row, so later changes to the caller's array or list do not alter the
 * stored row.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.Allgemein
{
    public sealed class FipoDataTableRows
    {
        List<List<String>> Array;
        public FipoDataTableRows(List<List<String>> array)
        {
            this.Array = array;
        }

        public void Add(params String[] values)
        {
            List<String> tmp = new List<string>();
            foreach (String a in values)
            {
                tmp.Add(a);
            }

            this.Array.Add(tmp);
        }

        public void Add(List<String> values)
        {
            List<String> tmp = new List<string>();
            foreach (String a in values)
            {
                tmp.Add(a);
            }

            this.Array.Add(tmp);
        }
    }
}
