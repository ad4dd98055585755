/*
 * Salutations with German texts. undefiniert (0, "keine Angabe") is the default, so Herr starts at
 * 1.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eAnrede3P_V3
    {
        [StringValue("keine Angabe")]
        undefiniert = 0,
        [StringValue("Herr")]
        Herr = 1,
        [StringValue("Frau")]
        Frau = 2,
        [StringValue("Divers")]
        Divers = 3
    }
}
