/*
 * Loan kinds with labels, numbered 0 to 5; keineAngabe is 0 and the default, and Buergschaft (5)
 * shows as "Bürgschaft".
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eDarlehenTyp3P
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
