/*
 * Converts eFoerderanalyseBerechnungsvorgabe values to display texts and back through one static
 * text list. The list is filled in Checken, which the static constructor calls and which Convert
 * calls again before indexing. The Count guard makes every call after the first return at once.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class FoerderanalyseBerechnungsvorgabeConverter : EnumConverterBase<eFoerderanalyseBerechnungsvorgabe>
    {
        private static List<string> texte;
        static FoerderanalyseBerechnungsvorgabeConverter()
        {
            texte = new List<string>();

            Checken();
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eFoerderanalyseBerechnungsvorgabe) i);
        }

        public override eFoerderanalyseBerechnungsvorgabe ConvertFromBase(string s)
        {
            return Convert(s);
        }

        /// <summary>
        /// Fills texte in Enum.GetValues order, one entry per value. The early return keeps
        /// repeated calls from appending duplicates.
        /// </summary>
        private static void Checken()
        {
            if (texte.Count > 0)
                return;

            eFoerderanalyseBerechnungsvorgabe[] enums = (eFoerderanalyseBerechnungsvorgabe[]) Enum.GetValues(typeof (eFoerderanalyseBerechnungsvorgabe));
            for (Int32 i = 0; i <= enums.GetUpperBound(0); i++)
            {
                texte.Add(FastStringEnumHelper.stringValueOf(enums[i]));
            }
        }

        public static List<string> EnumItems
        {
            get
            {
                // Lists the three values in a fixed order for selection lists, independent of
                // their order in texte, as a new list on each read.
                return new List<string>()
                                            {
                                                Convert(eFoerderanalyseBerechnungsvorgabe.NettoBeitrag),
                                                Convert(eFoerderanalyseBerechnungsvorgabe.NettoRente),
                                                Convert(eFoerderanalyseBerechnungsvorgabe.Bruttorente),
                                            };
            }
        }

        public static string Convert(eFoerderanalyseBerechnungsvorgabe e)
        {
            Checken();
            // Indexing by numeric value matches the list position only while the values are 0, 1,
            // 2 without gaps. An out-of-range value throws ArgumentOutOfRangeException.
            return texte[(Int32)e];
        }

        public static eFoerderanalyseBerechnungsvorgabe Convert(String s)
        {
            return (eFoerderanalyseBerechnungsvorgabe)FastStringEnumHelper.StringtoEnum(s, texte);
        }
    }
}
