/*
 * Lists the floor of the insured flat, each with a display text through StringValue; 0 marks an
 * unknown floor and the last member covers the third floor and all above it.
 */
using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Floor of the flat; only some tariffs use it.
    /// </summary>
    public enum eetage
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("Untergeschoss")]
        Untergeschoss = 1,
        [StringValue("Erdgeschoss")]
        Erdgeschoss = 2,
        [StringValue("1. Stock")]
        NUMBER_1_POINT__SPACE_Stock = 3,
        [StringValue("2. Stock")]
        NUMBER_2_POINT__SPACE_Stock = 4,
        [StringValue("3. Stock und höher")]
        NUMBER_3_POINT__SPACE_Stock_SPACE_und_SPACE_h_oe_her = 5
    }
}
