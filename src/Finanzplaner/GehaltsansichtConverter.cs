using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Die Vergleichsbasis der Gehaltsansicht (eGehaltsansicht) als angezeigter Spaltentitel, z. B.
    /// "optimierte\r\nAbrechnung".
    /// </summary>
    public static class GehaltsansichtConverter
    {
        public static string Convert(eGehaltsansicht wert)
        {
            return FastStringEnumHelper.stringValueOf(wert);
        }
    }
}
