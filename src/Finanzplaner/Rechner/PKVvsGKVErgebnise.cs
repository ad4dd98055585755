/*
 * Gathers everything one PKV-versus-GKV comparison run produces: the year range, per-year rows and
 * their sum, the results of both scenarios, two bar-chart descriptions, detected errors and the
 * texts for the customer. Every property only reads or writes its field, with no checks and no
 * change notification, so the code that fills the object decides whether it is consistent. The
 * constructor creates the list, sum, scenario, chart and error objects so they are non-null from
 * the start, while Jahr and the string properties start null. Risikohinweis and Hinweis return
 * fixed disclaimer texts that do not depend on the results.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Rechner.Sidebar;
using System.Collections.Generic;

using System.Windows;

namespace Finanzplaner.Rechner
{
    public sealed class PKVvsGKVErgebnise
    {
        /// <summary>
        /// Bounds of the forecast; nothing here checks that ErstesJahr is not after LetztesJahr.
        /// </summary>
        private int _ErstesJahr;
        private int _LetztesJahr;

        /// <summary>
        /// Single year row; the constructor does not create it, so it stays null until assigned.
        /// </summary>
        private PKVvsGKVVergleichJahr _Jahr;

        /// <summary>
        /// Rows of all evaluated years and their total, both created by the constructor.
        /// </summary>
        private List<PKVvsGKVVergleichJahr> _Jahre;
        private PKVvsGKVVergleichJahr _Summe;

        private PKVvsGKVErgebnisseSzenario _Szenario1;

        private PKVvsGKVErgebnisseSzenario _Szenario2;

        private BarChartDescription _ChartAufteilung;

        private BarChartDescription _ChartVerlauf;

        /// <summary>
        /// Errors and input checks found during the run, kept as sidebar items.
        /// </summary>
        private List<SidebarItemFehler> _FehlerListe;
        /// <summary>
        /// Summary texts, null until the run sets them.
        /// </summary>
        private string _BeschriftungGesamtlaufzeit;
        private string _Fazit;
        private string _Fazit2;

        /// <summary>
        /// Initializes every reference property except Jahr and the strings, so callers can add to
        /// Jahre and FehlerListe and fill Summe without null checks.
        /// </summary>
        public PKVvsGKVErgebnise()
        {
            this.Jahre = new List<PKVvsGKVVergleichJahr>();
            this.Summe = new PKVvsGKVVergleichJahr();

            this.Szenario1 = new PKVvsGKVErgebnisseSzenario();
            this.Szenario2 = new PKVvsGKVErgebnisseSzenario();

            this.ChartAufteilung = new BarChartDescription();
            this.ChartVerlauf = new BarChartDescription();
            this.FehlerListe = new List<SidebarItemFehler>();
        }

        /// <summary>
        /// Erstes Jahr der Prognose
        /// </summary>
        public int ErstesJahr
        {
            get
            {
                return this._ErstesJahr;
            }
            set
            {
                this._ErstesJahr = value;
            }
        }

        /// <summary>
        /// Letztes Jahr der Prognose
        /// </summary>
        public int LetztesJahr
        {
            get
            {
                return this._LetztesJahr;
            }
            set
            {
                this._LetztesJahr = value;
            }
        }

        /// <summary>
        /// Daten des jeweiligen Jahres
        /// </summary>
        public PKVvsGKVVergleichJahr Jahr
        {
            get
            {
                return this._Jahr;
            }
            set
            {
                this._Jahr = value;
            }
        }

        /// <summary>
        /// Liste aller ausgewerteten Jahre
        /// </summary>
        public List<PKVvsGKVVergleichJahr> Jahre
        {
            get
            {
                return this._Jahre;
            }
            // The setter replaces the list reference, and callers still holding the old list keep
            // seeing the old rows.
            set
            {
                this._Jahre = value;
            }
        }

        /// <summary>
        /// Summe der Werte der Prognosejahre (und Rentenbezugsjahre)
        /// </summary>
        public PKVvsGKVVergleichJahr Summe
        {
            get
            {
                return this._Summe;
            }
            // A PKVvsGKVVergleichJahr can collect other years through its Clear and Add methods,
            // so the same type serves as the total row.
            set
            {
                this._Summe = value;
            }
        }

        /// <summary>
        /// Ergebnisse des ersten Szenarios
        /// </summary>
        public PKVvsGKVErgebnisseSzenario Szenario1
        {
            get
            {
                return this._Szenario1;
            }
            set
            {
                this._Szenario1 = value;
            }
        }

        /// <summary>
        /// Ergebnisse des zweiten Szenarios
        /// </summary>
        public PKVvsGKVErgebnisseSzenario Szenario2
        {
            get
            {
                return this._Szenario2;
            }
            set
            {
                this._Szenario2 = value;
            }
        }

        /// <summary>
        /// Chart Beschreibung für Aufteilung als BarChart
        /// </summary>
        public BarChartDescription ChartAufteilung
        {
            get
            {
                return this._ChartAufteilung;
            }
            set
            {
                this._ChartAufteilung = value;
            }
        }

        /// <summary>
        /// Chart Beschreibung als BarChart
        /// </summary>
        public BarChartDescription ChartVerlauf
        {
            get
            {
                return this._ChartVerlauf;
            }
            set
            {
                this._ChartVerlauf = value;
            }
        }

        /// <summary>
        /// Liste der erkannten Fehler/Eingabevalidierungen
        /// </summary>
        public List<SidebarItemFehler> FehlerListe
        {
            get
            {
                return this._FehlerListe;
            }
            set
            {
                this._FehlerListe = value;
            }
        }

        /// <summary>
        /// Gibt den Risikohinweis zurück
        /// </summary>
        public string Risikohinweis
        {
            // Constant text with no setter; every read returns the same literal whatever the
            // results are.
            get
            {
                return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags-, und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.";
            }
        }

        /// <summary>
        /// Gibt den Hinweis zurück
        /// </summary>
        public string Hinweis
        {
            // Also constant, unlike Fazit and Fazit2, which are set per run.
            get
            {
                return "Diese Auswertung ist eine unverbindliche Vorausschau. Sie basiert auf dem heutigen Datenstand und den für die Zukunft getroffenen Planungsannahmen. Änderungen in der Zukunft sind höchstwahrscheinlich und erfordern eine aktualisierte Planungsrechnung. Demnach muss die Haftung für den Eintritt der unverbindlichen Prognoseergebnisse und den damit getroffenen Anlageentscheidungen ausgeschlossen werden. Die vertrauliche Behandlung Ihrer Angaben sichern wir Ihnen selbstverständlich zu.";
            }
        }

        /// <summary>
        /// Beschriftung bezüglich der gesamten Laufzeit(en)
        /// </summary>
        public string BeschriftungGesamtlaufzeit
        {
            get
            {
                return this._BeschriftungGesamtlaufzeit;
            }
            set
            {
                this._BeschriftungGesamtlaufzeit = value;
            }
        }

        /// <summary>
        /// Fazit für den Kunden
        /// </summary>
        public string Fazit
        {
            get
            {
                return this._Fazit;
            }
            set
            {
                this._Fazit = value;
            }
        }

        /// <summary>
        /// Fazit Anmerkungen für den Kunden
        /// </summary>
        public string Fazit2
        {
            get
            {
                return this._Fazit2;
            }
            set
            {
                this._Fazit2 = value;
            }
        }
    }
}
