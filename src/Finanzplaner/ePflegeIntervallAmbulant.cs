/*
 * Lists the ambulant intervals as weekly and daily counts, and StringValueAttribute gives each
 * member a text.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum ePflegeIntervallAmbulant
    {
        /// <summary>
        /// keineAuswahl is value 0, so an unset field reads as no choice. woechentlichN then has
        /// value N (1 to 6), and taeglichN has value N + 6, so taeglich2 is 8.
        /// </summary>
        [StringValueAttribute("bitte Auswählen")] keineAuswahl,
        [StringValueAttribute("wöchentlich 1x")] woechentlich1,
        [StringValueAttribute("wöchentlich 2x")] woechentlich2,
        [StringValueAttribute("wöchentlich 3x")] woechentlich3,
        [StringValueAttribute("wöchentlich 4x")] woechentlich4,
        [StringValueAttribute("wöchentlich 5x")] woechentlich5,
        [StringValueAttribute("wöchentlich 6x")] woechentlich6,
        [StringValueAttribute("täglich 1x")] taeglich1,
        [StringValueAttribute("täglich 2x")] taeglich2,
        [StringValueAttribute("täglich 3x")] taeglich3,
        [StringValueAttribute("täglich 4x")] taeglich4,
        [StringValueAttribute("täglich 5x")] taeglich5,
        [StringValueAttribute("täglich 6x")] taeglich6
    }
}
