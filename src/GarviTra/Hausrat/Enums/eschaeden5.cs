using Finanzplaner.Allgemein;

namespace GarviTra.Hausrat.Enums
{
    /// <summary>
    /// Claims in the last five years. Counts are shifted by two: value 2 shows "0".
    /// </summary>
    public enum eschaeden5
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("-- Bitte wählen --")]
        _MINUS_ = 1,
        [StringValue("0")]
        NUMBER_0 = 2,
        [StringValue("1")]
        NUMBER_1 = 3,
        [StringValue("2")]
        NUMBER_2 = 4,
        [StringValue("3")]
        NUMBER_3 = 5,
        [StringValue("4")]
        NUMBER_4 = 6
    }
}
