using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums
{
    /// <summary>
    /// Operator's liability for a grid-connected plant.
    /// </summary>
    public enum ebetreiberhaftpflicht
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("ja")]
        ja = 1,
        [StringValue("nein")]
        nein = 2
    }
}
