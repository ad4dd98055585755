/*
 * Salutations; undefiniert is 0 and shows "keine Angabe", so an unset salutation reads as none
 * given.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public enum eAnrede3P_VI
    {
        [StringValue("keine Angabe")]
        undefiniert,
        [StringValue("Herr")]
        Herr,
        [StringValue("Frau")]
        Frau,
        [StringValue("Divers")]
        Divers,
    };

}
