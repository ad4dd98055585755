using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Building sum of new and conversion work on the insured plot. NUMBER_0 means none.
    /// No tariff source gives the sums offered, so only the members that the code names are kept.
    /// </summary>
    public enum ebau_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("keine")]
        NUMBER_0 = 1
    }
}
