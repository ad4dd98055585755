/*
 * Lists the ePflegeStufe levels, and StringValueAttribute gives each member a text.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum ePflegeStufe
    {
        /// <summary>
        /// keine (0) and nein (1) are two distinct no-level members. The levels start at 2 with
        /// Stufe 0 EA. Levels 1 to 3 each have a plain member and an EA member, and level 3 also
        /// has HF.
        /// </summary>
        [StringValueAttribute("keine")] keine,
        [StringValueAttribute("nein")] nein,
        [StringValueAttribute("Stufe 0 EA")] Pflegestufe0,
        [StringValueAttribute("Stufe 1")] Pflegestufe1,
        [StringValueAttribute("Stufe 1 EA")] Pflegestufe1EA,
        [StringValueAttribute("Stufe 2")] Pflegestufe2,
        [StringValueAttribute("Stufe 2 EA")] Pflegestufe2EA,
        [StringValueAttribute("Stufe 3")] Pflegestufe3,
        [StringValueAttribute("Stufe 3 EA")] Pflegestufe3EA,
        [StringValueAttribute("Stufe 3 HF")] Pflegestufe3HF
    }
}
