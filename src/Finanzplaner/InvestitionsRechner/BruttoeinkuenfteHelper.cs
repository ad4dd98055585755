using System;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Übernimmt die Einnahmen, Ausgaben und Vorsorgen einer Person aus dem Fall in die Listen der
    /// Ruhestandsplanung.
    /// </summary>
    internal static class BruttoeinkuenfteHelper
    {
        /// <summary>
        /// Hängt Kopien der aktiven Einträge der Person an: die ihr zugeordneten und, beim Kunden,
        /// die beiden Personen zugeordneten, damit diese nur einmal zählen. Einträge, die vor dem
        /// Prognosedatum enden (oder, mit einem Jahr, vor dessen Beginn), bleiben draußen.
        /// </summary>
        public static void BruttoeinkuenfteFuellen(BruttoeinkuenfteHelperEingaben eingaben)
        {
            Fall fall = eingaben.Fall;
            eZuordnung zuordnung = ReferenceEquals(eingaben.Person, fall.Partner) ? eZuordnung.Partner : eZuordnung.Kunde;
            DateTime ab = eingaben.Jahr == -1 ? eingaben.Prognosedatum : new DateTime(eingaben.Jahr, 1, 1);

            if (fall.Einnahmen != null)
            {
                foreach (Einnahme einnahme in fall.Einnahmen.Liste)
                {
                    if (einnahme.Aktiv && GehoertZu(einnahme.Zuordnung, zuordnung) && !EndetVor(einnahme.Zahlungsstrom, ab))
                    {
                        eingaben.Bruttoeinkuenfte.Liste.Add(einnahme.DeepCopy());
                    }
                }
            }
            if (fall.Ausgaben != null)
            {
                foreach (Ausgabe ausgabe in fall.Ausgaben.Liste)
                {
                    if (ausgabe.Aktiv && GehoertZu(ausgabe.Zuordnung, zuordnung) && !EndetVor(ausgabe.Zahlungsstrom, ab))
                    {
                        eingaben.Ausgaben.Liste.Add(ausgabe.DeepCopy());
                    }
                }
            }
            if (fall.Vorsorgen != null)
            {
                foreach (Vorsorge vorsorge in fall.Vorsorgen.Liste)
                {
                    if (vorsorge.Aktiv && GehoertZu(vorsorge.Zuordnung, zuordnung) && !EndetVor(vorsorge.ZahlungsstromAuszahlungsphase, ab))
                    {
                        eingaben.Vorsorgen.Liste.Add(vorsorge.DeepCopy());
                    }
                }
            }
        }

        /// <summary>Ein Eintrag gehört der Person oder, beim Kunden, beiden Personen.</summary>
        private static bool GehoertZu(eZuordnung eintrag, eZuordnung person)
        {
            return eintrag == person || (eintrag == eZuordnung.Beide && person == eZuordnung.Kunde);
        }

        /// <summary>Der Zahlungsstrom hat ein errechnetes Ende, das vor ab liegt.</summary>
        private static bool EndetVor(Zahlungsstrom zahlungsstrom, DateTime ab)
        {
            if (zahlungsstrom == null || zahlungsstrom.Ergebnis == null)
            {
                return false;
            }
            DateTime ende = zahlungsstrom.Ergebnis.EndZeitpunktErrechnet;
            return ende != DateTime.MinValue && ende < ab;
        }
    }
}
