/*
 * Runs the DIN 77230 analysis on the current case from XmlDataWPF and turns its short analysis
 * into display rows. The constructor takes the case's analysis inputs, builds the calculator over
 * case and inputs, hands Themencluster to AddEventHandler and calculates once. Calculate also runs
 * from the Aktualisieren command. The four print commands differ only in the print object and
 * window title they pass to Drucke.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Finanzanalyse nach DIN 77230 des aktuellen Falls (FinanzAnalyseNorm): die Bedarfsfelder, zu
    /// denen Beratung gewünscht ist, die Finanzthemen in ihrer Rangfolge mit Zielerreichung und die
    /// fehlenden Angaben; druckt die Analyse, die Kurzfassung, die individuelle Beratung und die
    /// Checkliste.
    /// </summary>
    sealed class FinanzanalyseNormViewModel : ViewModelBaseGUIRechentool
    {
        private readonly FinanzAnalyseNorm _rechner;

        internal FinanzanalyseNormViewModel()
        {
            Name = "Finanzanalyse DIN 77230";
            InitSidebarAndFaq();

            // The case is read once here, so the calculator and Eingaben stay tied to this case
            // object for the life of the view model.
            Kundenverwaltung.Fall fall = XmlDataWPF.Instance.Eingaben.Fall;
            Eingaben = fall.FinanzanalyseNormEingaben;
            // Eingaben is set first because the calculator is built with it.
            _rechner = new FinanzAnalyseNorm(fall, Eingaben);
            AddEventHandler(Eingaben.Themencluster);

            Aktualisieren = new DelegateCommand(parameter => Calculate());
            Drucker = new DelegateCommand(parameter => Drucke(new finanzanalyse_norm_print_object(), "Finanzanalyse drucken"));
            DruckerKurzfassung = new DelegateCommand(parameter => Drucke(new finanzanalyse_norm_kurzfassung_print_object(), "Finanzanalyse Kurzfassung drucken"));
            DruckerIndividuelleBeratung = new DelegateCommand(parameter => Drucke(new finanzanalyse_norm_individuelle_beratung_print_object(), "Finanzanalyse Individuelle Beratung drucken"));
            DruckerCheckliste = new DelegateCommand(parameter => Drucke(new finanzanalyse_norm_checkliste_print_object(), "Finanzanalyse Checkliste drucken"));
            ShowZuordnung = false;
            ShowPrognosedatum = false;
            // This first run fills Finanzthemen, which is null until Calculate has run.
            Calculate();
        }

        /// <summary>Die Eingaben der Analyse im Fall; die Bedarfsfelder stehen in Themencluster.</summary>
        public FinanzAnalyseNorm_Eingaben Eingaben { get; private set; }

        /// <summary>Die Finanzthemen der Kurzanalyse in ihrer Rangfolge.</summary>
        public List<Themenzeile> Finanzthemen { get; private set; }

        /// <summary>Die fehlenden Angaben und Warnungen der Analyse.</summary>
        public List<SidebarItemFehler> FehlerListe => _rechner.Ergebnisse.FehlerListe;

        public ICommand Aktualisieren { get; private set; }

        public ICommand DruckerKurzfassung { get; private set; }

        public ICommand DruckerIndividuelleBeratung { get; private set; }

        public ICommand DruckerCheckliste { get; private set; }

        /// <summary>
        /// Every print window opens for eZuordnung.Kunde, whichever print object is passed.
        /// </summary>
        private void Drucke(print_object po, string titel)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(po, eZuordnung.Kunde, true, false), this, titel, false, true, true);
        }

        protected override void Calculate()
        {
            // Every mode is recomputed before the short analysis is read from the calculator.
            _rechner.Berechnen(eBerechnungsmodus.Alle);
            // Each topic becomes one row that keeps its position, shows its converted name and
            // formats its score as a percentage string.
            Finanzthemen = _rechner.ErstelleKurzanalyse().Finanzthemen
                .Select(t => new Themenzeile { Position = t.Position, Thema = FinanzthemaNormConverter.Convert(t.Finanzthema), Zielerreichung = t.Score.toProzentString0() })
                .ToList();
            // Finanzthemen is a new list after each run, and FehlerListe reads straight from the
            // results, so both names are raised for the view to read them again.
            OnPropertyChanged(nameof(Finanzthemen));
            OnPropertyChanged(nameof(FehlerListe));
        }

        /// <summary>Eine Zeile der Themenliste.</summary>
        public sealed class Themenzeile
        {
            public int Position { get; set; }
            public string Thema { get; set; }
            public string Zielerreichung { get; set; }
        }
    }
}
