/*
 * Collects the Günstigerprüfung results of the four legal regimes for one case and keeps them side
 * by side. It can shift all four incomes by a common deviation. It builds a bar chart of the
 * deductible provision expenses and hides the JStG 2007 and BEG bars when their visibility flag is
 * off. The four sub-results are created in the constructor and copied one by one in DeepCopy, so a
 * copy can be changed without touching the original.
 */
using Finanzplaner.Allgemein.Charts;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Die Günstigerprüfung der Vorsorgeaufwendungen nach den vier Rechtsständen nebeneinander:
    /// altes Recht (bis 2004), neues Recht (ab 2005), JStG 2007 und Bürgerentlastungsgesetz (ab 2010).
    /// </summary>
    public sealed class GuenstigerpruefungErgebnisDetails : Finanzplaner.ViewModel.ViewModelBase
    {
        public GuenstigerpruefungErgebnis_altes_Recht Ergebnis_AltesRecht { get; set; }
        public GuenstigerpruefungErgebnis_neues_Recht Ergebnis_NeuesRecht { get; set; }
        public GuenstigerpruefungErgebnis_JStG2007 Ergebnis_JStG2007 { get; set; }
        public GuenstigerpruefungErgebnis_BEG Ergebnis_BEG { get; set; }
        public eVisibility ZeigeErgebnis_JStG2007 { get; set; }
        public eVisibility ZeigeErgebnis_BEG { get; set; }

        /// <summary>
        /// All four results exist from the start, so UebertrageEinkommensabweichung, ChartData and
        /// DeepCopy can dereference them directly unless a setter later assigns null.
        /// </summary>
        public GuenstigerpruefungErgebnisDetails()
        {
            Ergebnis_AltesRecht = new GuenstigerpruefungErgebnis_altes_Recht();
            Ergebnis_NeuesRecht = new GuenstigerpruefungErgebnis_neues_Recht();
            Ergebnis_JStG2007 = new GuenstigerpruefungErgebnis_JStG2007();
            Ergebnis_BEG = new GuenstigerpruefungErgebnis_BEG();
        }

        /// <summary>
        /// Überträgt die Abweichung zwischen dem aus den Eingaben berechneten und dem vorgegebenen
        /// zu versteuernden Einkommen auf das Einkommen jedes Rechtsstands.
        /// </summary>
        public void UebertrageEinkommensabweichung(double abweichung)
        {
            // The same amount goes to every regime. For example, a deviation of -500 lowers each
            // of the four Einkommen values by 500, and their differences stay unchanged.
            Ergebnis_AltesRecht.Einkommen += abweichung;
            Ergebnis_NeuesRecht.Einkommen += abweichung;
            Ergebnis_JStG2007.Einkommen += abweichung;
            Ergebnis_BEG.Einkommen += abweichung;
        }

        /// <summary>
        /// Balkendiagramm der steuerlich abzugsfähigen Vorsorgeaufwendungen je Rechtsstand;
        /// JStG 2007 und BEG nur, wenn sie angezeigt werden.
        /// </summary>
        public BarChartDescription ChartData
        {
            get
            {
                var chart = new BarChartDescription() { Headline = new ChartHeadline("Abzugsfähige Vorsorgeaufwendungen") };
                var xAchse = new XAxisTextSequence();
                var balken = new BarSequence("Abzugsfähig", fpColors.Blue);
                // For the old regime the bar uses Summe_beguenstigte_Vorsorgeaufwendungen. The
                // other three regimes use SteuerlichAbzugfaehig.
                balken.Add(Ergebnis_AltesRecht.Summe_beguenstigte_Vorsorgeaufwendungen, "", "Altes Recht", true);
                xAchse.Add("Altes Recht");
                balken.Add(Ergebnis_NeuesRecht.SteuerlichAbzugfaehig, "", "Neues Recht", true);
                xAchse.Add("Neues Recht");
                // Each bar is added together with its x-axis label, so bars and labels stay
                // aligned. For example, with only BEG visible there are three bars, labelled Altes
                // Recht, Neues Recht and BEG.
                if (ZeigeErgebnis_JStG2007 == eVisibility.Visible)
                {
                    balken.Add(Ergebnis_JStG2007.SteuerlichAbzugfaehig, "", "JStG 2007", true);
                    xAchse.Add("JStG 2007");
                }
                if (ZeigeErgebnis_BEG == eVisibility.Visible)
                {
                    balken.Add(Ergebnis_BEG.SteuerlichAbzugfaehig, "", "BEG", true);
                    xAchse.Add("BEG");
                }
                // ChartData builds a new chart on every read and caches nothing. The clean-up and
                // scale calls run only after both sequences have been added.
                chart.Add(xAchse);
                chart.Add(balken);
                chart.RemoveEmptyStuff();
                chart.CalculateVerticalValuesList();
                return chart;
            }
        }

        public GuenstigerpruefungErgebnisDetails DeepCopy()
        {
            // MemberwiseClone copies the visibility flags by value. The four result objects would
            // still be shared, so each is replaced by its own DeepCopy.
            var other = (GuenstigerpruefungErgebnisDetails)this.MemberwiseClone();
            other.Ergebnis_AltesRecht = Ergebnis_AltesRecht.DeepCopy();
            other.Ergebnis_NeuesRecht = Ergebnis_NeuesRecht.DeepCopy();
            other.Ergebnis_JStG2007 = Ergebnis_JStG2007.DeepCopy();
            other.Ergebnis_BEG = Ergebnis_BEG.DeepCopy();
            return other;
        }
    }
}
