/*
 * Progression variants of accident insurance: keine (0), tariffs labelled by their percentage (1
 * to 10), two threshold rules (11 and 12) and selbst_definiert (13).
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eUnfallProgression3P
    {
        [StringValue("keine")]
        keine = 0,
        /// <summary>
        /// A tariff's number is its rank, not its percentage: Variante400Plus (6) sits between
        /// Variante400 (5) and Variante500 (7), and Variante1000 is only 10.
        /// </summary>
        [StringValue("Tarif 200 %")]
        Variante200 = 1,
        [StringValue("Tarif 225 %")]
        Variante225 = 2,
        [StringValue("Tarif 300 %")]
        Variante300 = 3,
        [StringValue("Tarif 350 %")]
        Variante350 = 4,
        [StringValue("Tarif 400 %")]
        Variante400 = 5,
        [StringValue("Tarif 400 % Plus")]
        Variante400Plus = 6,
        [StringValue("Tarif 500 %")]
        Variante500 = 7,
        [StringValue("Tarif 600 % Plus")]
        Variante600Plus = 8,
        [StringValue("Tarif 650 %")]
        Variante650 = 9,
        [StringValue("Tarif 1000 %")]
        Variante1000 = 10,
        [StringValue("Dopplete Leistung ab 70 %, dreifach ab 90 %")]
        DoppelteLeistungAb70DreifacheAb90 = 11,
        [StringValue("Doppelte Leistung ab 90 %")]
        DoppelteLeistungAb90 = 12,
        /// <summary>
        /// Highest number, 13; unlike the tariffs above, its label names no percentage or
        /// threshold.
        /// </summary>
        [StringValue("selbst definiert")]
        selbst_definiert=13
    }
}
