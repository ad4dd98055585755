/*
 * Backs the Erwerbsminderungsrente calculator screen. It takes the case loaded in XmlDataWPF,
 * wraps it in an ErwerbsminderungsRente calculator, and exposes that calculator's results, charts
 * and commands that open child windows or subwindows. The constructor registers the case and its
 * lists with the base class's change handlers, sets the sidebar sections and commands, then runs
 * Calculate once. Calculate refreshes the sidebar, runs the calculator for the selected person and
 * raises notifications for the result-bound properties. The _rechnungLaeuft flag is shared by
 * Calculate and the print action, so no recalculation runs while one is already running or while
 * the print dialog is open.
 */
#region Imports

using System;
using System.Windows;
using System.Windows.Input;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Steuerelemente;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Kundenverwaltung.Children;
using Finanzplaner.WPF.Controls;

#endregion

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class ErwerbsminderungsrechnerViewModel : ViewModelBaseGUIRechentool
    {
        #region Zusatzfunktionen

        /// <summary>
        /// Collapsed only when App.InDesignMode is set. It is assigned only in the constructor and
        /// raises no change notification.
        /// </summary>
        public Visibility ZeigeChart { get; set; }

        /// <summary>
        /// Created once in the constructor over the shared case. The result properties, charts and
        /// ZVE commands read its Ergebnis at the moment they are used, so they always show the last
        /// calculation.
        /// </summary>
        public ErwerbsminderungsRente _rechner;
        public bool IsFPLight
        {
            // True for every version other than FPExpert.
            get { return Registrierung.FPVersionStatic != eFPVersion.FPExpert; }
        }

        #endregion

        #region Felder

        /// <summary>
        /// Re-entrancy flag: while it is true, Calculate returns at once. It is set during a
        /// calculation and while the print dialog is open.
        /// </summary>
        private bool _rechnungLaeuft;
        /// <summary>
        /// Taken from XmlDataWPF.Instance.Eingaben.Fall in the constructor and never reassigned, so
        /// Fall, Person and the calculator all refer to that one instance.
        /// </summary>
        private Fall _fall;

        #endregion

        #region konstruktoren
        public ErwerbsminderungsrechnerViewModel()
        {
            if (App.InDesignMode)
            {
                ZeigeChart = Visibility.Collapsed;

            }
            else
            {
                ZeigeChart = Visibility.Visible;
            }

            // Name
            Name = "Erwerbsminderungsrente";
            ShowSOS = true;
            ShowPersonBGZusatz = new DelegateCommand(ShowPersonBGZusatzAction);
            ShowPersonKV = new DelegateCommand(ShowPersonKVAction);
            ShowPersonGehaltsangaben = new DelegateCommand(ShowPersonGehaltsangabenAction);
            InitSidebarAndFaq();
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Immobilien.Anzeigen = true;
            Sidebar.Beteiligungen.Anzeigen = true;
            Sidebar.Darlehen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;
            ShowOpenVersicherung = true;

            #region Rechner instanzieren & Eigenschaften setzen

            // This must run before the calculator is built and before AddEventHandler(Fall),
            // because the Fall property only returns _fall.
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new ErwerbsminderungsRente(_fall);

            #endregion

            #region Commands

            Drucker = new DelegateCommand(DruckerAction);
            ShowKVnachBU = new DelegateCommand(ShowKVnachBUAction);
            FAQ = new DelegateCommand(x => FAQHelper.OpenLink("fragen-zum-erwerbsminderungsrenten-rechner"));
            ShowEvtaTia = XmlDataWPF.Instance.Einstellungen.Optionen.EvtaTiaAnzeigen;
            EvtaTia = new DelegateCommand(ShowEvtaTiaAction);
            RenteninformationAnfragen = new DelegateCommand(x => MiddlewareModel.Allgemein.ProcessHelper.OpenRentenauskunft());

            //BU

            ShowZVEvolleEW = new DelegateCommand(
                x =>
                    {
                        // The child window is built when the command runs, from the volleEW part
                        // of the last result. The three commands below do the same with halbeEW,
                        // BU and BUohneAnspruch.
                        ChildWindowContent = new ChildWindow(
                            eRechner.Zahnrechner,
                            new AuswertungRuhestandShortViewModel(
                                _rechner.Ergebnis.volleEW.gpErgebnisse2, true),
                            this);
                    });
            ShowZVEhalbeEW = new DelegateCommand(
                x =>
                    {
                        ChildWindowContent = new ChildWindow(
                            eRechner.Zahnrechner,
                            new AuswertungRuhestandShortViewModel(
                                _rechner.Ergebnis.halbeEW.gpErgebnisse2, true),
                            this);
                    });
            ShowZVEBU = new DelegateCommand(
                x =>
                    {
                        ChildWindowContent = new ChildWindow(
                            eRechner.Zahnrechner,
                            new AuswertungRuhestandShortViewModel(
                                _rechner.Ergebnis.BU.gpErgebnisse2, true),
                            this);
                    });
            ShowZVEohneAnpsruch = new DelegateCommand(
                x =>
                    {
                        ChildWindowContent = new ChildWindow(
                            eRechner.Zahnrechner,
                            new AuswertungRuhestandShortViewModel(
                                _rechner.Ergebnis.BUohneAnspruch.gpErgebnisse2, true),
                            this);
                    });
            // This view model is passed both as the dialog's content model and as its owner.
            VorhandeneBU = new DelegateCommand(x => ChildWindowContent = new ChildWindow(eRechner.BerufsunfaehigkeitsInfos, this, this));
            Rentanauskunft = new DelegateCommand(RentenauskunftAction);

            #endregion

            #region CollectionChanged-Events hinzufügen

            // Registers the case object and each observed list and salary collection with the base
            // class's change handling.
            AddEventHandler(Fall);
            ObserveCollection(Fall.Einnahmen.Liste);
            ObserveCollection(Fall.Kinder.Liste);
            ObserveCollection(Fall.Vorsorgen.Liste);
            ObserveCollection(Fall.SonstigeVersicherungen.Liste);
            ObserveCollection(Fall.Immobilien.Liste);
            ObserveCollection(Fall.Einnahmen.Liste);
            ObserveCollection(Fall.Darlehen.Liste);
            ObserveCollection(Fall.Kunde.Gehaltsangaben.Nettobezuege);
            ObserveCollection(Fall.Kunde.Gehaltsangaben.Bruttobezuege);
            ObserveCollection(Fall.Ehepartner.Gehaltsangaben.Nettobezuege);
            ObserveCollection(Fall.Ehepartner.Gehaltsangaben.Bruttobezuege);

            #endregion

            #region Individuelle Vorgaben-Flags

            ShowZuordnung = true;
            ShowPrognosedatum = true;
            ShowVersorgungsstatus = true;

            #region Laufzeit private BU

            SetLaufzeitPrivateBU = new DelegateCommand(
                x =>
                    {
                        // Seeds the input with the retirement start of the currently assigned
                        // person, so the dialog opens on that age.
                        LaufzeitPrivateBUHelper = new Alter(Person.Rentenangaben.Rentenbeginn);
                        // The input box finds its target by the string "LaufzeitPrivateBUHelper",
                        // so renaming that property breaks the binding without a compile error.
                        ChildWindow childW = new ChildWindow(
                            new childInputBox(
                                ColumnType.Zeitpunkt,
                                "Eingabe",
                                "Geben Sie das gewünschte Alter ein!",
                                "LaufzeitPrivateBUHelper"),
                            this,
                            this,
                            new ChildWindowOptions { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
                        // Only OK applies the entered age: it is handed to the calculator, then a
                        // full recalculation runs.
                        childW.SaveCommand = new DelegateCommand(
                            a =>
                                {
                                    _rechner.SetzeLaufzeitBU(LaufzeitPrivateBUHelper);
                                    Calculate();
                                });
                        ChildWindowContent = childW;
                    });

            #endregion

            Rentenbesteuerung = new DelegateCommand(RentenbesteuerungAction);

            ZeigeTM = Visibility.Collapsed;

            #endregion

            // Runs the first calculation after the calculator, commands and handlers exist, since
            // Calculate reads _rechner and Sidebar.
            Calculate();

            ShowBruttoeinkuenfteCommand = new DelegateCommand(x => ChildWindowContent = new ChildWindow(eRechner.ImportBZE, new EinkommenGrid_SubWindow_ViewModel(this), this, new ChildWindowOptions{DoClose = true}));
        }

        #endregion

        #region Eigenschaften

        public Finanzplaner.Kundenverwaltung.Fall Fall { get { return _fall; } }
        
        public Visibility ZeigeTM { get; set; }

        public ICommand ShowPersonBGZusatz { get; set; }

        /// <summary>
        /// Person is resolved when the command runs, so the dialog edits whichever adult Zuordnung
        /// selects at that moment.
        /// </summary>
        public void ShowPersonBGZusatzAction(object parameter)
        {
            childZusatzBGViewModel viewModel = new childZusatzBGViewModel(Person) { ChildWindowViewModel = this };
            ChildWindowContent = new ChildWindow(eRechner.FaktorDerBeitragsbemessungsgrenze, viewModel, this);


        }
        public ICommand ShowPersonKV { get; set; }

        public void ShowPersonKVAction(object parameter)
        {
            // Same dialog as ShowKVnachBUAction, but with the third boolean set instead of the
            // fifth.
            ChildWindowContent = new ChildWindow(eRechner.Krankenversicherung, new KrankenversicherungDialogModel(Person, this, false, false, true, false, false), this);
        }
        public ICommand ShowPersonGehaltsangaben { get; set; }

        public void ShowPersonGehaltsangabenAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(
                eRechner.Gehaltsabgaben,
                new GehaltsangabenViewModel(Person, Fall, false)
                        { ChildWindowViewModel = this },
                this);
        }

        public ICommand Rentanauskunft { get; set; }
        public void RentenauskunftAction(object parameter)
        {
            // The SubWindow is constructed in Info_ohne_Viewmodel state without a view model, and
            // no reference to it is kept.
            new SubWindow(eRechner.RentenAuskunftAnfordern, SubWindowState.Info_ohne_Viewmodel);
        }

        public ICommand ShowKVnachBU { get; set; }

        public void ShowKVnachBUAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(
                eRechner.Krankenversicherung,
                new KrankenversicherungDialogModel(Person, this, false, false, false, false, true),
                this);
        }

        public ICommand Rentenbesteuerung { get; private set; }

        private void RentenbesteuerungAction(object parameter)
        {
            RentenbesteuerungViewModel viewModel = new RentenbesteuerungViewModel();
            new SubWindow(eRechner.Rentenbesteuerung, UIHelper.SubWinState, viewModel, "", 3);
        }

        public ICommand ShowBruttoeinkuenfteCommand { get; set; }
        public Alter LaufzeitPrivateBUHelper { get; set; }
        public ICommand SetLaufzeitPrivateBU { get; set; }
        public ICommand ShowZVEhalbeEW { get; set; }
        public ICommand ShowZVEvolleEW { get; set; }
        public ICommand ShowZVEohneAnpsruch { get; set; }
        public ICommand ShowZVEBU { get; set; }
        public ICommand VorhandeneBU { get; set; }
        public ICommand RenteninformationAnfragen { get; set; }

        public void ShowEvtaTiaAction(object parameter)
        {
            EvtaTiaHelper.SendToEvtaTia(); 
        }

        #endregion

        #region Methoden und Funktionen

        /// <summary>
        /// Recalculates unless example data is being loaded or a calculation or print dialog is
        /// already active. The guard makes nested calls, such as those caused by change events,
        /// return immediately.
        /// </summary>
        protected override void Calculate()
        {
            // Static flag, checked before the guard is touched so _rechnungLaeuft stays unchanged
            // on this path.
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;
            if (_rechnungLaeuft)
                return;
            // Set before the try block so the finally clause always pairs with it.
            _rechnungLaeuft = true;
            try
            {
                Sidebar.CheckFall(_fall);
                OnPropertyChanged("Sidebar");

                base.Calculate();
                // This return still passes through finally, so the guard is cleared.
                if (StopLocalCalculation)
                    return;

                // Copies the assignment from the case into the calculator, so a change written
                // straight to Fall.Zuordnungen, bypassing the Zuordnung setter, is used in this
                // run.
                _rechner.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
                _rechner.Berechnen(true, true, true);

                // Each chart property builds a new model from Ergebnis on every read, so these
                // notifications make bindings fetch fresh models. PieModelGründeM and
                // PieModelGründeW are not raised here.
                OnPropertyChanged("EnumAuswahlVerlauf");
                OnPropertyChanged("Ergebnis");
                OnPropertyChanged("Person");
                OnPropertyChanged("ChartModel");
                OnPropertyChanged("ChartModelLAE");
                OnPropertyChanged("BuModel");
                OnPropertyChanged("ChartModelVerlauf");

            }
            finally
            {
                // The guard is cleared last, also when the calculation returns early or throws,
                // so change events raised by the notifications above are ignored.
                _rechnungLaeuft = false;
            }
        }

        public Finanzplaner.Rechner.ErwerbsminderungsRenteErgebnisse Ergebnis { get { return _rechner.Ergebnis; } }

        /// <summary>
        /// Gibt Kunde oder Partner zurück
        /// </summary>
        public Erwachsener Person { get { return Zuordnung == eZuordnung.Kunde ? _fall.Kunde : _fall.Ehepartner; } }

        /// <summary>
        /// Kapselt Fall.Zuordnungen.EinzelrechnerZuordnung
        /// </summary>
        public eZuordnung Zuordnung
        {
            // The case is the source of truth for reading. The calculator's copy is synchronized
            // by the setter and again in Calculate.
            get { return Fall.Zuordnungen.EinzelrechnerZuordnung; }
            set
            {
                // Both stores are checked, so a mismatch in either is repaired. For example, if
                // Fall holds Kunde but the calculator still holds Ehepartner, setting Kunde writes
                // both.
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value || _rechner.Zuordnung!=value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    _rechner.Zuordnung = value;
                    // Only Zuordnung is announced. Person and the results change only when
                    // Calculate runs next.
                    OnPropertyChanged("Zuordnung");
                }
            }
        }

        #region Drucken
        /// <summary>
        /// Opens the print options for the currently assigned person and blocks recalculation until
        /// the dialog closes.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            ChildWindow childWindow = new ChildWindow(
                new PrintOptions_NEU(Finanzplaner.WPF.XmlDataWPF.Instance.XmlData.GetErwerbsminderungsRentePO(), Zuordnung, true),
                this, "Erwerbsminderungsrente drucken");
            // Set before the dialog is shown, so change events caused by the print options do not
            // start a calculation.
            _rechnungLaeuft = true;

            ChildWindowContent = childWindow;
            // The only place the print path clears the flag. If ClosedCommand never runs,
            // Calculate keeps returning early.
            childWindow.ClosedCommand = new DelegateCommand(
                b =>
                {
                    _rechnungLaeuft = false;
                });
        }

        #endregion

        /// <summary>
        /// A new pie model is built from Ergebnis.GruendeM on every read. The W variant works the
        /// same way with GruendeW.
        /// </summary>
        public PieModel PieModelGründeM
        {
            get { return Chart2GUIHelper.GetPieModel(Ergebnis.GruendeM); }
        }
        public PieModel PieModelGründeW
        {
            get { return Chart2GUIHelper.GetPieModel(Ergebnis.GruendeW); }
        }

        /// <summary>
        /// Larger bar labels (12) than the LAE and Verlauf charts (9). All three use x-axis font
        /// 10.
        /// </summary>
        public ColumnAreaChartModel ChartModel
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions
                {
                    BarFontSize = 12,
                    XAchseFontSize = 10
                };
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.DiagrammDaten, options);
            }

        }
        public ColumnAreaChartModel ChartModelLAE
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions
                {
                    BarFontSize = 9,
                    XAchseFontSize = 10
                };
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.DiagrammSummeLAE, options);
            }
        }

        public ColumnAreaChartModel ChartModelVerlauf
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions
                {
                    BarFontSize = 9,
                    XAchseFontSize = 10
                };
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.Verlauf.Diagramm, options);
            }
        }

        /// <summary>
        /// Returns the result's bar chart description directly, without passing it through
        /// Chart2GUIHelper.
        /// </summary>
        public BarChartDescription BuModel
        {
            get
            {
                return (_rechner.Ergebnis.DiagrammSchemaLAE_NEW);
            }
        }

        #endregion



    }
}
