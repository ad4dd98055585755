/*
 * Supplies a fixed set of topic labels for a consultation record as a sorted list of strings. Each
 * call builds and sorts a new list, so callers can change their copy without affecting later
 * calls.
 */
using System.Collections.Generic;

namespace Finanzplaner.Rechner.Common
{
    public static class BeratungsdokumentationHelper
    {
        public static List<string> Gesprächsanlass()
        {
            // The entries are written in loose groups, and the order here does not matter because
            // the list is sorted before it is returned.
            var list = new List<string>() {
            "Beruf/Arbeitskraft",
            "Beruf/Betriebliche Altersversorgung",
            "Familie/Kinder",
            "Familie/Kinder-Invalidität",
            "Familie/Partner",
            "Familie/Wohneigentum",
            "Vermögensaufbau/Absicherung/Altersvorsorge",
            "Vermögensaufbau/Absicherung/Kapitalbildung",
            "Vermögensaufbau/Absicherung/Hypothekentilgung",
            "Vermögensaufbau/Absicherung/Hinterbliebene",
            "Beruf/Gewerbe/Haftpflicht",
            "Beruf/Gewerbe/Geschäft",
            "Beruf/Gewerbe/ Unfall",
            "Beruf/Gewerbe/Rechtsschutz",
            "Familie/Haushalt/Unfall",
            "Familie/Haushalt/Kinder-Invalidität",
            "Famile/Haushalt/Haftpflicht",
            "Familie/Haushalt/Rechtsschutz",
            "Immobilie/Gebäude",
            "Immobilie/Hausrat",
            "Immobilie/Rechtsschutz",
            "Immobilie/Haftpflicht",
            "Schutz ab 50/Hausrat",
            "Schutz ab 50/Haftpflicht",
            "Schutz ab 50/Unfall mit Hilfeleistungen",
            "Veränderung der Lebenssituation" };
            // The default string sort is culture-sensitive. For example,
            // "Beruf/Gewerbe/Haftpflicht" moves ahead of "Familie/Kinder", even though it is
            // written after it.
            list.Sort();
            return list;
        }
    }
}
