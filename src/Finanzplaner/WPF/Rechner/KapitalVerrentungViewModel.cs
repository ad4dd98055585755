/*
 * View model for the KapitalVerrentung table calculator. The constructor links the calculator to
 * the input object taken from XmlDataWPF.Instance, registers those inputs through AddEventHandler,
 * wires the commands and calculates once. Calculate reruns Berechnen and notifies the table,
 * years, chart and selected cell by name. The SelectedCell setter writes the chosen column and row
 * back into the inputs and calls FazitBilden for that cell. The commands open child windows for
 * printing, Excel export, costs and five tax editors. Each tax editor also receives the item list
 * SteuerartConverter.EnumsItems5inklErtragsanteil.
 */
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.WPF.Common;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class KapitalVerrentungViewModel : ViewModelBaseGUIRechentool
    {
        #region *** PRIVATE FIELDS ***

        private Finanzplaner.Rechner.TabellenRechner.KapitalVerrentung _rechner;
        private IntPair _SelectedCell;

        #endregion

        #region *** CONSTRUCTORS ***

        public KapitalVerrentungViewModel()
        {
            // VM BASE
            Name = "Kapitalverrentung";

            ShowSOS = true;

            Drucker = new DelegateCommand(DruckerAction);

            _rechner = new Finanzplaner.Rechner.TabellenRechner.KapitalVerrentung();
            // The calculator must hold these inputs before AddEventHandler(Eingaben) runs, because
            // the Eingaben property returns _rechner.Eingaben. Reversing the two lines would
            // register the wrong object.
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.KapitalVerrentungEingaben;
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

            // The initial calculation fills Ergebnisse, Jahre and the chart before any binding
            // reads them.
            Calculate();
        }

        #endregion

        #region *** COMMANDS ***

        public ICommand Reset { get; set; }
        /// <summary>
        /// Clears the inputs only after the user confirms the reset dialog. A declined dialog
        /// changes nothing, and no Calculate call is made here.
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
            // The export helper decides on the file and calls the callback with its name. The
            // callback writes the calculator's current results there, and the helper's return
            // value is shown as the child window.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, "Kapitalverrentung", this, (filename) =>
            {
                _rechner.ExportToExcel(filename);
            });
        }

        #endregion

        #region *** OVERRIDES ***

        /// <summary>
        /// Recalculates from the current inputs, then raises PropertyChanged for each bound result.
        /// The strings must stay equal to the property names below, or the matching binding is not
        /// refreshed.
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
            // Falls back to a new IntPair built from the stored AuswahlSpalte and AuswahlZeile
            // until a cell is set. For example, column 3 and row 1 give IntPair(3, 1).
            get { return _SelectedCell != null ? _SelectedCell : new IntPair(this.Eingaben.AuswahlSpalte, this.Eingaben.AuswahlZeile); }
            set
            {
                // Nothing happens when the same value is set again. A new cell updates the stored
                // selection first, so FazitBilden and the inputs agree on the cell, and then
                // Ergebnisse is notified.
                if (value != _SelectedCell)
                {
                    _SelectedCell = value;

                    // Update column and row number for conclusion
                    Eingaben.AuswahlSpalte = value.IntX;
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
            // A new ObservableCollection is copied from Ergebnisse.Jahre on every read. Changes
            // appear only after Jahre is notified, which Calculate does.
            get { return new ObservableCollection<TabellenRechnerErgebnisseJahr>(_rechner.Ergebnisse.Jahre); }
        }
        #endregion  


        #region *** COMMANDS in *.XAML ***
        private void DruckerAction(object parameter)
        {
            // Print options come from XmlDataWPF.Instance.XmlData.GetKapitalverrentungPO.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetKapitalverrentungPO()),
            this, "Kapitalverrentung drucken");
        }

        #endregion  

        #region *** COMMANDS from Button ***
        public ICommand OpenKosten { get; set; }

        public void OpenKostenAction(object parameter)
        {           
            // The cost window is draggable, has no buttons, and receives this view model twice as
            // arguments.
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
            // Opens the tax editor on Details1.Steuern with the EnumsItems5inklErtragsanteil list
            // as its second argument. The four commands below differ only in the details block
            // (Details2 to Details5) and the number in the title.
            var vm1 = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details1.Steuern, SteuerartConverter.EnumsItems5inklErtragsanteil);
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, vm1, this, null, "Steuern, Berechnung 1");
        }

        private void OpenSteuern2Action(object a)
        {
            var vm1 = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details2.Steuern, SteuerartConverter.EnumsItems5inklErtragsanteil);
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, vm1, this, null, "Steuern, Berechnung 2");
        }

        private void OpenSteuern3Action(object a)
        {
            var vm1 = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details3.Steuern, SteuerartConverter.EnumsItems5inklErtragsanteil);
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, vm1, this, null, "Steuern, Berechnung 3");
        }

        private void OpenSteuern4Action(object a)
        {
            var vm1 = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details4.Steuern, SteuerartConverter.EnumsItems5inklErtragsanteil);
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, vm1, this, null, "Steuern, Berechnung 4");
        }

        private void OpenSteuern5Action(object a)
        {
            var vm1 = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details5.Steuern, SteuerartConverter.EnumsItems5inklErtragsanteil);
            ChildWindowContent = new ChildWindow(eRechner.KapiSteuererfassung, vm1, this, null, "Steuern, Berechnung 5");
        }

        #endregion
        public Steuerelemente.LineAreaChartModel modelGesamt
        {
            get
            {
                // Each read creates a new chart model from Ergebnisse.Diagramm with default
                // options. The modelGesamt notification in Calculate triggers the refresh.
                return Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.Diagramm, new Chart2GUIHelperOptions() { });
            }
        }
    }
}
