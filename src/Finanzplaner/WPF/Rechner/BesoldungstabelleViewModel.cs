/*
 * View model that shows pay-scale tables computed by a Besoldungstabellen calculator whose inputs
 * come from the shared input store. The constructor initialises the sidebar, watches the shared
 * case and the table inputs through AddEventHandler, and calculates once. Calculate checks the
 * case for the sidebar, recomputes, and raises notifications so each table, the results and the
 * chart are read again. Every table getter builds a new collection from the current results on
 * each read, so a notification always produces a fresh list.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Steuerelemente;
using System.Collections.ObjectModel;

namespace Finanzplaner.WPF.Rechner
{
    #region BesoldungstabelleViewModel

    internal sealed class BesoldungstabelleViewModel : ViewModelBaseGUIRechentool
    {
        #region Felder

        private Besoldungstabellen _rechner;
        private Fall _fall;

        #endregion Felder

        #region Konstruktor

        internal BesoldungstabelleViewModel()
        {
            // Runs first so Sidebar exists before Calculate uses it.
            InitSidebarAndFaq();

            Name = "Besoldungstabelle";

            this._fall = XmlDataWPF.Instance.Eingaben.Fall;
            // The calculator is new, but its inputs are the stored ones, so edits persist in the
            // shared store.
            this._rechner = new Besoldungstabellen();
            this._rechner.Eingaben = XmlDataWPF.Instance.Eingaben.BesoldungstabellenEingaben;
            this.AddEventHandler(this._fall);
            this.AddEventHandler(this._rechner.Eingaben);

            Drucker = new DelegateCommand(DruckerAction);

            Calculate();
        }
        #endregion Konstruktor

        #region Methoden
        /// <summary>
        /// Berechnet die Besoldungstabellen
        /// </summary>
        protected override void Calculate()
        {
            // Checks the case taken directly from the shared store, which is the same object
            // stored in _fall.
            Sidebar.CheckFall(XmlDataWPF.Instance.Eingaben.Fall);
            OnPropertyChanged(nameof(Sidebar));

            this._rechner.Berechnen();

            OnPropertyChanged(nameof(BesoldungstabelleA));
            OnPropertyChanged(nameof(BesoldungstabelleB));
            OnPropertyChanged(nameof(BesoldungstabelleC));
            OnPropertyChanged(nameof(BesoldungstabelleR));
            OnPropertyChanged(nameof(BesoldungstabelleW));

            OnPropertyChanged(nameof(Ergebnisse));
            OnPropertyChanged(nameof(ChartA));

            // Set again after every calculation.
            ShowSOS = true;
        }

        #endregion Methoden

        #region Properties
        public bool IsFPLight => Registrierung.FPVersionStatic != eFPVersion.Pro;

        /// <summary>
        /// Non-Pro versions only see a warning; Pro opens the pay-scale print options.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.Pro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }

            this.ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetBesoldungPO()), this, "Besoldungstabelle drucken");
        }

        public ObservableCollection<BesoldungstabellenAEintrag> BesoldungstabelleA
        {
            get
            {
                // Copies the current results into a new collection on every read; the other tables
                // follow the same pattern.
                return new ObservableCollection<BesoldungstabellenAEintrag>(this._rechner.Ergebnisse.BesoldungstabelleA);
            }
        }
        public ObservableCollection<BesoldungstabellenAEintrag> BesoldungstabelleC
        {
            get
            {
                return new ObservableCollection<BesoldungstabellenAEintrag>(this._rechner.Ergebnisse.BesoldungstabelleC);
            }
        }
        public ObservableCollection<BesoldungstabellenBEintrag> BesoldungstabelleB
        {
            get
            {
                return new ObservableCollection<BesoldungstabellenBEintrag>(this._rechner.Ergebnisse.BesoldungstabelleB);
            }
        }
        public ObservableCollection<BesoldungstabellenAEintrag> BesoldungstabelleR
        {
            get
            {
                return new ObservableCollection<BesoldungstabellenAEintrag>(this._rechner.Ergebnisse.BesoldungstabelleR);
            }
        }
        public ObservableCollection<BesoldungstabellenAEintrag> BesoldungstabelleW
        {
            get
            {
                return new ObservableCollection<BesoldungstabellenAEintrag>(this._rechner.Ergebnisse.BesoldungstabelleW);
            }
        }

        public BesoldungstabellenErgebnisse Ergebnisse
        {
            get
            {
                return this._rechner.Ergebnisse;
            }
        }

        public BesoldungstabellenEingaben Eingaben
        {
            get
            {
                return this._rechner.Eingaben;
            }
        }
        public ColumnAreaChart3DModel ChartA
        {
            get
            {
                // Rebuilt from the chart table on every read, so it reflects the latest
                // calculation after the ChartA notification.
                return Chart2GUIHelper.GetColumnAreaChart3DModel(this.Ergebnisse.ChartTabelle);
            }
        }
        #endregion Properties
    }
    #endregion BesoldungstabelleViewModel
}
