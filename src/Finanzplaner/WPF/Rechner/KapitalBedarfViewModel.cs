/*
 * View model for the Kapitalbedarf table calculator. The constructor links a Kapitalbedarf
 * calculator to the input object held by XmlDataWPF.Instance, registers those inputs with the base
 * class through AddEventHandler, creates the commands and runs a first calculation. Calculate
 * reruns Berechnen and raises change notifications by name, so that bindings re-read the table,
 * the year list, the chart and the selected cell. Selecting a cell writes its column and row back
 * into the inputs and asks the calculator for a conclusion. The other commands open child windows
 * for printing, Excel export, costs and five tax editors, which all work on the same inputs.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Rechner.TabellenRechner;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Finanzplaner.WPF.Common;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class KapitalBedarfViewModel : ViewModelBaseGUIRechentool
    {
        #region *** PRIVATE FIELDS ***

        private Finanzplaner.Rechner.TabellenRechner.Kapitalbedarf _rechner;
        private IntPair _SelectedCell;

        #endregion

        #region *** CONSTRUCTORS ***

        public KapitalBedarfViewModel()
        {
            // VM BASE
            Name = "Kapitalbedarf";
            ShowSOS = true;
            Drucker = new DelegateCommand(DruckerAction);

            _rechner = new Finanzplaner.Rechner.TabellenRechner.Kapitalbedarf();
            // The inputs must be assigned before AddEventHandler(Eingaben) runs. The Eingaben
            // property reads through to _rechner.Eingaben, so otherwise the handlers would attach
            // to whatever object the calculator held before.
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.KapitalbedarfEingaben;
            AddEventHandler(Eingaben);

            Reset = new DelegateCommand(ResetAction); 
            Excel = new DelegateCommand(ExcelAction);

            OpenSteuern1 = new DelegateCommand(OpenSteuern1Action);
            OpenSteuern2 = new DelegateCommand(OpenSteuern2Action);
            OpenSteuern3 = new DelegateCommand(OpenSteuern3Action);
            OpenSteuern4 = new DelegateCommand(OpenSteuern4Action);
            OpenSteuern5 = new DelegateCommand(OpenSteuern5Action);
            OpenKosten = new DelegateCommand(OpenKostenAction);

            ShowHCharts = true;
            ShowUmlaufR = true;
            ShowInflation = true;

            // Runs once during construction so the table, the year list and the chart already hold
            // results when the view first reads them.
            Calculate();
        }

        #endregion

        #region *** COMMANDS ***

        public ICommand Reset { get; set; }

        /// <summary>
        /// Clears the inputs only when the user confirms the MessageBoxHelper.ResetEingaben dialog.
        /// Declining leaves everything unchanged. Calculate is not called directly here.
        /// </summary>
        public void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Eingaben.Clear(); //set and call calculate only once
            }
        }

        private void ExcelAction(object parameter)
        {
            // DoExport gets a callback that writes the calculator's current results to the chosen
            // file name. Whatever DoExport returns becomes the shown child window.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, "Kapitalbedarf", this, (filename) =>
            {
                _rechner.ExportToExcel(filename);
            });
        }

        #endregion

        #region *** OVERRIDES ***

        /// <summary>
        /// Recomputes from the current inputs, then notifies by property name. Each string must
        /// match a property of this class (Ergebnisse, Jahre, modelGesamt, SelectedCell), or that
        /// binding keeps showing the old data.
        /// </summary>
        protected override void Calculate()
        {
            _rechner.Berechnen();

            // Update tables
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("Jahre");
            OnPropertyChanged("modelGesamt");
            OnPropertyChanged("SelectedCell");
        }

        #endregion

        #region *** PROPERTIES ***

        #region VML

        // Selected table cell
        public IntPair SelectedCell
        {
            // While no cell has been chosen, a fresh IntPair is built from the stored selection:
            // stored column 2 and row 5 give IntPair(2, 5). After a set, the stored pair is
            // returned.
            get { return _SelectedCell != null ? _SelectedCell : new IntPair(this.Eingaben.AuswahlSpalte, this.Eingaben.AuswahlZeile); }
            set
            {
                if (value != _SelectedCell)
                {
                    _SelectedCell = value;

                    // Update column and row number for conclusion
                    Eingaben.AuswahlSpalte = value.IntX;
                    // Column and row are saved in the inputs before FazitBilden runs, so the
                    // stored selection and the calculator's conclusion refer to the same cell.
                    // Only Ergebnisse is notified afterwards.
                    Eingaben.AuswahlZeile = value.IntY;

                    _rechner.FazitBilden(value.IntX, value.IntY);

                    OnPropertyChanged("Ergebnisse");
                }
            }
        }

        // Gets "Eingaben" from calculator
        public TabellenRechnerEingaben Eingaben { get { return _rechner.Eingaben; } }

        #endregion

        // Table
        public TabellenRechnerErgebnisse Ergebnisse { get { return _rechner.Ergebnisse; } }

        // Year details
        public ObservableCollection<TabellenRechnerErgebnisseJahr> Jahre
        { // ObservableCollection needed for conversion
            // Every read copies the current Jahre sequence into a new ObservableCollection. The
            // view therefore sees a new calculation only after the Jahre notification raised in
            // Calculate.
            get { return new ObservableCollection<TabellenRechnerErgebnisseJahr>(_rechner.Ergebnisse.Jahre); }
        }
        #endregion  

        #region *** COMMANDS in *.XAML ***
        private void DruckerAction(object parameter)
        {
            // The print dialog gets its options from
            // XmlDataWPF.Instance.XmlData.GetKapitalbedarfPO.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetKapitalbedarfPO()),
            this, "Kapitalbedarf drucken");
        }
        #endregion  

        #region *** COMMANDS from Button ***
        public ICommand OpenKosten { get; set; }

        public void OpenKostenAction(object parameter)
        {
            // Opens the KapitalKosten window as a draggable window with no buttons, passing this
            // view model in both argument positions.
            ChildWindowContent = new ChildWindow(eRechner.KapitalKosten, this, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Kosten");

        }
        #endregion  

        #region *** COMMANDS from Button ***
        public ICommand OpenSteuern1 { get; set; }
        public ICommand OpenSteuern2 { get; set; }
        public ICommand OpenSteuern3 { get; set; }
        public ICommand OpenSteuern4 { get; set; }
        public ICommand OpenSteuern5 { get; set; }


        private void OpenSteuern1Action(object a)
        {
            // Each of the five tax commands opens the same KapiSteuererfassung editor on the
            // Steuern of a different details block, Details1 through Details5, and puts the
            // matching number in the title.
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details1.Steuern), this, null, "Steuern, Berechnung 1");
        }

        private void OpenSteuern2Action(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details2.Steuern), this, null, "Steuern, Berechnung 2");
        }

        private void OpenSteuern3Action(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details3.Steuern), this, null, "Steuern, Berechnung 3");
        }

        private void OpenSteuern4Action(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details4.Steuern), this, null, "Steuern, Berechnung 4");
        }

        private void OpenSteuern5Action(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details5.Steuern), this, null, "Steuern, Berechnung 5");
        }

        #endregion  
        public Steuerelemente.LineAreaChartModel modelGesamt
        {
            get
            {
                // Builds a new chart model from the calculator's Diagramm data with default
                // options on each read. Calculate raises modelGesamt, which makes the chart read
                // the new data.
                return Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.Diagramm, new Chart2GUIHelperOptions() { });
            }
        }

    }
}
