/*
 * Converts eFondsAusschuettungsart values to display texts and back. The static constructor fills
 * _items once in enum order, and Convert(e) indexes it by the value's integer. Convert(string)
 * casts the index StringtoEnum returns, and the EnumConverterBase overrides forward to these.
 * EnumItems offers ausschuettend and thesaurierend with no neutral entry.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Allgemein;

using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class FondsAusschuettungsartConverter : EnumConverterBase<eFondsAusschuettungsart>
    {
        private static List<string> _items = new List<String>();

        static FondsAusschuettungsartConverter()
        {
            FondsAusschuettungsartConverter._items = new List<string>();
            eFondsAusschuettungsart[] values = (eFondsAusschuettungsart[])Enum.GetValues(typeof(eFondsAusschuettungsart));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                FondsAusschuettungsartConverter._items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public FondsAusschuettungsartConverter()
        {
        }

        /// <summary>
        /// An integer outside the enum's range makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override string ConvertFromBase(int i)
        {
            return Convert((eFondsAusschuettungsart)i);

        }


        public override eFondsAusschuettungsart ConvertFromBase(string s)
        {
            return Convert(s);
        }


        public static List<string> EnumItems
        { 
            get
            {
                // Built anew on each read; its order is the order shown.
                return new List<string>()
                {
                    Convert(eFondsAusschuettungsart.ausschuettend),
                    Convert(eFondsAusschuettungsart.thesaurierend)

                };
            }
        }




        public static string Convert(eFondsAusschuettungsart e)
        {
            return FondsAusschuettungsartConverter._items[(int)e];

        }

        public static eFondsAusschuettungsart Convert(string s)
        {
            int index = s.StringtoEnum(_items);
            return (eFondsAusschuettungsart)index;
        }

    }





}
