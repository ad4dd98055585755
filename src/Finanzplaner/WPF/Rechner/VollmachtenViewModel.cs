/*
 * View model of the Vorsorgeverfügungen. It binds the Vollmachten calculator to the inputs in the
 * shared store. Calculate runs Berechnen and raises Ergebnisse, Titel and Themen; the last two
 * read the title box and the column boxes from the chart model of the results. Reset and example
 * change the inputs and recalculate only after the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Vorsorgeverfügungen: die Eingaben stehen in den gemeinsamen Eingabedaten
    /// (XmlDataWPF.Instance.Eingaben.Vollmachten); jede Änderung rechnet die Dokumentlisten und das
    /// Diagramm neu.
    /// </summary>
    sealed class VollmachtenViewModel : ViewModelBaseGUIRechentool
    {
        private readonly Finanzplaner.Rechner.Vollmachten _rechner;

        internal VollmachtenViewModel()
        {
            Name = "Vorsorgeverfügungen";
            ShowSOS = true;
            InitSidebarAndFaq();

            _rechner = new Finanzplaner.Rechner.Vollmachten();
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Vollmachten;
            AddEventHandler(_rechner.Eingaben);
            // The first calculation runs before the commands exist, so results are ready when the
            // view first binds.
            Calculate();

            Reset = new DelegateCommand(ResetAction);
            BeispielCommand = new DelegateCommand(BeispielAction);
            Drucker = new DelegateCommand(DruckerAction);
            ShowZuordnung = false;
            ShowPrognosedatum = false;
        }

        public VollmachtenEingaben Eingaben => _rechner.Eingaben;

        public VollmachtenErgebnisse Ergebnisse => _rechner.Ergebnisse;

        /// <summary>Titelkasten und Themensäulen des Diagramms als Eigenschaften für die Bindung.</summary>
        public KastenOben Titel => _rechner.Ergebnisse.ChartModel.KastenObenhalb;

        /// <summary>
        /// Keeps the column order of Saeulen. Each read builds a new list, which is why Calculate
        /// raises Themen after every run.
        /// </summary>
        public List<KastenMitte> Themen => _rechner.Ergebnisse.ChartModel.Saeulen.Select(s => s.Kasten).ToList();

        /// <summary>Auswahl für "Vertrauensperson vorhanden".</summary>
        public IEnumerable<eJaNeinUnbekannt> JaNeinUnbekanntWerte => (eJaNeinUnbekannt[])Enum.GetValues(typeof(eJaNeinUnbekannt));

        public ICommand Reset { get; private set; }

        public ICommand BeispielCommand { get; private set; }

        private void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Reset();
                Calculate();
            }
        }

        private void BeispielAction(object parameter)
        {
            if (MessageBoxHelper.SetExample())
            {
                _rechner.SetzeBeispiel();
                Calculate();
            }
        }

        /// <summary>Druckt die Vorsorgeverfügungen (PowerOfAttorneyPdfBuilder) mit den gewählten Abschnitten.</summary>
        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new Finanzplaner.PDFGenerator.vollmachten_print_object(), eZuordnung.Kunde, true, false), this, "Vorsorgeverfügungen drucken", false, true, true);
        }

        protected override void Calculate()
        {
            // Berechnen must come first, because Titel and Themen read from the chart model it
            // produces.
            _rechner.Berechnen();
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("Titel");
            OnPropertyChanged("Themen");
        }
    }
}
