using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Preselection of the insurers shown; it does not change the comparison result.
    /// </summary>
    public enum eHauptP_add
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("Nur TOP Leistungen")]
        top = 1,
        [StringValue("Auch Alternative Tarife")]
        _MINUS__MINUS__MINUS_ = 2
    }
}
