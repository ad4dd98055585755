/*
 * Living situations, from unknown (0) through renting, an own home and a shared flat to having no
 * household of one's own.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
   public enum eWohnsituation
    {
        /// <summary>
        /// StringValueAttribute is the full name of the attribute that the other files write as
        /// StringValue; C# accepts both forms.
        /// </summary>
        [Finanzplaner.Allgemein.StringValueAttribute("unbekannt")]
        unbekannt,
        [Finanzplaner.Allgemein.StringValueAttribute("zur Miete")]
        Miete,
        [Finanzplaner.Allgemein.StringValueAttribute("im Eigenheim")]
        Eigenheim,
        [Finanzplaner.Allgemein.StringValueAttribute("in einer Wohngemeinschaft")]
        Wohngemeinschaft,
        [Finanzplaner.Allgemein.StringValueAttribute("kein eigener Hausstand")]
        keineigenerHausstand
    }
}
