using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Die Rechtsform (eRechtsform) als angezeigter Text, z. B. "Personengesellschaft".
    /// </summary>
    public static class RechtsformConverter
    {
        public static string Convert(eRechtsform wert)
        {
            return FastStringEnumHelper.stringValueOf(wert);
        }
    }
}
