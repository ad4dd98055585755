/*
 * Converts eCostAverageAuswahl values to display texts and back through the static _items list.
 * The static constructor fills that list once in enum order, so each value's integer is its list
 * index. The EnumConverterBase overrides call the static Convert overloads, and EnumItems offers
 * exactly kauftMonatlich and investiertEinmalig, with no neutral first entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class CostAverageAuswahlConverter : EnumConverterBase<eCostAverageAuswahl>
    {
        private static List<string> _items = new List<String>();

        static CostAverageAuswahlConverter()
        {
            CostAverageAuswahlConverter._items = new List<string>();
            if (CostAverageAuswahlConverter._items.Count == 0)
            {
                // Each enum value contributes one text, so _items.Count equals the number of enum
                // values.
                eCostAverageAuswahl[] values = (eCostAverageAuswahl[])Enum.GetValues(typeof(eCostAverageAuswahl));
                for (int i = 0; i <= values.GetUpperBound(0); i++)
                {
                    CostAverageAuswahlConverter._items.Add(FastStringEnumHelper.stringValueOf(values[i]));
                }
            }
        }

        public CostAverageAuswahlConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return CostAverageAuswahlConverter.Convert((eCostAverageAuswahl)i);
        }


        public override eCostAverageAuswahl ConvertFromBase(string s)
        {
            return CostAverageAuswahlConverter.Convert(s);
        }

        public static List<string> EnumItems
        {
            get
            {

                return new List<string>()
                {
                    Convert(eCostAverageAuswahl.kauftMonatlich),
                    Convert(eCostAverageAuswahl.investiertEinmalig)

                };
            }
        }




        public static string Convert(eCostAverageAuswahl e)
        {
            return CostAverageAuswahlConverter._items[(int)e];

        }

        public static eCostAverageAuswahl Convert(string s)
        {
            // The index from StringtoEnum is cast directly, with no placeholder texts handled
            // first.
            int index = s.StringtoEnum(_items);
            return (eCostAverageAuswahl)index;
        }

    }





}
