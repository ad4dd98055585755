using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Paperless correspondence; needs a valid e-mail address.
    /// </summary>
    public enum epapierlos
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("ja")]
        ja = 1,
        [StringValue("nein")]
        nein = 2
    }
}
