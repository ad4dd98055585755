/*
 * Valuables; undefiniert is 0 with the prompt text "bitte auswählen", marking that no kind was
 * picked yet.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public enum eArtVermoegenswert3P_VI
    {
        [StringValue("bitte auswählen")]
        undefiniert,
        [StringValue("Kunst")]
        Kunst,
        [StringValue("Schmuck")]
        Schmuck,
        [StringValue("Sammlung(en)")]
        Sammlungen,
        [StringValue("Sonstiges")]
        Sonstiges
    }
}
