using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Die Bezugsart (eBezugsart) als Kürzel der Lohnabrechnung, z. B. "L", "S" oder "P 15".
    /// </summary>
    public static class BezugsartConverter
    {
        public static string ConvertToString(eBezugsart bezugsart)
        {
            return FastStringEnumHelper.stringValueOf(bezugsart);
        }
    }
}
