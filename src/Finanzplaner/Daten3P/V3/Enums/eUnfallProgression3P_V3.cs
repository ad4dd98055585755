/*
 * Choices of progression tariff, from none through fixed percentage tariffs to two threshold-based
 * variants and a self-defined option, each with a German text.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eUnfallProgression3P_V3
    {
        [StringValue("keine")]
        keine,
        /// <summary>
        /// The percentage exists only in the name and text; the numeric value follows declaration
        /// order, so Variante300 is 3 and Variante1000 is 10.
        /// </summary>
        [StringValue("Tarif 200 %")]
        Variante200,
        [StringValue("Tarif 225 %")]
        Variante225,
        [StringValue("Tarif 300 %")]
        Variante300,
        [StringValue("Tarif 350 %")]
        Variante350,
        [StringValue("Tarif 400 %")]
        Variante400,
        [StringValue("Tarif 400 % Plus")]
        Variante400Plus,
        [StringValue("Tarif 500 %")]
        Variante500,
        [StringValue("Tarif 600 % Plus")]
        Variante600Plus,
        [StringValue("Tarif 650 %")]
        Variante650,
        [StringValue("Tarif 1000 %")]
        Variante1000,
        [StringValue("Dopplete Leistung ab 70 %, dreifach ab 90 %")]
        DoppelteLeistungAb70DreifacheAb90,
        [StringValue("Doppelte Leistung ab 90 %")]
        DoppelteLeistungAb90,
        [StringValue("selbst definiert")]
        selbst_definiert
    }
}
