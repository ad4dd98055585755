using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Display text of eImmobilieObjektart for lists and choices.
    /// </summary>
    public static class ImmobilieObjektartConverter
    {
        /// <summary>
        /// The member's display text.
        /// </summary>
        public static string Convert(eImmobilieObjektart wert)
        {
            return StringValueEnumConverter.GetStringValueOfEnumItem(wert);
        }
    }
}
