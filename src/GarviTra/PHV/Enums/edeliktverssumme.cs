using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Wanted sum insured for damage by children unable to be liable; NUMBER_0 leaves the search open.
    /// No tariff source gives the sums offered, so only the members that the code names are kept.
    /// </summary>
    public enum edeliktverssumme
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("keine Einschränkung")]
        NUMBER_0 = 1
    }
}
