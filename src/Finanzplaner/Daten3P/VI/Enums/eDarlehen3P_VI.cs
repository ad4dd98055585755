using System;
using System.Linq;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Alle möglichen Kreditarten
    /// <remarks>
    /// Wichtig: Diese müssen gleichlauten mit der DatenbankAbfrage Tabelle Lookup. Konsument gegebenenfalls Tabelle "Kreditart"
    /// </remarks>
    /// </summary>
    [Obsolete("Bitte verwenden Sie stattdessen den Enum " + nameof(eDarlehenTyp3P_VI) + ".")]
    public enum eDarlehen3P_VI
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
