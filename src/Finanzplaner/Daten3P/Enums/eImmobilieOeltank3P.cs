/*
 * Oil tank situation of a property, where keineAngabe (0) means no answer and keinOeltank (1)
 * states that there is no tank.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eImmobilieOeltank3P
    {
        [StringValue("keine Angabe")]
        keineAngabe = 0,
        [StringValue("kein Öltank")]
        keinOeltank = 1,
        [StringValue("oberirdisch")]
        oberirdisch = 2,
        [StringValue("unterirdisch")]
        unterirdisch = 3,
        [StringValue("Kellertank")]
        Kellertank = 4
    }
}
