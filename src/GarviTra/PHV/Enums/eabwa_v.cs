using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Damage by waste water.
    /// </summary>
    public enum eabwa_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("nein")]
        nein = 1,
        [StringValue("ja")]
        ja = 2
    }
}
