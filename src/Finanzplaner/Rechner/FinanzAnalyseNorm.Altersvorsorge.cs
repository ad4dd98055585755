/*
 * Rates the two pension topics for one person. Altersvorsorgen splits the person's relevant
 * provision contracts by whether their type counts as statutory. SetzeAusVorsorgen turns one of
 * the two lists into the entry's target, actual value and goal achievement. SetzeRF20 and
 * SetzeRF29 create their entry with NeuerEintrag, fill it this way and then set IstWertTTT.
 */
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Altersvorsorge der Finanzanalyse (Norm): RF 20 prüft die gesetzliche Grundversorgung
    /// (gesetzliche Rente, Beamten- oder berufsständische Versorgung), RF 29 die zusätzliche
    /// betriebliche oder private Vorsorge. Es zählen die Verträge der Person, die im
    /// Berechnungsmodus berücksichtigt werden.
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>
        /// The type flag is compared for equality with the argument, so every relevant contract of
        /// the person lands in exactly one of the two lists, RF 20 or RF 29.
        /// </summary>
        private List<Vorsorge> Altersvorsorgen(eZuordnung zuordnung, bool gesetzlich)
        {
            return fall.Vorsorgen.Liste
                .Where(v => v.Zuordnung == zuordnung && v.Berechnungsrelevant(berechnungsmodus)
                    && v.Vorsorgeart.isGesetzlicheAltersvorsorge() == gesetzlich)
                .ToList();
        }

        private static void SetzeAusVorsorgen(FinanzanalyseNormEintrag eintrag, string sollWert, List<Vorsorge> vorsorgen)
        {
            eintrag.SollWert = sollWert;
            eintrag.Ziel = sollWert;
            eintrag.ZielShort = sollWert;
            eintrag.VorhandeneLeistungen = vorsorgen.Count;
            // Only the number of contracts decides: one contract of any amount gives 100 %, none
            // gives 0 % and records the target as the gap. Luecke is left untouched when contracts
            // exist.
            if (vorsorgen.Count > 0)
            {
                // Each contract is named by its description, or by the display text of its
                // provision type when the description is empty.
                eintrag.IstWert = string.Join(", ", vorsorgen.Select(v => string.IsNullOrEmpty(v.Beschreibung) ? FastStringEnumHelper.stringValueOf(v.Vorsorgeart) : v.Beschreibung));
                eintrag.Zielerreichung = 100.0;
            }
            else
            {
                eintrag.IstWert = "keine Altersvorsorge";
                eintrag.Zielerreichung = 0.0;
                eintrag.Luecke = sollWert;
            }
            eintrag.IstWertShort = eintrag.IstWert;
            eintrag.Ergebnisse.VorhandeneAbsicherung = eintrag.IstWert;
        }

        private FinanzanalyseNormEintrag SetzeRF20_Altersvorsorge(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz, zuordnung);
            SetzeAusVorsorgen(eintrag, "gesetzliche oder gleichwertige Altersversorgung", Altersvorsorgen(zuordnung, true));
            eintrag.IstWertTTT = AltersrentenTTT(zuordnung);
            return eintrag;
        }

        private FinanzanalyseNormEintrag SetzeRF29_Altersvorsorge(eZuordnung zuordnung)
        {
            var eintrag = NeuerEintrag(eFinanzthemaNorm.RF29_Altersvorsorge, zuordnung);
            SetzeAusVorsorgen(eintrag, "zusätzliche betriebliche oder private Altersvorsorge", Altersvorsorgen(zuordnung, false));
            eintrag.IstWertTTT = AltersrentenTTT(zuordnung);
            return eintrag;
        }
    }
}
