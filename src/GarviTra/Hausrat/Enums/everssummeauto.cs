using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// How the sum insured is found: auto computes the sum for the underinsurance waiver,
    /// manuell takes verssumme.
    /// </summary>
    public enum everssummeauto
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("auto")]
        auto = 1,
        [StringValue("manuell")]
        manuell = 2
    }
}
