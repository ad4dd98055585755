/*
 * Loan kinds marked Obsolete, so the compiler warns at each use and points to eDarlehenTyp3P. That
 * enum has the same members, labels and order, so Konsumentenkredit is 2 in both.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;
using System;

namespace Finanzplaner.Daten3P.Enums
{
    [Obsolete("Bitte verwenden Sie stattdessen den Enum eDarlehenTyp3P.")]
    public enum eDarlehen3P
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
