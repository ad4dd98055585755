/*
 * Hosts one calculator or customer-data view per window. A constructor turns an eRechner into a
 * UserControl, places it in box and assigns a ViewModelBaseGUI through the ViewModel setter, which
 * also shows the window. If a window for the same calculator is already open, that window is
 * restored and brought to the front instead. CheckVisibilities copies the model's commands and
 * Show flags into the window's command properties and Visibility fields, and bindings reread them
 * when their DataContext is reset. Sidebar commands swap box between the calculator view, kept in
 * ViewSave, and customer pages. SetViewBox rescales the content after size, state, column or zoom
 * changes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using Steuerelemente;

namespace Finanzplaner.WPF
{
    internal sealed partial class SubWindow : Window
    {
        /// <summary>
        /// When true, CheckVisibilities keeps navigation collapsed even if the model's
        /// ShowNavigation is true.
        /// </summary>
        public bool HideSidebar;

        /// <summary>
        /// Set only when the window is opened for Stammdatenverwaltung. The sidebar update step
        /// then shows backSidebar and collapses backSidebar1.
        /// </summary>
        private bool IsKundenverwaltung;
        public bool ShowFAQ = true;
        /// <summary>
        /// Backing field of ViewModel. Most of this class reads the field directly, so it stays
        /// null until the setter accepts a non-null model.
        /// </summary>
        private ViewModelBaseGUI viewModel;
        /// <summary>
        /// Backing field of ActualRechner. The duplicate check compares it with the requested
        /// calculator to find a window that is already open.
        /// </summary>
        private eRechner _ActualRechner;
        private Visibility _GOC_Visiblity;
        /// <summary>
        /// Public, so other code can set it directly. Schnittstellen_Dropdown_Visibility is derived
        /// from it as its inverse.
        /// </summary>
        public Visibility _SchnittstellenButtons_Visibility;
        private Visibility _Notizen_Visibility;
        private ICommand _Excel;
        /// <summary>
        /// Pin state owned by TopMostCommand, which flips this flag and copies it to Topmost.
        /// </summary>
        private bool _Topmost;
        /// <summary>
        /// Stays false until View_Loaded has captured the device transform and done the first fit.
        /// SizeChanged and StateChanged refit only once it is true.
        /// </summary>
        private bool trigger;
        public bool Interop;
        /// <summary>
        /// Requested window state. SetWindowPosition uses it to choose between Show and ShowDialog,
        /// and View_Loaded maximizes the window when it is Fullscreen.
        /// </summary>
        private SubWindowState _State;
        /// <summary>
        /// Set to true by Start for the Info calculator or for the Info_ohne_Viewmodel state.
        /// </summary>
        public bool _SizeToContent;
        /// <summary>
        /// Tab index passed to VVM.GetView. When Start receives a model, it is also written to that
        /// model's TabSelectedIndex.
        /// </summary>
        public int _SelectedTab;
        /// <summary>
        /// Sub-tab index, handled like _SelectedTab but written to SubTabSelectedIndex.
        /// </summary>
        public int _SubSelectedTab;
        /// <summary>
        /// Holds the same state as _State, but the ViewModel setter reads it: Normal_ohne_Extras
        /// strips navigation and the FAQ column. Start also reads it and gives Info_ohne_Viewmodel
        /// a Dummy model. It must be set before the first ViewModel assignment.
        /// </summary>
        private SubWindowState ActualState;
        /// <summary>
        /// The calculator's own view. Sidebar pages replace box.Child but never this field, so it
        /// keeps pointing at the calculator view.
        /// </summary>
        public UserControl View;
        /// <summary>
        /// Copy of View taken whenever a sidebar page opens; BackSidebarCommand puts it back into
        /// box.
        /// </summary>
        public UserControl ViewSave;
        /// <summary>
        /// FAQ column width saved when the column is hidden; FaqAusAusblenden restores it.
        /// </summary>
        private GridLength actualWidth;
        /// <summary>
        /// Customer-data model created for every window in Start. The sidebar pages reach it
        /// through KundenverwaltungVM.
        /// </summary>
        private ViewModelBaseGUI _KundenverwaltungVM;
        /// <summary>
        /// Device transform captured in View_Loaded. Until then it is the default identity Matrix,
        /// so SetViewBox scales by 1.
        /// </summary>
        private Matrix transformToDevice;
        /// <summary>
        /// Set by BackSidebarCommand so that the next View_Loaded does not maximize the window
        /// again. View_Loaded clears it after use.
        /// </summary>
        private bool nicht_auto_maximieren;

        /// <summary>
        /// The toolbar visibilities all start Collapsed and are changed by CheckVisibilities or
        /// Start. Their properties only have getters and raise no change notification. Bindings
        /// therefore see new values only when the bound element's DataContext is assigned again.
        /// </summary>
        private Visibility _BeratungsDok_Visibility = Visibility.Collapsed;
        private Visibility _BeratungsDokumentationExport_Visibility = Visibility.Collapsed;
        private Visibility _Export_Visibility = Visibility.Collapsed;
        private Visibility _Import_Visibility = Visibility.Collapsed;
        private Visibility _CSV_Visibility = Visibility.Collapsed;
        private Visibility _DokExp_Visibility = Visibility.Collapsed;
        private Visibility _Versorgungsstatus_Visibility = Visibility.Collapsed;
        private Visibility _Multitool_Visibility = Visibility.Collapsed;
        private Visibility _Liquidität_Visibility = Visibility.Collapsed;
        private Visibility _ImportExport_Visibility = Visibility.Collapsed;
        private Visibility _CostAverage_Visibility = Visibility.Collapsed;
        private Visibility _LV_Visibility = Visibility.Collapsed;
        private Visibility _Inflation_Visibility = Visibility.Collapsed;
        private Visibility _Rente_Visibility = Visibility.Collapsed;
        private Visibility _Erbfolge_Visibility = Visibility.Collapsed;
        private Visibility _umlaufrendite_Visibility = Visibility.Collapsed;
        private Visibility _HCharts_Visibility = Visibility.Collapsed;
        private Visibility _EntwicklungGKV_Visibility = Visibility.Collapsed;
        private Visibility _Steuern_Visibility = Visibility.Collapsed;
        public Visibility _FENMELIA_Visibility = Visibility.Collapsed;
        public Visibility _meinoffice_Visibility = Visibility.Collapsed;
        public Visibility _EvtaTia_Visibility = Visibility.Collapsed;
        public Visibility _Rechner_Visibility = Visibility.Collapsed;
        public Visibility _Rechner_Förderanalyse_Visibility = Visibility.Collapsed;
        public Visibility _Rechner_Nettorente_Visibility = Visibility.Collapsed;
        public Visibility _SOS_Visibility = Visibility.Collapsed;
        public Visibility _Evrenex_Visibility = Visibility.Collapsed;
        private Visibility _BP_Visibility = Visibility.Collapsed;
        private Visibility _DAXChart_Visibility = Visibility.Collapsed;
        private Visibility _SwapKunde_Visibility = Visibility.Collapsed;
        private Visibility _Random_Visibility = Visibility.Collapsed;
        private Visibility _PrivatBilanz_Visibility = Visibility.Collapsed;
        private Visibility _Optionen_Visibility = Visibility.Collapsed;
        private Visibility _Reg_Visibility = Visibility.Collapsed;
        private Visibility _DisplaySwitch_Visibility = Visibility.Collapsed;
        private Visibility _Video_Visibility = Visibility.Collapsed;
        private Visibility _UnfallProgression_Visibility = Visibility.Collapsed;
        private Visibility _FAQ_Visibility = Visibility.Collapsed;
        private Visibility _DRUCKER_Visibility = Visibility.Collapsed;
        private Visibility _WORD_Visibility = Visibility.Collapsed;
        private Visibility _WORD_Export_Visibility = Visibility.Collapsed;
        private Visibility _Laden_Visibility = Visibility.Collapsed;
        private Visibility _FallLaden_Visibility = Visibility.Collapsed;
        private Visibility _FallNeu_Visibility = Visibility.Collapsed;
        private Visibility _Datenaustausch_Visibility = Visibility.Collapsed;
        private Visibility _EXCEL_Visibility = Visibility.Collapsed;
        private Visibility _Reset_Visibility = Visibility.Collapsed;
        private Visibility _Example_Visibility = Visibility.Collapsed;
        private Visibility _Kundenverwaltung_Visibility = Visibility.Collapsed;
        /// <summary>
        /// Brush for the anonymous-mode button: red while the global Anonymous flag is on, black
        /// otherwise.
        /// </summary>
        private Brush _AnonymousColor = Brushes.Black;
        /// <summary>
        /// Mirrors Sidebar.ShowWarnings of the calculator model; the setter forwards each real
        /// change.
        /// </summary>
        private bool _SidebarShowWarnings = true;

        public SubWindow()
        {
        }


        /// <summary>
        ///     Erzeugt ein neues SubWindow für ein Rechentool wird in der Programmnavigation verwendet
        /// </summary>
        /// <param name="rechner">Rechnerwert</param>
        /// <param name="vmGui">ViewModel</param>
        /// <param name="titel">Titel des Sub-Fenster das angezeigt werden soll</param>
        /// <param name="state">Zustand des zu öffnenden SubWindow</param>
        /// <param name="hideSidebar">Blendet die Navigation aus</param>
        internal SubWindow(eRechner rechner, ViewModelBaseGUI vmGui, string titel, SubWindowState state = SubWindowState.Normal_ohne_Extras,bool hideSidebar=false)
        {

           
            // This constructor skips Start. It creates no commands except CloseWindow, runs no
            // FAQ, sidebar or zoom setup, and collapses the toolbar panel btns. With the default
            // Normal_ohne_Extras state the ViewModel setter also strips navigation and the FAQ
            // column. CSVAction uses this path with a ready model and title. HideSidebar is stored
            // first because CheckVisibilities reads it.
            HideSidebar = hideSidebar;

            Title = "Finanzplaner";
            

            // SetWindowPosition is reached through the ViewModel setter at the end and uses _State
            // to choose between Show and ShowDialog.
            _State = state;

            // Creates the named elements such as box, TopGrid, btns and LabelTitle that every
            // following step uses.
            InitializeComponent();

            // Copies the main window's icon. Any exception is swallowed, so the window then opens
            // with its default icon.
            try { this.Icon = App.MainWindow.Icon; } catch { }
            

            //focus prüfen ob fenster bereits aufgerufen wird...
            foreach (Window w in App.Current.Windows)
                if (w is SubWindow)
                {
                    SubWindow sw = (w as SubWindow);
                    // A window already showing this calculator is restored if minimized and
                    // brought to the front. The constructor then returns before creating a view,
                    // so the new window is never filled or shown.
                    if (rechner == sw.ActualRechner)
                    {
                        if (sw.WindowState == WindowState.Minimized) sw.WindowState = WindowState.Normal;
                        sw.FPActivate();
                        return;
                    }
                }

            // Requests tab 0, sub-tab 0 and no extra argument. If the view brings its own
            // DataContext, that context survives, because the ViewModel setter only fills an empty
            // DataContext.
            View = VVM.GetView(rechner, 0, 0, null);
            // The setter also writes the calculator into the window's Tag.
            this.ActualRechner = rechner;
            // ActualState must be set before the ViewModel assignment at the end, which reads it.
            ActualState = state;
            // Gives the view the German culture, so its bindings format numbers and dates by
            // German conventions.
            View.Language = XmlLanguage.GetLanguage("de-DE");
            btns.Visibility = Visibility.Collapsed;
            this.box.Child = View;
            // Window-level bindings inside TopGrid, such as the Visibility properties, resolve
            // against this window.
            TopGrid.DataContext = this;
            ReqPanel.Visibility = Visibility.Hidden;

            // Set here because InitCommands, which normally creates this command, is not run on
            // this path.
            CloseWindow = new DelegateCommand(a => Close());
            this.Title = titel;
            LabelTitle.Text = this.Title;
            // Comes last on purpose. The setter needs View, ActualRechner and ActualState, binds
            // the model to the child-window hosts and finally shows the window.
            this.ViewModel = vmGui;
        }



        /// <summary>
        ///     Konstruktor verwendet in der Programmnavigation neue SubWindow.
        /// </summary>
        /// <param name="MainWindowText"></param>
        internal SubWindow(string MainWindowText, int selectedTab = 0, int subSelectedTab = 0)
        {
            // Stored before Start, which passes both indices to VVM.GetView.
            this._SelectedTab = selectedTab;
            this._SubSelectedTab = subSelectedTab;
            // Placeholder title; Start sees it and replaces it with the view's Tag.
            Title = "Finanzplaner";

            this._State = SubWindowState.Normal;


            // VVM.GetEnumFromString turns the navigation text into the calculator value that Start
            // works with.
            Start(VVM.GetEnumFromString(MainWindowText), SubWindowState.Normal);
        }


        /// <summary>
        ///     Konstruktor verwendet in der Programmnavigation neue SubWindow
        /// </summary>
        /// <param name="rechner">Das was geöffnet werden soll</param>
        internal SubWindow(eRechner rechner, SubWindowState state = SubWindowState.Normal, int selectedTab = 0, int subSelectedTab = 0)
        {
            this._SelectedTab = selectedTab;
            this._SubSelectedTab = subSelectedTab;
            Title = "Finanzplaner";

            this._State = state;

            // Start creates the view, binds the model and, through the ViewModel setter, shows the
            // window. Nothing runs after it.
            Start(rechner, state);
        }


        /// <summary>
        ///     Konstruktor verwendet in der Programmnavigation neue SubWindow
        /// </summary>
        /// <param name="rechner">Das was geöffnet werden soll</param>
        internal SubWindow(eRechner rechner, eZuordnung zuordnung, SubWindowState state = SubWindowState.Normal, int selectedTab = 0, int subSelectedTab = 0)
        {
            this._SelectedTab = selectedTab;
            this._SubSelectedTab = subSelectedTab;
            Title = "Finanzplaner";

            this._State = state;

            // The Zuordnung only matters for Lebenserwartung, where Start copies it into the view
            // model.
            Start(rechner, state, zuordnung);
        }


        /// <summary>
        ///     Konstruktor für die SubWindow aus den Rechentool heraus.
        /// </summary>
        /// <param name="rechner">Anzuzeigender Rechner</param>
        /// <param name="state">Zustand des zu öffnenden SubWindow, nach Size usw.</param>
        /// <param name="viewModel">Ziel ViewModel</param>
        /// <param name="title">Titel der angezeigt werden soll</param>
        /// <param name="selectedTab">Ausgewählter Tab</param>
        /// <param name="subSelectedTab">Ausgewählter Unter-Tab</param>
        internal SubWindow(eRechner rechner, SubWindowState state, ViewModelBaseGUI viewModel, string title = "", int selectedTab = 0, int subSelectedTab = 0)
        {
            this._SelectedTab = selectedTab;
            this._SubSelectedTab = subSelectedTab;
            // An empty title keeps the placeholder, which Start replaces with the view's Tag. Any
            // other title is written into View.Tag instead, so title and Tag agree.
            if (title != "")
                Title = title;
            else
            {
                Title = "Finanzplaner";
            }

            this._State = state;

            // Start uses the given model in place of the view's own DataContext and applies both
            // tab indices to it.
            Start(rechner, state, eZuordnung.Kunde, viewModel);
        }

        ~SubWindow()
        {
        }



        /// <summary>
        /// No-op delegate sent through Dispatcher.Invoke at Render priority. The synchronous call
        /// returns only after pending work of that or higher priority has run. After it,
        /// ActualWidth values reflect column widths that were just changed.
        /// </summary>
        private static Action EmptyDelegate = delegate()
        {
        };

        /// <summary>
        /// Setting Topmost to true and straight back to false raises the window above the others
        /// without leaving it pinned.
        /// </summary>
        public void FPActivate()
        {
            Topmost = true;
            Topmost = false;
        }


        /// <summary>
        ///     Erzeugt die Ansicht des Rechners und richtet das Fenster ein.
        /// </summary>
        private void Start(eRechner rechner, SubWindowState state, eZuordnung Zuordnung = eZuordnung.Kunde, ViewModelBaseGUI model = null)
        {
            // Shared setup for the navigation constructors, and the order matters. Commands exist
            // before the XAML loads, and the named elements exist before FAQ, sidebar and zoom
            // setup. The duplicate check runs before any view is built, and the ViewModel
            // assignment, which shows the window, precedes the toolbar and sidebar wiring. For
            // Dialog, the setter's ShowDialog blocks inside Start until the dialog closes.
            InitCommands();
            InitializeComponent();

            try { this.Icon = App.MainWindow.Icon; } catch { }

            // These three touch named elements such as help_column, navigation and btnZoom, so
            // they must follow InitializeComponent.
            InitFaq();
            InitSidebar();
            InitZoom();
            // Constants.fpFontSize sets the window font, which the hosted view inherits.
            this.FontSize = Constants.fpFontSize;

            // Info windows and windows started without a view model get _SizeToContent set.
            if (rechner == eRechner.Info || state == SubWindowState.Info_ohne_Viewmodel)
                _SizeToContent = true;

            // Whenever _ForceUpdater reports a new value, the element at index 1 of the Grid
            // holding _ChildWindow1 is enabled again. This relies on that parent being a Grid with
            // at least two children.
            _ForceUpdater.onChangeValue += s =>
            {
                ((_ChildWindow1.Parent as Grid).Children[1] as FrameworkElement).IsEnabled = true;
            };

            //focus prüfen ob fenster bereits aufgerufen wird...
            foreach (Window w in App.Current.Windows)
                if (w is SubWindow)
                {
                    SubWindow sw = (w as SubWindow);
                    // Same check as in the short constructor. An open window for this calculator
                    // is restored and activated, and this new window is neither filled nor shown.
                    if (rechner == sw.ActualRechner)
                    {
                        if (sw.WindowState == WindowState.Minimized) sw.WindowState = WindowState.Normal;
                        sw.FPActivate();
                        return;
                    }
                }

            // Counted only after the duplicate check, so re-activating an already open window adds
            // no usage count.
            XmlDataWPF.Instance.XmlData.StatistikCounter.IncreaseRechner(rechner);
            // Every window gets its own customer-data model. The Stammdatenverwaltung view and all
            // sidebar pages bind to it.
            _KundenverwaltungVM = new KundenverwaltungViewModel();
            // The master-data view is built directly around the customer model instead of going
            // through VVM.GetView.
            if (rechner == eRechner.Stammdatenverwaltung)
            {
                IsKundenverwaltung = true;
                View = new rStammdatenView();
                View.DataContext = _KundenverwaltungVM;
            }
            else
            {
                // VVM.GetView picks the view for this calculator and its starting tabs. Any
                // DataContext the view sets itself is adopted further down.
                View = VVM.GetView(rechner, _SelectedTab, _SubSelectedTab, null);
            }

            ActualRechner = rechner;
            ActualState = state;
            // On closing, the model is torn down only if its AktuellerRechner still names this
            // window's calculator. The ViewModel setter stamps AktuellerRechner on every
            // assignment. A model that was later handed to another window therefore stays alive
            // for that window.
            Closing += (s1, e1) =>
            {
                if (ViewModel != null)
                {
                    if (ViewModel.AktuellerRechner != null)
                    {
                        if ((eRechner)ViewModel.AktuellerRechner == rechner)
                        {
                            this.ViewModel.RemoveEventHandlers();
                            this.ViewModel.DoClose();
                            this.ViewModel.Dispose();
                        }
                    }
                }
            };

            // OhneFenster stops here. No view is placed and no ViewModel is assigned, so
            // SetWindowPosition never runs and the window is never shown.
            if (rechner == eRechner.OhneFenster) return;

            if (View == null)
                Process.GetCurrentProcess().Kill();

            View.Language = XmlLanguage.GetLanguage("de-DE");
            // Stays hidden while the ViewModel setter may already have shown the window.
            // configSidebar makes it visible once toolbar and sidebar are wired; for dialogs,
            // SetWindowPosition does so.
            View.Visibility = Visibility.Hidden;
            box.Child = View;
            TopGrid.DataContext = this;
            ReqPanel.Visibility = Visibility.Hidden;

            // Every constructor sets "Finanzplaner" as the placeholder when no title is given. A
            // window opened from navigation therefore takes its title from View.Tag, cast to
            // string. A title passed with a view model is written into View.Tag, so the two agree
            // either way.
            if (Title == "Finanzplaner")
            {
                Title = (string)View.Tag;
                LabelTitle.Text = Title;
            }
            else
            {
                View.Tag = Title;
                LabelTitle.Text = Title;
            }

            if (model != null)
            {
                // The setter only fills an empty DataContext, so clearing it first lets the passed
                // model replace whatever the view created. The two tab lines then reach that same
                // model through View.DataContext.
                View.DataContext = null;
                this.ViewModel = model;
                (View.DataContext as ViewModelBaseGUI).TabSelectedIndex = _SelectedTab;
                (View.DataContext as ViewModelBaseGUI).SubTabSelectedIndex = _SubSelectedTab;
            }
            else if (View.DataContext != null)
            {
                // Adopts the model the view created. If that context is not a ViewModelBaseGUI,
                // the cast gives null and the setter ignores it.
                this.ViewModel = View.DataContext as ViewModelBaseGUI;
            }

            // A dialog was already run modally by the ViewModel setter and has closed by the time
            // this line runs, so the toolbar setup is skipped.
            if (state == SubWindowState.Dialog) return;

            // Anforderungsprofil gets an extra column button, bound one-way to the model's
            // Spaltenanzeige command and SpaltenButtonCaption text. If the model has a Reset
            // command, the Reset button is shown too.
            if (rechner == eRechner.Anforderungsprofil)
            {
                btnAnforderungButton.DataContext = this.ViewModel;
                btnAnforderungButton.SetBinding(ButtonBase.CommandProperty, new Binding("Spaltenanzeige") { Mode = BindingMode.OneWay });
                btnAnforderungButton.SetBinding(ContentControl.ContentProperty, new Binding("SpaltenButtonCaption") { Mode = BindingMode.OneWay });
                btnAnforderungButton.Visibility = Visibility.Visible;
                if ((viewModel as AnforderungsprofilViewModel).Reset != null)
                {
                    _Reset_Visibility = Visibility.Visible;
                    Reset = (this.ViewModel as AnforderungsprofilViewModel).Reset;
                }
            }

            // A window without its own model gets a Dummy, so the setter binds it, checks
            // visibilities and shows the window.
            if (ActualState == SubWindowState.Info_ohne_Viewmodel)
                this.ViewModel = new Dummy();

            // The Zuordnung passed to the constructor only reaches the Lebenserwartung model; all
            // other calculators ignore it.
            if (rechner == eRechner.Lebenserwartung)
                (this.ViewModel as LebenserwartungViewModel).Zuordnung = Zuordnung;

            // The options view gets custom load and save buttons wired to the commands of its
            // OptionsWindowModel.
            if (View is OptionsView)
            {
                CustomLoadButton.Command = ((View as OptionsView).DataContext as OptionsWindowModel).CustomLoad;
                CustomSaveButton.Command = ((View as OptionsView).DataContext as OptionsWindowModel).CustomSave;
                CustomLoadButton.Visibility = Visibility.Visible;
                CustomSaveButton.Visibility = Visibility.Visible;
            }

            // Needs both ViewModel and View to be set, and ends by making View visible.
            configSidebar();
            // These drop-down commands are created after configSidebar and published to the
            // calculator drop-down entries below.
            Förderanalyse = new DelegateCommand(FörderanalyseAction);
            BasisRente = new DelegateCommand(BasisRenteAction);
            RiesterRente = new DelegateCommand(RiesterRenteAction);
            Gehaltsrechner = new DelegateCommand(GehaltsrechnerAction);
            NettoRentenRechner = new DelegateCommand(NettoRentenRechnerAction);
            // The calculator drop-down's entries sit in a popup outside the window's tree; they
            // get the window as DataContext once the commands above exist.
            foreach (FrameworkElement entry in btnRechner.SubButtons)
            {
                // Setting null first makes the following assignment a real change. Bindings on the
                // entries are evaluated again even if their DataContext was already this window.
                entry.DataContext = null;
                entry.DataContext = this;
            }
        }


        public bool ShowSidebar
        {
            set
            {
                splitter0.Visibility = Visibility.Collapsed;
                navigation.Visibility = Visibility.Collapsed;
                help_column.Width = new GridLength(0, GridUnitType.Pixel);
                help_column0.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        /// <summary>
        /// Returns empty text while no model is bound, otherwise the model's CloseText.
        /// </summary>
        public string CloseText
        {
            get
            {
                if (viewModel == null) return string.Empty;
                return viewModel.CloseText;
            }
        }

        public eRechner ActualRechner
        {
            get { return _ActualRechner; }
            // Also writing the calculator into Tag lets code that only holds the Window tell which
            // calculator it shows.
            set
            {
                _ActualRechner = value;
                this.Tag = value;
            }
        }

        /// <summary>
        /// This help text uses HTML paragraph tags. The three texts below are plain strings with
        /// CRLF line breaks instead.
        /// </summary>
        public string HinweisEPTauschen
        {
            get { return "<p>Daten von Kunden und Partner tauschen</p><p>Die Funktion tauscht alle Daten des Kunden mit denen des Ehepartners inkl. aller Listen und Zuordnungen. Die Funktion kann dazu verwendet werden, wenn man z. B. den Ehepartner isoliert betrachten möchte. Nachdem Tausch muss dann der Familienstatus auf ledig gesetzt werden.</p>"; }
        }

        public string HinweisEPLaden
        {
            get { return "2 Kunden zusammenführen\r\n\r\nDie Funktion lädt einen Kunden aus einer weiteren Datei zum aktuellen Kunden hinzu\r\nund setzt diesen als Partner des aktuellen Kundens ein."; }
        }

        public string HinweisErfassungsbogenLaden
        {
            get { return "Erfassungsbogen importieren\r\n\r\nDie Funktion lädt einen vom Kunden ausgefüllten PDF-Erfassungsbogen"; }
        }

        public string HinweisErfassungsbogenExportieren
        {
            get { return "Erfassungsbogen exportieren\r\n\r\nDie Funktion erzeugt einen Erfassungsbogen in dem die bekannten Daten des aktuellen Kunden bereits eingetragen sind."; }
        }


        #region Sidebar

        /// <summary>
        /// Set by CheckVisibilities from the model's ShowTopMost flag.
        /// </summary>
        public Visibility TopMost_Visibility { get; set; }

        public Visibility GOC_Visiblity
        {
            get { return _GOC_Visiblity; }
        }

        public Visibility Versorgungsstatus_Visibility
        {
            get { return _Versorgungsstatus_Visibility; }
        }

        public Visibility Multitool_Visibility
        {
            get { return _Multitool_Visibility; }
        }

        public Visibility Liquidität_Visibility
        {
            get { return _Liquidität_Visibility; }
        }

        public Visibility ImportExport_Visibility
        {
            get { return _ImportExport_Visibility; }
        }

        public Visibility CostAverage_Visibility
        {
            get { return _CostAverage_Visibility; }
        }

        public Visibility LV_Visibility
        {
            get { return _LV_Visibility; }
        }

        public Visibility Inflation_Visibility
        {
            get { return _Inflation_Visibility; }
        }

        public Visibility Rente_Visibility
        {
            get { return _Rente_Visibility; }
        }

        public Visibility Erbfolge_Visibility
        {
            get { return _Erbfolge_Visibility; }
        }

        public Visibility Umlaufrendite_Visibility
        {
            get { return _umlaufrendite_Visibility; }
        }

        public Visibility HCharts_Visibility
        {
            get { return _HCharts_Visibility; }
        }

        public Visibility EntwicklungGKV_Visibility
        {
            get { return _EntwicklungGKV_Visibility; }
        }

        public Visibility Steuern_Visibility
        {
            get { return _Steuern_Visibility; }
        }

        public Visibility FENMELIA_Visibility
        {
            get { return _FENMELIA_Visibility; }
        }

        public Visibility meinoffice_Visibility
        {
            get { return _meinoffice_Visibility; }
        }

        public Visibility EvtaTia_Visibility
        {
            get { return _EvtaTia_Visibility; }
        }
        public Visibility Schnittstellen_Dropdown_Visibility
        {
            // Inverse of SchnittstellenButtons_Visibility. The interface drop-down appears when
            // the individual buttons are Collapsed or Hidden, and collapses when they are Visible.
            get { if (_SchnittstellenButtons_Visibility != Visibility.Visible) return Visibility.Visible; else return Visibility.Collapsed; }
        }




        public Visibility Rechner_Visibility
        {
            get { return _Rechner_Visibility; }
        }

        public Visibility Rechner_Förderanalyse_Visibility
        {
            get { return _Rechner_Förderanalyse_Visibility; }
        }

        public Visibility Rechner_Nettorente_Visibility
        {
            get { return _Rechner_Nettorente_Visibility; }
        }

        public Visibility SchnittstellenButtons_Visibility
        {
            get { return _SchnittstellenButtons_Visibility; }
        }

        public Visibility SOS_Visibility
        {
            get { return _SOS_Visibility; }
        }

        public Visibility Evrenex_Visibility
        {
            get { return _Evrenex_Visibility; }
        }

        public Visibility BP_Visibility
        {
            get { return _BP_Visibility; }
        }

        public Visibility DAXChart_Visibility
        {
            get { return _DAXChart_Visibility; }
        }

        public Visibility SwapKunde_Visibility
        {
            get { return _SwapKunde_Visibility; }
        }

        public Visibility Random_Visibility
        {
            get { return _Random_Visibility; }
        }

        public Visibility PrivatBilanz_Visibility
        {
            get { return _PrivatBilanz_Visibility; }
        }

        public Visibility Optionen_Visibility
        {
            get { return _Optionen_Visibility; }
        }

        public Visibility Reg_Visibility
        {
            get { return _Reg_Visibility; }
        }

        public Visibility DisplaySwitch_Visibility
        {
            get { return _DisplaySwitch_Visibility; }
        }

        public Visibility Video_Visibility
        {
            get { return _Video_Visibility; }
        }

        public Visibility UnfallProgression_Visibility
        {
            get { return _UnfallProgression_Visibility; }
        }

        public Visibility FAQ_Visibility
        {
            get { return _FAQ_Visibility; }
        }

        public Visibility DRUCKER_Visibility
        {
            get { return _DRUCKER_Visibility; }
        }

        public Visibility WORD_Visibility
        {
            get { return _WORD_Visibility; }
        }

        public Visibility WORD_Export_Visibility
        {
            get { return _WORD_Export_Visibility; }
        }

        public Visibility Notizen_Visibility
        {
            get { return _Notizen_Visibility; }
        }

        public Visibility Laden_Visibility
        {
            get { return _Laden_Visibility; }
        }

        public Visibility FallLaden_Visibility
        {
            get { return _FallLaden_Visibility; }
        }

        public Visibility FallNeu_Visibility
        {
            get { return _FallNeu_Visibility; }
        }

        public Visibility Datenaustausch_Visibility
        {
            get { return _Datenaustausch_Visibility; }
        }


        public Visibility EXCEL_Visibility
        {
            get { return _EXCEL_Visibility; }
        }

        public Visibility Reset_Visibility
        {
            get { return _Reset_Visibility; }
        }

        public Visibility Example_Visibility
        {
            get { return _Example_Visibility; }
        }




        public Visibility BeratungsDok_Visibility
        {
            get { return _BeratungsDok_Visibility; }
        }

        public Visibility BeratungsDokumentationExport_Visibility
        {
            get { return _BeratungsDokumentationExport_Visibility; }
        }

        public Visibility Export_Visibility
        {
            get { return _Export_Visibility; }
        }

        public Visibility Import_Visibility
        {
            get { return _Import_Visibility; }
        }

        public Visibility CSV_Visibility
        {
            get { return _CSV_Visibility; }
        }

        public Visibility DokExp_Visibility
        {
            get { return _DokExp_Visibility; }
        }



        public Visibility Kundenverwaltung_Visibility
        {
            get { return _Kundenverwaltung_Visibility; }
        }

        #endregion Sidebar



        public ICommand InteropOptionen { get; set; }
        /// <summary>
        /// Builds a 260 by 50 panel with a label and a checkbox. It wraps the panel in a
        /// ChildWindow over box and assigns that to the model's ChildWindowContent. ViewModel must
        /// be set for this to work.
        /// </summary>
        void InteropOptionenAction(object parameter)
        {
            UserControl uc = new UserControl();
            uc.Width = 260;
            uc.Height = 50;

            StackPanel sp = new StackPanel();
            sp.Orientation = System.Windows.Controls.Orientation.Horizontal;
            sp.Margin = new Thickness(4);
            fpLabel lbl = new fpLabel();
            lbl.Text = "Horizontale Scrollbar im Vollbild anzeigen.";
            System.Windows.Controls.CheckBox cbx = new System.Windows.Controls.CheckBox();

            cbx.Click += (s, e) =>
            {

            };
            sp.Children.Add(lbl);
            sp.Children.Add(cbx);
            // Pressing Enter does not close this child window; it shows OK and Cancel buttons.
            var cw = new ChildWindow(box, viewModel, ViewModel, new ChildWindowOptions()
            { EnterClose = false, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");
            cw.ChildContent = uc;
            uc.Content = sp;

            ViewModel.ChildWindowContent = cw;
            cw.SaveCommand = new DelegateCommand(a =>
            {
            });

        }


        /// <summary>
        /// The standard edition only gets a warning. Every other edition opens the document manager
        /// in a new window.
        /// </summary>
        void DokVerAction(object parameter)
        {
            if (Registrierung.FPVersionStatic == eFPVersion.FP_Standard)
            {
                MessageBoxHelper.FPSTDWarning();
                return;
            }
            // The constructor shows the window itself, so the new instance need not be kept.
            new SubWindow(eRechner.DokumentenVerwaltung);
        }


        public ICommand CloseWindow { get; set; }
        public ICommand Reg { get; set; }

        public ICommand Drucker { get; set; }


        #region FAQ

        public ICommand FAQ { get; set; }
        public ICommand FAQNEU { get; set; }
        public ICommand OpenFAQ { get; set; }

        #endregion FAQ


        #region Dokumentenverwaltung

        public ICommand DokumenteImportieren { get; set; }
        public ICommand DokumenteExportieren { get; set; }


        #endregion Dokumentenverwaltung

        public ICommand Excel
        {
            get { return this._Excel; }
            set { this._Excel = value; }
        }


        public ICommand Förderanalyse { get; set; }
        /// <summary>
        /// These actions open their calculator maximized through the Fullscreen state. If that
        /// calculator is already open in a window, Start activates that window instead.
        /// </summary>
        public void FörderanalyseAction(object parameter)
        {
            new SubWindow(eRechner.Förderanalyse, SubWindowState.Fullscreen);
        }

        public ICommand BasisRente { get; set; }
        public void BasisRenteAction(object parameter)
        {
            new SubWindow(eRechner.BasisrenteRechner, SubWindowState.Fullscreen);
        }


        public ICommand RiesterRente { get; set; }
        public void RiesterRenteAction(object parameter)
        {
            new SubWindow(eRechner.RiesterrenteRechner, SubWindowState.Fullscreen);
        }

        public ICommand Gehaltsrechner { get; set; }
        public void GehaltsrechnerAction(object parameter)
        {
            new SubWindow(eRechner.Gehaltsrechner, SubWindowState.Fullscreen);
        }

        public ICommand NettoRentenRechner { get; set; }
        public void NettoRentenRechnerAction(object parameter)
        {
            new SubWindow(eRechner.NettorentenRechner, SubWindowState.Fullscreen);
        }

        public ICommand FörderanalyseRechner { get; set; }
        public void FörderanalyseRechnerRechnerAction(object parameter)
        {
            new SubWindow(eRechner.Förderanalyse, SubWindowState.Fullscreen);
        }


        public ICommand Datenaustausch { get; set; }
        public ICommand Export { get; set; }

        public ICommand Import { get; set; }

        public ICommand Laden { get; set; }


        public ICommand ZeigeRoute { get; set; }

        public ICommand FallLaden { get; set; }

        public ICommand FallNeu { get; set; }

        public ICommand FallSpeichern { get; set; }
        public ICommand FallAnonymSpeichern { get; set; }

        public ICommand Notizen { get; set; }
        public ICommand Word { get; set; }
        public ICommand WordExport { get; set; }


        public ICommand Optionen { get; set; }


        public ICommand Random { get; set; }

        public ICommand Reset { get; set; }
        public ICommand Example { get; set; }

        public ICommand EvtaTia { get; set; }
        public ICommand Evrenex { get; set; }

        public ICommand SOS { get; set; }

        public ICommand FENMELIA { get; set; }

        public ICommand meinoffice { get; set; }
        public ICommand BeratungsdokumentationExport { get; set; }

        public ICommand SchnittstellenBearbeiten { get; set; }



        public ICommand DokVer { get; set; }

        public ICommand ImportExport { get; set; }
        public ICommand BeratungsDok { get; set; }

        public ICommand SwapKunde { get; set; }

        public ICommand LadePartner { get; set; }
        public ICommand LadeErfassungsbogen { get; set; }
        public ICommand ExportiereErfassungsbogen { get; set; }


        public ICommand CSV { get; set; }

        public ICommand UnfallProgression { get; set; }
        public ICommand MusterFall1 { get; set; }
        public ICommand MusterFall2 { get; set; }
        public ICommand MusterFall3 { get; set; }

        public ICommand EntwicklungGKV { get; set; }


        /// <summary>
        /// Opens the social insurance window directly on tab 7.
        /// </summary>
        public void EntwicklungGKVAction(object parameter)
        {
            new SubWindow(eRechner.Sozialversicherungen, SubWindowState.Normal, 7);
        }






        /// <summary>
        /// UIHelper.SubWinState supplies the state for the windows opened by most toolbar actions
        /// below.
        /// </summary>
        void BeratungsDokAction(object parameter)
        {
            new SubWindow(eRechner.BeratungsDokumentation, UIHelper.SubWinState);
        }

        /// <summary>
        /// Requires the Pro edition. Any other edition gets a warning and nothing opens.
        /// </summary>
        void UnfallProgressionAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.FP_Pro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            new SubWindow(eRechner.UnfallProgressionsChart, UIHelper.SubWinState);
        }

        /// <summary>
        /// Uses the constructor that takes a ready view model and title and skips Start. The import
        /// window therefore has no sidebar or toolbar commands. With its default Normal_ohne_Extras
        /// state, it also has no navigation or FAQ column.
        /// </summary>
        void CSVAction(object parameter)
        {
            new SubWindow(eRechner.CSVImport, new CSVImportViewModel(), "CSV/Excel Import");
        }





        public ICommand Ruhestandsdisplay { get; set; }
        void RuhestandsdisplayAction(object parameter)
        {
            new SubWindow(eRechner.DisplayRuhestand, UIHelper.SubWinState);
        }

        public ICommand PrivatBilanz { get; set; }
        void PrivatBilanzAction(object parameter)
        {
            new SubWindow(eRechner.PrivatBilanz, UIHelper.SubWinState);
        }

        public ICommand Liquidität { get; set; }
        void LiquiditätAction(object parameter)
        {
            new SubWindow(eRechner.LiquiditätsrechnerPF, UIHelper.SubWinState);
        }

        public ICommand Multitool { get; set; }
        void MultitoolAction(object parameter)
        {
            new SubWindow(eRechner.RechnerMultitool, UIHelper.SubWinState);
        }

        public ICommand LV { get; set; }
        void LVAction(object parameter)
        {
            new SubWindow(eRechner.LVQuote, UIHelper.SubWinState);
        }


        public ICommand Kundenverwaltung { get; set; }
        void KundenverwaltungAction(object parameter)
        {
            new SubWindow(eRechner.Stammdatenverwaltung, UIHelper.SubWinState);
        }


        public ICommand UmlaufRendite { get; set; }
        void UmlaufrenditeAction(object parameter)
        {
            // CheckRegStatus decides whether the registration allows this calculator. On false,
            // nothing opens.
            if (!App.MainWindow.CheckRegStatus(eRechner.RechnerUmlaufrendite)) return;

            new SubWindow(eRechner.RechnerUmlaufrendite, UIHelper.SubWinState);
        }




        public ICommand Versorgungsstatus { get; set; }
        void VersorgungsstatusAction(object parameter)
        {
            // In the standard edition this returns without a message, unlike DokVer and
            // UnfallProgression, which warn.
            if (Registrierung.FPVersionStatic == eFPVersion.FP_Standard)
                return;
            new SubWindow(eRechner.Versorgungsstatus, UIHelper.SubWinState);
        }


        public ICommand DAXChart { get; set; }
        void DAXChartAction(object parameter)
        {
            if (!App.MainWindow.CheckRegStatus(eRechner.DAXChart)) return;

            new SubWindow(eRechner.DAXChart, UIHelper.SubWinState);
        }



        public ICommand Video { get; set; }
        void VideoAction(object paramter)
        {
            MiddlewareModel.Allgemein.ProcessHelper.OpenFile(@"https://portal.example/anwendungsvideos/");
        }

        public ICommand CostAverage { get; set; }
        void CostAverageAction(object parameter)
        {
            if (!App.MainWindow.CheckRegStatus(eRechner.RechnerCostAverage)) return;

            new SubWindow(eRechner.RechnerCostAverage, UIHelper.SubWinState);
        }




        public ICommand GOC { get; set; }
        void GOCAction(object parameter)
        {
            MiddlewareModel.Allgemein.ProcessHelper.StartGoConference(false);
        }



        public ICommand Erbfolge { get; set; }
        void ErbfolgeAction(object parameter)
        {
            new SubWindow(eRechner.RechnerErbfolge, UIHelper.SubWinState);
        }


        public ICommand HCharts { get; set; }
        void HChartsAction(object parameter)
        {
            new SubWindow(eRechner.Diagramme, UIHelper.SubWinState);
        }


        public ICommand Steuern { get; set; }
        void SteuernAction(object parameter)
        {
            new SubWindow(eRechner.Steuerübersicht, UIHelper.SubWinState);
        }


        public ICommand BP { get; set; }
        void BPAction(object parameter)
        {
            new SubWindow(eRechner.BilanzProfit, UIHelper.SubWinState);
        }


        public ICommand Inflation { get; set; }
        void InflationAction(object parameter)
        {
            var sw = new SubWindow(eRechner.RechnerInflation, UIHelper.SubWinState);
        }


        public ICommand Rente { get; set; }

        void RenteAction(object parameter)
        {
            var sw = new SubWindow(eRechner.RechnerRente, UIHelper.SubWinState);
        }


        #region Anonym

        public ICommand Anonymous { get; set; }

        /// <summary>
        /// Raised only through OnPropertyChanged, which only AnonymousColor calls.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public Brush AnonymousColor
        {
            get { return _AnonymousColor; }
            set
            {
                // Notifies only on a real change. Unlike the Visibility properties, this one
                // updates its bindings without a DataContext reset.
                if (value != _AnonymousColor)
                {
                    _AnonymousColor = value;
                    OnPropertyChanged("AnonymousColor");
                }
            }
        }

        public void AnonymousAction(object parameter)
        {
            // Toggles the global flag shared by all windows, then recolors only this window's
            // button.
            XmlDataWPF.Instance.Eingaben.Anonymous = !XmlDataWPF.Instance.Eingaben.Anonymous;
            if (XmlDataWPF.Instance.Eingaben.Anonymous)
                AnonymousColor = Brushes.Red;
            else
                AnonymousColor = Brushes.Black;
        }

        #endregion Anonym

        #region Navigation


        public ICommand SidebarZiele { get; set; }

        public ICommand BackSidebarCommand { get; set; }

        public ICommand SidebarStammdaten { get; set; }

        public ICommand SidebarKinder { get; set; }

        public ICommand SidebarVersicherungen { get; set; }

        public ICommand SidebarEinkommen { get; set; }

        public ICommand SidebarRuhestandsvorgaben { get; set; }

        public ICommand SidebarDarlehen { get; set; }

        public ICommand SidebarImmobilien { get; set; }

        public ICommand SidebarBeteiligungen { get; set; }

        public ICommand SidebarVermoegenswerte { get; set; }

        public ICommand SidebarAusgaben { get; set; }
        public ICommand SidebarPlanungsvorgaben { get; set; }
        public ICommand SidebarBeratungsdokumentation { get; set; }

        public ICommand TopMostCommand { get; set; }
        public ICommand ChangeSidebarLayoutCommand { get; set; }

        /// <summary>
        ///     Grid öffnen, Text anpassen.
        /// </summary>
        private void SetzteSidebarLayout(bool sidebarIsVisibles)
        {
            // The parameter means "compact". True shrinks the column to Auto, hides the customer
            // header and back link, and switches the items to icons only. False sets a fixed
            // 255-pixel column with labels. Callers pass the negation of SidebarExpanded, so an
            // expanded setting gives false here.
            if (sidebarIsVisibles) //IsSidebarVisible ist true
            {
                help_column0.Width = GridLength.Auto;
                aktuellerKundeSidebar.Visibility = Visibility.Collapsed;
                aktuellerKundeSidebarLabel.Visibility = Visibility.Collapsed;
                zurueckSidebar.Visibility = Visibility.Collapsed;
                KundendatenLabel.Visibility = Visibility.Collapsed;
                // Only children of type fpSidebarItem switch mode; other children of
                // spSidebarItems stay as they are.
                foreach (var sidebar in spSidebarItems.Children)
                {
                    if (sidebar is fpSidebarItem)
                    {
                        (sidebar as fpSidebarItem).OnlyImages = true;
                    }
                }
            }
            else
            {
                help_column0.Width = new GridLength(255);
                aktuellerKundeSidebar.Visibility = Visibility.Visible;
                aktuellerKundeSidebarLabel.Visibility = Visibility.Visible;
                zurueckSidebar.Visibility = Visibility.Visible;
                KundendatenLabel.Visibility = Visibility.Visible;
                foreach (var sidebar in spSidebarItems.Children)
                {
                    if (sidebar is fpSidebarItem)
                    {
                        (sidebar as fpSidebarItem).OnlyImages = false;
                    }
                }
            }
        }

        public ViewModelBaseGUI ViewModelSave { get; set; }
        /// <summary>
        /// Returns the window's own model when it already is a customer-data model, otherwise the
        /// separate model created in Start.
        /// </summary>
        public ViewModelBaseGUI KundenverwaltungVM{
            get {
                if (ViewModel is KundenverwaltungViewModel)
                    return  ViewModel;
                return _KundenverwaltungVM;
            }
            }


        /// <summary>
        ///     Muss für Navigation aus Subwindow bereitgestellt werden.
        /// </summary>
        private void configSidebar()
        {
            // Builds the sidebar model from the current ViewModel, so this has to run after the
            // model is assigned.
            sidebarVM = new SidebarViewModel(ViewModel);
            sidebarViewModel.DataContext = sidebarVM;
            // Lets the calculator's model open the insurance, property and loan pages of this
            // window's sidebar. Each delegate runs the matching sidebar command.
            if (viewModel != null)
            {
                viewModel.OpenVersicherungenInSubwindow = new DelegateCommand(o => { VersicherungenCommandAction(o); });
                viewModel.OpenImmobilienInSubwindow = new DelegateCommand(o => { ImmobilienCommandAction(o); });
                viewModel.OpenDarlehenInSubwindow = new DelegateCommand(o => { DarlehenCommandAction(o); });
            }

            // Ends the hidden phase that Start began when it placed the view.
            View.Visibility = Visibility.Visible;
            aktuellerKundeSidebar.DataContext = sidebarVM;
            // Sidebar items bind to the calculator model, while the customer header binds to the
            // sidebar model.
            spSidebarItems.DataContext = ViewModel;
        }

        private void ImmobilienCommandAction(object parameter)
        {
            SidebarImmobilien.Execute(null);
        }

        private void DarlehenCommandAction(object parameter)
        {
            SidebarDarlehen.Execute(null);
        }

        private void VersicherungenCommandAction(object o)
        {
            // A string argument opens the insurance page. If the string is non-empty, it also
            // selects tab 2 and a filter chosen by the lower-cased key. For example,
            // "Altersvorsorgen S2" becomes "altersvorsorgen s2", which sets the Altersvorsorgen
            // filter, FilterText S2, both persons and TabIndex 0. An unknown key leaves the filter
            // as it was.
            if (o is string)
            {
                // Runs first, so the insurance page is already in box before its model's tab and
                // filter change.
                SidebarVersicherungen.Execute(null);
                if (!(string.IsNullOrEmpty(o.ToString().ToLower())))
                {
                    var filter = o.ToString().ToLower();
                    if (KundenverwaltungVM is KundenverwaltungViewModel)
                    {
                        (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.TabSelectedIndex = 2;
                        if (filter == "unfall")
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Filter = eVersicherungenFilter.Unfallversicherungen;
                        else if (filter == "eubu")
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Filter = eVersicherungenFilter.EUBUVertraege;
                        else if (filter == "altersvorsorge")
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Filter = eVersicherungenFilter.Altersvorsorgen;//bisher Alter als Vorsorge
                        else if (filter == "pflege")
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Filter = eVersicherungenFilter.PflegeVersicherungen;
                        else if (filter == "todesfall")
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Filter = eVersicherungenFilter.Todesfallleistungen;
                        else if (filter == "ktg")
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Filter = eVersicherungenFilter.LohnEinkommenssicherungImKrankheitsfall;
                        else if (filter == "altersvorsorgen s1")
                        {
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Filter = eVersicherungenFilter.Altersvorsorgen;
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.FilterText = "S1";
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.ZuordnungFilter = eZuordnung.Beide;
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.TabIndex = 0;

                        }
                        else if (filter == "altersvorsorgen s2")
                        {
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Filter = eVersicherungenFilter.Altersvorsorgen;
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.FilterText = "S2";
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.ZuordnungFilter = eZuordnung.Beide;
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.TabIndex = 0;

                        }
                        else if (filter == "altersvorsorgen s3")
                        {
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Filter = eVersicherungenFilter.Altersvorsorgen;
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.FilterText = "S3";
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.ZuordnungFilter = eZuordnung.Beide;
                            (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.TabIndex = 0;
                        }
                    }
                }
            }
            else
            {
                // Any non-string argument, including null, opens the page and then runs the
                // insurance model's Anlegen command to start a new entry.
                SidebarVersicherungen.Execute(null);
                if (KundenverwaltungVM is KundenverwaltungViewModel)
                {
                    (KundenverwaltungVM as KundenverwaltungViewModel).VersicherungenViewModel.Anlegen.Execute(null);
                }
            }
        }

        private void InitFaq()
        {
            // With the FAQ option off, the column and its splitter start at width 0. The previous
            // width is saved so FaqAusAusblenden can restore it.
            if (!XmlDataWPF.Instance.Einstellungen.Optionen.FaqAnzeigen)
            {
                actualWidth = help_column.Width;
                help_column.Width = new GridLength(0);
                help_columnSplitter.Width = new GridLength(0);
            }
        }

        /// <summary>
        /// Created by configSidebar; the sidebar update step binds the help elements and the map to
        /// it.
        /// </summary>
        private SidebarViewModel sidebarVM { get; set; }
        public void InitSidebar()
        {
            // Applies the stored sidebar mode: an expanded setting gives the full layout,
            // otherwise icons only.
            if (XmlDataWPF.Instance.Einstellungen.Optionen.SidebarExpanded)
                SetzteSidebarLayout(false);
            else
                SetzteSidebarLayout(true);

            // Applies the layout for the current flag, then flips and stores the flag. For
            // example, SidebarExpanded true compacts the column and stores false. The dispatcher
            // flush makes the new column width reach ActualWidth before SetViewBox subtracts it.
            ChangeSidebarLayoutCommand = new DelegateCommand(a =>
            {
                SetzteSidebarLayout(XmlDataWPF.Instance.Einstellungen.Optionen.SidebarExpanded);
                XmlDataWPF.Instance.Einstellungen.Optionen.SidebarExpanded = !XmlDataWPF.Instance.Einstellungen.Optionen.SidebarExpanded;
                object o = navigation.Dispatcher.Invoke(DispatcherPriority.Render,SubWindow.EmptyDelegate);
                SetViewBox(help_column.ActualWidth + navigation.ActualWidth);
            });
            // Dragging the splitter refits the content to the remaining width on every move.
            splitter.DragDelta += (s, e) =>
            {
                SetViewBox(help_column.ActualWidth + navigation.ActualWidth);
            };
            // Common tail of every sidebar page command, run after box.Child has been replaced.
            // Help texts follow the sidebar model and the four child-window hosts follow the
            // customer model. Toolbar buttons are recomputed from the customer model, child
            // windows left on the calculator model are cleared, and both FAQ texts are reset.
            Action update = delegate()
            {
                if (IsKundenverwaltung)
                {
                    backSidebar.Visibility = Visibility.Visible;
                    backSidebar1.Visibility = Visibility.Collapsed;
                }

                // Refits with the current widths, since the new page can have a different size
                // than the previous content.
                SetViewBox();
                Mapp.DataContext = sidebarVM;
                txtEingabeHilfe.DataContext = sidebarVM;
                gridEingabeHilfe.DataContext = sidebarVM;
                _ChildWindow1.DataContext = KundenverwaltungVM;
                _ChildWindow2.DataContext = KundenverwaltungVM;
                _ChildWindow3.DataContext = KundenverwaltungVM;
                _ChildWindow4.DataContext = KundenverwaltungVM;

                CheckVisibilities(KundenverwaltungVM);
                // Requires viewModel to be set, because the calculator model's child windows are
                // cleared here.
                viewModel.ClearChildWindows(null);
                viewModel.FaqHilfeText = ""; _KundenverwaltungVM.FaqHilfeText = "";
            };

            // Each page command follows one pattern. A repeat is ignored while that page is
            // already in box; otherwise the calculator view is remembered and the page is marked
            // in the sidebar. A fresh page is created, bound to the customer model, and update
            // runs. The casts rely on the calculator model being a ViewModelBaseGUIRechentool.
            SidebarStammdaten = new DelegateCommand(a =>
            {
                if (box.Child is rStammdatenView) return; //Doppeltes Öffnen verhindern

                // These commands never replace View, so ViewSave keeps the calculator view even
                // after moving through several pages.
                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Stammdaten.IsSelected = true;

                // A new page instance is created on each visit, and the previous page is dropped
                // from box.
                var sd = new rStammdatenView();
                sd.DataContext = KundenverwaltungVM;
                box.Child = sd;
                update();
            });
            SidebarZiele = new DelegateCommand(a =>
            {
                if (box.Child is rZiele) return; //Doppeltes Öffnen verhindern
                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Ziele.IsSelected = true;
                var sd = new rZiele()
                {
                    DataContext = KundenverwaltungVM
                };
                box.Child = sd;
                update();
            });
            SidebarKinder = new DelegateCommand(a =>
            {
                if (box.Child is rKinderView) return; //Doppeltes Öffnen verhindern

                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Kinder.IsSelected = true;
                var sd = new rKinderView();
                sd.DataContext = KundenverwaltungVM;
                box.Child = sd;
                update();
            });
            SidebarVersicherungen = new DelegateCommand(a =>
            {
                if (box.Child is rVersicherungen) return; //Doppeltes Öffnen verhindern
                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Versicherungen.IsSelected = true;
                var sd = new rVersicherungen()
                {
                    DataContext = KundenverwaltungVM
                };
                box.Child = sd;
                update();
            });
            SidebarEinkommen = new DelegateCommand(a =>
          {
              if (box.Child is rEinkommenView) return; //Doppeltes Öffnen verhindern
              ViewSave = View;
              (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
              (viewModel as ViewModelBaseGUIRechentool).Sidebar.Einkommen.IsSelected = true;
              var sd = new rEinkommenView();
              sd.DataContext = KundenverwaltungVM;
              box.Child = sd;
              update();
          });
            SidebarRuhestandsvorgaben = new DelegateCommand(a =>
            {
                if (box.Child is rRuhestandsvorgaben) return; //Doppeltes Öffnen verhindern
                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Ruhestandsvorgaben.IsSelected = true;
                var sd = new rRuhestandsvorgaben();
                sd.DataContext = KundenverwaltungVM;
                box.Child = sd;
                update();

            });
            SidebarDarlehen = new DelegateCommand(a =>
            {
                if (box.Child is rDarlehen) return; //Doppeltes Öffnen verhindern
                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Darlehen.IsSelected = true;
                var sd = new rDarlehen()
                {
                    DataContext = KundenverwaltungVM
                };
                box.Child = sd;
                update();
            });
            SidebarImmobilien = new DelegateCommand(a =>
            {
                if (box.Child is rImmobilien) return; //Doppeltes Öffnen verhindern

                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Immobilien.IsSelected = true;
                var sd = new rImmobilien()
                {
                    DataContext = KundenverwaltungVM
                };
                box.Child = sd;
                update();
            });
            SidebarBeteiligungen = new DelegateCommand(a =>
            {
                if (box.Child is rBeteiligungen) return; //Doppeltes Öffnen verhindern

                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Beteiligungen.IsSelected = true;
                var sd = new rBeteiligungen();
                sd.DataContext = KundenverwaltungVM;
                box.Child = sd;
                update();
            });
            SidebarVermoegenswerte = new DelegateCommand(a =>
            {
                if (box.Child is rVermoegenswerte) return; //Doppeltes Öffnen verhindern

                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Vermoegenswerte.IsSelected = true;
                var sd = new rVermoegenswerte();
                sd.DataContext = KundenverwaltungVM;
                box.Child = sd;
                update();
            });
            SidebarAusgaben = new DelegateCommand(a =>
            {
                if (box.Child is rAusgabenView) return; //Doppeltes Öffnen verhindern
                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Ausgaben.IsSelected = true;
                var sd = new rAusgabenView()
                {
                    DataContext = KundenverwaltungVM
                };
                box.Child = sd;
                update();
            });
            SidebarPlanungsvorgaben = new DelegateCommand(a =>
            {
                if (box.Child is rPlanungsvorgaben) return; //Doppeltes Öffnen verhindern
                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Planungsvorgaben.IsSelected = true;
                var sd = new rPlanungsvorgaben()
                {
                    DataContext = KundenverwaltungVM
                };
                box.Child = sd;
                update();
            });


            SidebarBeratungsdokumentation = new DelegateCommand(a =>
            {
                if (box.Child is rDokumentation) return; //Doppeltes Öffnen verhindern
                ViewSave = View;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.Beratungsdokumentation.IsSelected = true;
                var sd = new rDokumentation()
                {
                    DataContext = KundenverwaltungVM
                };
                box.Child = sd;
                update();
            });

            // Returns from a sidebar page to the calculator. It clears the sidebar selection, puts
            // ViewSave back into box, and rebinds help, toolbar and child-window hosts to the
            // calculator model.
            BackSidebarCommand = new DelegateCommand(a =>
            {
                // Re-adding View to box raises its Loaded event again. View_Loaded then resizes
                // and recenters the window, and for Fullscreen it would also maximize. This flag
                // stops the maximize, and View_Loaded resets it.
                nicht_auto_maximieren = true;
                (viewModel as ViewModelBaseGUIRechentool).Sidebar.ResetIsSelected();
                View = ViewSave;
                box.Child = View;
                SetViewBox();
                // Shows backSidebar and hides backSidebar1, the same pair that update sets for the
                // master-data window.
                backSidebar.Visibility = Visibility.Visible;
                backSidebar1.Visibility = Visibility.Collapsed;
                Mapp.DataContext = viewModel;
                txtEingabeHilfe.DataContext = viewModel;
                gridEingabeHilfe.DataContext = viewModel;
                CheckVisibilities(viewModel);
                _ChildWindow1.DataContext = this.viewModel;
                _ChildWindow2.DataContext = this.viewModel;
                _ChildWindow3.DataContext = this.viewModel;
                _ChildWindow4.DataContext = this.viewModel;
                viewModel.ClearChildWindows(null);
            });
        }

        public bool SidebarShowWarnings
        {
            get { return _SidebarShowWarnings; }
            set
            {
                // Only a real change is forwarded to the calculator model's sidebar; the cast
                // relies on a ViewModelBaseGUIRechentool.
                if (value != _SidebarShowWarnings)
                {
                    _SidebarShowWarnings = value;
                    (viewModel as ViewModelBaseGUIRechentool).Sidebar.ShowWarnings = value;
                }
            }
        }

        #endregion Navigation


        #region ZOOM


        public ICommand Zoom { get; set; }


        public void InitZoom()
        {
            // The zoom button's visibility follows ZoomSubwindow and its icon follows Zoom; both
            // options are global.
            ChangeZoomButton(this);
            ChangeZoomIcon(this);
            // Flips the global zoom option and refreshes the icon and fit of every open SubWindow.
            // When zoom turns on, the stored sidebar flag becomes false and this window's sidebar
            // is compacted. That leaves more width for the left-aligned, width-fitted content.
            Zoom = new DelegateCommand(a =>
            {
                XmlDataWPF.Instance.Einstellungen.Optionen.Zoom = !XmlDataWPF.Instance.Einstellungen.Optionen.Zoom;
                ChangeAllZoom();

                //zoom einfahren wegen navigation
                if (XmlDataWPF.Instance.Einstellungen.Optionen.Zoom)
                {
                    XmlDataWPF.Instance.Einstellungen.Optionen.SidebarExpanded = false;
                    SetzteSidebarLayout(true);
                    // Flushes layout, so the compact column width is in ActualWidth before the
                    // refit.
                    object o = navigation.Dispatcher.Invoke(DispatcherPriority.Render, SubWindow.EmptyDelegate);
                    SetViewBox(help_column.ActualWidth + navigation.ActualWidth);
                }
            });
        }


        public void ChangeZoomIcon(SubWindow w)
        {
            var btn = w.btnZoom;
            // Plus icon while zoom is off, minus icon while it is on.
            if (!XmlDataWPF.Instance.Einstellungen.Optionen.Zoom)
                btn.ImageSource = new BitmapImage(new Uri("/Resources/Bilder/Icons/Lupe_plus_64.png",
                    UriKind.Relative));
            else
                btn.ImageSource = new BitmapImage(new Uri("/Resources/Bilder/Icons/Lupe_minus_64.png", UriKind.Relative));
        }



        public void ChangeZoomButton(SubWindow w)
        {
            var btn = w.btnZoom;
            Visibility v;
            if (!XmlDataWPF.Instance.Einstellungen.Optionen.ZoomSubwindow)
                v = Visibility.Collapsed;
            else
                v = Visibility.Visible;
            btn.Visibility = v;
        }

        /// <summary>
        /// Applies the ZoomSubwindow option to every open SubWindow; the as cast skips other window
        /// types.
        /// </summary>
        public static void ChangeZoomButtonVisibility()
        {
            for (int i = 0; i < App.Current.Windows.Count; i++)
            {
                SubWindow win = (App.Current.Windows[i] as SubWindow);
                if (win != null)
                {
                    win.btnZoom.Visibility = XmlDataWPF.Instance.Einstellungen.Optionen.ZoomSubwindow
                        ? Visibility.Visible
                        : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Called by the zoom command. Because the zoom option is shared, every open SubWindow
        /// refreshes its icon and refits.
        /// </summary>
        public static void ChangeAllZoom()
        {
            for (int i = 0; i < App.Current.Windows.Count; i++)
            {
                if (App.Current.Windows[i] is SubWindow win)
                {
                    win.ChangeZoomIcon(win);
                    win.SetViewBox();
                }
            }
        }

        #endregion ZOOM


        private void InitCommands()
        {
            // Runs before InitializeComponent in Start, so these commands exist when the XAML
            // loads. Many toolbar commands are not created here; CheckVisibilities copies them
            // from the model.
            FAQNEU = new DelegateCommand(a => FaqAusAusblenden(a));
            OpenFAQ = new DelegateCommand(a => new SubWindow(eRechner.RegisterVideoLesson));
            // _Topmost holds the pinned state. The icon and tooltip afterwards describe what the
            // next click will do.
            TopMostCommand = new DelegateCommand(a =>
            {
                _Topmost = !_Topmost;
                Topmost = _Topmost;
                if (Topmost)
                {
                    btnTopMost.ImageSource = new BitmapImage(new Uri("/Resources/Bilder/Icons/anheften_ein_64.png", UriKind.Relative));
                    btnTopMost.ToolTipText = "Fenster immer im Vordergrund ausschalten.";
                }
                else
                {
                    btnTopMost.ImageSource = new BitmapImage(new Uri("/Resources/Bilder/Icons/anheften_aus_64.png", UriKind.Relative));
                    btnTopMost.ToolTipText = "Fenster immer im Vordergrund anschalten.";
                }
            });
            InteropOptionen = new DelegateCommand(InteropOptionenAction);
            LV = new DelegateCommand(LVAction);
            Rente = new DelegateCommand(RenteAction);
            Inflation = new DelegateCommand(InflationAction);
            HCharts = new DelegateCommand(HChartsAction);
            Erbfolge = new DelegateCommand(ErbfolgeAction);
            EntwicklungGKV = new DelegateCommand(EntwicklungGKVAction);
            GOC = new DelegateCommand(GOCAction);
            Multitool = new DelegateCommand(MultitoolAction);
            BP = new DelegateCommand(BPAction);
            Kundenverwaltung = new DelegateCommand(KundenverwaltungAction);
            this.Liquidität = new DelegateCommand(LiquiditätAction);
            this.UmlaufRendite = new DelegateCommand(UmlaufrenditeAction);
            // Same close command that the short constructor sets directly.
            CloseWindow = new DelegateCommand(a => Close());
            DAXChart = new DelegateCommand(DAXChartAction);
            Versorgungsstatus = new DelegateCommand(VersorgungsstatusAction);
            Video = new DelegateCommand(VideoAction);
            Steuern = new DelegateCommand(SteuernAction);
            CostAverage = new DelegateCommand(CostAverageAction);
            Ruhestandsdisplay = new DelegateCommand(RuhestandsdisplayAction);
            DokVer = new DelegateCommand(DokVerAction);
            BeratungsDok = new DelegateCommand(BeratungsDokAction);
            CSV = new DelegateCommand(CSVAction);
            UnfallProgression = new DelegateCommand(UnfallProgressionAction);
            PrivatBilanz = new DelegateCommand(PrivatBilanzAction);

            Anonymous = new DelegateCommand(AnonymousAction);
        }


        /// <summary>
        /// Returns cmd, or null when the model has none, and sets visi to Visible or Collapsed to
        /// match. Callers assign the result back to the property, so a model without a command also
        /// clears the one left by an earlier model.
        /// </summary>
        private ICommand CheckThis(ICommand cmdOrigin, ICommand cmd, ref Visibility visi)
        {
            if (cmd != null)
            {
                visi = Visibility.Visible;
                cmdOrigin = cmd;
                return cmd;
            }

            visi = Visibility.Collapsed;
            return null;
        }

        /// <summary>
        /// Reads the toolbar state from a model. Commands go into the window's properties, and Show
        /// flags go into the Visibility fields or straight onto named elements. At the end the
        /// toolbar and drop-down entries get their DataContext reset, so bindings reread the plain
        /// fields. Called from the ViewModel setter and, when the sidebar switches pages, with the
        /// customer or calculator model. A model with HideButtons changes nothing.
        /// </summary>
        private void CheckVisibilities(ViewModelBaseGUI _model = null)
        {
            // Without an argument the window's own model is used; if that is null too, nothing
            // changes.
            if (_model == null)
                _model = this.viewModel;
            // Scratch target for commands whose button visibility is set elsewhere. For example,
            // the EvtaTia button follows ShowEvtaTia further down.
            Visibility tmpVisibility = Visibility.Visible;
            if (_model != null)
            {
                if (!_model.HideButtons)
                {
                    Mapp.DataContext = _model;
                    txtEingabeHilfe.DataContext = _model;
                    gridEingabeHilfe.DataContext = _model;
                    if (_model is OptionsWindowModel)
                    {
                        _Export_Visibility = Visibility.Visible;
                        this.Export = (this.viewModel as OptionsWindowModel).ImportExportOptionen;
                    }
                    // These three start collapsed on each call. Only the model types below that
                    // offer them turn them on, so moving to another model hides buttons it lacks.
                    _Example_Visibility = Visibility.Collapsed;
                    _PrivatBilanz_Visibility = Visibility.Collapsed;
                    _Reset_Visibility = Visibility.Collapsed;



                    //Kundenverwaltung kann Beispielkunde
                    if (_model is KundenverwaltungViewModel)
                        Example = CheckThis(Example, (_model as KundenverwaltungViewModel).Example, ref _Example_Visibility);



                    //Sparplan
                    if (_model is SparplanAnlageViewModel)
                        Reset = CheckThis(Reset, (_model as SparplanAnlageViewModel).Reset, ref _Reset_Visibility);

                    //Anforderungsprofil
                    if (_model is AnforderungsprofilViewModel)
                    {
                        // Several model types expose Reset and Example. The type checks are
                        // independent ifs, and each passes its commands through CheckThis.
                        Reset = CheckThis(Reset, (_model as AnforderungsprofilViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as AnforderungsprofilViewModel).Beispiel, ref _Example_Visibility);

                    }

                    //VersorgungwerkRente
                    if (_model is VersorgungswerkRenteViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as VersorgungswerkRenteViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as VersorgungswerkRenteViewModel).Example, ref _Example_Visibility);

                    }

                    //Rentencheck
                    if (_model is RentencheckViewModel)
                    {
                        Example = CheckThis(Example, (_model as RentencheckViewModel).Example, ref _Example_Visibility);
                    }

                    //Kapitalkonto
                    if (_model is KapitalkontoViewModel)
                    {
                        // Some models name their example command BeispielCommand or Beispiel; all
                        // of them feed the same Example button.
                        Example = CheckThis(Example, (_model as KapitalkontoViewModel).BeispielCommand, ref _Example_Visibility);
                    }

                    //PraemienSparen
                    if (_model is PraemienSparenViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as PraemienSparenViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as PraemienSparenViewModel).Example, ref _Example_Visibility);
                    }

                    //AGSTrechner
                    if (_model is AGSTrechnerViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as AGSTrechnerViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as AGSTrechnerViewModel).Example, ref _Example_Visibility);
                    }

                    //LVCheck
                    if (_model is LVCheckViewModel)
                    {
                        Example = CheckThis(Example, (_model as LVCheckViewModel).Example, ref _Example_Visibility);
                    }

                    //Sparzielfinanzierung
                    if (_model is SparzielfinanzierungViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as SparzielfinanzierungViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as SparzielfinanzierungViewModel).BeispielCommand, ref _Example_Visibility);

                    }

                    //Vollmachten
                    if (_model is VollmachtenViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as VollmachtenViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as VollmachtenViewModel).BeispielCommand, ref _Example_Visibility);
                    }

                    //PkvVsGkv
                    if (_model is PKVvsGKVViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as PKVvsGKVViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as PKVvsGKVViewModel).BeispielCommand, ref _Example_Visibility);
                    }

                    //Multitool
                    if (_model is MultiToolViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as MultiToolViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as MultiToolViewModel).Example, ref _Example_Visibility);
                    }

                    //Einkommensteuerrechner
                    if (_model is EinkommensteuerrechnerViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as EinkommensteuerrechnerViewModel).Reset, ref _Reset_Visibility);

                    }

                    //VermieteteImmobilie
                    if (_model is VermieteteImmobilieViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as VermieteteImmobilieViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as VermieteteImmobilieViewModel).Example, ref _Example_Visibility);
                    }

                    //Kostenrechner
                    if (_model is KostenrechnerViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as KostenrechnerViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as KostenrechnerViewModel).Example, ref _Example_Visibility);
                    }

                    //Bausparrechner
                    if (_model is BausparrechnerViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as BausparrechnerViewModel).Reset, ref _Reset_Visibility);
                    }

                    //Gewerbesteuerrechner
                    if (_model is GewerbesteuerRechnerViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as GewerbesteuerRechnerViewModel).Reset, ref _Reset_Visibility);
                    }

                    //Renditerrechner
                    if (_model is RenditerechnerViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as RenditerechnerViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as RenditerechnerViewModel).Example, ref _Example_Visibility);
                    }

                    //Erbschaftsteuerrechner
                    if (_model is ErbschaftssteuerrechnerViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as ErbschaftssteuerrechnerViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as ErbschaftssteuerrechnerViewModel).Example, ref _Example_Visibility);
                    }

                    //Erbfolge
                    if (_model is ErbfolgeViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as ErbfolgeViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as ErbfolgeViewModel).Example, ref _Example_Visibility);
                    }

                    //Finanzierungsrechner plus
                    if (_model is FinanzierungsmelreVoViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as FinanzierungsmelreVoViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as FinanzierungsmelreVoViewModel).Example, ref _Example_Visibility);
                    }

                    //MietenKaufen
                    if (_model is MietenKaufenViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as MietenKaufenViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as MietenKaufenViewModel).Example, ref _Example_Visibility);
                    }

                    //Ruhestandsdisplay
                    if (_model is RuhestandsdisplayViewModel)
                    {
                        // Ruhestandsdisplay offers no Reset or Example but shows the PrivatBilanz
                        // button.
                        _PrivatBilanz_Visibility = Visibility.Visible;
                    }

                    //VorfälligkeitsRechner
                    if (_model is VorfaelligkeitsRechnerViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as VorfaelligkeitsRechnerViewModel).Reset, ref _Reset_Visibility);
                        Example = CheckThis(Example, (_model as VorfaelligkeitsRechnerViewModel).Example, ref _Example_Visibility);

                    }

                    //CostAverage
                    if (_model is CostAverageRechnerViewModel)
                    {
                        Reset = CheckThis(Reset, (_model as CostAverageRechnerViewModel).Reset, ref _Reset_Visibility);
                        // Only the CostAverage model supplies a command for the Random button.
                        Random = CheckThis(Random, (_model as CostAverageRechnerViewModel).Random, ref _Random_Visibility);
                    }



                    // Every model is asked for these commands; a null command hides its button.
                    Drucker = CheckThis(Drucker, _model.Drucker, ref _DRUCKER_Visibility);
                    Excel = CheckThis(Excel, _model.Excel, ref _EXCEL_Visibility);
                    Datenaustausch = CheckThis(Datenaustausch, _model.Datenaustausch, ref _Datenaustausch_Visibility);
                    ImportExport = CheckThis(ImportExport, _model.ImportExport, ref _ImportExport_Visibility);
                    Laden = CheckThis(Laden, _model.Laden, ref _Laden_Visibility);
                    FallLaden = CheckThis(FallLaden, _model.FallLaden, ref _FallLaden_Visibility);
                    FallNeu = CheckThis(FallNeu, _model.FallNeu, ref _FallNeu_Visibility);
                    // FallNeu, FallSpeichern and FallAnonymSpeichern all write
                    // _FallNeu_Visibility, so the last of the three, FallAnonymSpeichern, decides
                    // its value.
                    FallSpeichern = CheckThis(FallSpeichern, _model.FallSpeichern, ref _FallNeu_Visibility);
                    FallAnonymSpeichern = CheckThis(FallAnonymSpeichern, _model.FallAnonymSpeichern, ref _FallNeu_Visibility);

                    SwapKunde = CheckThis(SwapKunde, _model.SwapKunde, ref _SwapKunde_Visibility);

                    Word = CheckThis(Word, _model.Word, ref _WORD_Visibility);
                    WordExport = CheckThis(WordExport, _model.WordExport, ref _WORD_Export_Visibility);
                    Optionen = CheckThis(Optionen, _model.Optionen, ref _Optionen_Visibility);
                    FAQ = CheckThis(FAQ, _model.FAQ, ref _FAQ_Visibility);
                    // From here on each visibility goes into tmpVisibility. For several of these
                    // commands, the Show flags further down set the button's visibility.
                    ZeigeRoute = CheckThis(ZeigeRoute, _model.ZeigeRoute, ref tmpVisibility);
                    MusterFall1 = CheckThis(MusterFall1, _model.MusterFall1, ref tmpVisibility);
                    MusterFall2 = CheckThis(MusterFall2, _model.MusterFall2, ref tmpVisibility);
                    MusterFall3 = CheckThis(MusterFall3, _model.MusterFall3, ref tmpVisibility);

                    LadePartner = CheckThis(LadePartner, _model.LadePartner, ref tmpVisibility);
                    LadeErfassungsbogen = CheckThis(LadeErfassungsbogen, _model.LadeErfassungsbogen, ref tmpVisibility);
                    ExportiereErfassungsbogen = CheckThis(ExportiereErfassungsbogen, _model.ExportiereErfassungsbogen, ref tmpVisibility);

                    EvtaTia = CheckThis(EvtaTia, _model.EvtaTia, ref tmpVisibility);
                    Evrenex = CheckThis(Evrenex, _model.Evrenex, ref tmpVisibility);
                    SOS = CheckThis(SOS, _model.SOS, ref tmpVisibility);

                    FENMELIA = CheckThis(FENMELIA, _model.FENMELIA, ref tmpVisibility);
                    meinoffice = CheckThis(meinoffice, _model.meinoffice, ref tmpVisibility);

                    BeratungsdokumentationExport = CheckThis(BeratungsdokumentationExport, _model.BeratungsdokumentationExport, ref tmpVisibility);
                    SchnittstellenBearbeiten = CheckThis(SchnittstellenBearbeiten, _model.SchnittstellenBearbeiten, ref tmpVisibility);

                    // HideSidebar from the constructor overrides the model's ShowNavigation.
                    if (!_model.ShowNavigation || HideSidebar)
                        navigation.Visibility = Visibility.Collapsed;
                    else
                        navigation.Visibility = Visibility.Visible;

                    //GOC
                    if (!_model.ShowGOC)
                        _GOC_Visiblity = Visibility.Collapsed;
                    else
                        _GOC_Visiblity = Visibility.Visible;

                    if (!_model.ShowTopMost)
                        TopMost_Visibility = Visibility.Collapsed;
                    else
                        TopMost_Visibility = Visibility.Visible;

                    if (_model.ShowUnfallProgression)
                        _UnfallProgression_Visibility = Visibility.Visible;
                    else
                        _UnfallProgression_Visibility = Visibility.Collapsed;

                    if (_model.ShowVideo)
                        _Video_Visibility = Visibility.Visible;
                    else
                        _Video_Visibility = Visibility.Collapsed;

                    if (_model.ShowDAXChart)
                        _DAXChart_Visibility = Visibility.Visible;
                    else
                        _DAXChart_Visibility = Visibility.Collapsed;



                    if (_model.ShowHCharts)
                        _HCharts_Visibility = Visibility.Visible;
                    else
                        _HCharts_Visibility = Visibility.Collapsed;

                    if (_model.ShowEntwicklungGKV)
                        _EntwicklungGKV_Visibility = Visibility.Visible;
                    else
                        _EntwicklungGKV_Visibility = Visibility.Collapsed;


                    if (_model.ShowSteuern)
                        _Steuern_Visibility = Visibility.Visible;
                    else
                        _Steuern_Visibility = Visibility.Collapsed;



                    if (_model.ShowBP)
                        _BP_Visibility = Visibility.Visible;
                    else
                        _BP_Visibility = Visibility.Collapsed;


                    if (_model.ShowInflation)
                        _Inflation_Visibility = Visibility.Visible;
                    else
                        _Inflation_Visibility = Visibility.Collapsed;

                    if (_model.ShowEvtaTia)
                        _EvtaTia_Visibility = Visibility.Visible;
                    else
                        _EvtaTia_Visibility = Visibility.Collapsed;

                    // Drives the individual interface buttons directly and the interface drop-down
                    // inversely.
                    if (_model.ShowSchnittstellenButtons)
                        _SchnittstellenButtons_Visibility = Visibility.Visible;
                    else
                        _SchnittstellenButtons_Visibility = Visibility.Collapsed;




                    if (_model.ShowRechner)
                        _Rechner_Visibility = Visibility.Visible;
                    else
                        _Rechner_Visibility = Visibility.Collapsed;

                    if (_model.ShowNettoRentennRechner)
                        _Rechner_Nettorente_Visibility = Visibility.Visible;
                    else
                        _Rechner_Nettorente_Visibility = Visibility.Collapsed;

                    if (_model.ShowFörderRechner)
                        _Rechner_Förderanalyse_Visibility = Visibility.Visible;
                    else
                        _Rechner_Förderanalyse_Visibility = Visibility.Collapsed;


                    if (_model.ShowEvrenex)
                        _Evrenex_Visibility = Visibility.Visible;
                    else
                        _Evrenex_Visibility = Visibility.Collapsed;

                    if (_model.ShowSOS)
                        _SOS_Visibility = Visibility.Visible;
                    else
                        _SOS_Visibility = Visibility.Collapsed;

                    if (_model.ShowFENMELIA)
                        _FENMELIA_Visibility = Visibility.Visible;
                    else
                        _FENMELIA_Visibility = Visibility.Collapsed;

                    if (_model.Showmeinoffice)
                        _meinoffice_Visibility = Visibility.Visible;
                    else
                        _meinoffice_Visibility = Visibility.Collapsed;



                    if (_model.ShowBeratungsDok)
                        _BeratungsDok_Visibility = Visibility.Visible;
                    else
                        _BeratungsDok_Visibility = Visibility.Collapsed;

                    if (_model.ShowBeratungsDokumentationExport)
                        _BeratungsDokumentationExport_Visibility = Visibility.Visible;
                    else
                        _BeratungsDokumentationExport_Visibility = Visibility.Collapsed;

                    if (_model.ShowCSV)
                        _CSV_Visibility = Visibility.Visible;
                    else
                        _CSV_Visibility = Visibility.Collapsed;

                    if (_model.ShowLV)
                        _LV_Visibility = Visibility.Visible;
                    else
                        _LV_Visibility = Visibility.Collapsed;

                    if (_model.ShowRente)
                        _Rente_Visibility = Visibility.Visible;
                    else
                        _Rente_Visibility = Visibility.Collapsed;

                    if (_model.ShowUmlaufR)
                        _umlaufrendite_Visibility = Visibility.Visible;
                    else
                        _umlaufrendite_Visibility = Visibility.Collapsed;

                    if (_model.ShowErbfolge)
                        _Erbfolge_Visibility = Visibility.Visible;
                    else
                        _Erbfolge_Visibility = Visibility.Collapsed;


                    if (_model.ShowBuL)
                        _Liquidität_Visibility = Visibility.Visible;
                    else
                        _Liquidität_Visibility = Visibility.Collapsed;


                    if (_model.ShowMultitool)
                        _Multitool_Visibility = Visibility.Visible;
                    else
                        _Multitool_Visibility = Visibility.Collapsed;




                    // The Zuordnung container shows when any of the three flags is set. Inside it,
                    // ShowZuordnungBeide shows the combo instead of the switch.
                    // ShowZuordnungEheaehnlicheGemeinschaft swaps the plain switch for the
                    // partnership switch. For example, ShowZuordnung alone gives the plain switch,
                    // while Beide and Ehe together give combo plus partnership switch.
                    if (_model.ShowZuordnung || _model.ShowZuordnungBeide || _model.ShowZuordnungEheaehnlicheGemeinschaft)
                        Zuordnung_Container.Visibility = Visibility.Visible;
                    else
                        Zuordnung_Container.Visibility = Visibility.Collapsed;


                    if (_model.ShowZuordnungBeide)
                    {
                        Zuordnung_Switch.Visibility = Visibility.Collapsed;
                        Zuordnung_Combo.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Zuordnung_Switch.Visibility = Visibility.Visible;
                        Zuordnung_Combo.Visibility = Visibility.Collapsed;
                    }



                    if (_model.ShowZuordnungEheaehnlicheGemeinschaft)
                    {
                        Zuordnung_Switch_Ehe.Visibility = Visibility.Visible;
                        Zuordnung_Switch.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        Zuordnung_Switch_Ehe.Visibility = Visibility.Collapsed;
                        // Without either special flag the plain switch comes back, which also
                        // covers a change from a model in partnership mode.
                        if (!_model.ShowZuordnungBeide)
                            Zuordnung_Switch.Visibility = Visibility.Visible;
                    }
                    // Runs after the Optionen check above. Option items therefore make the button
                    // visible and fill its drop-down even without an Optionen command.
                    if (_model.OptionItems != null)
                    {
                        _Optionen_Visibility = Visibility.Visible;
                        btnOption.SubButtons = _model.OptionItems;
                    }

                    // Only turns registration on; without ShowReg the button keeps its previous
                    // visibility and command.
                    if (_model.ShowReg)
                    {
                        _Reg_Visibility = Visibility.Visible;
                        Reg = _model.Reg;
                    }


                    // Binds the switch two-way to the model's ZeigePlanung, so toggling it writes
                    // back into the model.
                    if (_model.ShowDisplaySwitch)
                    {
                        btnDisplaySwitch.DataContext = _model;
                        Binding b = new Binding("ZeigePlanung");
                        b.Mode = BindingMode.TwoWay;
                        var be = btnDisplaySwitch.SetBinding(fpSwitch.ValueProperty, b);
                        btnDisplaySwitch.Visibility = Visibility.Visible;
                    }


                    // The document export and import commands are taken only when the model
                    // enables them.
                    if (_model.ShowDokuExport)
                    {
                        _DokExp_Visibility = Visibility.Visible;
                        DokumenteExportieren = _model.DokumenteExportieren;
                        DokumenteImportieren = _model.DokumenteImportieren;
                    }

                    // Hiding the FAQ removes its column and splitter and lets scrollViewer span
                    // two columns, so the content gets the freed width.
                    if (!_model.ShowFaq)
                    {
                        splitter.Visibility = Visibility.Collapsed;
                        faq.Visibility = Visibility.Collapsed;
                        help_column.Width =
                            new GridLength(0, GridUnitType.Pixel);
                        Grid.SetColumnSpan(scrollViewer, 2);
                    }

                    // _Versorgungsstatus_Visibility changes only here, so in the standard edition
                    // it always stays Collapsed.
                    if (Registrierung.FPVersionStatic != eFPVersion.FP_Standard)
                    {
                        if (_model.ShowVersorgungsstatus)
                            _Versorgungsstatus_Visibility = Visibility.Visible;
                        else
                            _Versorgungsstatus_Visibility = Visibility.Collapsed;
                    }


                    // Shows the forecast date box, bound two-way to Fall.Prognosedatum and
                    // resolved against the box's DataContext.
                    if (_model.ShowPrognosedatum)
                        ShowPrognosedatum("Fall.Prognosedatum");

                    if (_model.ShowCostAverage)
                        _CostAverage_Visibility = Visibility.Visible;

                    if (!_model.ShowFaq)
                    {
                        splitter.Visibility = Visibility.Collapsed;
                        faq.Visibility = Visibility.Collapsed;
                        help_column.Width =
                            new GridLength(0, GridUnitType.Pixel);
                        Grid.SetColumnSpan(scrollViewer, 2);
                    }

                    // Without navigation, both side columns go to width 0 and the navigation
                    // splitter is collapsed.
                    if (!_model.ShowNavigation)
                    {
                        splitter0.Visibility = Visibility.Collapsed;
                        navigation.Visibility = Visibility.Collapsed;
                        help_column.Width =
                            new GridLength(0, GridUnitType.Pixel);
                        help_column0.Width =
                            new GridLength(0, GridUnitType.Pixel);
                    }

                    // Set to null first, so the following assignment is a real DataContext change.
                    // Every binding in btns then rereads the plain Visibility and command
                    // properties.
                    btns.DataContext = null;
                    btns.DataContext = this;
                    // The drop-downs' entries sit in a popup outside the window's tree, so they
                    // get the window as DataContext here.
                    foreach (FrameworkElement entry in btnSchnittstellen.SubButtons)
                    {
                        entry.DataContext = null;
                        entry.DataContext = this;
                    }
                    foreach (FrameworkElement entry in btnkundenOptionen.SubButtons)
                    {
                        entry.DataContext = null;
                        entry.DataContext = this;
                    }
                    foreach (FrameworkElement entry in btnRechner.SubButtons)
                    {
                        entry.DataContext = null;
                        entry.DataContext = this;
                    }
                }
            }
        }


        /// <summary>
        /// The default path is Fall.Prognosedatum. The binding is two-way, so edits in the date box
        /// reach the model.
        /// </summary>
        private void ShowPrognosedatum(string bindingPath = "Fall.Prognosedatum")
        {
            PrognoseDatum.Visibility = Visibility.Visible;
            Binding b = new Binding(bindingPath);
            b.Mode = BindingMode.TwoWay;
            var be = PrognoseDatumtb.SetBinding(fpDatumBox.ValueProperty, b);
        }

        /// <summary>
        ///     Schaltflächen der FAQ einstellen
        /// </summary>
        private void FaqAusAusblenden(object param)
        {
            // Toggles the FAQ column. A visible column saves its width and collapses together with
            // its splitter; a collapsed one gets the saved width back and a 2-pixel splitter. The
            // new state is stored globally, so windows opened later start the same way through
            // InitFaq.
            if (help_column.Width != new GridLength(0))
            {
                actualWidth = help_column.Width;
                help_column.Width = new GridLength(0);
                help_columnSplitter.Width = new GridLength(0);
                XmlDataWPF.Instance.Einstellungen.Optionen.FaqAnzeigen = false;
            }
            else
            {
                help_column.Width = this.actualWidth;
                help_columnSplitter.Width = new GridLength(2);
                XmlDataWPF.Instance.Einstellungen.Optionen.FaqAnzeigen = true;
            }

            // Flushes layout for both columns, so the refit below sees their final ActualWidth.
            object o = help_column.Dispatcher.Invoke(DispatcherPriority.Render, SubWindow.EmptyDelegate);
            object o1 = help_columnSplitter.Dispatcher.Invoke(DispatcherPriority.Render, SubWindow.EmptyDelegate);
            // Example: a 300-wide FAQ column and a 255-wide navigation in a 1400-wide window give
            // windowW = 1400 - 18 - 555 - 20 = 807 before scaling.
            SetViewBox(help_column.ActualWidth + navigation.ActualWidth);
        }


        #region EINSTELLUNGEN ANZEIGEN

        /// <summary>
        /// Einstellungen bei der ViewModel-Zuweisung zusätzlich setzen
        /// </summary>
        public ViewModelBaseGUI ViewModel
        {
            get => viewModel;

            set
            {
                // A null model is ignored: the previous model stays and the window is not shown.
                if (value == null) return;
                // A view with its own DataContext keeps it; Start clears it beforehand when a
                // passed model must replace it.
                if (View.DataContext == null)
                    View.DataContext = value;
                viewModel = value;
                // Stamps the calculator on the model. The Closing handler compares this value to
                // decide whether to dispose the model.
                value.AktuellerRechner = ActualRechner;
                // The four child-window hosts and the force updater follow every model change.
                _ChildWindow1.DataContext = value;
                _ChildWindow2.DataContext = value;
                _ChildWindow3.DataContext = value;
                _ChildWindow4.DataContext = value;
                _ForceUpdater.DataContext = value;

                // Every state except Normal_ohne_Extras reads the toolbar from the model.
                // Normal_ohne_Extras instead strips navigation, Zuordnung and the FAQ column and
                // gives the content both columns.
                if (ActualState != SubWindowState.Normal_ohne_Extras)
                {
                    CheckVisibilities();
                }
                else
                {
                    navigation.Visibility = Visibility.Collapsed;
                    Zuordnung_Container.Visibility = Visibility.Collapsed;
                    splitter.Visibility = Visibility.Collapsed;
                    faq.Visibility = Visibility.Collapsed;
                    help_column.Width = new GridLength(0, GridUnitType.Pixel);

                    Grid.SetColumnSpan(scrollViewer, 2);
                }

                // Shows the window, or runs it modally, at the end of each accepted assignment and
                // attaches the size, state and load handlers.
                SetWindowPosition();
                // The model closes its window by calling ResponseHandler with true; false leaves
                // it open.
                value.ResponseHandler = new Action<bool>(a =>
                {
                    if (a == true)
                    {
                        this.Close();
                    }
                });
            }
        }



        #endregion EINSTELLUNGEN ANZEIGEN

        /// <summary>
        /// Behandelt das Zoomen
        /// </summary>
        /// <param name="help_width">ausserhalb Breite des Fensters ohne Dokuframe</param>
        private void SetViewBox(double help_width = -1)
        {
            // Fits View into the visible area with one uniform scale, computed in device pixels.
            // When help_width is given, it is the combined width of the FAQ and navigation columns
            // and replaces the scrollViewer-based width. The default -1 keeps the
            // scrollViewer-based width.
            if (View == null) return;
            // transformToDevice is the device transform captured in View_Loaded. Before that it is the default WPF
            // Matrix, which is identity, so both factors are 1.
            var scalex = transformToDevice.M11;
            var scaley = transformToDevice.M22;
            // Keeps 18 pixels free at the edge. dx and dy add fixed extras around the view: 14 in
            // width and 35 plus 18 in height.
            double margin = 18;
            // This simplifies to scrollViewer.ActualWidth - 18, converted to device pixels. At 100
            // %, a 1000-wide scrollViewer gives 982.
            double windowW = (ActualWidth - margin - (ActualWidth - scrollViewer.ActualWidth)) * scalex;//E no Rahmenbreite
            double windowH = (ActualHeight - margin - (ActualHeight - scrollViewer.ActualHeight)) * scaley;// Rahmenhöhe
            double dx = View.Width + 14;
            double dy = View.Height + 35 + 18;//+ Navi + css/Actionbutton
            var wintextzoom = 0.8;//Mindest Textzoom vorhanden, sonst zu klein.
            // Callers pass help_width right after changing the FAQ or sidebar column. The width
            // then comes from the window width minus those columns and a further 20.
            if (help_width != -1)
                windowW =
                    (ActualWidth - margin - help_width - 20) //navigation
                    * scalex;
            Console.WriteLine("WindowW: " + windowW);

            // faktorBreite is the factor that fits the view to the width, and faktorHoehe the one that fits it to the
            // height.
            var faktorBreite = (windowW - 0) / dx;
            var faktorHoehe = (windowH - 0) / dy;
            double zoomFaktor = 1;
            // justframew is the view's height when scaled to fit the width. If that still fits,
            // the width fit is used; otherwise the height fit is used, so the whole view stays
            // visible. Example: windowW 1473, dx 800 gives faktorBreite 1.84; dy 600 then needs 1105, which
            // is more than a windowH of 1023, so zoomFaktor = 1023 / 600 = 1.705.
            double justframew = dy * faktorBreite;
            // Without zoom, the content is centered and fitted to whichever side is tighter. With
            // zoom, it is left-aligned and fitted to width only, so it can grow taller than the
            // area and scroll.
            if (!XmlDataWPF.Instance.Einstellungen.Optionen.Zoom)
            {
                content.HorizontalAlignment = HorizontalAlignment.Center;
                if (justframew < windowH)
                    zoomFaktor = faktorBreite;
                else
                    zoomFaktor = faktorHoehe;
            }
            else
            {
                content.HorizontalAlignment = HorizontalAlignment.Left;
                zoomFaktor = faktorBreite;
            }

            // The 0.8 floor applies to zoomFaktor in device pixels. After the division below, the layout
            // scale at 150 % can still drop to 0.8 / 1.5 ≈ 0.53.
            if (zoomFaktor < wintextzoom)
                zoomFaktor = wintextzoom;

            // Dividing by the device scale turns the device-pixel factor into a layout scale in
            // WPF units. Continuing the worked example at 150 %: 1.705 / 1.5 ≈ 1.137.
            contentScale.LayoutTransform = new ScaleTransform(zoomFaktor / scalex, zoomFaktor / scaley);

        }


        /// <summary>
        /// Nimmt Änderung der Fenstergröße auf
        /// </summary>
        private void SetWindowPosition()
        {
            // The handlers are attached before Show or ShowDialog, so View's first Loaded event is
            // caught.
            SizeChanged += (s, e) =>
            {
                if (trigger) SetViewBox();
            };
            StateChanged += this_StateChanged;
            View.Loaded += View_Loaded;
            // Show returns at once, while ShowDialog blocks until the dialog closes, so the caller
            // continues only afterwards. Other states are not shown here.
            if (_State == SubWindowState.Normal ||
                _State == SubWindowState.Fullscreen ||
                _State == SubWindowState.Normal_ohne_Extras ||
                _State == SubWindowState.Info_ohne_Viewmodel)
                Show();
            if (_State == SubWindowState.Dialog)
            {
                // configSidebar never runs for dialogs, so the view is made visible here.
                View.Visibility = Visibility.Visible;
                ShowDialog();
            }
        }

        /// <summary>
        /// Hält die Berechnung an, solange das Fenster minimiert ist
        /// </summary>
        private void this_StateChanged(object s, EventArgs e)
        {
            // Refits after maximize and restore once View_Loaded has set trigger.
            if (trigger) SetViewBox();

            // Minimizing pauses the model's local calculation; ViewModel must be set here.
            if (WindowState == WindowState.Minimized)
            {
                ViewModel.StopLocalCalculation = true;
                return;
            }

            // On restore, a paused model resumes and recalculates once.
            if (ViewModel.StopLocalCalculation)
            {
                ViewModel.StopLocalCalculation = false;
                ViewModel.DoCalculate();
            }
        }

        /// <summary>
        /// Fenster auf dem Bildschirm mit dem Mauszeiger mittig platzieren
        /// </summary>
        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            // Sizes and centers the window on the screen under the mouse cursor. The WinForms
            // screen values are treated as device pixels and divided by the device scale to get
            // WPF units.
            var screen = System.Windows.Forms.Screen.FromPoint(System.Windows.Forms.Cursor.Position);
            WindowStartupLocation = WindowStartupLocation.Manual;
            double screenWidth = screen.WorkingArea.Width;
            double screenHeight = screen.WorkingArea.Height;
            double screenLeft = screen.WorkingArea.Left;
            double screenTop = screen.WorkingArea.Top;

            var source = PresentationSource.FromVisual(this);
            // Needs the window to be connected to a presentation source, which holds once View has
            // loaded inside it.
            transformToDevice = source.CompositionTarget.TransformToDevice;
            double scalex = transformToDevice.M11;
            double scaley = transformToDevice.M22;

            // Example: a 1920 x 1040 working area at left 0, top 0 and scale 1.25 gives width
            // 921.6 and height 665.6. Left is then 960 / 1.25 - 460.8 = 307.2, and Top is 520 /
            // 1.25 - 332.8 = 83.2.
            double width = screenWidth * 0.6 / scalex;
            double height = screenHeight * 0.8 / scaley;
            this.Width = width;
            this.Height = height;
            Left = (screenLeft + screenWidth / 2) / scalex - width / 2;
            Top = (screenTop + screenHeight / 2) / scaley - height / 2;

            SetViewBox();
            // Set only after the first fit, so SizeChanged and StateChanged cannot fit the view
            // before transformToDevice holds the real device transform.
            trigger = true;

            // BackSidebarCommand re-adds View and so triggers this handler again; the flag stops
            // that second run from maximizing.
            if (_State == SubWindowState.Fullscreen && !nicht_auto_maximieren)
                WindowState = WindowState.Maximized;

            // Brings the window to the front after sizing, without pinning it.
            FPActivate();
            // Cleared so that a later Loaded event maximizes a Fullscreen window again.
            nicht_auto_maximieren = false;
        }
    }
}
