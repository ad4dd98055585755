using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Tariff group: normal or public service.
    /// </summary>
    public enum ebeamte
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("Normal")]
        Normal = 1,
        [StringValue("öffentl. Dienst")]
        _oe_ffentl_POINT__SPACE_Dienst = 2
    }
}
