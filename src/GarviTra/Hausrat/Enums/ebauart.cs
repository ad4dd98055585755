/*
 * Lists the construction classes of the building for household contents tariffs, each with a
 * display text through StringValue. The explicit numbers 0 to 7 fix each member's value regardless
 * of declaration order, and 0 marks an unknown class.
 */
using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Construction class of the building; soft roofing and timber framing cost a surcharge.
    /// </summary>
    public enum ebauart
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("massive Bauweise mit harter Dachung (BAK I)")]
        BAK_SPACE_1 = 1,
        [StringValue("Stahl/Glas Bauweise mit harter Dachung (BAK II)")]
        BAK_SPACE_2 = 2,
        [StringValue("Fertighaus, massiv mit harter Dachung (FHG I)")]
        FHG_SPACE_1 = 3,
        [StringValue("Fertighaus, massiv mit harter Dachung (FHG II)")]
        FHG_SPACE_2 = 4,
        [StringValue("Fertighaus mit harter Dachung (FHG III)")]
        FHG_SPACE_3 = 5,
        [StringValue("Holzhaus oder Lehmfachwerk mit harter Dachung (BAK III)")]
        BAK_SPACE_3 = 6,
        /// <summary>
        /// One member covers both soft-roofing classes IV and V, so the two cannot be told apart
        /// from this value.
        /// </summary>
        [StringValue("weiche Dachung (BAK IV oder V)")]
        BAK_SPACE_5 = 7
    }
}
