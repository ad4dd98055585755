using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Overvoltage damage (e.g. by lightning) to electronic devices.
    /// </summary>
    public enum eues_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("nein")]
        nein = 1,
        [StringValue("ja (EU)")]
        ja_SPACE__KLAMMERAUF_EU_KLAMMERZU_ = 2
    }
}
