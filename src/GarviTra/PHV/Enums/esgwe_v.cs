using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Self-used residential property to include; few tariffs include a multi-family house.
    /// </summary>
    public enum esgwe_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("nein")]
        nein = 1,
        [StringValue("Einfamilienhaus")]
        Einfamilienhaus = 2,
        [StringValue("Zweifamilienhaus")]
        Zweifamilienhaus = 3,
        [StringValue("Mehrfamilienhaus")]
        Mehrfamilienhaus = 4
    }
}
