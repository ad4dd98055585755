/*
 * View model of the guarantee simulation. It binds the calculator to the inputs in the shared
 * store and exposes both inputs and results. Calculate runs Berechnen and raises only Ergebnisse,
 * because the Eingaben object is never replaced.
 */
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Steuerelemente;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// View model of the guarantee simulation. The inputs live in the shared XmlDataWPF store,
    /// so they are saved with the case; every change recalculates both variants.
    /// </summary>
    internal sealed class GarantieSimulationViewModel : ViewModelBaseGUIRechentool
    {
        private readonly GarantieSimulation _rechner = new GarantieSimulation();

        public GarantieSimulationViewModel()
        {
            Name = "Garantiesimulation";
            ShowSOS = true;
            ShowDAXChart = true;
            ShowHCharts = true;
            Drucker = new DelegateCommand(DruckerAction);
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Garantiesimulation;
            // The first calculation runs before the handlers are registered, so results exist when
            // the view binds.
            Calculate();
            AddEventHandler(_rechner.Eingaben);
            // The two variant objects are registered on their own, in addition to the inputs that
            // hold them.
            AddEventHandler(_rechner.Eingaben.Berechnung1);
            AddEventHandler(_rechner.Eingaben.Berechnung2);
        }

        public GarantieSimulationEingaben Eingaben => _rechner.Eingaben;

        public GarantieSimulationErgebnisse Ergebnisse => _rechner.Ergebnisse;

        protected override void Calculate()
        {
            _rechner.Berechnen();
            OnPropertyChanged("Ergebnisse");
        }

        private void DruckerAction(object parameter)
        {
            // The print options use the shared XmlData print object for the guarantee simulation,
            // printed for eZuordnung.Kunde.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetGarantieSimulationPO(), eZuordnung.Kunde, true, false), this, "Garantiesimulation drucken", false, true, true);
        }
    }
}
