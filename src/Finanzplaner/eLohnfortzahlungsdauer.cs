/*
 * Preset durations with texts, plus selbstdefiniert (value 4), whose length the enum does not
 * hold. _keine is value 0.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eLohnfortzahlungsdauer
    {
        [StringValueAttribute("keine")] _keine,
        [StringValueAttribute("6 Wochen (42 KT)")] _6Wochen,
        [StringValueAttribute("3 Monate")] _3Monate,
        [StringValueAttribute("6 Monate")] _6Monate,
        [StringValueAttribute("selbst definiert")] selbstdefiniert
    }
}
