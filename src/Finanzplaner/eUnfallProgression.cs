/*
 * Fifteen progression choices from keine (0) to selbst_definiert (14), each written on one line
 * with its StringValue text.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eUnfallProgression
    {
        [StringValue("keine")] keine,
        /// <summary>
        /// Each tariff percentage lives only in the text: Variante1000 has value 11, not 1000, so
        /// the percentage cannot be read from the value.
        /// </summary>
        [StringValue("Tarif 200%")] Variante200,
        [StringValue("Tarif 225%")] Variante225,
        [StringValue("Tarif 300%")] Variante300,
        [StringValue("Tarif 350%")] Variante350,
        [StringValue("Tarif 400%")] Variante400,
        [StringValue("Tarif 400% Plus")] Variante400Plus,
        [StringValue("Tarif 500%")] Variante500,
        [StringValue("Tarif 540%")] Variante540,
        [StringValue("Tarif 600% Plus")] Variante600Plus,
        [StringValue("Tarif 650%")] Variante650,
        [StringValue("Tarif 1000%")] Variante1000,
        /// <summary>
        /// The two Doppelte members state their thresholds, ab 70% and ab 90%, in text only.
        /// </summary>
        [StringValue("Doppelte Leistung ab 70%, dreifach ab 90%")] DoppelteLeistungab70dreifacheab90,
        [StringValue("Doppelte Leistung ab 90%")] DoppelteLeistungab90,
        [StringValue("selbst definiert")] selbst_definiert
    }
}
