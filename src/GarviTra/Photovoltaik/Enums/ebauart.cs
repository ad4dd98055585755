using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums
{
    /// <summary>
    /// Construction class (BAK) of the building. Most houses are class 1; soft roofing usually
    /// cannot be insured.
    /// </summary>
    public enum ebauart
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("1")]
        NUMBER_1 = 1,
        [StringValue("2")]
        NUMBER_2 = 2,
        [StringValue("3")]
        NUMBER_3 = 3,
        [StringValue("4")]
        NUMBER_4 = 4,
        [StringValue("5")]
        NUMBER_5 = 5
    }
}
