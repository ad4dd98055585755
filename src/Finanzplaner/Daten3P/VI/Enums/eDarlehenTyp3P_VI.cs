using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Alle möglichen Kreditarten
    /// <remarks>
    /// Wichtig: Diese müssen gleichlauten mit der DatenbankAbfrage Tabelle Lookup. Konsument gegebenenfalls Tabelle "Kreditart"
    /// </remarks>
    /// </summary>
    public enum eDarlehenTyp3P_VI
    {
        [StringValue("keine Angabe")]
        keineAngabe,
        [StringValue("Immobiliendarlehen")]
        ImmobilienDarlehen,
        [StringValue("Konsumentenkredit")]
        Konsumentenkredit,
        [StringValue("Sonstiges Darlehen")]
        SonstigesDarlehen,
        [StringValue("Dispositionskredit")]
        Dispositionskredit,
        [StringValue("Bürgschaft")]
        Buergschaft
    }
}
