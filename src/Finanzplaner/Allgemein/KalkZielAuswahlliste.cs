using System;
using System.Collections.Generic;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Auswahlliste der Kalkulationsziele: das vorhandene Kapital eines Altfalls, je Vertrag 1 bis
    /// 7 und das zu tilgende Darlehen (Guid "PAR" + Feldname), mit dem darin gebundenen Betrag.
    /// </summary>
    public sealed class KalkZielAuswahlliste
    {
        /// <summary>
        /// Ein Kalkulationsziel mit dem darin gebundenen Betrag in Euro.
        /// </summary>
        public sealed class Item : AListItem
        {
            public Item(string guid) : base(guid)
            {
            }

            public int GebundenerBetrag_EUR { get; set; }
        }

        public KalkZielAuswahlliste()
        {
            for (int i = 1; i <= 7; i++)
            {
                this.Liste.Add(new Item("PARVERTRAG" + i.ToString()));
            }
            this.Liste.Add(new Item("PARZU_TILGENDES_DARLEHEN"));
        }

        public List<Item> Liste { get; } = new List<Item>();

        /// <summary>
        /// Ruft gefunden mit dem Eintrag der Guid guid auf, mit null, wenn es keinen gibt.
        /// </summary>
        public void find_by_guid(string guid, Action<AListItem> gefunden)
        {
            gefunden(this.Liste.Find(item => item.Guid == guid));
        }
    }
}
