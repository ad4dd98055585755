/*
 * Maps each eVerwandschaftsverhaeltnis value to the display text in its StringValue attribute, and
 * a text back to its value, for the int- and string-based overrides of EnumConverterBase. A static
 * constructor builds the lookup table once. Both directions fall back instead of throwing: to the
 * enum name, or to ManSelbst.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Texte der Verwandtschaftsverhältnisse nach § 15 ErbStG im Erbschaftsteuer-Rechner; die Texte
    /// stehen in den StringValue-Attributen der Enum-Werte.
    /// </summary>
    public sealed class VerwandschaftsverhaeltnisConverter : EnumConverterBase<eVerwandschaftsverhaeltnis>
    {
        /// <summary>
        /// Filled only by the static constructor, which runs before any member is used. Convert(e)
        /// looks values up here, and Convert(s) scans the entries.
        /// </summary>
        static readonly Dictionary<eVerwandschaftsverhaeltnis, string> texte = new Dictionary<eVerwandschaftsverhaeltnis, string>();
        static readonly List<string> liste = new List<string>();

        static VerwandschaftsverhaeltnisConverter()
        {
            foreach (eVerwandschaftsverhaeltnis wert in Enum.GetValues(typeof(eVerwandschaftsverhaeltnis)))
            {
                string text = FastStringEnumHelper.stringValueOf(wert);
                texte[wert] = text;
                liste.Add(text);
            }
        }

        public VerwandschaftsverhaeltnisConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            // The cast accepts any int. A number with no enum value is not in texte, so it comes
            // back as its digits through ToString.
            return Convert((eVerwandschaftsverhaeltnis)i);
        }

        public override eVerwandschaftsverhaeltnis ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static string Convert(eVerwandschaftsverhaeltnis e)
        {
            string text;
            // A value missing from texte falls back to its enum name.
            return texte.TryGetValue(e, out text) ? text : e.ToString();
        }

        public static eVerwandschaftsverhaeltnis Convert(string s)
        {
            // If two values share a text, the first one the enumeration meets is returned.
            foreach (KeyValuePair<eVerwandschaftsverhaeltnis, string> eintrag in texte)
            {
                if (eintrag.Value == s)
                {
                    return eintrag.Key;
                }
            }
            // An unknown, empty or null text gives ManSelbst, so ManSelbst is both a real answer
            // and the fallback.
            return eVerwandschaftsverhaeltnis.ManSelbst;
        }
    }
}
