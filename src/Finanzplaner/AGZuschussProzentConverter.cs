using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Die Art des prozentualen Arbeitgeberzuschusses zur bAV (eAGZuschussProzent) als angezeigter Text, z. B. "vom AN-Beitrag".
    /// </summary>
    public static class AGZuschussProzentConverter
    {
        public static string Convert(eAGZuschussProzent wert)
        {
            return FastStringEnumHelper.stringValueOf(wert);
        }
    }
}
