using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Location of the oil tank; underground tanks carry the higher risk.
    /// </summary>
    public enum eoelwo_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("oberirdisch")]
        oberirdisch = 1,
        [StringValue("unterirdisch")]
        unterirdisch = 2
    }
}
