/*
 * Collects the scored finance topics of one person or household and groups each topic twice: once
 * into one of three needs tiers by its rank, and once into one of three topic areas. Callers
 * create an entry, call AddThema for every topic, and then call Update. Update lets all six groups
 * compute their own scores and then averages goal attainment over the tiers alone. AddThema puts
 * one shared detail object into both a tier and an area.
 */
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Der Finanzscore einer betroffenen Person (oder des Haushalts), aufgeteilt nach den drei
    /// Bedarfsstufen der DIN 77230 und nach den Themenbereichen Absicherung, Vorsorge und
    /// Vermögensplanung.
    /// </summary>
    public sealed class FinanzAnalyseNormFinanzscoreEintrag
    {
        /// <summary>
        /// Creates all six groups up front so that AddThema and Update never meet a null group,
        /// unless a caller replaces one through its setter.
        /// </summary>
        public FinanzAnalyseNormFinanzscoreEintrag()
        {
            Bedarfsstufe1 = new FinanzAnalyseNormBedarfsstufe();
            Bedarfsstufe2 = new FinanzAnalyseNormBedarfsstufe();
            Bedarfsstufe3 = new FinanzAnalyseNormBedarfsstufe();
            Absicherung = new FinanzAnalyseNormBedarfsstufe();
            Vorsorge = new FinanzAnalyseNormBedarfsstufe();
            Vermoegensplanung = new FinanzAnalyseNormBedarfsstufe();
        }

        public FinanzAnalyseNormFinanzscoreEintrag(string betroffener) : this()
        {
            Betroffener = betroffener;
        }

        public string Betroffener { get; set; }
        public FinanzAnalyseNormBedarfsstufe Bedarfsstufe1 { get; set; }
        public FinanzAnalyseNormBedarfsstufe Bedarfsstufe2 { get; set; }
        public FinanzAnalyseNormBedarfsstufe Bedarfsstufe3 { get; set; }
        public FinanzAnalyseNormBedarfsstufe Absicherung { get; set; }
        public FinanzAnalyseNormBedarfsstufe Vorsorge { get; set; }
        public FinanzAnalyseNormBedarfsstufe Vermoegensplanung { get; set; }
        /// <summary>Mittlere Zielerreichung über alle bewertbaren Themen aller Bedarfsstufen.</summary>
        public double Gesamt { get; set; }

        /// <summary>
        /// Nimmt ein Finanzthema in seine Bedarfsstufe (RF 1-22: Stufe 1, RF 23-40: Stufe 2,
        /// RF 41-42: Stufe 3) und in seinen Themenbereich auf.
        /// </summary>
        public void AddThema(FinanzanalyseNormEintrag eintrag)
        {
            // The same detail instance goes into a tier and into an area, so any later change to
            // it shows up in both groups.
            var detail = new FinanzAnalyseNormFinanzscoreEintragDetail()
            {
                Finanzthema = eintrag.FinanzThema,
                Sollwert = eintrag.SollWert,
                IstWert = eintrag.IstWert,
                ZielErreichung = eintrag.Zielerreichung
            };
            // Tier boundaries by example: rank 22 goes to tier 1, rank 23 to tier 2, and rank 41
            // to tier 3. Any rank above 40, even one above 42, lands in tier 3. Ranks of zero or
            // below land in tier 1.
            if (eintrag.Rangfolge <= 22)
                Bedarfsstufe1.Themen.Add(detail);
            else if (eintrag.Rangfolge <= 40)
                Bedarfsstufe2.Themen.Add(detail);
            else
                Bedarfsstufe3.Themen.Add(detail);

            // Every area other than Vorsorge and Vermögensplanung goes to Absicherung, whatever
            // the converter returns for the rank.
            switch (FinanzAnalyseThemenbereichConverter.FromRangFolge(eintrag.Rangfolge))
            {
                case eFinanzAnalyseThemenbereich.Vorsorge:
                    Vorsorge.Themen.Add(detail);
                    break;
                case eFinanzAnalyseThemenbereich.Vermögensplanung:
                    Vermoegensplanung.Themen.Add(detail);
                    break;
                default:
                    Absicherung.Themen.Add(detail);
                    break;
            }
        }

        /// <summary>
        /// Berechnet die Scores aller Stufen und Bereiche und den Gesamtscore über alle Themen der
        /// drei Bedarfsstufen.
        /// </summary>
        public void Update()
        {
            // The group scores are computed here, but the total below does not use them; it reads
            // the topics directly.
            var stufen = new List<FinanzAnalyseNormBedarfsstufe> { Bedarfsstufe1, Bedarfsstufe2, Bedarfsstufe3, Absicherung, Vorsorge, Vermoegensplanung };
            foreach (FinanzAnalyseNormBedarfsstufe stufe in stufen)
                stufe.Update();

            double summe = 0.0;
            int anzahl = 0;
            // Only the three tiers are summed. The areas hold the same details again, so summing
            // all six groups would count every topic twice.
            foreach (FinanzAnalyseNormBedarfsstufe stufe in new[] { Bedarfsstufe1, Bedarfsstufe2, Bedarfsstufe3 })
            {
                foreach (FinanzAnalyseNormFinanzscoreEintragDetail thema in stufe.Themen)
                {
                    // A negative attainment marks a topic that cannot be rated. Such a topic is
                    // left out of the average instead of counting as zero.
                    if (thema.ZielErreichung < 0)
                        continue;
                    summe += thema.ZielErreichung;
                    anzahl++;
                }
            }
            // Example: attainments of 100, 50 and -1 give (100 + 50) / 2 = 75. With no ratable
            // topic at all, Gesamt is 0 instead of a division by zero.
            Gesamt = anzahl > 0 ? summe / anzahl : 0.0;
        }
    }
}
