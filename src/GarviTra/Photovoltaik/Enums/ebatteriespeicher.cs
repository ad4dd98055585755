using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums
{
    /// <summary>
    /// Battery storage insured against defect for a surcharge.
    /// </summary>
    public enum ebatteriespeicher
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("ja")]
        ja = 1,
        [StringValue("nein")]
        nein = 2
    }
}
