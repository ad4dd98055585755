/*
 * Backs an income-development calculator view: the constructor takes the shared inputs from
 * XmlDataWPF, creates the calculator, sets up the print command, hands the inputs to
 * AddEventHandler and then calls Calculate. Calculate computes nothing itself; it only raises
 * PropertyChanged for "model", so bindings re-read the chart, whose series depends on
 * DarstellungGrafik. Results and chart models are fetched from the calculator on every get and
 * never cached here.
 */
using System;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner;
using Finanzplaner.WPF.Common;
using Steuerelemente;
using System.Windows;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class EntwicklungDurchschnittseinkommenVM : ViewModelBaseGUIRechentool
    {        
        private Einkommensentwicklung _rechner;

        internal EntwicklungDurchschnittseinkommenVM()
        {
            Name = "Entwicklung Durchschnittseinkommen";
            ShowSOS = true;
            InitSidebarAndFaq();
            // Set before AddEventHandler receives it and before Calculate prompts the chart getter
            // to read DarstellungGrafik.
            Eingaben = XmlDataWPF.Instance.Eingaben.Einkommensentwicklung;
            _rechner = new Einkommensentwicklung();
            Drucker = new DelegateCommand(new Action<object>(DruckerAction));
            AddEventHandler(Eingaben);
            OnPropertyChanged("Ergebnis");
            Calculate();
        }

        protected override void Calculate()
        {            
            OnPropertyChanged("model");
        }

        public EinkommensentwicklungEingaben Eingaben
        {
            get; set;
        }        

        public EinkommensentwicklungErgebnisse Ergebnis
        {
            get
            {
                return _rechner.Ergebnis;
            }
        }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetEinkommensentwicklungPO(), eZuordnung.Kunde, true, false), this,"Einkommensteuer drucken", false,true,true);
        }

        public ColumnAreaChart3DModel ChartModelGrundfreibetrag
        {
            get
            {
                return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnis.Grundfreibetrag.DiagrammDaten);
            }
        }


        public LineAreaChartModel model
        {
            get
            {
                // True selects the tax-rate series and false the income series; either way a new
                // line-chart model with default options is built.
                if (Eingaben.DarstellungGrafik)
                {
                    return Chart2GUIHelper.GetLineChartModel(Ergebnis.ChartSteuersaetze, new Chart2GUIHelperOptions());
                }
                else
                {
                    return Chart2GUIHelper.GetLineChartModel(Ergebnis.ChartEinkommen, new Chart2GUIHelperOptions());
                }
            }
        }
    }
}
