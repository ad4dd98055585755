using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Number of dogs to insure. Each value equals the count, so NUMBER_3 = 3; PHVEingaben.Update shows
    /// one dog input per counted dog.
    /// </summary>
    public enum eHundn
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
