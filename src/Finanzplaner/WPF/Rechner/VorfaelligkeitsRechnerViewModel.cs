/*
 * Wraps a Vorfaelligkeitsrechner whose inputs object is the one held in XmlDataWPF's inputs, so
 * what the view edits is the stored input. The constructor registers those inputs with the base
 * class's change handling, wires the commands and calculates once. Calculate runs the calculator
 * and raises Ergebnis and Jahre so bindings re-read both. Reset clears the inputs in place and
 * recalculates, Example fills in sample values, and the Excel and print commands open child
 * windows over the same calculator.
 */
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// View model for the prepayment penalty calculator (Vorfälligkeitsrechner); it holds the
    /// calculator whose inputs are the shared XML input object, so edits here change the stored
    /// inputs, as in the repayment plan (TilgungsplanViewModel) that reads the same inputs.
    /// </summary>
    internal sealed class VorfaelligkeitsRechnerViewModel : Common.ViewModelBaseGUIRechentool
    {
        private readonly Vorfaelligkeitsrechner _rechner;

        public VorfaelligkeitsRechnerViewModel()
        {
            Name = "Vorfälligkeitsrechner";
            ShowSOS = true;
            _rechner = new Vorfaelligkeitsrechner();
            // Assigning the shared object rather than a new one is what makes edits land in the
            // stored inputs; it comes before AddEventHandler, which registers this very object.
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Vorfaelligkeitsrechner;
            AddEventHandler(_rechner.Eingaben);
            Drucker = new DelegateCommand(DruckerAction);
            Excel = new DelegateCommand(ExcelAction);
            Example = new DelegateCommand(ExampleAction);
            Reset = new DelegateCommand(ResetAction);
            ShowZuordnung = false;
            Calculate();
        }

        public VorfaelligkeitsrechnerEingaben Eingaben
        {
            get { return _rechner.Eingaben; }
        }

        public VorfaelligkeitsrechnerErgebnis Ergebnis
        {
            get { return _rechner.Ergebnis; }
        }

        /// <summary>
        /// The repayment rows of the loan as it runs under the contract.
        /// </summary>
        public ObservableCollection<VorfaelligkeitsrechnerBerechnungJahr> Jahre
        {
            // Each read builds a new collection from the current rows, so raising Jahre after a
            // calculation hands the grid a fresh list.
            get { return new ObservableCollection<VorfaelligkeitsrechnerBerechnungJahr>(_rechner.Ergebnis.Jahre); }
        }

        public ICommand Example { get; private set; }

        private void ExampleAction(object parameter)
        {
            if (MessageBoxHelper.SetExample())
                _rechner.Eingaben.SetzeBeispiel();
        }

        public ICommand Reset { get; private set; }

        private void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                // Clear empties the existing inputs object instead of replacing it, so the
                // reference shared with the stored inputs and the registration made in the
                // constructor stay in place.
                _rechner.Eingaben.Clear();
                Calculate();
            }
        }

        protected override void Calculate()
        {
            _rechner.Berechnen();
            this.OnPropertyChanged("Ergebnis");
            this.OnPropertyChanged("Jahre");
        }

        private void ExcelAction(object parameter)
        {
            ExcelExportHelper.export_func func = (filename) =>
            {
                _rechner.ExportToExcel(filename);
            };
            this.ChildWindowContent = new ExcelExportHelper().DoExport(true, "Vorfälligkeitsrechner", this, func);
        }

        private void DruckerAction(object parameter)
        {
            // The print is set up for the customer (eZuordnung.Kunde) here, not for a person
            // chosen in the view.
            WPF.Common.PrintOptions_NEU po = new Common.PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetVorfaelligkeitPO(), eZuordnung.Kunde);
            ChildWindowContent = new ChildWindow(po, this, "Vorfälligkeitsrechner drucken");
        }
    }
}
