using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Der Anzeigetext einer eArtVermoegenswert (ihr StringValue).
    /// </summary>
    public static class ArtVermoegenswertConverter
    {
        public static string Convert(eArtVermoegenswert wert)
        {
            return FastStringEnumHelper.stringValueOf(wert);
        }
    }
}
