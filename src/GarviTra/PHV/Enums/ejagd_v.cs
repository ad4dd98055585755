using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Hunting; no effect on the comparison result.
    /// </summary>
    public enum ejagd_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("nein")]
        nein = 1,
        [StringValue("ja")]
        ja = 2
    }
}
