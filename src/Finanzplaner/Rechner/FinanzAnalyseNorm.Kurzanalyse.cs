using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Kurzanalyse der Finanzanalyse (Norm), die der Bericht druckt.
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        /// <summary>
        /// Fasst die Themenliste eines Berechnungslaufs zusammen: je betrachtetem, relevantem
        /// Finanzthema ein Eintrag mit den Zeilen seiner Personen (Zielerreichung -1 zählt als 0),
        /// dazu die Scores und die Summen der Einnahmen und Ausgaben. Die Finanzscores sind die
        /// des Haushalts, die Scores die des Kunden. Berechnen muss vorher gelaufen sein.
        /// </summary>
        public FinanzAnalyseNorm_ErgebnisseKurz ErstelleKurzanalyse()
        {
            var kurz = new FinanzAnalyseNorm_ErgebnisseKurz();
            FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema thema = null;
            foreach (FinanzanalyseNormEintrag eintrag in analyseEingaben.Liste)
            {
                if (eintrag.Status != eFinanzthemaStatus.BetrachtetRelevant)
                    continue;
                if (thema == null || thema.Finanzthema != eintrag.FinanzThemaNorm)
                {
                    thema = new FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema(eintrag.FinanzThemaNorm)
                    {
                        Position = kurz.Finanzthemen.Count + 1
                    };
                    kurz.Finanzthemen.Add(thema);
                }
                var details = new FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails()
                {
                    Betroffener = eintrag.Person + " (" + Allgemein.FastStringEnumHelper.stringValueOf(eintrag.Zuordnung) + ")",
                    Ziel = eintrag.SollWert,
                    ZielTTT = eintrag.Ergebnisse.ZielTTT,
                    Ist = eintrag.IstWert,
                    IstTTT = eintrag.IstWertTTT,
                    Score = eintrag.Zielerreichung < 0 ? 0 : eintrag.Zielerreichung
                };
                thema.AddDetails(new List<FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails> { details });
            }

            FinanzAnalyseNormFinanzscore score = Ergebnisse.FinanzScore;
            kurz.FinanzScore = score.Haushalt.Gesamt;
            kurz.FinanzScoreAbsicherung = score.Haushalt.Absicherung.Score;
            kurz.FinanzScoreVorsorge = score.Haushalt.Vorsorge.Score;
            kurz.FinanzScoreVermoegensplanung = score.Haushalt.Vermoegensplanung.Score;
            kurz.ScoreAbsicherung = score.Kunde.Absicherung.Score;
            kurz.ScoreVorsorge = score.Kunde.Vorsorge.Score;
            kurz.ScoreVermoegensplanung = score.Kunde.Vermoegensplanung.Score;
            kurz.SummeEinnahmen = Ergebnisse.SummeNettoeinkommen;
            kurz.SummeAusgaben = Ergebnisse.SummeAusgaben;
            kurz.NettoSaldo = Ergebnisse.NettoSaldo;
            return kurz;
        }
    }
}
