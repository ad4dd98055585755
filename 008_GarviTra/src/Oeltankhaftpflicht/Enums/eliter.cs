using Finanzplaner.Allgemein;

namespace GarviTra.Oeltankhaftpflicht.Enums
{
    /// <summary>
    /// Sum of the litres of all tanks. The member name gives the litres, the value is its position.
    /// </summary>
    public enum eliter
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("1000")]
        NUMBER_1000 = 1,
        [StringValue("3000")]
        NUMBER_3000 = 2,
        [StringValue("5000")]
        NUMBER_5000 = 3,
        [StringValue("10000")]
        NUMBER_10000 = 4,
        [StringValue("20000")]
        NUMBER_20000 = 5,
        [StringValue("50000")]
        NUMBER_50000 = 6,
        [StringValue("100000")]
        NUMBER_100000 = 7
    }
}
