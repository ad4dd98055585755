/*
 * Converts eEigentumsverhaeltnis values to texts and back through the static _items list, which is
 * filled once from Enum.GetValues so a value's integer is its index. Reading text returns
 * keineAngabe for a double hyphen or a dash, and otherwise casts the index StringtoEnum finds. Two
 * choice lists share keineAngabe and Eigentum but differ in the middle entry: EnumItems offers
 * Miete, and EnumItemsWasserfahrzeug offers Nutzung.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Allgemein;

using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class EigentumsverhaeltnisConverter : EnumConverterBase<eEigentumsverhaeltnis>
    {
        private static List<string> _items = new List<String>();

        static EigentumsverhaeltnisConverter()
        {
            EigentumsverhaeltnisConverter._items = new List<string>();
            eEigentumsverhaeltnis[] values = (eEigentumsverhaeltnis[])Enum.GetValues(typeof(eEigentumsverhaeltnis));

            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                EigentumsverhaeltnisConverter._items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public EigentumsverhaeltnisConverter()
        {
        }


        public override string ConvertFromBase(int i)
        {
            return Convert((eEigentumsverhaeltnis)i);

        }


        public override eEigentumsverhaeltnis ConvertFromBase(string s)
        {
            return Convert(s);
        }


        public static string Convert(eEigentumsverhaeltnis e)
        {
            return EigentumsverhaeltnisConverter._items[(int)e];

        }

        public static eEigentumsverhaeltnis Convert(string s)
        {
            // These placeholders are checked before the lookup, so their result never depends on
            // what StringtoEnum does with them.
            if (s == "--" || s=="–")
                return eEigentumsverhaeltnis.keineAngabe;

            int index = s.StringtoEnum(_items);
            return (eEigentumsverhaeltnis)index;
        }




        /// <summary>
        /// wird von  der immobilien view verwendet
        /// </summary>
        public static List<string> EnumItems
        { 
            get
            {
                return new List<string>()
                {
                    Convert(eEigentumsverhaeltnis.keineAngabe),
                    Convert(eEigentumsverhaeltnis.Miete),
                    Convert(eEigentumsverhaeltnis.Eigentum),

                };
            }
        }


        /// <summary>
        /// Used where Nutzung replaces Miete as the middle choice. Conversion itself does not
        /// depend on which list was shown.
        /// </summary>
        public static List<string> EnumItemsWasserfahrzeug
        {
            get
            {
                return new List<string>()
                {
                    Convert(eEigentumsverhaeltnis.keineAngabe),
                    Convert(eEigentumsverhaeltnis.Nutzung),
                    Convert(eEigentumsverhaeltnis.Eigentum),
                };
            }
        }

    }





}
