/*
 * Lists the allowed eKinderfreibetragGesamt totals as enum members, and StringValueAttribute gives
 * each one a text. The members form two runs. The first is half steps from 0 to 10, written with a
 * decimal comma. The second is twenty-fourths from 0 to 23/24. Numeric values follow declaration
 * order from 0, so inserting or moving a member shifts the number of every member after it.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eKinderfreibetragGesamt
    {
        /// <summary>
        /// Value 0. The half-step run rises by 0,5 per member, so FreibetragNN has value NN divided
        /// by 5: Freibetrag15 is 3, with text 1,5.
        /// </summary>
        [StringValueAttribute("0,0")] Freibetrag00,
        [StringValueAttribute("0,5")] Freibetrag05,
        [StringValueAttribute("1,0")] Freibetrag10,
        [StringValueAttribute("1,5")] Freibetrag15,
        [StringValueAttribute("2,0")] Freibetrag20,
        [StringValueAttribute("2,5")] Freibetrag25,
        [StringValueAttribute("3,0")] Freibetrag30,
        [StringValueAttribute("3,5")] Freibetrag35,
        [StringValueAttribute("4,0")] Freibetrag40,
        [StringValueAttribute("4,5")] Freibetrag45,
        [StringValueAttribute("5,0")] Freibetrag50,
        [StringValueAttribute("5,5")] Freibetrag55,
        [StringValueAttribute("6,0")] Freibetrag60,
        [StringValueAttribute("6,5")] Freibetrag65,
        [StringValueAttribute("7,0")] Freibetrag70,
        [StringValueAttribute("7,5")] Freibetrag75,
        [StringValueAttribute("8,0")] Freibetrag80,
        [StringValueAttribute("8,5")] Freibetrag85,
        [StringValueAttribute("9,0")] Freibetrag90,
        [StringValueAttribute("9,5")] Freibetrag95,
        /// <summary>
        /// Value 20, the last member of the half-step run.
        /// </summary>
        [StringValueAttribute("10,0")] Freibetrag100,
        /// <summary>
        /// Starts the twenty-fourths run at value 21. Its text is 0 rather than 0/24. Each later
        /// FreibetragNN_24 has value 21 + NN, so Freibetrag23_24 is 44.
        /// </summary>
        [StringValueAttribute("0")] Freibetrag00_24,
        [StringValueAttribute("1/24")] Freibetrag01_24,
        [StringValueAttribute("2/24")] Freibetrag02_24,
        [StringValueAttribute("3/24")] Freibetrag03_24,
        [StringValueAttribute("4/24")] Freibetrag04_24,
        [StringValueAttribute("5/24")] Freibetrag05_24,
        [StringValueAttribute("6/24")] Freibetrag06_24,
        [StringValueAttribute("7/24")] Freibetrag07_24,
        [StringValueAttribute("8/24")] Freibetrag08_24,
        [StringValueAttribute("9/24")] Freibetrag09_24,
        [StringValueAttribute("10/24")] Freibetrag10_24,
        [StringValueAttribute("11/24")] Freibetrag11_24,
        [StringValueAttribute("12/24")] Freibetrag12_24,
        [StringValueAttribute("13/24")] Freibetrag13_24,
        [StringValueAttribute("14/24")] Freibetrag14_24,
        [StringValueAttribute("15/24")] Freibetrag15_24,
        [StringValueAttribute("16/24")] Freibetrag16_24,
        [StringValueAttribute("17/24")] Freibetrag17_24,
        [StringValueAttribute("18/24")] Freibetrag18_24,
        [StringValueAttribute("19/24")] Freibetrag19_24,
        [StringValueAttribute("20/24")] Freibetrag20_24,
        [StringValueAttribute("21/24")] Freibetrag21_24,
        [StringValueAttribute("22/24")] Freibetrag22_24,
        [StringValueAttribute("23/24")] Freibetrag23_24
    }
}
