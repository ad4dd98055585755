using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums
{
    /// <summary>
    /// Whether the building is lived in; priced for the theft cover by some insurers.
    /// </summary>
    public enum ebewohnt
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("ja")]
        ja = 1,
        [StringValue("nein")]
        nein = 2
    }
}
