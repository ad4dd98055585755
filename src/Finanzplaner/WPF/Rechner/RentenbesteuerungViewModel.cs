/*
 * Backs a pension taxation view that creates its own Rentenbesteuerung calculator. The constructor
 * sets the calculator's Jahr from the year of the case's Prognosedatum. The two line charts are
 * built new on each read from the calculator's diagram data. Calculate only checks the sidebar
 * against the case and notifies; it computes nothing.
 */
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Steuerelemente;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{ 
    public sealed class RentenbesteuerungViewModel : ViewModelBaseGUIRechentool
    {
        #region ctor
        Rentenbesteuerung _rechner;

        public RentenbesteuerungViewModel()
        {
            this.Name = "Rentenbesteuerung";

            InitSidebarAndFaq();

            _rechner = new Rentenbesteuerung();
            // Only the year part of the forecast date is passed to the calculator.
            _rechner.Jahr = XmlDataWPF.Instance.Eingaben.Fall.Prognosedatum.Year;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
			ShowSOS = true;
			Drucker = new DelegateCommand(DruckerAction);

            Calculate();
        }

        public Kundenverwaltung.Fall Fall { get; set; }

        #endregion ctor

        protected override void Calculate()
        {
			Sidebar.CheckFall(Fall);
			OnPropertyChanged("Sidebar");
		}

        #region Eigenschaften 11.10.2017
        /// <summary>
        /// This backing field is public, and writing it directly skips the change notification that
        /// the property setter raises.
        /// </summary>
        public int _SelectedIndexRentenbesteuerung;
        public int SelectedIndexRentenbesteuerung
        {
            get { return _SelectedIndexRentenbesteuerung; }
            set { _SelectedIndexRentenbesteuerung = value; OnPropertyChanged("SelectedIndexRentenbesteuerung"); }
        }

        public int _SelectedIndexErtragsanteil;
        public int SelectedIndexErtragsanteil
        {
            get { return _SelectedIndexErtragsanteil; }
            set { _SelectedIndexErtragsanteil = value; OnPropertyChanged("SelectedIndexErtragsanteil"); }
        }

        public Rentenbesteuerung Rechner { get { return _rechner; } }

        #endregion Eigenschaften


        #region Neue Steuererfassung 11.10.2017

        void DruckerAction(object parameter)
        {
            rentenbesteuerung_print_object rpo = XmlDataWPF.Instance.XmlData.GetRentenbesteuerungPO();
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(rpo, eZuordnung.Kunde, true, false), this, "Rentenbesteuerung drucken", false, true, true);
        }

        /// <summary>
        /// Builds a new line chart on each read from the taxable share data, using default helper
        /// options.
        /// </summary>
        public LineAreaChartModel chartmodel
        {
            get
            {
                return Chart2GUIHelper.GetLineChartModel(_rechner.DiagrammDatenBesteuerungsanteil, new Chart2GUIHelperOptions());
            }
        }
        /// <summary>
        /// Same as chartmodel, but over the income share data.
        /// </summary>
        public LineAreaChartModel chartmodel2
        {
            get
            { 
                return Chart2GUIHelper.GetLineChartModel(_rechner.DiagrammDatenErtragsanteil, new Chart2GUIHelperOptions());
            }
        }

        #endregion Neue Steuererfassung 11.10.2017
    }
}
