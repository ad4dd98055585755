/*
 * Collects the results of a private balance calculation: one detail block each for the customer,
 * the partner and both together, plus a sidebar error list, a per-year history, bar and pie chart
 * data and the labels for the two totals. GetErgebnisFromZuordnung picks the detail block matching
 * an assignment, and ResetSummen clears the sums of all three blocks before a new summation. The
 * constructor creates the three blocks and both lists, while chart data, the year range and the
 * labels stay unset until assigned.
 */
using System.Collections.Generic;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Charts;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    //Begrifflichkeiten ...
    //Aktiva = links; Liquidität, Immobilien, sonstige Vermögenswerte
    //Passiva = rechts; Verbindlichkeiten, Eigenkapital
    //Barvermoegen = Liquidität = Barvermögen und Girokonto
    //Kapitalanlagen = Direktanlagen und außerbilanzielle Geldanlagen  
    //sonstige Vermögenswerte = Wertvolle Gegenstände, Betriebsvermögen, Unternehmensbeteiligung
    //Versicherungen = Lebensversicherungen und Private Rentenversicherungen mit Kapitaloption    
    //Hinweis auf Positionen, die dem Haushalt entzogen sind aber nicht im Eigentum des Haushalts sind
    public sealed class PrivatBilanzErgebnisse
    {
        /// <summary>
        /// Detail block for the customer alone; Partner and Beide hold the same structure for the
        /// partner and for both together.
        /// </summary>
        private PrivatBilanzErgebnisseDetails _Kunde;
        private PrivatBilanzErgebnisseDetails _Partner;
        private PrivatBilanzErgebnisseDetails _Beide;
        /// <summary>
        /// Errors collected for the sidebar; starts empty and is left untouched by ResetSummen.
        /// </summary>
        private List<SidebarItemFehler> _FehlerListe;
        /// <summary>
        /// Per-year history entries; starts empty and is also left untouched by ResetSummen.
        /// </summary>
        private List<PrivatBilanzVerlaufJahr> _Jahre;
        /// <summary>
        /// Chart data has no default and stays null until assigned.
        /// </summary>
        private BarChartDescription _ChartVerlauf;
        private PieChartDaten _ChartAktiva;
        private PieChartDaten _ChartPassiva;
        /// <summary>
        /// First and last year of the history; both stay 0 until assigned.
        /// </summary>
        private int _ErstesJahr;
        private int _LetztesJahr;
        private string _BeschriftungSummeAktiva;
        private string _BeschriftungSummePassiva;

        public PrivatBilanzErgebnisse()
        {
            Kunde = new PrivatBilanzErgebnisseDetails();
            Partner = new PrivatBilanzErgebnisseDetails();
            Beide = new PrivatBilanzErgebnisseDetails();
            FehlerListe = new List<SidebarItemFehler>();
            Jahre = new List<PrivatBilanzVerlaufJahr>();
        }

        public PrivatBilanzErgebnisseDetails Kunde
        {
            get { return _Kunde; }
            set { _Kunde = value; }
        }

        public PrivatBilanzErgebnisseDetails Partner
        {
            get { return _Partner; }
            set { _Partner = value; }
        }

        public PrivatBilanzErgebnisseDetails Beide
        {
            get { return _Beide; }
            set { _Beide = value; }
        }

        /// <summary>
        /// Any value other than Kunde or Partner, including one not named in the switch, falls
        /// through to the combined block. As long as Beide has not been set to null, the method
        /// never returns null.
        /// </summary>
        public PrivatBilanzErgebnisseDetails GetErgebnisFromZuordnung(eZuordnung zuordnung)
        {
            switch (zuordnung)
            {
                case eZuordnung.Kunde: return Kunde;
                case eZuordnung.Partner: return Partner;
                default: return Beide;
            }
        }

        public List<SidebarItemFehler> FehlerListe
        {
            get { return _FehlerListe; }
            set { _FehlerListe = value; }
        }


        public List<PrivatBilanzVerlaufJahr> Jahre
        {
            get { return _Jahre; }
            set { _Jahre = value; }
        }

        public BarChartDescription ChartVerlauf
        {
            get { return _ChartVerlauf; }
            set { _ChartVerlauf = value; }
        }

        public PieChartDaten ChartAktiva
        {
            get { return _ChartAktiva; }
            set { _ChartAktiva = value; }
        }

        public PieChartDaten ChartPassiva
        {
            get { return _ChartPassiva; }
            set { _ChartPassiva = value; }
        }

        public int ErstesJahr
        {
            get { return _ErstesJahr; }
            set { _ErstesJahr = value; }
        }

        public int LetztesJahr
        {
            get { return _LetztesJahr; }
            set { _LetztesJahr = value; }
        }

        public string BeschriftungSummeAktiva
        {
            get { return _BeschriftungSummeAktiva; }
            set { _BeschriftungSummeAktiva = value; }
        }

        public string BeschriftungSummePassiva
        {
            get { return _BeschriftungSummePassiva; }
            set { _BeschriftungSummePassiva = value; }
        }

        // widerruft alle Summierungen
        internal void ResetSummen()
        {
            // Delegates to each detail block in turn; the error list, the year history, the charts
            // and the labels are left as they are.
            Kunde.ResetSummen();
            Partner.ResetSummen();
            Beide.ResetSummen();
        }


        /// <summary>
        /// Fixed disclaimer text that does not depend on any calculated value; the \r\n\r\n pair
        /// separates its two paragraphs with an empty line.
        /// </summary>
        public string WichtigerHinweis
        {
            get
            {
                return
                    "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen." +
                    " Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde." +
                    " Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten" +
                    " höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und" +
                    " Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie" +
                    " Investitions-, Ertrags-, und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel" +
                    " anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung." +
                    " Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.\r\n\r\n" +
                    "Diese Auswertung ist eine unverbindliche Vorausschau. Sie basiert auf dem heutigen Datenstand" +
                    " und den für die Zukunft getroffenen Planungsannahmen. Änderungen in der Zukunft sind" +
                    " höchstwahrscheinlich und erfordern eine aktualisierte Planungsrechnung." +
                    " Demnach muss die Haftung für den Eintritt der unverbindlichen Prognoseergebnisse und" +
                    " den damit getroffenen Anlageentscheidungen ausgeschlossen werden.";
            }
        }
    }
}
