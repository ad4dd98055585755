using System;

namespace Finanzplaner
{
    /// <summary>
    /// A yes/no flag as the text shown in the program and its reports ("Ja"/"Nein"), and back.
    /// </summary>
    public static class JaNeinConverter
    {
        public static string Convert(bool wert)
        {
            return wert ? "Ja" : "Nein";
        }

        /// <summary>
        /// "Ja" in any case gives true, every other text false.
        /// </summary>
        public static bool ConvertToBool(string wert)
        {
            return string.Equals((wert ?? "").Trim(), "Ja", StringComparison.OrdinalIgnoreCase);
        }
    }
}
