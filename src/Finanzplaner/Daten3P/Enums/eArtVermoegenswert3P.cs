/*
 * Kinds of valuables with labels; undefiniert (0) shows as the prompt "bitte auswählen" and is the
 * default.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eArtVermoegenswert3P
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
