using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen
{
    /// <summary>
    /// Orders other insurance by risk class: the group of the line in the order the line picker shows
    /// them (Haftpflicht, Unfall, BU, Krankheit/Pflege, Immobilie, Auto/Reise, Rechtsschutz, Todesfall,
    /// Haustiere, sonstige Risiken); a line of several groups counts for the first, a line of none comes
    /// last. Without the flag the order is descending; a true flag turns it ascending, as with the loan
    /// comparers.
    /// </summary>
    public sealed class SortSonstigeVersicherungByRiKlasse : IComparer<SonstigeVersicherung>
    {
        private bool Sort;

        public SortSonstigeVersicherungByRiKlasse(bool sort)
        {
            this.Sort = sort;
        }

        public int Compare(SonstigeVersicherung x, SonstigeVersicherung y)
        {
            int result = RiKlasse(y).CompareTo(RiKlasse(x));
            if (this.Sort)
            {
                result = result * -1;
            }
            return result;
        }

        private static int RiKlasse(SonstigeVersicherung v)
        {
            string sparte = VersicherungsspartenConverter.Convert(v.Versicherungssparte);
            List<string>[] klassen =
            {
                VersicherungsspartenConverter.EnumHaftpflicht,
                VersicherungsspartenConverter.EnumUnfall,
                VersicherungsspartenConverter.EnumBU,
                VersicherungsspartenConverter.EnumKrankenversicherungen,
                VersicherungsspartenConverter.EnumImmobilieWohnen,
                VersicherungsspartenConverter.EnumAutoReise,
                VersicherungsspartenConverter.EnumJuristischeStreitigkeiten,
                VersicherungsspartenConverter.EnumTodesfall,
                VersicherungsspartenConverter.EnumHaustiere,
                VersicherungsspartenConverter.EnumSonstigeRisiken
            };
            for (int i = 0; i < klassen.Length; i++)
            {
                if (klassen[i].Contains(sparte))
                    return i;
            }
            return klassen.Length;
        }
    }
}
