namespace Finanzplaner
{
    using System;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Bundesland (oder Bund) einer Besoldungstabelle und sein Anzeigetext.
    /// </summary>
    public static class BundeslandBesoldungstabelleConverter
    {
        public static string Convert(eBundeslandBesoldungstabelle e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Value to the text; an unknown text throws, so a name missing from the enumeration is
        /// noticed.
        /// </summary>
        public static eBundeslandBesoldungstabelle Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eBundeslandBesoldungstabelle e in Enum.GetValues(typeof(eBundeslandBesoldungstabelle)))
            {
                if (Convert(e) == t)
                {
                    return e;
                }
            }
            throw new ArgumentException("State name unknown: " + s);
        }
    }
}
