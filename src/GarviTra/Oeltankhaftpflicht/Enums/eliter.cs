using Finanzplaner.Allgemein;

namespace GarviTra.Oeltankhaftpflicht.Enums
{
    /// <summary>
    /// Sum of the litres of all tanks. The member name gives the litres, the value is its position.
    /// No tariff source gives the sizes offered, so only the member that the code names is kept.
    /// </summary>
    public enum eliter
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("10000")]
        NUMBER_10000 = 1
    }
}
