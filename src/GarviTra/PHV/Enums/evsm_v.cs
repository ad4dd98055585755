using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Sum insured for damage to rented property. Values do not follow amount order.
    /// </summary>
    public enum evsm_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("keine")]
        NUMBER_0 = 1,
        [StringValue("mind. 300.000 EUR (EU)")]
        NUMBER_300000 = 2,
        [StringValue("mind. 50.000 EUR")]
        NUMBER_50000 = 3,
        [StringValue("mind. 500.000 EUR")]
        NUMBER_500000 = 4,
        [StringValue("mind. 1 Mill. EUR")]
        NUMBER_1000000 = 5
    }
}
