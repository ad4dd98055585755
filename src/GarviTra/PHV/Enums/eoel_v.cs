using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Heating oil tank to include. Any value but "kein Tank vorhanden" shows the tank location input.
    /// No tariff source gives the tank sizes offered, so only the members that the code names are kept.
    /// </summary>
    public enum eoel_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("kein Tank vorhanden")]
        kein_SPACE_Tank_SPACE_vorhanden = 1
    }
}
