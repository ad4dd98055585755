using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Need and liquidity of a case: sums the monthly household expenses of the case today and in
    /// retirement (active lines only) and builds the comparison chart, the split of today's
    /// expenses into those that continue and those that end in retirement, and the two shares
    /// charts. Berechnen must run before Ergebnis is read.
    /// </summary>
    public sealed class BedarfLiqiditätsRechner
    {
        private readonly Fall _fall;

        public BedarfLiqiditätsRechner(Fall fall)
        {
            _fall = fall;
            Ergebnis = new BedarfLiqiditätsRechnerErgebnis();
        }

        public BedarfLiqiditätsRechnerErgebnis Ergebnis { get; private set; }

        public void Berechnen()
        {
            BedarfLiqiditätsRechnerErgebnis e = new BedarfLiqiditätsRechnerErgebnis();
            List<BedarfLiquiditaetZahlung> zahlungen = new List<BedarfLiquiditaetZahlung>();
            foreach (BedarfLiquiditaetZahlung z in _fall.BedarfLiquiditaet.Zahlungen)
            {
                if (z.Aktiv)
                {
                    zahlungen.Add(z);
                }
            }
            double weiter = 0;
            foreach (BedarfLiquiditaetZahlung z in zahlungen)
            {
                e.SummeHeuteKunde += z.BetragHeute;
                if (z.RelevantImRuhestand)
                {
                    e.SummeRuhestandKunde += z.BetragRuhestand;
                    weiter += z.BetragHeute;
                    e.PieChartAufteilungRuhestand.AddElement(z.Beschriftung, z.BetragRuhestand, fpColors.Green);
                }
                e.PieChartAufteilungHeute.AddElement(z.Beschriftung, z.BetragHeute, fpColors.Blue);
                e.AddVergleich(z.Beschriftung, z.BetragHeute, z.RelevantImRuhestand ? z.BetragRuhestand : 0);
            }
            e.Haushaltsdaten.AddElement("Ausgaben, die im Ruhestand weiterlaufen", weiter, fpColors.Green);
            e.Haushaltsdaten.AddElement("Ausgaben, die im Ruhestand entfallen", e.SummeHeuteKunde - weiter, fpColors.Blue);
            Ergebnis = e;
        }

        /// <summary>
        /// One sheet: each active expense with its monthly amount today and in retirement, then the
        /// sums.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            Berechnen();
            FipoDataTable dt = new FipoDataTable();
            dt.TableName = "Bedarf und Liquidität";
            dt.Columns.Add("Ausgabe", "heute mtl.", "im Ruhestand mtl.");
            foreach (BedarfLiquiditaetZahlung z in _fall.BedarfLiquiditaet.Zahlungen)
            {
                if (z.Aktiv)
                {
                    dt.Rows.Add(z.Beschriftung, z.BetragHeute.ToString("0.00"), (z.RelevantImRuhestand ? z.BetragRuhestand : 0).ToString("0.00"));
                }
            }
            dt.Rows.Add("Summe", Ergebnis.SummeHeuteKunde.ToString("0.00"), Ergebnis.SummeRuhestandKunde.ToString("0.00"));
            ExcelHelper.ExportDataTableToWorksheet(dt, filename);
        }
    }
}
