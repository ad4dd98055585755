using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Kind of house the insured flat is in.
    /// </summary>
    public enum ewhg
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("Einfamilienhaus")]
        Einfamilienhaus = 1,
        [StringValue("Zweifamilienhaus")]
        Zweifamilienhaus = 2,
        [StringValue("Mehrfamilienhaus")]
        Mehrfamilienhaus = 3
    }
}
