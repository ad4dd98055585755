/*
 * Backs a calculator screen by wrapping one DeckungsstockLV calculator: its inputs come from the
 * shared XmlDataWPF.Instance.Eingaben.DeckungsstockLV, Calculate runs Berechnen and raises change
 * notifications, and the results and two pie models are exposed for binding. The pie models hold
 * no state and are rebuilt from Ergebnisse on every read, so they change only when Calculate
 * notifies.
 */
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

using Steuerelemente;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class DeckungsstockLVVM : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Created in the constructor and never replaced; Ergebnisse and Eingaben both read through
        /// it.
        /// </summary>
        private DeckungsstockLV _rechner;

        public DeckungsstockLVVM() : base()
        {
            this.Name = "Deckungstock LV"; 
            this.ShowSOS = true;
            InitSidebarAndFaq();  
            _rechner = new DeckungsstockLV();
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.DeckungsstockLV;
            ShowHCharts = true;
            ShowUmlaufR = true;
            ShowCostAverage = true;
            ShowDAXChart = true;
            Drucker = new DelegateCommand(this.DruckerAction);

            // Must follow the calculator's creation and input assignment, since Calculate and the
            // Eingaben getter dereference _rechner; the first result exists before the inputs are
            // passed to AddEventHandler.
            Calculate();
            AddEventHandler(Eingaben);           
        }

        public DeckungsstockLVErgebnisse Ergebnisse 
        {
            get
            {
                return _rechner.Ergebnisse;
            }
        }

        public DeckungsstockLVEingaben Eingaben
        {
            get
            {
                return _rechner.Eingaben;
            }
        }


        private void DruckerAction(object parameter)
        {
            this.ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetDeckungsstockLV_PO(), eZuordnung.Kunde, true, false), this, "Einkommensteuer drucken", false, true, true);
        }

        protected override void Calculate()
        {
            _rechner.Berechnen();
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("PieModelPortfolio");
            OnPropertyChanged("PieModelPortfolio2");
        }

        public PieModel PieModelPortfolio
        {
            get
            {
                return Chart2GUIHelper.GetPieModel(this.Ergebnisse.Aufteilung1);
            }
        }
        public PieModel PieModelPortfolio2
        {
            get
            {
                return Chart2GUIHelper.GetPieModel(this.Ergebnisse.Aufteilung2);
            }
        }
    }
}
