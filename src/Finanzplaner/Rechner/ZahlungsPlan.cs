using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Zeitstrahl der Ein- und Auszahlungen eines Vertrags, aus dem die Zahlungspositionen des
    /// Kapitalkontos gebildet werden. Die Einträge stehen nach ihrem Datum geordnet in d_;
    /// Einträge mit gleichem Datum bleiben in der Reihenfolge ihres Hinzufügens. Die Beträge sind
    /// positiv, die Richtung gibt der Zahlungstyp des Eintrags an.
    /// </summary>
    public sealed class ZahlungsPlan
    {
        public readonly List<eintrag> d_ = new List<eintrag>();

        /// <summary>Fügt den Eintrag hinter allen Einträgen mit gleichem oder früherem Datum ein.</summary>
        public void Add(eintrag neu)
        {
            int index = d_.Count;
            while (index > 0 && d_[index - 1].Datum.toDateTime() > neu.Datum.toDateTime())
            {
                index--;
            }
            d_.Insert(index, neu);
        }
    }
}
