using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Display text of eVerwendungszweckNorm for lists and choices.
    /// </summary>
    public static class VerwendungszweckNormConverter
    {
        /// <summary>
        /// The member's display text.
        /// </summary>
        public static string Convert(eVerwendungszweckNorm wert)
        {
            return StringValueEnumConverter.GetStringValueOfEnumItem(wert);
        }
    }
}
