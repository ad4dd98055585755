using System;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Vorhandenes Krankentagegeld einer Person: die Summe der ersten Krankentagegeld-Stufe
    /// (Krankengeld ab KrankengeldAbTag) aller ihrer privaten Kranken- und
    /// Krankenzusatzversicherungen, die für sie gelten und zum Prognosedatum laufen; nach
    /// Änderung (eBerechnungsmodus.NachAenderung) mit den geänderten Leistungen. Die Karenzzeit
    /// ist der früheste Leistungsbeginn dieser Verträge in Tagen.
    /// </summary>
    public sealed class KrankenTageGelder
    {
        public double LeistungenKrankengeld1 { get; private set; }

        public int KarenzzeitKrankengeld1 { get; private set; }

        public void Berechnen(Fall fall, eZuordnung zuordnung, eBerechnungsmodus modus)
        {
            LeistungenKrankengeld1 = 0;
            KarenzzeitKrankengeld1 = 0;
            if (fall == null)
            {
                return;
            }
            foreach (SonstigeVersicherung vertrag in fall.SonstigeVersicherungen.Liste)
            {
                if ((vertrag.Versicherungssparte != eVersicherungssparte.KrankenversicherungPrivat && vertrag.Versicherungssparte != eVersicherungssparte.Krankenzusatzversicherung)
                    || !vertrag.VertragBeruecksichtigen(zuordnung) || !vertrag.IsVertragGueltig(fall.Prognosedatum))
                {
                    continue;
                }
                LeistungenKrankenversicherung kv = vertrag.GetLeistungen(modus).KV;
                if (kv == null || kv.Krankengeld <= 0)
                {
                    continue;
                }
                LeistungenKrankengeld1 += kv.Krankengeld;
                KarenzzeitKrankengeld1 = KarenzzeitKrankengeld1 == 0 ? kv.KrankengeldAbTag : Math.Min(KarenzzeitKrankengeld1, kv.KrankengeldAbTag);
            }
        }
    }
}
