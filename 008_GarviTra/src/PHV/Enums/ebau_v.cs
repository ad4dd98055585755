using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Building sum of new and conversion work on the insured plot. NUMBER_0 means none.
    /// </summary>
    public enum ebau_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("keine")]
        NUMBER_0 = 1,
        [StringValue("bis 50.000 EUR")]
        NUMBER_50000 = 2,
        [StringValue("bis 100.000 EUR")]
        NUMBER_100000 = 3,
        [StringValue("bis 250.000 EUR")]
        NUMBER_250000 = 4
    }
}
