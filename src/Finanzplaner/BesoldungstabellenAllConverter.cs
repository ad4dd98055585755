namespace Finanzplaner
{
    using System;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Name einer Besoldungstabelle ("2024", "2024a" ...).
    /// </summary>
    public static class BesoldungstabellenAllConverter
    {
        public static string Convert(eBesoldungstabellenAll e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Value to the text; an unknown text throws, so a name missing from the enumeration is
        /// noticed.
        /// </summary>
        public static eBesoldungstabellenAll Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eBesoldungstabellenAll e in Enum.GetValues(typeof(eBesoldungstabellenAll)))
            {
                if (Convert(e) == t)
                {
                    return e;
                }
            }
            throw new ArgumentException("Table name unknown: " + s);
        }
    }
}
