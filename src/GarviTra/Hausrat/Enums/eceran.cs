using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Number of ceran hobs; a cooker counts as one whatever its cooking zones.
    /// </summary>
    public enum eceran
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("0")]
        NUMBER_0 = 1,
        [StringValue("1")]
        NUMBER_1 = 2,
        [StringValue("2")]
        NUMBER_2 = 3,
        [StringValue("3")]
        NUMBER_3 = 4
    }
}
