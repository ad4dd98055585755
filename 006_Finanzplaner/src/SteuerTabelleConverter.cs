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

        /// <summary>Der Tarif der Tabelle: "Grundtarif" oder "Splittingtarif".</summary>
        public static string ConvertToTarifString(eSteuerTabelle wert)
        {
            return wert == eSteuerTabelle.Splittingtabelle ? "Splittingtarif" : "Grundtarif";
        }
    }
}
