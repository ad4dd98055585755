using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Recourse claims of social insurers between insured persons.
    /// </summary>
    public enum eregr_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("nein")]
        nein = 1,
        [StringValue("ja")]
        ja = 2
    }
}
