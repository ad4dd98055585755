/*
 * Calendar months with KeineAngabe at 0, so each month's number equals its usual month number,
 * e.g. Maerz is 3 and Dezember is 12.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eMonat3P
    {

        /// <summary>
        /// Putting no answer at 0 keeps it out of the month range and makes it the default value of
        /// the type.
        /// </summary>
        [StringValue("keine Angabe")]
        KeineAngabe = 0,
        [StringValue("Januar")]
        Januar,
        [StringValue("Februar")]
        Februar,
        [StringValue("März")]
        Maerz,
        [StringValue("April")]
        April,
        [StringValue("Mai")]
        Mai,
        [StringValue("Juni")]
        Juni,
        [StringValue("Juli")]
        Juli,
        [StringValue("August")]
        August,
        [StringValue("September")]
        September,
        [StringValue("Oktober")]
        Oktober,
        [StringValue("November")]
        November,
        [StringValue("Dezember")]
        Dezember,
    }
}
