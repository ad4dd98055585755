using System;
using System.Collections.Generic;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// The two-letter codes of eAbkuerzungBundesland ("bw", "by" ... "bund", "post"), as the pay
    /// table site uses them in its paths.
    /// </summary>
    public static class AbkuerzungBundeslandConverter
    {
        /// <summary>
        /// All values in the order of the enumeration.
        /// </summary>
        public static List<eAbkuerzungBundesland> AllItems
        {
            get { return new List<eAbkuerzungBundesland>((eAbkuerzungBundesland[])Enum.GetValues(typeof(eAbkuerzungBundesland))); }
        }

        public static string Convert(eAbkuerzungBundesland e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }
    }
}
