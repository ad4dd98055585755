using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Bedarfsstufe (oder ein Themenbereich) des Finanzscores: die bewerteten Themen und
    /// ihr ungewichteter Mittelwert.
    /// </summary>
    public sealed class FinanzAnalyseNormBedarfsstufe
    {
        public FinanzAnalyseNormBedarfsstufe()
        {
            Themen = new List<FinanzAnalyseNormFinanzscoreEintragDetail>();
        }

        public List<FinanzAnalyseNormFinanzscoreEintragDetail> Themen { get; set; }
        /// <summary>Die Stufe enthält mindestens ein bewertetes Thema.</summary>
        public bool Vorhanden { get; set; }
        /// <summary>Mittlere Zielerreichung der bewertbaren Themen in Prozent.</summary>
        public double Score { get; set; }

        /// <summary>
        /// Mittelt die Zielerreichung aller Themen ohne Gewichtung. Themen mit -1 (nicht
        /// bewertbar) zählen nicht mit; ohne bewertbares Thema ist der Score 0.
        /// </summary>
        public void Update()
        {
            double summe = 0.0;
            int anzahl = 0;
            foreach (FinanzAnalyseNormFinanzscoreEintragDetail thema in Themen)
            {
                if (thema.ZielErreichung < 0)
                    continue;
                summe += thema.ZielErreichung;
                anzahl++;
            }
            Vorhanden = Themen.Count > 0;
            Score = anzahl > 0 ? summe / anzahl : 0.0;
        }
    }
}
