/*
 * Loan kinds marked Obsolete, so the compiler warns at each use. Its names, values and labels
 * match eDarlehenTyp3P_V3 one to one, so an integer cast between the two keeps the meaning.
 */
using System;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    [Obsolete("Bitte verwenden Sie stattdessen den Enum eDarlehenTyp3P_V3.")]
    public enum eDarlehen3P_V3
    {
        [StringValue("keine Angabe")] keineAngabe = 0,
        [StringValue("Immobiliendarlehen")] ImmobilienDarlehen = 1,
        [StringValue("Konsumentenkredit")] Konsumentenkredit = 2,
        [StringValue("Sonstiges Darlehen")] SonstigesDarlehen = 3,
        [StringValue("Dispositionskredit")] Dispositionskredit = 4,
        [StringValue("Bürgschaft")] Buergschaft = 5
    }
}
