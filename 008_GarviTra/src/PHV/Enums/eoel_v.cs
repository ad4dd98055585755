using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Heating oil tank to include. Any value but "kein Tank vorhanden" shows the tank location input.
    /// </summary>
    public enum eoel_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("kein Tank vorhanden")]
        kein_SPACE_Tank_SPACE_vorhanden = 1,
        [StringValue("bis 5000 Liter")]
        bis_SPACE_5000_SPACE_Liter = 2,
        [StringValue("bis 10000 Liter")]
        bis_SPACE_10000_SPACE_Liter = 3
    }
}
