/*
 * Backs the garnishment-protection screen. It takes the shared current case, hooks that case's
 * events and holds a PfaendungsschutzRenten calculator whose Diagrammdaten feed the chart.
 * Calculate here only re-checks the sidebar against the case and notifies the view; it never calls
 * the calculator.
 */
using Finanzplaner.Rechner;
using Finanzplaner.WPF.Common;
using System.Windows.Threading;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Controls;
using Steuerelemente;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class PfändungsschutzViewModel : ViewModelBaseGUIRechentool
    {
        internal PfändungsschutzViewModel()
        {
            InitSidebarAndFaq();
            Name = "Pfändungsschutz";
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            AddEventHandler(Fall);
            ShowSOS = true;
            _rechner = new Finanzplaner.Rechner.PfaendungsschutzRenten();
            Drucker = new DelegateCommand(DruckerAction);
           
        }

        public Kundenverwaltung.Fall Fall { get; set; }
        public bool IsFPLight
        {
            get
            {
                // True for every version other than Pro, so it covers more than the Light version
                // alone.
                return Registrierung.FPVersionStatic != eFPVersion.FPPro;
            }
        }
        protected override void Calculate()
        {
            Sidebar.CheckFall(Fall);
            OnPropertyChanged(nameof(Sidebar));
        }

        public Finanzplaner.Rechner.PfaendungsschutzRenten Rechner
        {
            get { return _rechner; }
        }

        Finanzplaner.Rechner.PfaendungsschutzRenten _rechner;
        
        
        private void ExcelAction(object parameter)
        {
        }

        private void DruckerAction(object parameter)
        {
            // Non-Pro versions get a warning and return before any print window is created.
            if (Registrierung.FPVersionStatic != eFPVersion.FPPro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            // The print options are opened for eZuordnung.Kunde, so this screen offers no choice
            // of person to print for.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetPfändungsschutzPO(), eZuordnung.Kunde, isLoeschbar: true, showGruppe: false), this, "Pfändungsschutz drucken", osize: false, removeSize: true, showExport: true);
        }

        public ColumnAreaChartModel ChartModel
        {
            get
            {
                // A new options object and a new chart model are built on every read of this
                // property, from the calculator's current Diagrammdaten.
                var options = new Common.Chart2GUIHelperOptions { BarFontSize = 13, XAchseFontSize = 10 };
                return Common.Chart2GUIHelper.GetColumnAreaChartModel(Rechner.Diagrammdaten,options);
            }
        }
    }
}
