using Finanzplaner.Allgemein;
using Newtonsoft.Json;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Damage during work in school, vocational training or studies.
    /// </summary>
    [JsonConverter(typeof(efach_vConverterJsonConverter))]
    public enum efach_v
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("nein")]
        nein = 1,
        [StringValue("ja")]
        ja = 2
    }
}
