namespace Finanzplaner
{
    using System;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Besoldungsgruppe ("A 13", "W 2" ...) und ihr Anzeigetext.
    /// </summary>
    public static class BesoldungsgruppenAllConverter
    {
        public static string Convert(eBesoldungsgruppenAll e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Value to the text; an unknown text throws, so a name missing from the enumeration is
        /// noticed.
        /// </summary>
        public static eBesoldungsgruppenAll Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eBesoldungsgruppenAll e in Enum.GetValues(typeof(eBesoldungsgruppenAll)))
            {
                if (Convert(e) == t)
                {
                    return e;
                }
            }
            throw new ArgumentException("Pay group label unknown: " + s);
        }
    }
}
