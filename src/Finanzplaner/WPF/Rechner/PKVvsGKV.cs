/*
 * Links the shared case data to the health-insurance comparison calculator and presents its
 * results to the WPF view: the year table, footer sums, a line chart, a column chart and the
 * selected year. The view model takes the case from the global XmlDataWPF instance and builds a
 * PKVvsGKV calculator over that same object, so edits to the case are what the calculator reads.
 * Commands act on the scenario inputs of whichever person Zuordnung selects. Commands that change
 * inputs then call Calculate, which reruns the calculator and notifies the result properties.
 * LVCheckICommands is a separate holder of command slots with no logic of its own.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Holds seven settable ICommand properties and nothing else; the parameterless constructor
    /// leaves every one of them null.
    /// </summary>
    public sealed class LVCheckICommands
    {
        public LVCheckICommands()
        {
        }
        public ICommand Vertrag { get; set; }
        public ICommand Fortfuehrung { get; set; }
        public ICommand Beitragsfreistellung { get; set; }
        public ICommand VertragNachSteuern { get; set; }
        public ICommand BeitragsfreistellungNachSteuern { get; set; }
        public ICommand VertragNachInflation { get; set; }
        public ICommand BeitragsfreiStellungBenoetigt { get; set; }
    }
    sealed class PKVvsGKVViewModel : Finanzplaner.WPF.Common.ViewModelBaseGUIRechentool
    {
        #region Fall und Rechner
        /// <summary>
        /// Taken from the global data in the constructor rather than created here, so any other
        /// part of the program holding the same case sees the same edits.
        /// </summary>
        Fall _fall;
        /// <summary>
        /// Built over _fall, so its Berechnen call reads the current case state without any copying
        /// step.
        /// </summary>
        PKVvsGKV _rechner;

        /// <summary>
        /// Reentrancy guard for Calculate: it stays true while a calculation runs, so change
        /// notifications raised during that run cannot start a nested one.
        /// </summary>
        bool _calculation = false;
        #endregion
        #region Konstruktor und Init
        public PKVvsGKVViewModel() : base()
        {
            Name = "PKV vs GKV";

            ShowSOS = true;
            
            InitSidebarAndFaq();

            // These sidebar sections are switched on after InitSidebarAndFaq has run, which is
            // where the sidebar is first set up.
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Immobilien.Anzeigen = true;
            Sidebar.Beteiligungen.Anzeigen = true;
            Sidebar.Darlehen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;

            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new PKVvsGKV(_fall);

            // The scenario inputs of both persons are registered alongside the case, so edits to
            // either person are observed whichever one is selected.
            AddEventHandler(Fall);
            // The scenarios are edited on the persons' own inputs, which the case does not pass on.
            AddEventHandler(_fall.Kunde.PKVvsGKVEingaben);
            AddEventHandler(_fall.Ehepartner.PKVvsGKVEingaben);
            // Each list of the case is registered for observation with the base class.
            ObserveCollection(_fall.Ausgaben.Liste);
            ObserveCollection(_fall.Einnahmen.Liste);
            ObserveCollection(_fall.Vorsorgen.Liste);
            ObserveCollection(_fall.Kinder.Liste);
            ObserveCollection(_fall.Vermoegenswerte.Liste);
            ObserveCollection(_fall.Beteiligungen.Liste);
            ObserveCollection(_fall.Immobilien.Liste);

            ShowZuordnung = true;
            ShowPrognosedatum = true;
            ShowEntwicklungGKV = true;
            Drucker = new DelegateCommand(DruckerAction);
            Excel = new DelegateCommand(ExcelAction);
            Reset = new DelegateCommand(ResetAction);
            CopySzenario1 = new DelegateCommand(CopySzenario1Action);
            CopySzenario2 = new DelegateCommand(CopySzenario2Action);
            Kapitalkonto = new DelegateCommand(KapitalkontoAction);
            CopyKV1FromFall = new DelegateCommand(CopyKV1FromFallAction); 
            CopyKV2FromFall = new DelegateCommand(CopyKV2FromFallAction); 
            Uebernehmen1 = new DelegateCommand(Uebernehmen1Action);
            Uebernehmen2 = new DelegateCommand(Uebernehmen2Action);
            BeispielCommand = new DelegateCommand(BeispielCommandAction);
            // Runs once after all commands exist, so Ergebnisse, Jahre and FooterText already hold
            // results when the view first binds to them.
            Calculate();
        }
        #endregion
        /// <summary>
        /// True for every version other than Professional; the same test blocks the Excel export
        /// and printing.
        /// </summary>
        public bool IsFPLight
        {
            get { return Registrierung.FPVersionStatic != eFPVersion.Professional; }
        }
        protected override void Calculate()
        {
            // Skipped entirely while example data is being written, so the many single changes of
            // SetzeBeispiel do not each trigger a full calculation.
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;

            if (_calculation)
                return;
            _calculation = true;
            // The sidebar is checked against the case before the calculator runs, and the
            // notifications afterwards refresh every property that derives from Ergebnisse.
            Sidebar.CheckFall(_fall);
            OnPropertyChanged("Sidebar");

            _rechner.Berechnen();
            OnPropertyChanged("Ergebnisse");
    
            OnPropertyChanged("Jahre");
            OnPropertyChanged("FooterText");
            OnPropertyChanged("Jahr");
            OnPropertyChanged("model");
            OnPropertyChanged("ChartModel");
            _calculation = false;
        }
        /// <summary>
        /// Die aktuell ausgewählte Person
        /// </summary>
        public Erwachsener Person
        {
            get
            {
                // Any Zuordnung other than Kunde, not just an explicit spouse value, returns the
                // spouse.
                if (Zuordnung == eZuordnung.Kunde)
                    return _fall.Kunde;
                else
                    return _fall.Ehepartner;
            }
        }
        /// <summary>
        /// Die aktuell ausgewählte Person
        /// </summary>
        public eZuordnung Zuordnung
        {
            get
            {
                return Fall.Zuordnungen.EinzelrechnerZuordnung;
            }
            set
            {
                // Compares both the stored assignment and the calculator's own copy, so the two
                // are brought back into line even when only one of them differs. Person and Jahr
                // are re-notified because both depend on this value. No recalculation is started
                // here.
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value || _rechner.Zuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    _rechner.Zuordnung = value;
                    OnPropertyChanged("Zuordnung");
                    OnPropertyChanged("Person");
                    OnPropertyChanged("Jahr");
                }
            }
        }
        #region Excel
        void ExcelAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.Professional)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            // The export helper receives a callback, and the calculator writes the workbook to the
            // chosen file name through it; the returned dialog is shown as child content.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, "PKV vs GKV", this, ((string filename) =>
            {
                _rechner.ExportToExcel(filename);
            }));
        }
        #endregion
        public ObservableCollection<PKVvsGKVVergleichJahr> Jahre
        {
            // Builds a new collection on every read, so each "Jahre" notification gives the grid a
            // fresh list of the current result rows.
            get { return new ObservableCollection<PKVvsGKVVergleichJahr>(_rechner.Ergebnisse.Jahre); }
        }
        public List<fpFooterCell> FooterText
        {
            get
            {
                // Nine cells, one per table column: the sum sign, an empty cell, then
                // contribution, employer subsidy and net amount for scenario 1 and for scenario 2,
                // and finally the difference, all in the c0 format.
                return new List<fpFooterCell>()
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(""), 
                    new fpFooterCell(_rechner.Ergebnisse.Summe.Szenario1.Beitrag, eStringFormat.c0, TextAlignment.Center),
                    new fpFooterCell(_rechner.Ergebnisse.Summe.Szenario1.AGZuschuss, eStringFormat.c0, TextAlignment.Center), 
                    new fpFooterCell(_rechner.Ergebnisse.Summe.Szenario1.Netto, eStringFormat.c0, TextAlignment.Center),
                    new fpFooterCell(_rechner.Ergebnisse.Summe.Szenario2.Beitrag, eStringFormat.c0, TextAlignment.Center), 
                    new fpFooterCell(_rechner.Ergebnisse.Summe.Szenario2.AGZuschuss, eStringFormat.c0, TextAlignment.Center), 
                    new fpFooterCell(_rechner.Ergebnisse.Summe.Szenario2.Netto, eStringFormat.c0, TextAlignment.Center),
                    new fpFooterCell(_rechner.Ergebnisse.Summe.Differenz, eStringFormat.c0, TextAlignment.Center),
                };
            }
        }
        public ICommand BeispielCommand { get; set; }
        public void BeispielCommandAction(object parameter)
        {
            // Writes example values only into the selected person's inputs. No Calculate call
            // follows here.
            if (MessageBoxHelper.SetExample())
            {
                Person.PKVvsGKVEingaben.SetzeBeispiel();
            }
        }
        #region Kapitalkonto
        public ICommand Kapitalkonto { get; set; }
        void KapitalkontoAction(object Action)
        {
            // Two gates must pass, registration for the Kapitalkonto calculator and then user
            // confirmation. After that the global Kapitalkonto inputs are replaced with the
            // calculator's data and that calculator's window is opened.
            if (!App.MainWindow.CheckRegStatus(eRechner.KapitalKonto))
                return;

            if (!MessageBoxHelper.Question("Möchten Sie die aktuellen Daten an das Kapitalkonto übergeben?\r\nDie aktuellen Daten werden überschrieben."))
                return;

            XmlDataWPF.Instance.Eingaben.Kapitalkonto = _rechner.CopyToKapitalKonto();
            new SubWindow(eRechner.KapitalKonto, SubWindowState.Normal);

        }

        #endregion
        #region Uebernehmen
        public ICommand Uebernehmen1
        {
            get;
            set;
        }
        public void Uebernehmen1Action(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchen Sie die letzten Beiträge übernehmen?"))
                return;

            // Hands the scenario 1 inputs together with the scenario 1 results to the calculator,
            // which takes the last contributions over into those inputs. Neither a recalculation
            // nor a notification follows here.
            _rechner.LetzteBeitraegeRuhestandUebernehmen(Person.PKVvsGKVEingaben.Szenario1, Ergebnisse.Szenario1);
        }
        public ICommand Uebernehmen2
        {
            get;
            set;
        }
        public void Uebernehmen2Action(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchen Sie die letzten Beiträge übernehmen?"))
                return;
            _rechner.LetzteBeitraegeRuhestandUebernehmen(Person.PKVvsGKVEingaben.Szenario2, Ergebnisse.Szenario2);
        }
        #endregion Uebernehmen

        public ICommand CopyKV1FromFall { get; set; }
        /// <summary>
        /// Kopiert KV Eingaben / der Person (oben) zum Szenario 1
        /// </summary>
        /// <param name="parameter"></param>
        public void CopyKV1FromFallAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die aktuellen Daten zur Krankenversicherung in das Szenario übernehmen?"))
                return;

            // Fills scenario 1 from the selected person and the case. OnPropertyChanged with an
            // empty name tells WPF that every property changed, and Calculate then refreshes the
            // results.
            Person.PKVvsGKVEingaben.Szenario1.GetValuesFormPerson(Person, Fall);
            OnPropertyChanged("");
            Calculate();
        }
        public ICommand CopyKV2FromFall { get; set; }
        /// <summary>
        /// Kopiert KV Eingaben / der Person (oben) zum Szenario 2
        /// </summary>
        /// <param name="parameter"></param>
        public void CopyKV2FromFallAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die aktuellen Daten zur Krankenversicherung in das Szenario übernehmen?"))
                return;

            // Same as the scenario 1 variant, but the person's data goes into scenario 2.
            Person.PKVvsGKVEingaben.Szenario2.GetValuesFormPerson(Person, Fall);
            OnPropertyChanged("");
            Calculate();
        }
        public ICommand CopySzenario1 { get; set; }
        public void CopySzenario1Action(object parameter)
        {
            if(!MessageBoxHelper.Question("Möchten Sie die Eingaben jetzt nach Szenario 2 übernehmen?"))
                return;
            // The direction is scenario 1 into scenario 2: Szenario2 is the target and receives
            // Szenario1's values.
            Person.PKVvsGKVEingaben.Szenario2.CopyValues(Person.PKVvsGKVEingaben.Szenario1);
            OnPropertyChanged("");
            Calculate();
        }
        public ICommand CopySzenario2 { get; set; }
        public void CopySzenario2Action(object parameter)
        {
            if(!MessageBoxHelper.Question("Möchten Sie die Eingaben jetzt nach Szenario 1 übernehmen?"))
                return;
            // The reverse direction: Szenario1 is overwritten with Szenario2's values.
            Person.PKVvsGKVEingaben.Szenario1.CopyValues(Person.PKVvsGKVEingaben.Szenario2);
            OnPropertyChanged("");
            Calculate();
        }
        public ICommand Reset { get; set; }
        public void ResetAction(object parameter)
        {
            if (!MessageBoxHelper.ResetEingaben())
                return;
            // Clears only the selected person's comparison inputs; the other person's scenarios
            // are kept. Here results are recalculated before all bindings are refreshed.
            Person.PKVvsGKVEingaben.Clear();
            Calculate();
            OnPropertyChanged("");
        }

        public Fall Fall
        {
            get { return _fall; }
        }

        public PKVvsGKVErgebnise Ergebnisse
        {
            get { return _rechner.Ergebnisse; }
        }

        public PKVvsGKVVergleichJahr Jahr
        {
            get { return Ergebnisse.Jahr; }
        }

        private void DruckerAction(object parameter)
        {
            // Printing, like the Excel export, is limited to the Professional version.
            if (Registrierung.FPVersionStatic != eFPVersion.Professional)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }

            pkvvsgkv_print_object po = XmlDataWPF.Instance.XmlData.GetPKVvsGKVPO();
            // The print object receives the year currently selected on screen, so the printout and
            // the view refer to the same year.
            po.ActualPlanungsJahr = ActualPlanungsjahr;
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(po), this, "PKV vs GKV drucken");
        }
        public int ActualPlanungsjahr
        {
            get { return Person.PKVvsGKVEingaben.AusgewaehltesJahr; }
            set
            {
                // An unchanged year returns at once, which avoids rebuilding charts when a binding
                // writes back the same value.
                if (Person.PKVvsGKVEingaben.AusgewaehltesJahr == value)
                    return;
                Person.PKVvsGKVEingaben.SetAusgewaehltesJahr(value);
                // A new year only rebuilds the chart data; Berechnen is not rerun, because the
                // yearly results do not depend on which year is selected.
                _rechner.ErstelleChartDaten();
                OnPropertyChanged("Ergebnisse");
                OnPropertyChanged("ActualPlanungsjahr");
                OnPropertyChanged("Jahr");
                OnPropertyChanged("model");
                OnPropertyChanged("ChartModel");
            }
        }
        public LineAreaChartModel model
        {
            get
            {
                // A new chart model is built on every read. StartJahr is set from the first result
                // row only when rows exist; with no rows the model keeps its default start. If the
                // first row's Jahr is the first planning year, the x axis starts there and
                // SelectedJahr marks the user's year.
                var model = Chart2GUIHelper.GetLineChartModel(Ergebnisse.ChartVerlauf, new Chart2GUIHelperOptions());
                if (_rechner.Ergebnisse.Jahre.Count > 0)
                    model.StartJahr = _rechner.Ergebnisse.Jahre[0].Jahr;
                model.SelectedJahr = Person.PKVvsGKVEingaben.AusgewaehltesJahr;
                model.RightXAchse = true;
                return model;
            }
        }
        public ColumnAreaChartModel ChartModel
        {
            get
            {
                // Builds a new column chart of ChartAufteilung on every read, with font size 13
                // for the bars and 10 for the x-axis labels.
                var options = new Chart2GUIHelperOptions();
                options.BarFontSize = 13;
                options.XAchseFontSize = 10;
                return Chart2GUIHelper.GetColumnAreaChartModel(Ergebnisse.ChartAufteilung, options);
            }
        }
    }
}
