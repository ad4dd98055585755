/*
 * Salutations with labels; undefiniert (0, shown as "keine Angabe") is the default, so Herr is 1
 * and Frau is 2.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eAnrede3P
    {
        [StringValue("keine Angabe")]
        undefiniert,

        [StringValue("Herr")]
        Herr,

        [StringValue("Frau")]
        Frau
    }
}
