/*
 * Total child allowance counts as selectable values, in two ranges: whole and half counts from 0,0
 * to 10,0, then fractions in twenty-fourths from 0 to 23/24. Every number after Freibetrag00 is
 * implicit, so each member's number follows from its position.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eKinderfreibetragGesamt3P
    {
        /// <summary>
        /// First range, numbers 0 to 20: a member's number is twice the count in its label, e.g.
        /// Freibetrag35 is 7 and reads 3,5. The labels use a decimal comma.
        /// </summary>
        [StringValue("0,0")]
        Freibetrag00 = 0,
        [StringValue("0,5")]
        Freibetrag05,
        [StringValue("1,0")]
        Freibetrag10,
        [StringValue("1,5")]
        Freibetrag15,
        [StringValue("2,0")]
        Freibetrag20,
        [StringValue("2,5")]
        Freibetrag25,
        [StringValue("3,0")]
        Freibetrag30,
        [StringValue("3,5")]
        Freibetrag35,
        [StringValue("4,0")]
        Freibetrag40,
        [StringValue("4,5")]
        Freibetrag45,
        [StringValue("5,0")]
        Freibetrag50,
        [StringValue("5,5")]
        Freibetrag55,
        [StringValue("6,0")]
        Freibetrag60,
        [StringValue("6,5")]
        Freibetrag65,
        [StringValue("7,0")]
        Freibetrag70,
        [StringValue("7,5")]
        Freibetrag75,
        [StringValue("8,0")]
        Freibetrag80,
        [StringValue("8,5")]
        Freibetrag85,
        [StringValue("9,0")]
        Freibetrag90,
        [StringValue("9,5")]
        Freibetrag95,
        [StringValue("10,0")]
        Freibetrag100,
        /// <summary>
        /// Second range starts at 21, so a fraction k/24 has the number 21 + k, e.g.
        /// Freibetrag05_24 is 26. A zero count therefore exists twice, as Freibetrag00 (0) and here
        /// (21).
        /// </summary>
        [StringValue("0")]
        Freibetrag00_24,
        [StringValue("1/24")]
        Freibetrag01_24,
        [StringValue("2/24")]
        Freibetrag02_24,
        [StringValue("3/24")]
        Freibetrag03_24,
        [StringValue("4/24")]
        Freibetrag04_24,
        [StringValue("5/24")]
        Freibetrag05_24,
        [StringValue("6/24")]
        Freibetrag06_24,
        [StringValue("7/24")]
        Freibetrag07_24,
        [StringValue("8/24")]
        Freibetrag08_24,
        [StringValue("9/24")]
        Freibetrag09_24,
        [StringValue("10/24")]
        Freibetrag10_24,
        [StringValue("11/24")]
        Freibetrag11_24,
        [StringValue("12/24")]
        Freibetrag12_24,
        [StringValue("13/24")]
        Freibetrag13_24,
        [StringValue("14/24")]
        Freibetrag14_24,
        [StringValue("15/24")]
        Freibetrag15_24,
        [StringValue("16/24")]
        Freibetrag16_24,
        [StringValue("17/24")]
        Freibetrag17_24,
        [StringValue("18/24")]
        Freibetrag18_24,
        [StringValue("19/24")]
        Freibetrag19_24,
        [StringValue("20/24")]
        Freibetrag20_24,
        [StringValue("21/24")]
        Freibetrag21_24,
        [StringValue("22/24")]
        Freibetrag22_24,
        /// <summary>
        /// Last member with number 44; the fractions stop below one whole, so 24/24 has no member
        /// of its own.
        /// </summary>
        [StringValue("23/24")]
        Freibetrag23_24
    }
}
