/*
 * Converts eBausparerVerwendungszweck values to display texts and back. The static constructor
 * fills _items once from Enum.GetValues. After that, Convert(e) reads the text at the value's
 * integer position, and Convert(string) casts the position StringtoEnum finds back to the enum.
 * The EnumConverterBase overrides only forward to these, and EnumItems lists undefiniert first,
 * then the five purposes.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Allgemein;

using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class BausparerVerwendungszweckConverter : EnumConverterBase<eBausparerVerwendungszweck>
    {
        private static List<string> _items = new List<String>();

        static BausparerVerwendungszweckConverter()
        {
            BausparerVerwendungszweckConverter._items = new List<string>();
            // Relies on the enum values running 0 to n−1 without gaps, since the list position is
            // later used as the integer value. For example, the third value returned lands at
            // index 2.
            eBausparerVerwendungszweck[] values = (eBausparerVerwendungszweck[])Enum.GetValues(typeof(eBausparerVerwendungszweck));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                BausparerVerwendungszweckConverter._items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public BausparerVerwendungszweckConverter()
        {

        }


        public override string ConvertFromBase(int i)
        {
            return Convert((eBausparerVerwendungszweck)i);
        }


        public override eBausparerVerwendungszweck ConvertFromBase(string s)
        {
            return Convert(s);
        }







        public static List<string> EnumItems
        { 
            get
            {
                return new List<string>()
                {
                    Convert(eBausparerVerwendungszweck.undefiniert),
                    Convert(eBausparerVerwendungszweck.sparen),
                    Convert(eBausparerVerwendungszweck.bauenKaufen),
                    Convert(eBausparerVerwendungszweck.modernisieren),
                    Convert(eBausparerVerwendungszweck.abloesungDarlehen),
                    Convert(eBausparerVerwendungszweck.zinsrisikoMinimieren)
                };
            }

        }


        public static string Convert(eBausparerVerwendungszweck e)
        {
            return BausparerVerwendungszweckConverter._items[(int)e];

        }

        public static eBausparerVerwendungszweck Convert(string s)
        {
            // No placeholder handling here: a double hyphen goes straight to StringtoEnum.
            int index = s.StringtoEnum(_items);
            return (eBausparerVerwendungszweck)index;
        }

    }





}
