using Finanzplaner.Allgemein;

namespace GarviTra.PHV.Enums
{
    /// <summary>
    /// Household form. Only the two "mit Kinder" values show the children questions.
    /// </summary>
    public enum esingle
    {
        [StringValue("Unbekannt")]
        Unbekannt = 0,
        [StringValue("Single ohne Kinder")]
        Single_SPACE_ohne_SPACE_Kinder = 1,
        [StringValue("Single mit Kinder")]
        Single_SPACE_mit_SPACE_Kinder = 2,
        [StringValue("Familie/Lebensgemeinschaft ohne Kinder")]
        Familie_SLASH_Lebensgemeinschaft_SPACE_ohne_SPACE_Kinder = 3,
        [StringValue("Familie/Lebensgemeinschaft mit Kinder")]
        Familie_SLASH_Lebensgemeinschaft_SPACE_mit_SPACE_Kinder = 4
    }
}
