/*
 * A view model drives the "Sparplan & Anlage" table calculator. It wraps a SparplanAnlage instance
 * whose inputs are the shared stored input object, so edits land there directly. The constructor
 * wires commands, registers input handlers and runs Calculate once. Calculate recomputes, pulls
 * the selected table row back into range and raises change notifications for the results, table,
 * chart and selection. The selection setter writes the cell back into the inputs and has the
 * calculator build the summary for it. Five tax commands each open an entry window on one detail
 * block.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class SparplanAnlageViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Every property reads inputs and results through this instance.
        /// </summary>
        private SparplanAnlage _rechner;
 
        public SparplanAnlageViewModel()
        {
            Name = "Sparplan & Anlage";
            ShowSOS = true;
            Drucker = new DelegateCommand(DruckerAction);
            _rechner = new SparplanAnlage();
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.SparplanAnlageEingaben;
            // AddEventHandler receives the object read through Eingaben, so _rechner.Eingaben must
            // be assigned on the line above first.
            AddEventHandler(Eingaben);
            Reset = new DelegateCommand(ResetAction);
            Excel = new DelegateCommand(ExcelAction);
            OpenSteuern1 = new DelegateCommand((a) => OpenSteuern1Action(a));
            OpenSteuern2 = new DelegateCommand((a) => OpenSteuern2Action(a));
            OpenSteuern3 = new DelegateCommand((a) => OpenSteuern3Action(a));
            OpenSteuern4 = new DelegateCommand((a) => OpenSteuern4Action(a));
            OpenSteuern5 = new DelegateCommand((a) => OpenSteuern5Action(a));
            OpenKosten = new DelegateCommand(OpenKostenAction);
            ShowHCharts = true;
            ShowUmlaufR = true;
            ShowInflation = true;


            // Runs after every command exists, so the view opens with computed results.
            Calculate();
        }

        public ICommand Reset { get; set; }
        public void ResetAction(object parameter)
        {
            // Clear runs only when the confirmation returns true.
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Eingaben.Clear();
            }
        }

        //export
        private void ExcelAction(object parameter)
        {
            // The helper calls the lambda with the chosen file name, and the calculator writes the
            // export itself.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, "Sparplan & Anlage", this, (filename) =>             
            {
                _rechner.ExportToExcel(filename);
            });
        }

        protected override void Calculate()
        {
            _rechner.Berechnen();
            // Example: row -1 becomes 0. With 10 years, row 12 becomes 9 through the clamp below.
            // Each correction goes through the setter, so FazitBilden runs again for the corrected
            // cell.
            if (SelectedCell.IntY < 0)
            {
                SelectedCell = new IntPair(SelectedCell.IntX, 0 );
            }
            // A row index at or above Count is pulled back to Count - 1, or to 0 when the table
            // is empty.
            if (SelectedCell.IntY >= Jahre.Count)
            {
                SelectedCell = new IntPair(SelectedCell.IntX, Math.Max(Jahre.Count - 1, 0));
            }
            // Notifications are raised after the clamp, so the view reads the final selection.
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("Jahre");
            OnPropertyChanged("modelGesamt");
            OnPropertyChanged("SelectedCell");
        }

        private IntPair _SelectedCell;

        /// <summary>
        /// Die in der Tabelle ausgewählte Zelle
        /// </summary>
        public IntPair SelectedCell
        {
            get
            {
                // Until a cell is set, each read builds a new pair from the stored column and row,
                // so a saved selection is restored.
                if (_SelectedCell != null) return _SelectedCell;
                return new IntPair(Eingaben.AuswahlSpalte, Eingaben.AuswahlZeile);
            }
            set
            {
                if (value != _SelectedCell)
                {
                    // The setter does not raise "SelectedCell" itself; Calculate raises it.
                    _SelectedCell = value;
                    Eingaben.AuswahlSpalte = value.IntX;
                    Eingaben.AuswahlZeile = value.IntY;
                    _rechner.FazitBilden(value.IntX, value.IntY);
                    OnPropertyChanged("Ergebnisse");
                }

            }
        }


        public TabellenRechnerEingaben Eingaben
        {
            get { return _rechner.Eingaben; }
        }

        public TabellenRechnerErgebnisse Ergebnisse
        {
            get { return _rechner.Ergebnisse; }
        }

        public ObservableCollection<TabellenRechnerErgebnisseJahr> Jahre
        {
            // Each read returns a new copy, so the view gets a fresh collection after "Jahre" is
            // raised. Changes to the copy do not reach the results.
            get { return new ObservableCollection<TabellenRechnerErgebnisseJahr>(_rechner.Ergebnisse.Jahre); }
        }

        private void DruckerAction(object parameter)
        {
            
            // Print options come from the stored data and are tied to the customer.
            var content = new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetSparplanAnlagePO(), eZuordnung.Kunde, true, false);
            ChildWindowContent = new ChildWindow(content, this, "Sparplan + Anlage drucken", isModal: false, titelbalkenAnzeigen: true);

        }

        //Öffenen der Kosten
        public ICommand OpenKosten { get; set; }
        public void OpenKostenAction(object parameter)
        {
            //see DataTemplate
            ChildWindowContent = new ChildWindow(eRechner.TRec_Kosten, this, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Kosten", 0);
        }

        public ICommand OpenSteuern1 { get; set; }
        public ICommand OpenSteuern2 { get; set; }
        public ICommand OpenSteuern3 { get; set; }
        public ICommand OpenSteuern4 { get; set; }
        public ICommand OpenSteuern5 { get; set; }

        private void OpenSteuern1Action(object a)
        {
   
            // The window edits this detail block's Steuern object directly. Passing null selects
            // the default choice list.
            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details1.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 1");
        }

        private void OpenSteuern2Action(object a)
        {
   
            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details2.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 2");
        }
        private void OpenSteuern3Action(object a)
        {
            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details3.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 3");
        }
        private void OpenSteuern4Action(object a)
        {
            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details4.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 4");
        }
        private void OpenSteuern5Action(object a)
        {
            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details5.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 5");
        }


        public Steuerelemente.LineAreaChartModel modelGesamt
        {
            get
            {
                var drawingOption = new Chart2GUIHelperOptions();

                // The chart is rebuilt from the result's Diagramm data with default options on
                // every read.
                return Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.Diagramm, drawingOption);
            }
        }
    }
}
