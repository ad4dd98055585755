using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Zeitstrahl der Ein- und Auszahlungen eines Vertrags, aus dem die Zahlungspositionen des
    /// Kapitalkontos gebildet werden. Die Einträge stehen nach ihrem Datum geordnet in Eintraege;
    /// Einträge mit gleichem Datum bleiben in der Reihenfolge ihres Hinzufügens. Die Beträge sind
    /// positiv, die Richtung gibt der Zahlungstyp des Eintrags an.
    /// </summary>
    public sealed class ZahlungsPlan
    {
        public readonly List<eintrag> Eintraege = new List<eintrag>();

        /// <summary>Fügt den Eintrag hinter allen Einträgen mit gleichem oder früherem Datum ein.</summary>
        public void Add(eintrag neu)
        {
            int index = Eintraege.Count;
            while (index > 0 && Eintraege[index - 1].Datum.toDateTime() > neu.Datum.toDateTime())
            {
                index--;
            }
            Eintraege.Insert(index, neu);
        }
    }
}
