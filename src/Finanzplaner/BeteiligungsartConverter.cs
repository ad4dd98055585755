using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Der Anzeigetext einer eBeteiligungsart (ihr StringValue).
    /// </summary>
    public static class BeteiligungsartConverter
    {
        public static string Convert(eBeteiligungsart wert)
        {
            return FastStringEnumHelper.stringValueOf(wert);
        }
    }
}
