using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Claim-free previous insurance in the last five years; "Bitte wählen" prompt at 1.
    /// </summary>
    public enum evorvers5
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("-- Bitte wählen --")]
        _MINUS_ = 1,
        [StringValue("nein")]
        nein = 2,
        [StringValue("ja")]
        ja = 3
    }
}
