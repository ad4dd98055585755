/*
 * Five fund categories whose percentages appear only in brackets inside the StringValue texts; for
 * example, Aktienfonds has value 0 while its text ends in [30%].
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eTeilfreistellung
    {
        [StringValue("Aktienfonds (Aktienquote ≥ 51%) [30%]")]
        Aktienfonds,
        [StringValue("Mischfonds (Aktienquote ≥ 25%) [15%]")]
        Mischfonds,
        [StringValue("Immobilienfonds (Schwerpunkt Inland) [60%]")]
        ImmobilienfondsInnland,
        [StringValue("Immobilienfonds (Schwerpunkt Ausland) [80%]")]
        ImmobilienfondsAusland,
        [StringValue("Sonstige Fonds [0%]")]
        Sonstige


    }
}
