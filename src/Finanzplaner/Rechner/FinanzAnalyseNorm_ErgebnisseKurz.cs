/*
 * Holds the short-form results of a financial analysis per topic. Each topic object keeps a list
 * of detail rows and derives its own Score from them. Rows enter through AddDetails, which copies
 * them and then recomputes the score. Score therefore matches Details only when rows are added
 * that way, or when BerechneScore is called after Details is changed directly.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows;
using Finanzplaner.Kundenverwaltung;


namespace Finanzplaner.Rechner
{
    public sealed class FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema
    {
        int position = 0;
        eFinanzthemaNorm themaNorm;
        eFinanzAnalyseThemenbereich themenbereich;
        string hinweis;
        double score;
        string infoText;
        List<FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails> details;
        public FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema()
        {
            Details = new List<FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails>();
        }

        /// <summary>
        /// Themenbereich is looked up from the topic's underlying enum value plus one, so the topic
        /// with value 0 maps to rank 1. InfoText comes from the helper, while Hinweis stays null
        /// and Position stays 0.
        /// </summary>
        public FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema(eFinanzthemaNorm finanzthema)
        {
            Finanzthema = finanzthema;
            Themenbereich = FinanzAnalyseThemenbereichConverter.FromRangFolge(((int)(finanzthema)) + 1);
            InfoText = FinanzanalyseNormHinweisTextHelper.GetHinweis(finanzthema);
            Details = new List<FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails>();
        }

        public int Position { get => position; set => position = value; }
        public eFinanzthemaNorm Finanzthema { get => themaNorm; set => themaNorm = value; }
        public eFinanzAnalyseThemenbereich Themenbereich { get => themenbereich; set => themenbereich = value; }
        public string Hinweis { get => hinweis; set => hinweis = value; }
        public double Score { get => score; set => score = value; }
        public string InfoText { get => infoText; set => infoText = value; }
        public List<FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails> Details { get => details; set => details = value;}


        /// <summary>
        /// Appends rather than replaces, and stores each entry as a DeepCopy, so later edits to the
        /// caller's rows leave this topic unchanged. liste must not be null. The score is then
        /// recomputed over old and new rows together.
        /// </summary>
        public void AddDetails(List<FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails> liste)
        {
            for (int z = 0; z < liste.Count; z++)
            {
                Details.Add(liste[z].DeepCopy());
            }
            BerechneScore();
        }

        /// <summary>
        /// Score is the mean of the detail scores, with each row counted as out of 100 and the
        /// result rounded to two decimals. Rows of 80, 50 and 95 give 225 / 300 * 100 = 75, and
        /// rows of 100, 0 and 0 give 33.33. A null or empty list yields 0.
        /// </summary>
        public void BerechneScore()
        {
            if (Details == null || Details.Count == 0)
            {
                Score = 0;
            }
            else
            {
                double RW = 0;
                double sollWert = 0;
                for (int z = 0; z < Details.Count; z++)
                {
                    RW = RW + Details[z].Score;
                    sollWert = sollWert + 100;
                }
                if(sollWert != 0)
                {
                    Score = Math.Round(RW / sollWert * 100, 2);
                }
                else
                {
                    Score = 0;
                }
            }
        }
    }

    public sealed class FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails
    {
        string betroffener;
        string ziel;
        string zielTTT;
        string ist;
        string istTTT;
        double score;

        public FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails() { }

        public string Betroffener { get => betroffener; set => betroffener = value; }
        public string Ziel { get => ziel; set => ziel = value; }
        public string ZielTTT { get => zielTTT; set => zielTTT = value; }
        public string Ist { get => ist; set => ist = value; }
        public string IstTTT { get => istTTT; set => istTTT = value; }
        public double Score { get => score; set => score = value; }

        /// <summary>
        /// Copies all six properties into a new instance; they are strings and a double, so the
        /// copy shares no mutable state with the source.
        /// </summary>
        public FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails DeepCopy()
        {
            return new FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails()
            {
                Betroffener = Betroffener,
                Ziel = Ziel,
                ZielTTT = ZielTTT,
                Ist = Ist,
                IstTTT = IstTTT,
                Score = Score,
            };
        }
    }
}
