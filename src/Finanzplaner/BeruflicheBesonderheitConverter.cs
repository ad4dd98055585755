/*
 * Converts eBeruflicheBesonderheit values to display texts and back. The static constructor fills
 * _items once, one entry per enum value, in the order Enum.GetValues returns them. Convert(e) can
 * therefore index the list directly by the value's integer, and Convert(string) can cast the index
 * StringtoEnum returns back to the enum. The EnumConverterBase overrides forward to these static
 * methods, and EnumItems supplies the twelve choices with ohneBesonderheit first.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Allgemein;

using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class BeruflicheBesonderheitConverter : EnumConverterBase<eBeruflicheBesonderheit>
    {
        private static List<string> _items = new List<String>();

        static BeruflicheBesonderheitConverter()
        {
            BeruflicheBesonderheitConverter._items = new List<string>();
            eBeruflicheBesonderheit[] values = (eBeruflicheBesonderheit[])Enum.GetValues(typeof(eBeruflicheBesonderheit));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                BeruflicheBesonderheitConverter._items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public BeruflicheBesonderheitConverter()
        {
        }


        /// <summary>
        /// Example: 1 is cast to whichever enum value has integer 1 and yields _items[1]. A
        /// negative integer, or one past the last value, throws ArgumentOutOfRangeException.
        /// </summary>
        public override string ConvertFromBase(int i)
        {
            return Convert((eBeruflicheBesonderheit)i);

        }


        public override eBeruflicheBesonderheit ConvertFromBase(string s)
        {
            return Convert(s);
        }


        public static List<string> EnumItems
        { 
            get
            {
                // A new list is built on each read. A value left out here can still be converted
                // but cannot be picked.
                return new List<string>()
                {
                    Convert(eBeruflicheBesonderheit.ohneBesonderheit),
                    Convert(eBeruflicheBesonderheit.Schichtarbeit),
                    Convert(eBeruflicheBesonderheit.Akkordarbeit),
                    Convert(eBeruflicheBesonderheit.AkkordarbeitUndSchichtarbeit),
                    Convert(eBeruflicheBesonderheit.Zeitarbeit),
                    Convert(eBeruflicheBesonderheit.Leiharbeit),
                    Convert(eBeruflicheBesonderheit.befristetAngestellt),
                    Convert(eBeruflicheBesonderheit.geringfügigBeschäftigt),
                    Convert(eBeruflicheBesonderheit.GesellschaftenderGeschäftsführer),
                    Convert(eBeruflicheBesonderheit.Berufseinsteiger),
                    Convert(eBeruflicheBesonderheit.Saisonarbeiter),
                    Convert(eBeruflicheBesonderheit.Teilzeit)
                };
            }
        }


        public static string Convert(eBeruflicheBesonderheit e)
        {
            return BeruflicheBesonderheitConverter._items[(int)e];

        }

        public static eBeruflicheBesonderheit Convert(string s)
        {
            int index = s.StringtoEnum(_items);
            return (eBeruflicheBesonderheit)index;
        }

    }





}
