/*
 * Maps eVersichertesRisiko values to display texts and back. The int- and string-based hooks of
 * EnumConverterBase forward to the static Convert pair. Parsing scans all enum values in
 * declaration order and throws when none matches.
 */
namespace Finanzplaner
{
    using System;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Versichertes Risiko einer Sachversicherung und sein Anzeigetext ("KFZ", "Öltank" ...).
    /// </summary>
    public sealed class VersichertesRisikoConverter : EnumConverterBase<eVersichertesRisiko>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eVersichertesRisiko)i);
        }

        public override eVersichertesRisiko ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        public static string Convert(eVersichertesRisiko e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext ("Öltank") oder Name des Werts ("Oeltank").
        /// </summary>
        public static eVersichertesRisiko Convert(string s)
        {
            // Null becomes an empty string, and only the input is trimmed. The display text must
            // match exactly, while the value name ignores case, so "oeltank" parses but a
            // differently cased display text does not.
            string t = (s ?? "").Trim();
            foreach (eVersichertesRisiko e in Enum.GetValues(typeof(eVersichertesRisiko)))
            {
                if (Convert(e) == t || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültiges versichertes Risiko: " + s, "s");
        }
    }
}
