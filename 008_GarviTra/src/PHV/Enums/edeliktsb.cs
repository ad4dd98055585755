using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Highest wanted deductible for damage by children unable to be liable; NUMBER_0 leaves the
    /// search open.
    /// </summary>
    public enum edeliktsb
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("keine Einschränkung")]
        NUMBER_0 = 1,
        [StringValue("max. 150 EUR")]
        NUMBER_150 = 2,
        [StringValue("max. 250 EUR")]
        NUMBER_250 = 3,
        [StringValue("max. 500 EUR")]
        NUMBER_500 = 4
    }
}
