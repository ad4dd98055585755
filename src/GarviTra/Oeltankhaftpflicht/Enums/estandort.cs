using Finanzplaner.Allgemein;

namespace GarviTra.Oeltankhaftpflicht.Enums
{
    /// <summary>
    /// Where the tank stands; underground tanks carry the higher risk.
    /// </summary>
    public enum estandort
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("oberirdisch")]
        oberirdisch = 1,
        [StringValue("unterirdisch")]
        unterirdisch = 2
    }
}
