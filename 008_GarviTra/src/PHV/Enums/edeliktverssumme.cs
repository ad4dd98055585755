using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Wanted sum insured for damage by children unable to be liable; NUMBER_0 leaves the search open.
    /// </summary>
    public enum edeliktverssumme
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("keine Einschränkung")]
        NUMBER_0 = 1,
        [StringValue("mind. 5.000 EUR")]
        NUMBER_5000 = 2,
        [StringValue("mind. 10.000 EUR")]
        NUMBER_10000 = 3,
        [StringValue("mind. 50.000 EUR")]
        NUMBER_50000 = 4
    }
}
