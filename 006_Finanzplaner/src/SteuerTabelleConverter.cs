using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Die Steuertabelle (eSteuerTabelle) als angezeigter Text: "Grundtabelle" oder "Splittingtabelle".
    /// </summary>
    public static class SteuerTabelleConverter
    {
        public static string Convert(eSteuerTabelle wert)
        {
            return FastStringEnumHelper.stringValueOf(wert);
        }
    }
}
