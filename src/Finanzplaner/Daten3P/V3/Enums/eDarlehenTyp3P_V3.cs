/*
 * Loan kinds that replace eDarlehen3P_V3, as that enum's Obsolete message names. keineAngabe is 0,
 * and the values 0 to 5 match that enum exactly.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eDarlehenTyp3P_V3
    {
        [StringValue("keine Angabe")] keineAngabe = 0,
        [StringValue("Immobiliendarlehen")] ImmobilienDarlehen = 1,
        [StringValue("Konsumentenkredit")] Konsumentenkredit = 2,
        [StringValue("Sonstiges Darlehen")] SonstigesDarlehen = 3,
        [StringValue("Dispositionskredit")] Dispositionskredit = 4,
        [StringValue("Bürgschaft")] Buergschaft = 5
    }
}
