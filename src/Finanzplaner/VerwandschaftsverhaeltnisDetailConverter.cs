/*
 * Translates eVerwandschaftsverhaeltnisDetail values to the texts in their StringValue attributes
 * and back again, for the int and string overrides of EnumConverterBase. The lookup table is
 * filled once by the static constructor. Lookups don't throw: an unknown value gives its enum
 * name, and an unknown text gives ManSelbst.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Texte des detaillierten Verwandtschaftsverhältnisses im Stammbaum der Erbfolge; die Texte
    /// stehen in den StringValue-Attributen der Enum-Werte.
    /// </summary>
    public sealed class VerwandschaftsverhaeltnisDetailConverter : EnumConverterBase<eVerwandschaftsverhaeltnisDetail>
    {
        /// <summary>
        /// Written only in the static constructor and read-only afterwards, so all instances share
        /// one table.
        /// </summary>
        static readonly Dictionary<eVerwandschaftsverhaeltnisDetail, string> texte = new Dictionary<eVerwandschaftsverhaeltnisDetail, string>();
        static readonly List<string> liste = new List<string>();

        static VerwandschaftsverhaeltnisDetailConverter()
        {
            foreach (eVerwandschaftsverhaeltnisDetail wert in Enum.GetValues(typeof(eVerwandschaftsverhaeltnisDetail)))
            {
                string text = FastStringEnumHelper.stringValueOf(wert);
                texte[wert] = text;
                liste.Add(text);
            }
        }

        public VerwandschaftsverhaeltnisDetailConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            // Any int can be cast. One that matches no enum value is not in texte, and ToString
            // then returns it as a number.
            return Convert((eVerwandschaftsverhaeltnisDetail)i);
        }

        public override eVerwandschaftsverhaeltnisDetail ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eVerwandschaftsverhaeltnisDetail e)
        {
            string text;
            // A value without an entry is shown by its enum name.
            return texte.TryGetValue(e, out text) ? text : e.ToString();
        }

        public static eVerwandschaftsverhaeltnisDetail Convert(string s)
        {
            // This is a linear scan over every entry. When a text occurs twice, the first entry
            // found wins.
            foreach (KeyValuePair<eVerwandschaftsverhaeltnisDetail, string> eintrag in texte)
            {
                if (eintrag.Value == s)
                {
                    return eintrag.Key;
                }
            }
            // Any text that is not found, including null or empty, maps to ManSelbst.
            return eVerwandschaftsverhaeltnisDetail.ManSelbst;
        }
    }
}
