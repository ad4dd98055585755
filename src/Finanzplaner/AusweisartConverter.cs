/*
 * Converts eAusweisart values to their display texts and back through a shared _items list. The
 * static constructor fills that list once from Enum.GetValues, so a value's integer is its index
 * in the list. EnumItems offers nichtgesetzt first and then the four identity-document kinds.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Allgemein;

using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class AusweisartConverter : EnumConverterBase<eAusweisart>
    {
        private static List<string> _items = new List<String>();

        static AusweisartConverter()
        {
            AusweisartConverter._items = new List<string>();
            eAusweisart[] values = (eAusweisart[])Enum.GetValues(typeof(eAusweisart));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                AusweisartConverter._items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }


        public AusweisartConverter()
        {
        }



        /// <summary>
        /// An integer outside the enum's range makes the List indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override string ConvertFromBase(int i)
        {
            return Convert((eAusweisart)i);

        }


        public override eAusweisart ConvertFromBase(string s)
        {
            return Convert(s);
        }




        public static List<string> EnumItems
        { 
            get
            {
                return new List<string>()
                {
                    Convert(eAusweisart.nichtgesetzt),
                    Convert(eAusweisart.Personalausweis),
                    Convert(eAusweisart.Reisepass),
                    Convert(eAusweisart.vorläufigerPass),
                    Convert(eAusweisart.sonstige)

                };
            }
        }



        public static string Convert(eAusweisart e)
        {
            return AusweisartConverter._items[(int)e];
   
        }

        public static eAusweisart Convert(string s)
        {
            // Both a double hyphen and a single dash return nichtgesetzt without consulting
            // _items, so these placeholder texts never reach StringtoEnum.
            if ((s == "--") || (s=="–")) // manchmal kommt "–"
            {
                return eAusweisart.nichtgesetzt;
            }
            int index = s.StringtoEnum(_items);
            return (eAusweisart)index;
        }

    }





}
