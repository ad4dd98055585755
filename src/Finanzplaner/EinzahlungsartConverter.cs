/*
 * Translates eEinzahlungsart values to their stringValueOf text and back through one static list,
 * filled by the static constructor before first use; the instance overrides only delegate to the
 * static Convert methods.
 */
using Finanzplaner.Allgemein;
using static Finanzplaner.SharedEnums.enum_FinanzAssistentEnums;
using System;
using System.Collections.Generic;

namespace Finanzplaner
{
    public sealed class EinzahlungsartConverter : EnumConverterBase<eEinzahlungsart>
    {
        private static List<string> values;

        static EinzahlungsartConverter()
        {
            values = new List<string>();
            foreach (eEinzahlungsart e in (eEinzahlungsart[])Enum.GetValues(typeof(eEinzahlungsart)))
            {
                values.Add(e.stringValueOf());
            }
        }

        public EinzahlungsartConverter()
        {
        }

        public static new List<string> EnumItems
        {
            // Hides the base EnumItems with a fixed order, vorschüssig then nachschüssig, each
            // text fetched through Convert.
            get { return new List<string>() { Convert(eEinzahlungsart.vorschüssig),  Convert(eEinzahlungsart.nachschüssig) }; }
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eEinzahlungsart)i);
        }

        public override eEinzahlungsart ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eEinzahlungsart e)
        {
            // The cast enum value is used directly as the list index; a value outside the list's
            // range throws ArgumentOutOfRangeException.
            return values[(int)e];
        }

        public static eEinzahlungsart Convert(string s)
        {
            return (eEinzahlungsart)s.StringtoEnum(values);
        }
    }
}
