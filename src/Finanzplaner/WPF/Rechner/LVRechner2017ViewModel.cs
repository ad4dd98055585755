/*
 * Keeps the shared LV QuickCheck 2017 inputs of the case in one calculator, recalculates whenever
 * the inputs or the case report a change, and raises Rechner so the bindings reread the results.
 * Printing opens the print options for the same person the inputs name.
 */
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// LV QuickCheck 2017: the shared inputs (Daten.LVRechner2017) for the person they name
    /// (AuswertungFuer), computed by LVRechner2017 as the report (LvReportBuilder) computes them.
    /// </summary>
    internal sealed class LVRechner2017ViewModel : ViewModelBaseGUIRechentool
    {
        private readonly LVRechner2017 _rechner;
        /// <summary>
        /// Set while Calculate runs, so a change notification that asks for another run returns at
        /// once.
        /// </summary>
        private bool _rechnungLaeuft;

        public LVRechner2017ViewModel()
        {
            Name = "LV QuickCheck 2017";
            ShowSOS = true;
            _rechner = new LVRechner2017(XmlDataWPF.Instance.Eingaben.Fall);
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.LVRechner2017;
            AddEventHandler(_rechner.Eingaben);
            AddEventHandler(XmlDataWPF.Instance.Eingaben.Fall);
            Drucker = new DelegateCommand(DruckerAction);
            Calculate();
        }

        public LVRechner2017Eingaben Eingaben => _rechner.Eingaben;

        /// <summary>The calculator with its results (maturity values at both guaranteed rates, notes).</summary>
        public LVRechner2017 Rechner => _rechner;

        protected override void Calculate()
        {
            if (_rechnungLaeuft)
                return;
            _rechnungLaeuft = true;
            try
            {
                // Read again on each run, so a changed AuswertungFuer takes effect with the next
                // calculation.
                _rechner.Zuordnung = _rechner.Eingaben.AuswertungFuer;
                _rechner.Berechnen();
                OnPropertyChanged(nameof(Rechner));
            }
            finally
            {
                // Reset in finally, so an exception from Berechnen does not block every later
                // calculation.
                _rechnungLaeuft = false;
            }
        }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetLV2017PO(), _rechner.Eingaben.AuswertungFuer, true), this, "LV QuickCheck 2017 drucken");
        }
    }
}
