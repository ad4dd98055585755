/*
 * Lists the months with German texts through StringValueAttribute, after a leading no-month
 * member.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eMonat
    {
        /// <summary>
        /// Keine takes value 0, which puts each month at its calendar number: Januar is 1 and
        /// Dezember is 12.
        /// </summary>
        [StringValueAttribute("Keine")] Keine,
        [StringValueAttribute("Januar")] Januar,
        [StringValueAttribute("Februar")] Februar,
        [StringValueAttribute("März")] Maerz,
        [StringValueAttribute("April")] April,
        [StringValueAttribute("Mai")] Mai,
        [StringValueAttribute("Juni")] Juni,
        [StringValueAttribute("Juli")] Juli,
        [StringValueAttribute("August")] August,
        [StringValueAttribute("September")] September,
        [StringValueAttribute("Oktober")] Oktober,
        [StringValueAttribute("November")] November,
        [StringValueAttribute("Dezember")] Dezember
    }
}
