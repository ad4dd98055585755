using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// Hull cover levels for vehicles: keine (0), Teilkasko (1) and Vollkasko (2), ordered by
    /// rising cover.
    /// </summary>
    public enum eKaskoversicherung3P
    {
        [StringValue("keine")]
        keine = 0,
        [StringValue("Teilkasko")]
        Teilkasko = 1,
        [StringValue("Vollkasko")]
        Vollkasko = 2
    }
}
