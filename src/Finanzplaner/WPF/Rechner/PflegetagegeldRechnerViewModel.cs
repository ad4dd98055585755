/*
 * Drives the long-term-care daily allowance calculator screen. It binds the shared current case to
 * a Pflegegeldrechner, recomputes it through Calculate and exposes its result, chart models and
 * commands to the view. The case and the calculator are assigned only during construction. A
 * change of assignment goes through Zuordnung, which writes both the case and the calculator
 * before recalculating. Calculate is guarded by RechnungLaeuft, which the print action also holds
 * while its dialog is open, so no recalculation happens during that time. The detail, reset,
 * navigator and print commands open child windows or links based on the latest result.
 */
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using Steuerelemente;
using System.Windows;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class PflegetagegeldRechnerViewModel : ViewModelBaseGUIRechentool
    {
        public bool IsLocked
        {
            get
            {
                // True only for the Light version; any other version, Pro included, leaves the
                // screen unlocked.
                if (Registrierung.FPVersionStatic == eFPVersion.FPLight) return true;
                else return false;
            }
        }

        //Eigenanteil bearbeiten **********************************************

        public ICommand ShowPflegeKostenEingabe { get; set; }
        /// <summary>
        /// Opens the own-share editor as a child window. The model gets the case after the window
        /// is built but before the window becomes ChildWindowContent.
        /// </summary>
        public void ShowPflegeKostenEingabeAction(object parameter)
        {
            var model = new PflegetagegeldEigenanteilModel();
            var cw = new ChildWindow(new PflegetagegeldrechnerEigenanteil(), model, this);
            model.Fall = Fall;

            model.CloseHandlerEvent += Cw_CloseHandlerEvent;
            cw.lblTitel.Text = "Eigenanteil bei stationärer Pflege vorgeben";
            // This local function captures cw, so each opened editor closes exactly its own
            // window, with the out animation, when its model raises CloseHandlerEvent.
            void Cw_CloseHandlerEvent()
            {
                cw.OutAnimation(true);
            }
            ChildWindowContent = cw;
        }


        public Visibility ZeigeTM { get; set; }

        //EvtaTia **********************************************
        public void ShowEvtaTiaAction(object parameter)
        {
            EvtaTiaHelper.SendToEvtaTia();
        }

        //Details anzeigen ******************
        public ICommand ShowGrad1Statinoaer { get; set; }
        /// <summary>
        /// Each of the ten detail commands opens the same short evaluation view over the
        /// gpErgebnisse of one care grade, stationary or ambulant. They read Ergebnis at click
        /// time, so they show whatever the last completed Calculate produced.
        /// </summary>
        private void ShowGrad1StatinoaerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG1Stationaer.gpErgebnisse, true), this);
        }
        public ICommand ShowGrad2Statinoaer { get; set; }
        private void ShowGrad2StatinoaerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG2Stationaer.gpErgebnisse, true), this);
        }
        public ICommand ShowGrad3Statinoaer { get; set; }
        private void ShowGrad3StatinoaerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG3Stationaer.gpErgebnisse, true), this);
        }
        public ICommand ShowGrad4Statinoaer { get; set; }
        private void ShowGrad4StatinoaerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG4Stationaer.gpErgebnisse, true), this);
        }
        public ICommand ShowGrad5Statinoaer { get; set; }
        private void ShowGrad5StatinoaerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG5Stationaer.gpErgebnisse, true), this);
        }
        public ICommand ShowGrad1Ambulant { get; set; }
        private void ShowGrad1AmbulantAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG1Ambulant.gpErgebnisse, true), this);
        }
        public ICommand ShowGrad2Ambulant { get; set; }
        private void ShowGrad2AmbulantAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG2Ambulant.gpErgebnisse, true), this);
        }
        public ICommand ShowGrad3Ambulant { get; set; }
        private void ShowGrad3AmbulantAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG3Ambulant.gpErgebnisse, true), this);
        }
        public ICommand ShowGrad4Ambulant { get; set; }
        private void ShowGrad4AmbulantAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG4Ambulant.gpErgebnisse, true), this);
        }
        public ICommand ShowGrad5Ambulant { get; set; }
        private void ShowGrad5AmbulantAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Pflegetagegeldrechner, new AuswertungRuhestandShortViewModel(Ergebnis.PG5Ambulant.gpErgebnisse, true), this);
        }

        //Daten ********************
        private Kundenverwaltung.Fall _fall = XmlDataWPF.Instance.Eingaben.Fall;

        //Konstruktor *****************
        internal PflegetagegeldRechnerViewModel()
        {
            Name = "Pfelgetagegeldrechner";

            ShowSOS = true;
            HilfeTexte = new Finanzplaner.Rechner.HilfeTexte();
            ZeigeTM = Visibility.Collapsed;
            //Sidebar
            InitSidebarAndFaq();

            // These sidebar sections are switched on only after InitSidebarAndFaq has run earlier
            // in this constructor.
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;

            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Immobilien.Anzeigen = true;
            Sidebar.Beteiligungen.Anzeigen = true;
            Sidebar.Darlehen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;

            ShowOpenVersicherung = true;

            // _fall is already set by its field initializer, which runs before this constructor
            // body, so the calculator and the event hooks below get the shared case.
            _rechner = new Finanzplaner.Rechner.Pflegegeldrechner(_fall);

            //Events
            AddEventHandler(_fall);
            // Besides the events hooked on the case itself, the income list and the list of other
            // insurances are observed as well.
            this.ObserveCollection(_fall.Einnahmen.Liste);
            this.ObserveCollection(_fall.SonstigeVersicherungen.Liste);

            //FAQ
            FAQ = new DelegateCommand(x => Allgemein.FAQHelper.OpenLink("fragen-zum-pflegetagegeld-rechner"));
            //EvtaTia
            ShowEvtaTia = XmlDataWPF.Instance.Einstellungen.Optionen.EvtaTiaAnzeigen;
            EvtaTia = new DelegateCommand(ShowEvtaTiaAction);

            //Drucken
            Drucker = new DelegateCommand(DruckerAction);
            //Eingaben   
            ResetPflegekosten = new DelegateCommand(ResetPflegekostenAction);
            ResetPflegekostenAmbulant = new DelegateCommand(ResetPflegekostenAmbulantAction);
            Pflegeheimnavigator = new DelegateCommand(PflegeheimnavigatorAction);
            Pflegeheimnavigator2 = new DelegateCommand(Pflegeheimnavigator2Action);

            //grad Statinoaer
            ShowGrad1Statinoaer = new DelegateCommand(ShowGrad1StatinoaerAction);
            ShowGrad2Statinoaer = new DelegateCommand(ShowGrad2StatinoaerAction);
            ShowGrad3Statinoaer = new DelegateCommand(ShowGrad3StatinoaerAction);
            ShowGrad4Statinoaer = new DelegateCommand(ShowGrad4StatinoaerAction);
            ShowGrad5Statinoaer = new DelegateCommand(ShowGrad5StatinoaerAction);

            //grad ambulant
            ShowGrad1Ambulant = new DelegateCommand(ShowGrad1AmbulantAction);
            ShowGrad2Ambulant = new DelegateCommand(ShowGrad2AmbulantAction);
            ShowGrad3Ambulant = new DelegateCommand(ShowGrad3AmbulantAction);
            ShowGrad4Ambulant = new DelegateCommand(ShowGrad4AmbulantAction);
            ShowGrad5Ambulant = new DelegateCommand(ShowGrad5AmbulantAction);

            ShowPflegeKostenEingabe = new DelegateCommand(ShowPflegeKostenEingabeAction);

            //Eigene Prpgnosedaten anziegen
            ShowPrognosedatum = true;

            ShowZuordnung = true;

            ShowVersorgungsstatus = true;

            // The calculator takes the case's stored assignment before the first Calculate, so the
            // initial result matches what Zuordnung reports.
            _rechner.Zuordnung = _fall.Zuordnungen.EinzelrechnerZuordnung;


            // This first run fills Ergebnis, the charts and the navigator links before the view
            // reads them.
            Calculate();
        }

        /// <summary>
        /// Reentrancy flag. Calculate sets it for the duration of a run, and DruckerAction holds it
        /// while the print dialog is open; any Calculate call made while it is set returns at once.
        /// </summary>
        bool RechnungLaeuft;
        //Berechnen *********************
        protected override void Calculate()
        {
            // A call that arrives while the flag is set is dropped, not queued, so the shown
            // result stays at the last completed calculation.
            if (RechnungLaeuft)
                return;
            RechnungLaeuft = true;

            Sidebar.CheckFall(_fall);
            OnPropertyChanged(nameof(Sidebar));


            // The sidebar check runs before the calculation. The notifications below make bindings
            // re-read the result, the assignment, the person and the comparison charts.
            _rechner.Berechnen();


            OnPropertyChanged(nameof(Ergebnis));
            OnPropertyChanged(nameof(ChartModel2));
            OnPropertyChanged(nameof(Zuordnung));
            OnPropertyChanged("Eingaben");
            OnPropertyChanged(nameof(Ergebnis));
            OnPropertyChanged(nameof(Person));
            OnPropertyChanged(nameof(VergleichModel));
            OnPropertyChanged(nameof(VergleichModelAmbulant));

            RechnungLaeuft = false;
        }


        //Pflege Navigator
        public ICommand Pflegeheimnavigator { get; set; }
        private void PflegeheimnavigatorAction(object parameter)
        {
            // Uses the stationary link from the latest result; the ambulant command below reads
            // PflegeheimnavigatorLinkAmbulant instead.
            MiddlewareModel.Allgemein.ProcessHelper.OpenFile(_rechner.Ergebnis.PflegeheimnavigatorLinkStationaer);
        }
        public ICommand Pflegeheimnavigator2 { get; set; }
        private void Pflegeheimnavigator2Action(object parameter)
        {
            MiddlewareModel.Allgemein.ProcessHelper.OpenFile(_rechner.Ergebnis.PflegeheimnavigatorLinkAmbulant);
        }


        /// <summary>
        /// Built anew on every read from the stationary chart data of the current result; Calculate
        /// raises a change for it, so the chart follows each recalculation.
        /// </summary>
        public ColumnAreaChartModel VergleichModel
        {
            get
            {
                var options = new Common.Chart2GUIHelperOptions { BarFontSize = 13, XAchseFontSize = 10 };
                return Common.Chart2GUIHelper.GetColumnAreaChartModel(Rechner.Ergebnis.DiagrammDatenStationaer, options);
            }
        }
        public ColumnAreaChartModel VergleichModelAmbulant
        {
            get
            {
                var options = new Common.Chart2GUIHelperOptions { BarFontSize = 13, XAchseFontSize = 10 };
                return Common.Chart2GUIHelper.GetColumnAreaChartModel(Rechner.Ergebnis.DiagrammDatenAmbulant, options);
            }
        }

        public Finanzplaner.Rechner.Pflegegeldrechner Rechner
        {
            get { return _rechner; }
        }

        Finanzplaner.Rechner.Pflegegeldrechner _rechner;
        /// <summary>
        /// Read-only access to the case captured when the view model was created; it has no setter,
        /// and _fall is assigned nowhere else here.
        /// </summary>
        public Kundenverwaltung.Fall Fall
        {
            get { return _fall; }

        }

        public eZuordnung Zuordnung
        {
            get
            {
                return Fall.Zuordnungen.EinzelrechnerZuordnung;
            }
            set
            {
                // The value is compared with both stored copies, so a calculator whose assignment
                // differs from the case's is brought in line even when the case already holds the
                // new value. Setting a value that both copies already hold triggers no
                // recalculation.
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value || _rechner.Zuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    _rechner.Zuordnung = value;
                    Calculate();
                }
            }
        }

        public Kundenverwaltung.Erwachsener Person
        {
            get
            {
                // Every assignment other than Kunde maps to the spouse, and only Kunde maps to
                // the client. The reset actions also work on this person.
                if (Zuordnung != eZuordnung.Kunde)
                    return Fall.Ehepartner;
                else
                    return Fall.Kunde;
            }
        }



        /// <summary>
        /// Returns the calculator's result object from its last Berechnen run.
        /// </summary>
        public Finanzplaner.Rechner.PflegegeldrechnerErgebnis Ergebnis
        {
            get { return _rechner.Ergebnis; }
        }


        //Charts
        public ColumnAreaChart3DModel ChartModelPflegestufen
        {
            // These 3D chart models are rebuilt from the result's chart data on every read. Among
            // them, Calculate raises a change notification only for ChartModel2.
            get
            {
                return Common.Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnis.ChartPflegebeduerftigeNachPS);
            }
        }
        public ColumnAreaChart3DModel ChartModelDemenzerkrankungen
        {
            get
            {
                return Common.Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnis.ChartDemezerkrankungen);
            }
        }
        public ColumnAreaChart3DModel ChartModeVerweildauer
        {
            get
            {
                return Common.Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnis.ChartVerweildauer);
            }
        }
        public ColumnAreaChart3DModel ChartModel
        {
            get
            {
                return Common.Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnis.ChartPflegebeduerftige);
            }
        }
        public ColumnAreaChart3DModel ChartModel2
        {
            get
            {
                return Common.Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnis.ChartPflegeQuoten);
            }
        }
        //Eingaben
        public ICommand ResetPflegekosten
        {
            get; private set;
        }


        /// <summary>
        /// Asks for confirmation first and changes nothing if the user declines. Otherwise it
        /// resets the stationary care costs of Person, so for any assignment other than Kunde the
        /// spouse's values are the ones reset.
        /// </summary>
        private void ResetPflegekostenAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie den Pflegeaufwand auf die Werte der Pflegestatistik des Statischen Bundesamtes zurücksetzen?", "Pflegeaufwand zurücksetzen"))
                return;
            Finanzplaner.Rechner.PflegeHelper.SetzePflegeleistungenStationaer(Person, XmlDataWPF.Instance.Einstellungen.Optionen);
        }

        public ICommand ResetPflegekostenAmbulant
        {
            get; private set;
        }

        /// <summary>
        /// Same flow for the ambulant values: a declined question leaves them untouched, and the
        /// reset applies to whichever person Zuordnung currently selects.
        /// </summary>
        private void ResetPflegekostenAmbulantAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie den Pflegeaufwand zurücksetzen?", "Pflegeaufwand zurücksetzen"))
                return;
            Finanzplaner.Rechner.PflegeHelper.SetzePflegeleistungenAmbulant(Person, XmlDataWPF.Instance.Einstellungen.Optionen);
        }

        /// <summary>
        /// Prints with the current Zuordnung. RechnungLaeuft is set before the dialog is shown, so
        /// every Calculate call made while the dialog is open returns early.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            var cw = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetPflegetagegeldPO(), Zuordnung, isLoeschbar: true, showGruppe: false), this, "Pflegetagegeld drucken", osize: false, removeSize: true, showExport: true);
            RechnungLaeuft = true;
            ChildWindowContent = cw;

            // The flag is cleared only through ClosedCommand, and a recalculation skipped while
            // the dialog was open is not run again here.
            cw.ClosedCommand = new DelegateCommand(a => { RechnungLaeuft = false; });
        }



    }
}
