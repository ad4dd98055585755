/*
 * Converts eGEPproJahr values to display texts and back through a static list filled once in the
 * static constructor. Two item lists draw on it. EnumItemsJahre and EnumItems each start with
 * keine and then offer three further values, so the enum carries two parallel sets of entries that
 * share the list and the Convert methods.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public sealed class GEPproJahrConverter : EnumConverterBase<eGEPproJahr>
    {
        private static List<string> texte;
        static GEPproJahrConverter()
        {
            texte = new List<string>();

            eGEPproJahr[] enums = (eGEPproJahr[])Enum.GetValues(typeof(eGEPproJahr));
            for (Int32 i = 0; i <= enums.GetUpperBound(0); i++)
            {
                texte.Add(FastStringEnumHelper.stringValueOf(enums[i]));
            }
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eGEPproJahr) i);
        }

        public override eGEPproJahr ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> EnumItemsJahre
        {
            get
            {
                // Both lists begin with the same keine entry; only the other three entries differ
                // between this list and EnumItems.
                return new List<string>()
                                            {
                                                Convert(eGEPproJahr.keine),
                                                Convert(eGEPproJahr.wenigerAls3Jahre),
                                                Convert(eGEPproJahr.Bis10Jahre),
                                                Convert(eGEPproJahr.MehrAls10Jahre)
                                            };
            }
        }

        public static List<string> EnumItems
        {
            get
            {
                return new List<string>()
                                            {
                                                Convert(eGEPproJahr.keine),
                                                Convert(eGEPproJahr.wenigerAls3),
                                                Convert(eGEPproJahr.Bis10),
                                                Convert(eGEPproJahr.MehrAls10)
                                            };
            }
        }

        public static string Convert(eGEPproJahr e)
        {
            // Every member from either set needs its own slot in texte. The indexing relies on
            // values 0, 1, 2 and upward without gaps, and any integer beyond the last slot throws
            // ArgumentOutOfRangeException.
            return texte[(Int32)e];
        }

        public static eGEPproJahr Convert(String s)
        {
            return (eGEPproJahr)FastStringEnumHelper.StringtoEnum(s, texte);
        }
    }
}
