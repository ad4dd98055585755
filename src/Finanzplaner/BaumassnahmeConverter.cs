/*
 * Translates eBaumassnahme values to texts and back via the static _items list, which is filled
 * once in enum order so a value's integer is its list index. Reading text first catches
 * placeholder and special strings that map to keine, then falls back to StringtoEnum. EnumItems
 * offers just keine, imBauBefindlich and SanierungRenovierung.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Allgemein;

using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class BaumassnahmeConverter : EnumConverterBase<eBaumassnahme>
    {
        private static List<string> _items = new List<String>();

        static BaumassnahmeConverter()
        {
            BaumassnahmeConverter._items = new List<string>();
            eBaumassnahme[] values = (eBaumassnahme[])Enum.GetValues(typeof(eBaumassnahme));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                BaumassnahmeConverter._items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public BaumassnahmeConverter()
        {

        }


        public override string ConvertFromBase(int i)
        {
            return Convert((eBaumassnahme)i);
        }


        public override eBaumassnahme ConvertFromBase(string s)
        {
            return Convert(s);
        }



        public static string Convert(eBaumassnahme e)
        {
            return BaumassnahmeConverter._items[(int)e];

        }


        public static eBaumassnahme Convert(string s)
        {
            // A double hyphen, a dash and the text fertiggestellt all return keine before the list
            // lookup is tried.
            if (s == "--" || s=="–")
                return eBaumassnahme.keine;


            // kompatibilität zu V1.0:
            if (s == "fertiggestellt")

                return eBaumassnahme.keine;

            int index = s.StringtoEnum(_items);
            return (eBaumassnahme)index;
        }

        public static List<string> EnumItems
        {
            get
            {
                // A fresh list is built per call; its order sets the order offered to the user.
                return new List<string>()
                {
                    Convert(eBaumassnahme.keine),
                    Convert(eBaumassnahme.imBauBefindlich),
                    Convert(eBaumassnahme.SanierungRenovierung)
                };
            }
        }
    }





}
