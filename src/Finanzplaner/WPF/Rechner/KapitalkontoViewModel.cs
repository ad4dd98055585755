/*
 * Drives the capital account calculator screen by wrapping a KapitalKontoRechner whose inputs are
 * taken from XmlDataWPF.Instance.Eingaben.Kapitalkonto. The constructor wires the commands, adds
 * two empty payment positions when the input list is empty, and hooks Calculate to input property
 * changes so each edit reruns the calculation. Calculate refreshes the sidebar, runs Berechnen and
 * then raises change notifications for the bound result properties. The sort, export, print, load,
 * delete and example commands all work on the same calculator and its payment position list.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Xml.Serialization;

namespace Finanzplaner.WPF.Rechner
{
    using Common;
    using FinanzplanerWPF.Common.Hilfsklassen;
    using Rechner;
    using ViewModel;
    using Steuerelemente;

    sealed internal class KapitalkontoViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Assigned once in the constructor; Rechner, Eingaben, Ergebnis, Zahlungspositionen and
        /// the chart model all read through this instance.
        /// </summary>
        public KapitalKontoRechner _rechner;
        public ICommand SortBeschreibungKapitalkontoCommand { get; set; }
        /// <summary>
        /// The command parameter must be a boxed bool, which is passed to the comparer as its
        /// direction flag; the other sort actions below follow the same pattern with a different
        /// comparer per column.
        /// </summary>
        public void SortBeschreibungKapitalkontoCommandAction(object a)
        {
            Zahlungspositionen.Sort(new SortBeschreibungKapitalkonto((bool)a));
        }

        public ICommand SortZahlungshoeheKapitalkontoCommand { get; set; }
        public void SortZahlungshoeheKapitalkontoCommandAction(object a)
        {
            Zahlungspositionen.Sort(new SortZahlungshoeheKapitalkonto((bool)a));
        }

        public ICommand SortZahlungsweiseKapitalkontoCommand { get; set; }
        public void SortZahlungsweiseKapitalkontoCommandAction(object a)
        {
            Zahlungspositionen.Sort(new SortZahlungsweiseKapitalkonto((bool)a));
        }

        public ICommand SortZahlungstypKapitalkontoCommand { get; set; }
        public void SortZahlungstypKapitalkontoCommandAction(object a)
        {
            Zahlungspositionen.Sort(new SortZahlungstypKapitalkonto((bool)a));
        }

        public ICommand SortVonKapitalkontoCommand { get; set; }
        public void SortVonKapitalkontoCommandAction(object a)
        {
            Zahlungspositionen.Sort(new SortVonKapitalkonto((bool)a));
        }

        public ICommand SortBisKapitalkontoCommand { get; set; }
        public void SortBisKapitalkontoCommandAction(object a)
        {
            Zahlungspositionen.Sort(new SortBisKapitalkonto((bool)a));
        }

        public ICommand SortRatenKapitalkontoCommand { get; set; }
        public void SortRatenKapitalkontoCommandAction(object a)
        {
            Zahlungspositionen.Sort(new SortRatenKapitalkonto((bool)a));
        }

        public ICommand SortDynamikKapitalkontoCommand { get; set; }
        public void SortDynamikKapitalkontoCommandAction(object a)
        {
            Zahlungspositionen.Sort(new SortDynamikKapitalkonto((bool)a));
        }

        public ICommand SortZahlungGesamtKapitalkontoCommand { get; set; }
        public void SortZahlungGesamtKapitalkontoCommandAction(object a)
        {
            Zahlungspositionen.Sort(new SortZahlungGesamtKapitalkonto((bool)a));
        }

        /// <summary>
        /// Created at the end of the constructor with delegates that set and read the Aktiv status
        /// across the calculator's inputs.
        /// </summary>
        public DataGrid_Checkbox_Helper DCH { get; set; }

        internal KapitalkontoViewModel()
        {
            Name = "Kapitalkonto";
            ShowSOS = true; // bis auf weiteres für alle anzeigen
            InitSidebarAndFaq();
            ShowPrognosedatum = true;

            AddKapital = new DelegateCommand(AddKapitalAction);
            DeleteAll = new DelegateCommand(DeleteAllAction);
            Excel = new DelegateCommand(ExcelAction);
            Drucker = new DelegateCommand(DruckerAction);
            Laden = new DelegateCommand(LadenAction);
            // Fall must be set here because AddEventHandler(Fall) further down uses it.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;

            _rechner = new KapitalKontoRechner();
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Kapitalkonto;

            ObserveCollection(Zahlungspositionen);
            AddEventHandler(Fall);
            BeispielCommand = new DelegateCommand(BeispielCommandAction);

            // Rechner returns _rechner, so this subscription has to come after the calculator and
            // its inputs are assigned; from here on any input property change recalculates.
            Rechner.Eingaben.PropertyChanged += (s1, e1) => Calculate();

            // An empty list gets two default positions: a one-time payout and a monthly deposit,
            // both with zero amounts and both from and to dates set to January 1 of the current
            // year.
            if (_rechner.Eingaben.Zahlungspositionen.Count == 0)
            {
                _rechner.Eingaben.Zahlungspositionen.Add(
                        new KapitalKontoRechnerZahlungsposition(
                                    "",
                                    eZahlungstyp.Auszahlung,
                                    0,
                                    eZahlungsweise.Einmal,
                                    0,
                                    new DateTime(DateTime.Today.Year, 1, 1),
                                    new DateTime(DateTime.Today.Year, 1, 1))
                                );

                _rechner.Eingaben.Zahlungspositionen.Add(
                        new KapitalKontoRechnerZahlungsposition(
                                    "",
                                    eZahlungstyp.Einzahlung,
                                    0,
                                    eZahlungsweise.Monat,
                                    0,
                                    new DateTime(DateTime.Today.Year, 1, 1),
                                    new DateTime(DateTime.Today.Year, 1, 1))
                                );
            }

            // Runs once so that results and chart data exist before the view first binds to them.
            Calculate();
            SortBeschreibungKapitalkontoCommand = new DelegateCommand(SortBeschreibungKapitalkontoCommandAction);
            SortZahlungshoeheKapitalkontoCommand = new DelegateCommand(SortZahlungshoeheKapitalkontoCommandAction);
            SortZahlungsweiseKapitalkontoCommand = new DelegateCommand(SortZahlungsweiseKapitalkontoCommandAction);
            SortZahlungstypKapitalkontoCommand = new DelegateCommand(SortZahlungstypKapitalkontoCommandAction);
            SortVonKapitalkontoCommand = new DelegateCommand(SortVonKapitalkontoCommandAction);
            SortBisKapitalkontoCommand = new DelegateCommand(SortBisKapitalkontoCommandAction);
            SortRatenKapitalkontoCommand = new DelegateCommand(SortRatenKapitalkontoCommandAction);
            SortDynamikKapitalkontoCommand = new DelegateCommand(SortDynamikKapitalkontoCommandAction);
            SortZahlungGesamtKapitalkontoCommand = new DelegateCommand(SortZahlungGesamtKapitalkontoCommandAction);

            // The first delegate receives the checkbox state and applies it through SetAktiv; the
            // second reports the current status via GetAktivStatus.
            DCH = new DataGrid_Checkbox_Helper((b) => _rechner.Eingaben.SetAktiv(b),
                () => _rechner.Eingaben.GetAktivStatus());
        }

        public Fall Fall { get; set; }

        protected override void Calculate()
        {
            // While StopCalculation is set, neither the sidebar nor the results are refreshed.
            if (StopCalculation)
                return;

            // BasisSidebar und ggf. prognosedatum aktualisieren wenn Beraterdaten gesetzt sind
            Sidebar.CheckFall(XmlDataWPF.Instance.Eingaben.Fall);
            OnPropertyChanged("Sidebar");

            // Notifications are raised only after Berechnen so the view reads the new results; the
            // names must match the property names exactly, including the lowercase "model".
            _rechner.Berechnen();

            OnPropertyChanged("Eingaben");
            OnPropertyChanged("Ergebnis");
            OnPropertyChanged("Zahlungen");
            OnPropertyChanged("PlausibilitätVisible");
            OnPropertyChanged("EffektivzinsVisible");
            OnPropertyChanged("model");
        }

        /// <summary>
        /// Returns the calculator's own list, so Sort and Clear change the inputs directly.
        /// </summary>
        public FpList<KapitalKontoRechnerZahlungsposition> Zahlungspositionen { get { return _rechner.Eingaben.Zahlungspositionen; } }

        private void ExcelAction(object parameter)
        {
            try
            {
                // The export helper receives a callback that writes the file through the
                // calculator; whatever DoExport returns becomes the child window content.
                ChildWindowContent = new ExcelExportHelper().DoExport(true, "Kapitalkonto", this, (filename) =>
                {
                    this._rechner.ExportToExcel(filename);
                });
            }
            catch (Exception ex)
            {
                // Shows the inner exception when there is one, otherwise the exception itself.
                MessageBoxHelper.Exclamation("Ein Fehler beim Excel-Export ist aufgetreten:\r\n" + (ex.InnerException ?? ex).ToString());
            }
        }

        public ICommand BeispielCommand { get; set; }
        public void BeispielCommandAction(object parameter)
        {
            // The example inputs are only applied after the user confirms the prompt.
            if (MessageBoxHelper.SetExample())
                _rechner.Eingaben.SetzeBeispiel();
        }

        private void LadenAction(object parameter)
        {
            var of = new Microsoft.Win32.OpenFileDialog();
            of.Title = "Kapitalkonto-Datei laden";
            of.Filter = "KKB (*.kkb)|*.kkb|FPKX (*.fpkx)|*.fpkx";
            of.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // FilterIndex is one-based, so 2 preselects the FPKX entry of the filter list.
            of.FilterIndex = 2;
            of.RestoreDirectory = true;

            // ShowDialog returns a nullable bool; only an explicit true loads the file, while
            // cancel leaves the inputs unchanged.
            if (of.ShowDialog() == true)
                _rechner.AltfallParser(of.FileName, XmlDataWPF.Instance.Eingaben);
        }

        public ICommand AddKapital { get; private set; }
        private void AddKapitalAction(object parameter)
        {
            _rechner.Eingaben.AddZahlungsposition();
        }

        public ICommand DeleteAll { get; private set; }
        private void DeleteAllAction(object parameter)
        {
            // The list is cleared only after the user confirms; the clear acts on the calculator's
            // inputs.
            if (MessageBoxHelper.Question("Möchten Sie alle Einträge aus der Liste entfernen?"))
                Zahlungspositionen.Clear();
        }

        private void DruckerAction(object parameter)
        {
            // The print object comes from the shared XML data and receives the current calculation
            // mode before the print options window is opened for the customer context.
            kapitalkonto_print_object data = XmlDataWPF.Instance.XmlData.GetKapitalkontoPO();
            data._berechnungmodus = Rechner.Eingaben.Berechnungsmodus;
            ChildWindowContent = new ChildWindow(
                new PrintOptions_NEU(data, eZuordnung.Kunde, true),
                this, "Kapitalkonto drucken");
        }

        public KapitalKontoRechnerEingaben Eingaben { get { return _rechner.Eingaben; } }
        public KapitalKontoRechnerErgebnis Ergebnis { get { return _rechner.Ergebnis; } }
        public Finanzplaner.Rechner.KapitalKontoRechner Rechner { get { return _rechner; } } 

        public ObservableCollection<KapitalKontoZahlung> Zahlungen
        {
            get {

                // Each read builds a new collection from Clone() results of the result entries, so
                // items bound in the view are separate objects from the calculator's result list,
                // and raising "Zahlungen" after a calculation makes the view fetch a fresh set.
                var list = new List<KapitalKontoZahlung>();
                for (int i = 0; i < Rechner.Ergebnis.Zahlungen.Count; ++i)
                    list.Add(Rechner.Ergebnis.Zahlungen[i].Clone());

                return new ObservableCollection<KapitalKontoZahlung>(list); 
            }
        }

        /// <summary>
        /// The chart model is rebuilt from the result's diagram data with default options on every
        /// read, which happens when Calculate raises "model".
        /// </summary>
        public LineAreaChartModel model => Common.Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnis.DiagrammDaten, new Common.Chart2GUIHelperOptions());
    }
}
