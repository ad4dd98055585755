/*
 * Kinds of other valuables. undefiniert is 0 and carries the prompt text "bitte auswählen", so an
 * unset value holds a prompt and not a real kind.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eArtVermoegenswert3P_V3
    {
        [StringValue("bitte auswählen")] undefiniert = 0,
        [StringValue("Kunst")]           Kunst       = 1,
        [StringValue("Schmuck")]         Schmuck     = 2,
        [StringValue("Sammlung(en)")]    Sammlungen  = 3,
        [StringValue("Sonstiges")]       Sonstiges   = 4
    }
}
