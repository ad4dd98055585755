/*
 * Runs the application's main window. The constructor and the Loaded handler restore the saved
 * window geometry and colours, read the command line, match the stored tool list against the five
 * calculator menus, and start the news, release-note and update checks. Menus and typed letters
 * open calculators through SubWindow or a filter view. Open, save, print, update and support
 * dialogs appear one at a time in the _ChildWindow host, and Registrierung.IsOpenSaveUsed and
 * IsActualSearchingForUpdates pause keyboard filtering while they are shown. Case handling goes
 * through XmlDataWPF.Instance, and closing passes through MainWindow_Closing, Speichern and
 * EndClose.
 */
using Finanzplaner.MessageBox;
using Finanzplaner.ViewModel;
using Finanzplaner.Data;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Shapes;
using FinanzplanerWPF.Common;
using System.Windows.Media.Animation;
using FinanzplanerWPF;
using System.Text;
using Steuerelemente;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    
    sealed partial class MainWindow : Window
    {
        #region private Fields
        /// <summary>
        /// Calculator name from a '-rechner' argument, already normalised by ToCompareString in
        /// GetCommandLineArgs. StartRechner reads it once from the Loaded handler, and an empty
        /// value means no calculator opens at start.
        /// </summary>
        private string startRechnerName = string.Empty;
        /// <summary>
        /// Choice made in the last exit prompt. ShowAbfrageDialog_Beenden stores the dialog's
        /// CloseMode here, and the cancel handler of the save dialog sets it to Abbrechen.
        /// </summary>
        private Common.AbfrageDialog.eCloseMode LocalCloseMode;
        /// <summary>
        /// Re-entry guard for MainWindow_Closing. It is true while the exit prompt has been
        /// answered and a save is pending, so the Close() that Speichern issues after writing skips
        /// the prompt and goes straight to EndClose.
        /// </summary>
        private bool isClosing = false;
        /// <summary>
        /// Set once an update notice has been shown, and the periodic timer skips its search while
        /// it is true. Only a manual search from the update menu entry clears it again.
        /// </summary>
        private bool _updatehinweisWeggeklickt = false;
        /// <summary>
        /// True while a manual update search or its result view is active. The key handler in
        /// InitFilterbox ignores typing during that time, and OnChildWindowCloseAction resets the
        /// flag.
        /// </summary>
        private bool IsActualSearchingForUpdates = false;

        /// <summary>
        /// Pack URI of the built-in logo. SetTitleAndLogo uses it for imgLogo2, and SetOption uses
        /// it for imgLogo when no custom logo path is configured.
        /// </summary>
        private const string PathLogo = "pack://application:,,,/Bilder/Allgemein/logo_fp.png";

        /// <summary>
        /// Animations that scroll the auto-hiding main menu in and out, fetched from resources in
        /// FinanzplanerLoadedEvent. The M storyboards are aimed at viewbox and the H storyboards at
        /// TopGrid, and each pair is started together so both parts move at once.
        /// </summary>
        private Storyboard _scrollMenuInStoryboardM;
        private Storyboard _scrollMenuOutStoryboardM;
        private Storyboard _scrollMenuInStoryboardH;
        private Storyboard _scrollMenuOutStoryboardH;
        /// <summary>
        /// True while the main menu is scrolled out of view. It changes only in the Completed
        /// handler of an M storyboard, not when an animation starts, so during a slide it still
        /// shows the previous state.
        /// </summary>
        private bool _isScrollMenuHided = false;

        #endregion

        /// <summary>
        /// The order of calls matters. The Loaded handler is attached before InitializeComponent,
        /// and SetPosition runs before CheckResolution so the maximise test sees the clamped size.
        /// GetCommandLineArgs precedes GetAllTools and InitMenus(true), which match the tool list
        /// against the menus. Work that needs the window handle, the storyboard resources or
        /// App.MainWindow is left to the Loaded handler.
        /// </summary>
        public MainWindow()
        {
            // Event der fertig Finanzplaner geladen ist
            this.Loaded += (s, e) =>
            {
                // FinanzplanerLoadedEvent is what assigns App.MainWindow, so the title for a case
                // loaded during construction is applied only here, and only if the last customer
                // file still exists.
                FinanzplanerLoadedEvent();
                if (XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde != null)
                    if (File.Exists(XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde))
                        SetTitel(XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde);
            };

            //Öffnen des MainWindows!
            InitializeComponent();
            SetPosition();
            // The XAML bindings read the registration properties below from the window itself.
            this.DataContext = this;
            this.SizeChanged += MainWindow_SizeChanged;
            // MainWindow_Closing can cancel a close in order to show the save dialog first; see
            // isClosing for how the second close attempt is told apart.
            Closing += MainWindow_Closing;
            StateChanged += MainWindow_StateChanged;
            InitCommands();
            // This can load a case, switch on save-always mode or apply the fixed 'rl' preset. It
            // runs before GetAllTools, so the Aktiv flags set by the preset survive, because
            // CheckTool only updates sort positions on entries that already exist.
            GetCommandLineArgs();
            SetTitleAndLogo();
            ClearDruckvorschau();
            GenerateFolderVorgaben();
            VVM.InitVVM();
            InitFilterbox();
            // Brings the stored tool list up to date before InitMenus(true) matches it against the
            // menu items. IsInvisible later reads each tool's Aktiv flag to decide which menu
            // entries stay visible.
            GetAllTools();
            InitMenus(true);
            // Runs after SetPosition, so the restored and clamped size is what gets compared with
            // the virtual screen.
            CheckResolution();
            SetMenuHoverEffect();
            CheckNews();
            // The accident tariffs are copied at start only for the AllIn edition.
            if (Registrierung.FPVersionStatic == eFPVersion.AllIn)
            {
                UnfallTarife unfalltarife = new UnfallTarife();
                unfalltarife.CopyTarife();
            }
            // When the product number equals this fixed value, a message box appears and the
            // constructor returns at once. Design colours, the customer button, the splash screen,
            // the version texts and the old-options check are then all skipped, while the Loaded
            // handler attached at the top still runs.
            if (Registrierung.Produktnummer == "1234567890")
            {
                System.Windows.MessageBox.Show("DAS IST DIE INTEROP VERSION!!!!");
                return;
            }

            // The release-notes button always opens the notes in a normal window, whatever the
            // stored version string says.
            releaseNotes.MyClick = new DelegateCommand(a => { new SubWindow(eRechner.RRleaseNotes, SubWindowState.Normal); });

            // Writes the stored colours into the shared brush resources. The window background
            // that SetOption binds with SetResourceReference follows these changes.
            LoadDesign();
            RefreshCustomerButton();
            InitSplashScreen();
            version.Text = FPVersionConverter.Convert(Registrierung.FPVersionStatic);
            VersionInfo.Text = GetVersionInfo();
            // Attached last, so it runs after the first Loaded handler, which has already applied
            // the options through FinanzplanerLoadedEvent.
            Loaded += MainWindow_CheckOldOptions;
        }
        /// <summary>
        /// Shortcut to the registration data in the shared settings. Every property below reads it
        /// on each get, so a binding or RefreshRegButton gets the registration state at the moment
        /// it asks.
        /// </summary>
        public Registrierung Registrierung
        {
            get { return XmlDataWPF.Instance.Einstellungen.Registrierung; }
        }
        /// <summary>
        /// Returns Hidden rather than Collapsed, so the legend keeps its layout space when it is
        /// switched off.
        /// </summary>
        public Visibility ZeigeLegende
        {
            get
            {
                if (this.Registrierung.ZeigeLegende)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
        }
        /// <summary>
        /// Falls back to a fixed German "not registered" text while Registrierungsstatus is false.
        /// </summary>
        public string RegVollerName
        {
            get
            {
                if (this.Registrierung.Registrierungsstatus)
                    return this.Registrierung.VollerName;
                else
                    return "Nicht Registriert";
            }
        }
        /// <summary>
        /// Unregistered installations show AktivText in the company line instead of the company
        /// name.
        /// </summary>
        public string RegFirma
        {
            get
            {
                if (this.Registrierung.Registrierungsstatus)
                    return this.Registrierung.Firma;
                else
                    return this.Registrierung.AktivText;
            }
        }
        /// <summary>
        /// Green marks an unregistered installation and black a registered one. A new brush is
        /// created on every read, and anything assigned to the property is ignored.
        /// </summary>
        public SolidColorBrush Color
        {
            get
            {
                if (!this.Registrierung.Registrierungsstatus)
                    return new SolidColorBrush(Colors.Green);
                else
                    return new SolidColorBrush(Colors.Black);
            }
            set
            {
            }
        }
        /// <summary>
        /// The logic is inverted here: the text is visible only while Registrierung.Aktiv is false.
        /// </summary>
        public Visibility RegTextVisible
        {
            get
            {
                if (this.Registrierung.Aktiv)
                    return Visibility.Hidden;
                else
                    return Visibility.Visible;
            }
        }
        /// <summary>
        /// The product number text shows only when the installation is registered; Hidden keeps its
        /// layout slot.
        /// </summary>
        public Visibility ProduktnummerTextVisible
        {
            get
            {
                if (this.Registrierung.Registrierungsstatus)
                    return Visibility.Visible;
                else
                    return Visibility.Hidden;
            }
        }
        #region Commands

        /// <summary>
        /// One command shared by all five calculator menus. InitMenus creates it before
        /// CheckInitMenu hands it to each menu.
        /// </summary>
        private ICommand MenuClick { get; set; }

        /// <summary>
        /// Created in InitCommands. ShowChildWIndow hands it to child windows as their close
        /// command, or as the save command for the options window.
        /// </summary>
        public ICommand OnChildWindowClose { get; set; }

        #endregion

        #region Methods
        
        /// <summary>
        /// Empties the child host so that ShowChildWIndow and the filter key handler accept new
        /// content again. It also ends the update-search state that blocks typing.
        /// </summary>
        internal void OnChildWindowCloseAction(object a)
        {
            _ChildWindow.Content = null;
            IsActualSearchingForUpdates = false;
        }

        /// <summary>
        /// The host holds at most one child window. If content is already present the call does
        /// nothing, so an update result arriving while another dialog is open is dropped. The
        /// options window closes through its save command and every other window through its kill
        /// command; both are wired to OnChildWindowClose.
        /// </summary>
        private void ShowChildWIndow(eRechner rechner, ViewModelBase vm = null)
        {
            if (_ChildWindow.Content != null)
                return;

            var childWindow = new Rechner.ChildWindow(rechner, vm, null, null, "");

            if(rechner != eRechner.Optionen)
                childWindow.KillCommand = OnChildWindowClose;
            else //die Optionen verwenden den Speichern-Button
            {
                childWindow.UseSaveCommand = true;
                childWindow.SaveCommand = OnChildWindowClose;
            }

            _ChildWindow.Content = childWindow;
        }

        #endregion

        #region private Methods

        /// <summary>
        /// Copies each stored colour string into the application brush resource named by the second
        /// argument. Some brushes are derived rather than stored: UiFocusBackgroundBrush is
        /// UiFocusColor shifted by 50 and passed through its string form, and the four menu brushes
        /// are MenuColor2 shifted by +30, −30, −10 and −30. Changing MenuColor2 therefore recolours
        /// all four menu brushes together.
        /// </summary>
        private void LoadDesign()
        {
            Options options = XmlDataWPF.Instance.Einstellungen.Optionen;
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.WindowBackgroundColor), "WindowBackgroundBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.BackgroundColor), "BackgroundBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.RectBackgroundColor), "RectBackgroundBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.BorderColor), "BorderBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.ForegroundColor), "ForegroundBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.UiBackgroundColor), "UiBackgroundBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.UiForegroundColor), "UiForegroundBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.UiFocusColor), "UiFocusBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(ColorHelp.ConvertColorToString(ColorHelp.ColorDarkenLighten(options.UiFocusColor, 50))), "UiFocusBackgroundBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.UiHoverColor), "UiHoverBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.UiBorderColor), "UiBorderBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.MenuColor), "MenuColor");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.MenuColor2), "MenuColor2");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.MainBackgroundColor), "MainBackgroundBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.LogoBackgroundColor), "LogoBackgroundBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(options.LogoBorderColor), "LogoBorderBrush");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ColorDarkenLighten(options.MenuColor2, 30), "TopMenuBrush1");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ColorDarkenLighten(options.MenuColor2, -30), "TopMenuBrush2");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ColorDarkenLighten(options.MenuColor2, -10), "CenterMenuBrush1");
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ColorDarkenLighten(options.MenuColor2, -30), "CenterMenuBrush2");
        }

        /// <summary>
        /// Loads the news list and re-renders the badge whenever an item's read state changes.
        /// Items dated more than 90 days before now are removed before the first render: an item
        /// from 91 days ago is dropped, one from 89 days ago stays.
        /// </summary>
        private void CheckNews()
        {
            NewsObject.Load();
            NewsObject.Instance.Liste.GelesenChanged += delegate() { SetNewsInfo(); };
            int del = NewsObject.Instance.Liste.AllNews.RemoveAll(x => x.Datum < DateTime.Now.Subtract(new TimeSpan(90, 0, 0, 0)));

            // löscht eintrag wegen fehlerbehebung
            int del2 = NewsObject.Instance.Liste.AllNews.RemoveAll(x => x.Datum.Day == 28 && x.Datum.Month == 4 && x.Datum.Year == 2017);
            
            SetNewsInfo();
        }
        /// <summary>
        /// Switches the news button and banner based on the unread count. At 0 the button turns
        /// grey, the banner collapses and the viewbox loses its 30-pixel bottom margin. At 1 the
        /// singular text is used; otherwise the count is inserted, so 3 gives "3 neue Nachrichten".
        /// </summary>
        private void SetNewsInfo()
        {
            var count = NewsObject.GetUngelesen();
            btnNews.Content = "News";
            if (count == 0)
            {
                btnNews.SetGray = true;
                NewsInfoContainer.Visibility = Visibility.Collapsed;
                // The top margin here is always 80. FinanzplanerLoadedEvent calls this after
                // SetOption, so this margin replaces the 10-pixel top margin that SetOption sets
                // for a hidden main menu.
                viewbox.Margin = new Thickness(15, 80, 15, 0);
            }
            else
            {
                NewsInfoContainer.Visibility = Visibility.Visible;
                viewbox.Margin = new Thickness(15, 80, 15, 30);
                btnNews.SetGray = false;
                if (count == 1)
                {
                    NewsInfoText.Text = "1 neue Nachricht vorhanden";
                    btnNews.Content = count + " neue Nachricht";
                }
                else
                {
                    NewsInfoText.Text = count + " neue Nachrichten vorhanden";
                    btnNews.Content = count + " neue Nachrichten";
                }
            }
            
        }
        /// <summary>
        /// If the statistics file exists, a counter constructed with false is filled from the file
        /// and SetCurrentCounter is called on it. Otherwise a counter constructed with true is
        /// written immediately, so the file exists on the next start. EndClose saves the counter
        /// again on exit.
        /// </summary>
        private void InitRechnerStatistik()
        {
            XmlFiles xmlFiles = new XmlFiles();
            if (File.Exists(xmlFiles.StatistikFilename))
            {
                //Statistik laden
                XMlWriterReader xmlWriterReader = new XMlWriterReader();

                XmlDataWPF.Instance.XmlData.StatistikCounter = new StatistikCounter(false);

                xmlWriterReader.LoadCounterStatistik(XmlDataWPF.Instance.XmlData.StatistikCounter);

                XmlDataWPF.Instance.XmlData.StatistikCounter.SetCurrentCounter();
            }
            else
            {
                //neue Statistik erzeugen und speichern
                XmlDataWPF.Instance.XmlData.StatistikCounter = new StatistikCounter(true);

                SaveRechnerStatistik();
            }
        }

        /// <summary>
        /// Writes the shared statistics counter through XMlWriterReader; it is called at first
        /// creation and again from EndClose.
        /// </summary>
        private void SaveRechnerStatistik()
        {
            //Statistik speichern
            XMlWriterReader xmlWriterReader = new XMlWriterReader();
            xmlWriterReader.SaveCounterStatistik(XmlDataWPF.Instance.XmlData.StatistikCounter);


        }

        //event handler für finaznplaner loaded ist fertig
        private void FinanzplanerLoadedEvent()
        {
            // Runs once from the Loaded handler, when the named elements, resources and the window
            // handle are available. FindResource throws if one of the storyboard keys is missing.
            _scrollMenuInStoryboardM = FindResource("ScrollMenuInM") as Storyboard;
            _scrollMenuOutStoryboardM = FindResource("ScrollMenuOutM") as Storyboard;
            _scrollMenuInStoryboardH = FindResource("ScrollMenuInH") as Storyboard;
            _scrollMenuOutStoryboardH = FindResource("ScrollMenuOutH") as Storyboard;

            // Turns on the new print path; Customer_Drucken_Click does nothing while this flag is
            // false.
            KernSingleton.Instance.use_new_printers = true;

            // The mouse handler below captures _change and sets it while a scroll animation is
            // running, so moving the pointer during a slide cannot start a second one. The
            // Completed handler of the M storyboard clears the flag and updates
            // _isScrollMenuHided.
            bool _change = false;

            window.MouseMove += (ss, ee) =>
            {
                // Only the vertical pointer position counts, and the two thresholds give a dead
                // zone. A hidden menu scrolls in when the pointer is within 20 pixels of the top,
                // and a shown menu scrolls out once the pointer is 100 pixels or more below. At y
                // = 50 neither state changes.
                var pos = Mouse.GetPosition(this).Y;
                if (_isScrollMenuHided)
                {
                    if (pos <= 20 && _change == false)
                        if (XmlDataWPF.Instance.Einstellungen.Optionen.HideMainMenu)
                        {
                            _change = true;
                            Storyboard.SetTarget(_scrollMenuInStoryboardM, viewbox);
                            Storyboard.SetTarget(_scrollMenuInStoryboardH, TopGrid);
                            _scrollMenuInStoryboardM.Completed += (sender, e) => { _change = false; _isScrollMenuHided = false; };
                            _scrollMenuInStoryboardM.Begin();
                            _scrollMenuInStoryboardH.Begin();
                        }
                }
                if (!_isScrollMenuHided)
                {
                    // The menu stays put while any of the three sub-menus is open, so an open
                    // drop-down is never scrolled away under the pointer.
                    var b = submenu1.IsOpen || submenu2.IsOpen || submenu3.IsOpen;
                    if (pos >= 100)
                        if (_change == false)
                        {
                            if (XmlDataWPF.Instance.Einstellungen.Optionen.HideMainMenu & !b)
                            {
                                _change = true;
                                Storyboard.SetTarget(_scrollMenuOutStoryboardM, viewbox);
                                Storyboard.SetTarget(_scrollMenuOutStoryboardH, TopGrid);
                                _scrollMenuOutStoryboardM.Completed += (sender, e) => { _change = false; _isScrollMenuHided = true; };
                                _scrollMenuOutStoryboardM.Begin();
                                _scrollMenuOutStoryboardH.Begin();
                            }
                        }
                }
            };

            // Builds the document-template sub-menu from the Vorlagen folder. The click handler
            // rebuilds it on every click, so files added while the program runs show up.
            InitDokumentenverwaltung();

            submenu1.Click += (sender, e) =>
            {
                InitDokumentenverwaltung();
                submenu1.BuildMenu();
            };

            SetOption(true);

            SetNewsInfo();
            // The usage statistics are loaded or created before StartRechner can open a
            // calculator.
            InitRechnerStatistik();

            //Starte Rechner nach Startparameter
            StartRechner();

            //Release-Notes anzeigen, wenn nicht die Datei c:\no_release_notes.txt vorhanden ist
            if (!File.Exists("c:\\no_release_notes.txt"))
            {
                // Release notes open only when the stored SoftwareVersion differs from the running
                // one, and the news window opens when unread items remain. Both are skipped when
                // the marker file on drive C exists.
                StartReleaseNotes();
                if (NewsObject.GetUngelesen() != 0)
                    new SubWindow(eRechner.NewsReader, SubWindowState.Normal);
            }

            // Fensterhandle an das Hauptfenster übergeben
            IntPtr ptrWinHandle = new WindowInteropHelper(this).Handle;
            System.Windows.Application.Current.MainWindow.Tag = ptrWinHandle;

            // SetPosition can set Maximized before the StateChanged handler is attached, so the
            // handler is run once by hand to sync the sub-window state and the header widths.
            MainWindow_StateChanged(null, null);

            
            // Clears ViewModelBase.DisablePropertyChanged once the window has finished loading.
            ViewModelBase.DisablePropertyChanged = false;

            // Until this assignment, App.MainWindow does not refer to this window. OpenSubWindow
            // and LoadLastCaseIfOptionIsSet depend on it, which is why a case loaded during
            // construction sets no title itself.
            App.MainWindow = this;

            // If the assembly's write time cannot be read, the age stays zero and the build counts
            // as current. A build last written more than 90 days ago is treated as old and gets
            // update searches even when AutoUpdate is off.
            TimeSpan assemblyAge = default(TimeSpan);
            try
            {
                assemblyAge = DateTime.Now - File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);
            }
            catch
            { }
            bool isOldVersion = assemblyAge.TotalDays > 90;

            if (XmlDataWPF.Instance.Einstellungen.Optionen.AutoUpdate || isOldVersion)
            {
                // Every 900 seconds (15 minutes) the timer runs a silent update search, unless an
                // update notice has already been shown. The timer itself keeps ticking for as long
                // as the window exists.
                var dt = new DispatcherTimer();
                dt.Tick += (s, ev) =>
                    {
                        if(!_updatehinweisWeggeklickt)
                            SearchForUpdatesAsync(true);
                    };
                dt.Interval = new TimeSpan(0, 0, 900);
                dt.Start();
            }

            if (XmlDataWPF.Instance.Einstellungen.Optionen.AutoUpdate || isOldVersion)
            {
                // One silent search runs immediately, on top of the timer. With startup true, only
                // a found update produces a window.
                SearchForUpdatesAsync(true);
            }
        }

        /// <summary>
        /// Wires the static icon buttons to open external pages through ProcessHelper and creates
        /// OnChildWindowClose. It runs in the constructor, before any child window can be shown.
        /// </summary>
        private void InitCommands()
        {
            //hier die Commands der statischen Icons intializen
            facebook.Command = new DelegateCommand(x => MiddlewareModel.Allgemein.ProcessHelper.OpenFile("https://www.facebook.com/velsavik"));
            workshops.Command = new DelegateCommand(x => MiddlewareModel.Allgemein.ProcessHelper.OpenFile("http://velsavik.example/download/Anmeldung_Workshops_2017.pdf"));
            OnChildWindowClose = new DelegateCommand(OnChildWindowCloseAction);
        }

        /// <summary>
        /// Creates the per-user folders for saved defaults, employers, property data, print presets
        /// and advice documentation under UserFiles. CreateFolder ignores failures, so a location
        /// that cannot be written just leaves the folders missing.
        /// </summary>
        private void GenerateFolderVorgaben()
        {
            //Verzeichnisse anlegen für die Ablage der Vorgaben etc.
            var xmlFiles = new XmlFiles();
            CreateFolder(xmlFiles.UserFiles + "\\bAV-Vorgaben");
            CreateFolder(xmlFiles.UserFiles + "\\HUKS");
            CreateFolder(xmlFiles.UserFiles + "\\Kosten-Vorgaben");
            CreateFolder(xmlFiles.UserFiles + "\\Arbeitgeber");
            CreateFolder(xmlFiles.UserFiles + "\\Objektdaten");
            CreateFolder(xmlFiles.UserFiles + "\\Druckvorgaben");
            CreateFolder(xmlFiles.UserFiles + "\\Beratungsdokumentationen");
        }

        /// <summary>
        /// True while the filter view opened by typing is shown; that view's close command resets
        /// it.
        /// </summary>
        bool filter = false;
        /// <summary>
        /// Turns typing anywhere in the window into a calculator search. A key counts only when no
        /// open/save dialog, update search or child window is active. KeyConverter turns the A key
        /// into "A", which passes the single-letter test and puts "a" into an empty filter box.
        /// Enter ("Enter") or a digit key ("D1") is longer than one character and just clears the
        /// box.
        /// </summary>
        private void InitFilterbox()
        {
            //Hier werden die statischen Events der Filterbox gesetzt
            
            filterBox.Focus();
            
            // Pulls keyboard focus back to the filter box whenever anything in the window gains
            // focus, except while an open/save dialog needs the keyboard.
            this.GotFocus += (s, e) =>
                {
                    if (!Registrierung.IsOpenSaveUsed)
                    {
                        filterBox.Focus();
                    }
                };

            this.PreviewKeyUp += (s, e) =>
                {
                    if (!Registrierung.IsOpenSaveUsed)
                        if (!IsActualSearchingForUpdates && _ChildWindow.Content == null)
                        {
                            var kConvert = new KeyConverter();
                            string key = kConvert.ConvertToString(e.Key);
                            if (!filter && key.Length == 1 && char.IsLetter(key, 0))
                            {
                                if (filterBox.Text == "")
                                {
                                    filterBox.Text = key.ToLower();
                                }
                                // The filter view gets all five menus so it can search their
                                // items. A single close command animates the child window out,
                                // clears the host and refocuses an emptied filter box.
                                MainWindowFilterView fv = new MainWindowFilterView(Menu1, Menu2, Menu3, Menu4, Menu5, filterBox.Text);
                                ChildWindow cw = new ChildWindow(fv, null, null, null, "Rechner öffnen");
                                ICommand cmd = new DelegateCommand(a =>
                                {
                                cw.OutAnimation(false, true);
                                _ChildWindow.Content = null;
                                filter = false;
                                filterBox.Text = "";
                                filterBox.Focus();
                                });
                                fv.CloseCommand = cmd;
                                cw.KillCommand = cmd;
                                _ChildWindow.Content = cw;
                                filter = true;
                            }
                            else
                                filterBox.Text = "";
                        }
                };
        }

        /// <summary>
        /// Deletes print-preview PDFs left in the TEMP folder, but only the numbered names 0 to 99.
        /// Files that are still locked are skipped silently and stay.
        /// </summary>
        private void ClearDruckvorschau()
        {
            //Löscht konvertierte temporäre Dokumente für die Druckvorschau
            for (int i = 0; i < 100; i++)
            {
                string filename = Environment.GetEnvironmentVariable("temp") + "\\fp_print_temp_" +  i + ".pdf";
                if (File.Exists(filename))
                {
                    try
                    {
                        File.Delete(filename);
                    }
                    catch
                    {}
                }
            }
        }

        /// <summary>
        /// Loads the built-in logo and the edition text, then rebuilds the window title.
        /// </summary>
        private void SetTitleAndLogo()
        {
            imgLogo2.Source = new BitmapImage(new Uri(PathLogo, UriKind.Absolute));

            version.Text = FPVersionConverter.Convert(Registrierung.FPVersionStatic);
            SetTitel("");
        }

        /// <summary>
        /// Builds the title from the edition and the assembly's major version. Standard and Basic
        /// get their own names, and every other edition gets "PROfessional". A Basic edition at
        /// version 7.2 gives "Finanzplaner Software Basic 7".
        /// </summary>
        public void SetTitel(string filename)
        {
                Assembly ass = Assembly.GetExecutingAssembly();

                string title = "Finanzplaner Software ";

                if (Registrierung.FPVersionStatic == eFPVersion.Standard)
                    title += "Standard ";
                else if (Registrierung.FPVersionStatic == eFPVersion.Basic)
                    title += "Basic ";
                else
                    title += "PROfessional ";

                title += ass.GetName().Version.Major;

                window.Title = title;
        }

        /// <summary>
        /// Every argument, including the executable path at index 0, is checked against the flags
        /// first; only unmatched arguments after index 0 are treated as files. A file is loaded
        /// only if it exists, and otherwise the last case is loaded if that option is on. Any
        /// exception, for example a bare "-rechner" where Substring(9) runs past the end, also
        /// falls back to loading the last case.
        /// </summary>
        private void GetCommandLineArgs()
        {
            try
            {
                string[] arguments = Environment.GetCommandLineArgs();

                string savingAlways = string.Empty;

                for (int i = 0; i < arguments.Length; i++)
                {
                    if (arguments[i].StartsWith("-rechner"))
                        startRechnerName = ToCompareString(arguments[i].Substring(9));
                    else if (arguments[i].Contains("savealways"))
                        XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode = true;
                    else if (arguments[i].Contains("forcexmlgeneration"))
                        XmlDataWPF.Instance.Einstellungen.Optionen.ForceXmlGeneration = true;
                    else if (arguments[i].ToLower() == "rl")//setzt die Daten für die FennovelVersicherung
                    {
                        // The "rl" argument, in any case, applies the fixed preset written by the
                        // method called here.
                        SetFennovelVersicherungDaten();
                    }
                    else if (i > 0) // Skip the first argument that is the launched assembly
                    {
                        string fileToOpen = arguments[i];

                        // A leading dash is dropped, so "-kunde.fppx" opens "kunde.fppx".
                        if (fileToOpen.StartsWith("-"))
                            fileToOpen = fileToOpen.Substring(1);

                        fileToOpen = fileToOpen.Trim();

                        if (File.Exists(fileToOpen))
                        {
                            savingAlways = fileToOpen;
                            // Files ending in .fpk go through the legacy loader, and all other
                            // files through fall_laden with an error callback and a warning
                            // callback.
                            if (fileToOpen.ToLower().EndsWith(".fpk"))
                            {
                                XmlDataWPF.Instance.fpk_altfall_laden(fileToOpen);
                            }
                            else
                            {
                                bool error = false;
                                XmlDataWPF.Instance.fall_laden(ss => { error = true; MessageBoxHelper.Error(ss, "Fehler beim laden"); }, ss => { MessageBoxHelper.Warning(ss, "Wichtiger Hinweis"); }, fileToOpen);

                                // A load error returns at once. Later arguments are not processed,
                                // and the save-always file set after the loop is not applied.
                                if (error)
                                {
                                    return;
                                }
                                UIHelper.CreateLoadedCases(fileToOpen);
                            }

                            // The raw argument is stored first. After the loop it is replaced by
                            // the trimmed path of the last file that existed.
                            if (XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode)
                                XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysModeFile = arguments[i];

                            CheckPrognosedatum();
                        }
                        else
                        {
                            LoadLastCaseIfOptionIsSet();
                        }
                    }
                }
                if (XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode && savingAlways != string.Empty)
                    XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysModeFile = savingAlways;
                // Only a command line with nothing after the executable loads the last case here;
                // flags such as "savealways" on their own leave the case untouched.
                if (arguments.Length == 1)
                    LoadLastCaseIfOptionIsSet();
            }
            catch
            {
                LoadLastCaseIfOptionIsSet();
            }
        }

        /// <summary>
        /// Merges a tool definition into the stored list, matching on menu title and item name. An
        /// existing entry only takes the new sort positions and keeps its Aktiv state and other
        /// settings, while a missing entry is appended as given.
        /// </summary>
        private void CheckTool(Tool tool)
        {
            foreach (Tool tool2 in XmlDataWPF.Instance.Einstellungen.Optionen.Tools)
            {
                if (tool2.MenuTitel == tool.MenuTitel)
                if (tool2.ItemName == tool.ItemName)
                {
                    tool2.Sort1 = tool.Sort1;
                    tool2.Sort2 = tool.Sort2;
                    return;
                }
            }

            XmlDataWPF.Instance.Einstellungen.Optionen.Tools.Add(tool);
        }

        /// <summary>
        /// First removes entries whose name or menu no longer exists, then registers every current
        /// item with its menu number and a running position. In menu 1, "Förderanalyse" gets (1, 1)
        /// and "Versorgungsstatus" gets (1, 2), so inserting an entry shifts every position after
        /// it. Finally the list is sorted with Tool's own comparison.
        /// </summary>
        private void GetAllTools()
        {
            // Iterates backwards so that RemoveAt does not skip the element that follows a removed
            // one.
            for (int i = XmlDataWPF.Instance.Einstellungen.Optionen.Tools.Count - 1; i >= 0; i--)
            {
                Tool tool = XmlDataWPF.Instance.Einstellungen.Optionen.Tools[i];
                if (tool.MenuTitel == "Altersvorsorge-Rechner" && tool.ItemName == "LV-/RV-Analyse")
                {
                    XmlDataWPF.Instance.Einstellungen.Optionen.Tools.RemoveAt(i);
                }
                else if (tool.MenuTitel == "Aha-Effekte" && tool.ItemName == "Erbschaftsteuer-Rechner")
                {
                    XmlDataWPF.Instance.Einstellungen.Optionen.Tools.RemoveAt(i);
                    continue;
                }
                else if (tool.MenuTitel == "Finanz-Rechner" && tool.ItemName == "LV-/RV-Analyse - kündigen?")
                {
                    XmlDataWPF.Instance.Einstellungen.Optionen.Tools.RemoveAt(i);
                }
                else if (tool.MenuTitel == "Aha-Effekte" && tool.ItemName == "LV QuickCheck 2015")
                {
                    XmlDataWPF.Instance.Einstellungen.Optionen.Tools.RemoveAt(i);
                }
            }
            int sub;

            #region Menu 1
            sub = 1;

            CheckTool(new Tool("Altersvorsorge-Rechner", "Förderanalyse", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "Versorgungsstatus", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "Ruhestandsplanung", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "Anforderungsprofil", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "Bedarf und Liquidität", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "Riester-Rechner", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "Basis-Rente (Rürup)", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "Gehaltsrechner / bAV", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "AgSt, Kosten, FLV vs. Fonds", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "LV Rechner", 1, sub++ ));
            // This item name was removed above from the "Finanz-Rechner" menu, so the tool
            // effectively moves to this menu and keeps its settings only if it already existed
            // here.
            CheckTool(new Tool("Altersvorsorge-Rechner", "LV-/RV-Analyse - kündigen?", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "VermögensStrukturAnalyse", 1, sub++ ));
            CheckTool(new Tool("Altersvorsorge-Rechner", "Privatbilanz", 1, sub++ ));

            #endregion

            #region Menu 2
            sub = 1;

            CheckTool(new Tool("Steuer und Sozialversicherung", "Netto-Renten-Rechner", 2, sub++));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Einkommensteuerrechner", 2, sub++));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Faktorverfahren", 2, sub++));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Altersrenten-Check", 2, sub++ ));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Altersrenten-Prognose", 2, sub++ ));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Pensions-Rechner", 2, sub++ ));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Erwerbsminderungsrente", 2, sub++ ));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Hinterbliebenenrente", 2, sub++ ));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Krankentagegeldrechner", 2, sub++ ));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Pflegetagegeldrechner", 2, sub++ ));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Unfall-Renten-Rechner", 2, sub++ ));
            CheckTool(new Tool("Steuer und Sozialversicherung", "Versorgungswerk-Rente", 2, sub++ ));

            #endregion

            #region Menu 3
            sub = 1;

            CheckTool(new Tool("Aha-Effekte", "Cost-Average-Effekt", 3, sub++ ));
            CheckTool(new Tool("Aha-Effekte", "Inflationsrechner", 3, sub++ ));
            CheckTool(new Tool("Aha-Effekte", "Sparzielfinanzierung", 3, sub++ ));
            CheckTool(new Tool("Aha-Effekte", "LV QuickCheck 2017", 3, sub++ ));
            CheckTool(new Tool("Aha-Effekte", "Vorsorgeverfügungen", 3, sub++ ));
            CheckTool(new Tool("Aha-Effekte", "Erbschafts-/ Schenkungsst.", 3, sub++ ));
            CheckTool(new Tool("Aha-Effekte", "Erbfolge", 3, sub++ ));
            CheckTool(new Tool("Aha-Effekte", "Gewerbesteuer-Rechner", 3, sub++ ));
            CheckTool(new Tool("Aha-Effekte", "PKV vs. GKV", 3, sub++ ));
            CheckTool(new Tool("Aha-Effekte", "HUKS-Versicherungen", 3, sub++ ));
            

            #endregion

            #region Menu 4
            sub = 1;

            CheckTool(new Tool("Tabellen und Charts", "Bevölkerungspyramide", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "Rentenbesteuerung", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "SV-Rechengrößen", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "Bundesbesoldungstabellen", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "Lebenserwartung", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "Pfändungsschutz", 4, sub++));
            CheckTool(new Tool("Tabellen und Charts", "Produktübersicht", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "Historische Charts", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "DAX-, Gold-, REX-Chart", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "Umlaufrendite", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "Einkommensentwicklung", 4, sub++ ));
            CheckTool(new Tool("Tabellen und Charts", "Deckungsstock LV", 4, sub++ ));

            #endregion

            #region Menu 5
            sub = 1;

            CheckTool(new Tool("Finanz-Rechner", "Multitool", 5, sub++ ));
            CheckTool(new Tool("Finanz-Rechner", "Tabellenrechner", 5, sub++ ));
            CheckTool(new Tool("Finanz-Rechner", "Prämiensparen", 5, sub++ ));
            CheckTool(new Tool("Finanz-Rechner", "Kapitalkonto", 5, sub++ ));
            CheckTool(new Tool("Finanz-Rechner", "Renditerechner", 5, sub++ ));
            CheckTool(new Tool("Finanz-Rechner", "Kosten-Rechner", 5, sub++));
            CheckTool(new Tool("Finanz-Rechner", "Finanzierungsrechner", 5, sub++));
            CheckTool(new Tool("Finanz-Rechner", "Zinswaage", 5, sub++ ));
            CheckTool(new Tool("Finanz-Rechner", "Vorfälligkeitsrechner", 5, sub++ ));
            CheckTool(new Tool("Finanz-Rechner", "Bauspar-Rechner", 5, sub++ ));
            CheckTool(new Tool("Finanz-Rechner", "Mieten oder Kaufen", 5, sub++ ));
            CheckTool(new Tool("Finanz-Rechner", "Vermietete Immobilie", 5, sub++ ));

#endregion

            XmlDataWPF.Instance.Einstellungen.Optionen.Tools.Sort();
        }

        /// <summary>
        /// Applies a fixed preset: flags in the licence ini file, a light background without an
        /// image, hidden pro modules, a custom style, preset pension values and an embedded logo
        /// copied to ProgramDataDir. It then fills the tool list and leaves exactly 15 named tools
        /// active and all others inactive. If no options file exists in either location, the
        /// edition is set to Standard and saved.
        /// </summary>
        private void SetFennovelVersicherungDaten()
        {
            //globale Optionen
            XmlFiles xmlFiles = new XmlFiles();
            string filename = xmlFiles.LizenzIniFilename;
            IniFile iniFile = new IniFile(filename);
            iniFile.IniWriteValue("Main", "GlobalOptions", "true");
            iniFile.IniWriteValue("Main", "IsFennoVelVersicherung", "true");

            //Design
            XmlDataWPF.Instance.Einstellungen.Optionen.MainBackgroundColor = "#e6e6e6";
            XmlDataWPF.Instance.Einstellungen.Optionen.HintergrundbildAnzeigen = false;

            //Module
            XmlDataWPF.Instance.Einstellungen.Optionen.ProModuleAusblenden = true;
            XmlDataWPF.Instance.Einstellungen.Optionen.SelectedStyle = "Benutzerdefiniert";

            XmlDataWPF.Instance.Einstellungen.Optionen.RiesterMindestBeitrag = 240;
            XmlDataWPF.Instance.Einstellungen.Optionen.BasisRenteVorgabeAEG = eOptionSteuervorteilAEG.Voller_Vorsorgeaufwand;
            XmlDataWPF.Instance.Einstellungen.Optionen.BasisRenteVorgabeBEG = eOptionSteuervorteilAEG.Voller_Vorsorgeaufwand;

            string fileName = "fennovel-verischerungen-logo.png";
            // The logo is written only when the target file is missing, so a file already present
            // in ProgramDataDir is kept as it is.
            string outFileName = new XmlFiles().ProgramDataDir + "\\" + fileName;

            if (!File.Exists(outFileName))
            {
                //aus der ressource laden und in das verzeichnis speichern
                Stream stream = System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/Resources/Bilder/" + fileName)).Stream;
                if (stream != null)
                {
                    System.IO.BinaryReader streamReader = new System.IO.BinaryReader(stream);
                    BinaryWriter binWriter = new BinaryWriter(new FileStream(outFileName, FileMode.Create));


                    // The buffer is sized from the stream length and written to the file in a
                    // single call.
                    byte[] bytesInStream = new byte[stream.Length];
                    int iBytes = stream.Read(bytesInStream, 0, bytesInStream.Length);

                    binWriter.Write(bytesInStream);
                    streamReader.Close();
                    binWriter.Close();
                    stream.Close();
                }
            }

            XmlDataWPF.Instance.Einstellungen.Optionen.LogoPath = outFileName;
            
            
            // The tool list has to be complete before the activation loop below. This runs earlier
            // than the constructor's own GetAllTools, which later keeps these Aktiv flags because
            // CheckTool only changes sort positions.
            GetAllTools();

            //programmabhängig
            foreach (Tool tool2 in XmlDataWPF.Instance.Einstellungen.Optionen.Tools)
            {
                if (
                    tool2.ItemName == "Riester-Rechner"
                    || tool2.ItemName == "Basis-Rente (Rürup)"
                    || tool2.ItemName == "Gehaltsrechner / bAV"
                    || tool2.ItemName == "Einkommensteuerrechner"
                    || tool2.ItemName == "Altersrenten-Check"
                    || tool2.ItemName == "Erwerbsminderungsrente"
                    || tool2.ItemName == "Cost-Average-Effekt"
                    || tool2.ItemName == "Inflationsrechner"
                    || tool2.ItemName == "Sparzielfinanzierung"
                    || tool2.ItemName == "Bevölkerungspyramide"
                    || tool2.ItemName == "Rentenbesteuerung"
                    || tool2.ItemName == "SV-Rechengrößen"
                    || tool2.ItemName == "Multitool"
                    || tool2.ItemName == "Tabellenrechner"
                    || tool2.ItemName == "Renditerechner"
                    )
                    tool2.Aktiv = true;
                else
                    tool2.Aktiv = false;
            }

            // Wenn keine Optionsdatei existiert, wird die Standard-Version gesetzt
            if (File.Exists(new XmlFiles().OptionsFilename) == false)
            {
                    if (File.Exists(System.IO.Path.Combine(new XmlFiles().AppDataDir, "Optionen.xml")) == false)
                    {
                        XmlDataWPF.Instance.Einstellungen.Registrierung.FPVersion = eFPVersion.Standard;
                        XmlDataWPF.Instance.optionen_registrierung_und_vermittler_speichern();
                    }
            }
        }

        /// <summary>
        /// Normalises names for comparison: lower case, umlauts and ß spelled out, and dashes and
        /// spaces removed. "Rürup Rechner" becomes "rueruprechner", and "Cost Average Effekt"
        /// becomes "costaverageeffekt".
        /// </summary>
        private string ToCompareString(string source)
        {
            return source.ToLower().Replace("ä", "ae").Replace("ü", "ue").Replace("ö", "oe").Replace("ß", "ss").Replace("-", "").Replace(" ","");
        }

        /// <summary>
        /// Maps the main window state onto the state new calculator windows open with: maximised
        /// gives Fullscreen, normal gives Normal, and minimising keeps the previous value. The
        /// header button widths are rechecked in every state except minimised.
        /// </summary>
        private void MainWindow_StateChanged(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.WindowState.Maximized)
                UIHelper.SubWinState = SubWindowState.Fullscreen;
            if (this.WindowState == System.Windows.WindowState.Normal)
                UIHelper.SubWinState = SubWindowState.Normal;
            if (this.WindowState != System.Windows.WindowState.Minimized)
                CheckWidth();
        }

        /// <summary>
        /// Formats major, minor and build, so version 7.3.42 gives "7R3 (N0042)" with the build
        /// padded to four digits. EndClose stores this string, and StartReleaseNotes compares
        /// against it.
        /// </summary>
        private string GetVersionInfo()
        {
            Assembly ass = Assembly.GetExecutingAssembly();
            return ass.GetName().Version.Major + "R" + ass.GetName().Version.Minor + " (N" + ass.GetName().Version.Build.ToString("0000") + ")";
        }

        /// <summary>
        /// Shows the splash screen; the main window becomes visible only when the splash screen
        /// starts closing.
        /// </summary>
        private void InitSplashScreen()
        {
            SplashScreen sv = new SplashScreen();

            sv.Closing += delegate
            {
                this.Visibility = Visibility.Visible;
            };
            sv.Show();
        }

        /// <summary>
        /// The "Tabellenrechner" entry itself opens nothing (its sub-entries open the table
        /// calculators); every other entry opens its calculator.
        /// </summary>
        private void MenuClickAction(object str)
        {

            string message = (string)str;
            if (message == "Tabellenrechner")
            {
                return;
            }
            // OpenSubWindow handles the registration check, so non-free calculators are refused
            // for installations that are not activated.
            OpenSubWindow(VVM.GetEnumFromString(message));
        }

        /// <summary>
        /// Static entry point for opening a calculator from anywhere. It goes through
        /// App.MainWindow, which is set in FinanzplanerLoadedEvent, and opens the window in the
        /// state last recorded by MainWindow_StateChanged.
        /// </summary>
        public static void OpenSubWindow(eRechner e_r)
        {
            if (App.MainWindow.CheckRegStatus(e_r) == false)
                return;

            //Hier ist der öffnen eines Rechners
            new SubWindow(e_r, UIHelper.SubWinState);
        }

        /// <summary>
        /// With startup true, each menu's items are also matched against the tool list. Later calls
        /// through SetOptions only reapply visibility and heights.
        /// </summary>
        private void InitMenus(bool startup)
        {
            // Menü-Controls initiieren!
            MenuClick = new FinanzplanerWPF.Common.Hilfsklassen.CustomCommand(MenuClickAction);

            // The menus are passed by ref because CheckInitMenu and CheckMenuItems take them that
            // way; each menu is handled independently.
            CheckInitMenu(ref Menu1, startup);
            CheckInitMenu(ref Menu2, startup);
            CheckInitMenu(ref Menu3, startup);
            CheckInitMenu(ref Menu4, startup);
            CheckInitMenu(ref Menu5, startup);
        }

        /// <summary>
        /// Matches the stored tools against this menu's actual items. A tool belongs to the menu
        /// when its MenuTitel starts with the first five characters of the menu's title, so that
        /// title needs at least five characters. Every not-yet-active item whose text starts with
        /// the tool's name is marked active, and a tool that matches no such item is removed from
        /// the list.
        /// </summary>
        private void CreateToolListFromMenu(fpMenu menu)
        {
            StackPanel stackPanel = menu.Items as StackPanel;
            

            for(int i=0; i < XmlDataWPF.Instance.Einstellungen.Optionen.Tools.Count; i++ )
            {
                Tool tool = XmlDataWPF.Instance.Einstellungen.Optionen.Tools[i];

                if(tool.MenuTitel != null)
                if (tool.MenuTitel.StartsWith(menu.MenuTitel.Substring(0, 5)))
                {
                    bool found = false;

                    for (int j = 0; j < stackPanel.Children.Count; j++)
                    {
                        if (stackPanel.Children[j] is fpMenuItem)
                        {
                            fpMenuItem item = stackPanel.Children[j] as fpMenuItem;
                            if (item.Text.StartsWith(tool.ItemName))
                                if (item.IsAktiv == false)
                                {
                                    found = true;
                                    item.IsAktiv = true;
                                }
                        }
                    }

                    if (!found)
                        XmlDataWPF.Instance.Einstellungen.Optionen.Tools.Remove(tool);
                }
            }
        }

        /// <summary>
        /// A menu without items is skipped entirely. Otherwise it gets the shared click command and
        /// the hover handlers, the tool matching on startup, the image setting, and a recalculation
        /// of item visibility and height.
        /// </summary>
        private void CheckInitMenu(ref fpMenu menu, bool startup)
        {
            if (menu.Items == null)
                return;

            menu.Click = MenuClick;
            menu.MouseEnter += MouseEnterHandler;
            menu.MouseLeave += MouseLeaveHandler;

            //Erzeugen einer Liste mit verfügbaren Rechnern
            if (startup)
                CreateToolListFromMenu(menu);

            // When MenuImage is true the menu image is hidden, and CheckMenuItems then leaves out
            // the 64 pixels reserved for it.
            menu.HideImage = XmlDataWPF.Instance.Einstellungen.Optionen.MenuImage;
            CheckMenuItems(ref menu);

            CheckTopMenuItems(TopMenu);
        }

        /// <summary>
        /// Makes every top-menu button visible; other children keep their current visibility.
        /// </summary>
        private void CheckTopMenuItems(StackPanel menu)
        {
            for (int i = 0; i < menu.Children.Count; i++)
            {
                if (menu.Children[i] is fpMenuButton)
                    (menu.Children[i] as fpMenuButton).Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Applies the registration look to all five menus; with registriert false nothing changes.
        /// </summary>
        internal void ChangeColorsAcordingToTegistry(bool registriert)
        {
            ChangeColorsAcordingToRegistryHelper(Menu1, registriert);
            ChangeColorsAcordingToRegistryHelper(Menu2, registriert);
            ChangeColorsAcordingToRegistryHelper(Menu3, registriert);
            ChangeColorsAcordingToRegistryHelper(Menu4, registriert);
            ChangeColorsAcordingToRegistryHelper(Menu5, registriert);
        }

        /// <summary>
        /// For a registered installation, every item is enabled and painted black; an unregistered
        /// one returns without touching the menu.
        /// </summary>
        public void ChangeColorsAcordingToRegistryHelper(fpMenu menu, bool registriert)
        {
            if (!registriert)
                return;
            StackPanel menuPanel = menu.Items as StackPanel;

            for (int i = 0; i < menuPanel.Children.Count; i++)
            {
                if (menuPanel.Children[i] is fpMenuItem)
                {
                    fpMenuItem uiItem = menuPanel.Children[i] as fpMenuItem;

                    uiItem.IsDisabled = false;
                    uiItem.IsEnabled = !uiItem.IsDisabled;
                    uiItem.Foreground = new SolidColorBrush(registriert ? Colors.Black : Colors.Gray);
                }
            }
        }

        /// <summary>
        /// Sets visibility and height in two passes. The first pass shows each item unless edition
        /// rules or an inactive tool hide it, counting 28 pixels per visible item and 1 per
        /// separator Border. The second pass collapses redundant separators. With 10 visible items
        /// and 2 remaining separators the count is 282, so the menu is 57 + 282 = 339 high without
        /// its image and 57 + 64 + 282 = 403 with it.
        /// </summary>
        public void CheckMenuItems(ref fpMenu menu)
        {
            bool found = false;
            bool ProAus = XmlDataWPF.Instance.Einstellungen.Optionen.ProModuleAusblenden;
            double height = 0;

            StackPanel menuPanel = menu.Items as StackPanel;
            for (int i = 0; i < menuPanel.Children.Count; i++)
                if (menuPanel.Children[i] is fpMenuItem)
                {
                    var uiItem = menuPanel.Children[i] as fpMenuItem;
                    uiItem.IsFPBasicVersion = (Registrierung.FPVersionStatic == eFPVersion.Basic);
                    uiItem.IsFPStandardVersion = (Registrierung.FPVersionStatic == eFPVersion.Standard);

                    uiItem.Visibility = Visibility.Visible;
                    // With ProModuleAusblenden on, Standard hides Pro items and Basic hides both
                    // Pro and Std items. AllIn and any other edition show everything.
                    if (ProAus)
                    {
                        if (Registrierung.FPVersionStatic != eFPVersion.AllIn)
                        {
                            if (Registrierung.FPVersionStatic == eFPVersion.Standard)
                            {
                                if (uiItem.IsPro)
                                    uiItem.Visibility = Visibility.Collapsed;
                            }
                            else if (Registrierung.FPVersionStatic == eFPVersion.Basic)
                            {
                                if ((uiItem.IsPro || uiItem.IsStd))
                                    uiItem.Visibility = Visibility.Collapsed;
                            }
                        }
                    }

                    // Items whose stored tool is inactive are collapsed whatever the edition.
                    if (IsInvisible(uiItem.Text, menu.MenuTitel) || (!uiItem.IsOesterreich && found))
                        uiItem.Visibility = Visibility.Collapsed;

                    if(uiItem.Visibility == Visibility.Visible)
                        height += 28;
                }
                else if (menuPanel.Children[i] is Border)
                {
                    var uiItem = menuPanel.Children[i] as Border;
                    if (uiItem != null)
                    {
                        uiItem.Visibility = Visibility.Visible;
                        height += 1;
                    }
                }

            bool start_found = false;
            FrameworkElement element = null;
            FrameworkElement start_element = null;
            for (int i = 0; i < menuPanel.Children.Count; i++)
            {
                FrameworkElement uiItem = menuPanel.Children[i] as FrameworkElement;
                // Only visible children take part, so each separator is compared with its nearest
                // visible neighbours. The sequence item, separator, separator, item collapses the
                // second separator and takes 1 pixel off the height.
                if (uiItem.Visibility == Visibility.Visible)
                {
                    if (start_element == null)
                        start_element = uiItem;
                    element = uiItem;
                    if (uiItem is Border)
                        if (start_found)
                        {
                            uiItem.Visibility = Visibility.Collapsed;
                            height -= 1;
                        }
                        else
                            start_found = true;
                    if (uiItem is fpMenuItem)
                        start_found = false;
                }
            }
            
            // element ends as the last visible child and start_element as the first, so a
            // separator at either end is collapsed too.
            if (element != null && element is Border)
            {
                element.Visibility = Visibility.Collapsed;
                height -= 1;
            }

            if (start_element != null && start_element is Border)
            {
                start_element.Visibility = Visibility.Collapsed;
                height -= 1;
            }
            
            if (XmlDataWPF.Instance.Einstellungen.Optionen.MenuImage)
                menu.Height = 57 + height;
            else
                menu.Height = 57 + 64 + height;
            // Forces the new height to be measured and laid out now rather than on the next layout
            // pass.
            menu.InvalidateMeasure();
            menu.UpdateLayout();
        }

        /// <summary>
        /// Restores the saved geometry while keeping the window reachable. Height is clamped
        /// between 400 and the virtual screen height, and width is at least 600. A left edge that
        /// would push the window past the right side of the virtual screen, or that lies left of
        /// it, is moved to the work area under the cursor. Top values below the screen, or
        /// negative, become 0.
        /// </summary>
        private void SetPosition()
        {
            // Holds the virtual screen width; added to screenLeft it gives the right edge. With
            // width 1000 on a screen from 0 to 1920, a saved left of 1500 exceeds 1920 − 1000 =
            // 920, so the window is moved.
            double screenHeight = System.Windows.Forms.SystemInformation.VirtualScreen.Width;
            double screenLeft = System.Windows.Forms.SystemInformation.VirtualScreen.Left;
            // Left edge of the work area on the monitor under the mouse cursor, used as the
            // fallback left position.
            double mainScreenLeft = Screen.FromPoint(System.Windows.Forms.Cursor.Position).WorkingArea.Left;

            double top = XmlDataWPF.Instance.Einstellungen.Optionen.WindowTop;
            double left = XmlDataWPF.Instance.Einstellungen.Optionen.WindowLeft;
            double height = XmlDataWPF.Instance.Einstellungen.Optionen.WindowHeight;
            double width = XmlDataWPF.Instance.Einstellungen.Optionen.WindowWidth;

            //Prüfung auf Werte, welche das Fenster offscreen stellen

            if (height < 400)
                height = 400;
            else if (height > System.Windows.Forms.SystemInformation.VirtualScreen.Height)
                height = System.Windows.Forms.SystemInformation.VirtualScreen.Height;

            if (width < 600)
                width = 600;

            if (left > 0)
            {
                if (left > screenHeight + screenLeft - width)
                    left = mainScreenLeft;
            }
            else
            {
                if (left < screenLeft)
                    left = mainScreenLeft;
            }

            if (top > System.Windows.Forms.SystemInformation.VirtualScreen.Height)
                top = 0;
            
            Top = top < 0 ? 0 : top;
            Left = left;
            Height = height;
            Width = width;

            // Maximising after setting the bounds keeps them as the restore bounds that EndClose
            // later saves.
            if (XmlDataWPF.Instance.Einstellungen.Optionen.WindowMaximized)
                WindowState = WindowState.Maximized;
        }

        /// <summary>
        /// Applies the display options to the main window: logo and frame, shadows, main menu
        /// height, logo image, background, desktop shortcut and the optional buttons. It runs at
        /// load and again through SetOptions after the options are changed.
        /// </summary>
        private void SetOption(bool startup = false)
        {
            string path = "";

            path = PathLogo;

            Options option = XmlDataWPF.Instance.Einstellungen.Optionen;
            if (option.LogoAnzeigen)
                LogoContainer.Visibility = Visibility.Visible;
            else
                LogoContainer.Visibility = Visibility.Collapsed;

            if (option.LogoRahmen)
                LogoBorder.Visibility = Visibility.Visible;
            else
                LogoBorder.Visibility = Visibility.Collapsed;

            if (option.HideShadow)
            {
                Menu1.HideShadow = true;
                Menu2.HideShadow = true;
                Menu3.HideShadow = true;
                Menu4.HideShadow = true;
                Menu5.HideShadow = true;

                this.CustomerButton.HideShadow = true;
                this.RegButton.HideShadow = true;
                // Removing the effect can be undone, because the original effect is kept in
                // PathBase.Tag and restored in the else branch.
                PathBase.Effect = null;
            }
            else
            {
                this.Menu1.HideShadow = false;
                this.Menu2.HideShadow = false;
                this.Menu3.HideShadow = false;
                this.Menu4.HideShadow = false;
                this.Menu5.HideShadow = false;

                CustomerButton.HideShadow = false;
                RegButton.HideShadow = false;
                if (PathBase.Tag is Effect)
                    PathBase.Effect = PathBase.Tag as Effect;
            }

            // A hidden main menu leaves a 10-pixel strip at the top, which the mouse handler
            // watches in order to scroll the menu back in.
            if (option.HideMainMenu)
            {
                viewbox.Margin = new Thickness(15,10,15,0);
                TopGrid.Height = 10;
            }
            else
            {
                viewbox.Margin = new Thickness(15, 80, 15, 0);
                TopGrid.Height = 80;
            }

            // An empty style name is replaced with the default name "Standart".
            if (option.SelectedStyle == "")
                option.SelectedStyle = "Standart";

            // A configured logo that is missing or fails to load leaves the current logo
            // unchanged; only an empty path selects the built-in logo.
            if (option.LogoPath != "")
            {
                if (File.Exists(option.LogoPath))
                {
                    try
                    {
                        var brush = new BitmapImage(new Uri(option.LogoPath));
                        imgLogo.ImageSource = brush;
                    }
                    catch (Exception) //nur Bildformat wird im Notfall unterstützt
                    {
                        
                    }
                    
                }
            }
            else
            {
                //Original Bild
                var brush = new BitmapImage(new Uri(path, UriKind.Absolute));
                imgLogo.ImageSource = brush;
            }
            // With the background image on, a custom BGPath is tried first and any load error
            // leaves the background as it was; an empty path uses the built-in grey image. With
            // the image off, the background follows the MainBackgroundBrush resource, so colour
            // changes from LoadDesign show through.
            if (option.HintergrundbildAnzeigen)
            {
                if (option.BGPath != "")
                {
                    // Gewähltes Bild
                    try
                    {
                        var brush = new BitmapImage(new Uri(option.BGPath));
                        window.Background = new ImageBrush(brush);
                    }
                    catch
                    {

                    }
                }
                else
                {
                    // Hintergrund
                    var brush = new BitmapImage(new Uri("pack://application:,,,/Resources/Bilder/pro/bg_grey.jpg", UriKind.Absolute));

                    var ibrush = new ImageBrush
                    {
                        ImageSource = brush
                    };
                    window.Background = ibrush;
                }
            }
            else
            {
                window.SetResourceReference(BackgroundProperty, "MainBackgroundBrush");
            }

            // The old shortcut is always removed first, so switching the option off deletes the
            // shortcut and switching it on creates it again.
            new Verknüpfung().deleteOld();
            if (option.DesktopVerknüpfung)
            {
                var v = new Verknüpfung();
                v.appShortcutToDesktop("Finanzplaner Software");
            }

            // CheckWidth can override these visibilities when the window is narrow.
            imgLogo2_border.Visibility = option.Dranevel24Logo ? Visibility.Visible : Visibility.Collapsed;
            facebook.Visibility = option.FacebookButton ? Visibility.Visible : Visibility.Collapsed;

            // The debug button appears only when the registration's debug check passes for the
            // given name.
            if (Registrierung.IsDranevelCalmeTiaDebug("max.mustermann"))
            {
                btnCalmeTia.Visibility = Visibility.Visible;
            }
            else
            {
                btnCalmeTia.Visibility = Visibility.Collapsed;
            }

            if (option.RegistrierungButton)
                RegButton.Visibility = Visibility.Visible;
            else
                RegButton.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hides every connector rectangle, then shows those that link the hovered menu to the
        /// centre. Menus 1 and 5 use four rectangles, menus 2 and 4 use three, and menu 3 only the
        /// two middle ones. Any number outside 1 to 5, including the default −1, leaves them all
        /// hidden.
        /// </summary>
        private void SetMenuHoverEffect(int menuNumber = -1)
        {
            //just hides all
            this.Rect1.Visibility = Visibility.Hidden;
            this.Rect2.Visibility = Visibility.Hidden;
            this.Rect3.Visibility = Visibility.Hidden;
            this.Rect4.Visibility = Visibility.Hidden;
            this.RectMiddle1.Visibility = Visibility.Hidden;
            this.RectMiddle2.Visibility = Visibility.Hidden;
            this.HorizRect1.Visibility = Visibility.Hidden;
            this.HorizRect2.Visibility = Visibility.Hidden;
            this.HorizRect3.Visibility = Visibility.Hidden;
            this.HorizRect4.Visibility = Visibility.Hidden;

            switch (menuNumber)
            {
                case 1:
                    Rect1.Visibility = Visibility.Visible;
                    RectMiddle1.Visibility = Visibility.Visible;
                    HorizRect1.Visibility = Visibility.Visible;
                    HorizRect2.Visibility = Visibility.Visible;
                    break;
                case 2:
                    Rect2.Visibility = Visibility.Visible;
                    HorizRect2.Visibility = Visibility.Visible;
                    RectMiddle1.Visibility = Visibility.Visible;
                    break;
                case 3:
                    RectMiddle1.Visibility = Visibility.Visible;
                    RectMiddle2.Visibility = Visibility.Visible;
                    break;
                case 4:
                    RectMiddle1.Visibility = Visibility.Visible;
                    HorizRect3.Visibility = Visibility.Visible;
                    Rect3.Visibility = Visibility.Visible;
                    break;
                case 5:
                    RectMiddle1.Visibility = Visibility.Visible;
                    Rect4.Visibility = Visibility.Visible;
                    HorizRect3.Visibility = Visibility.Visible;
                    HorizRect4.Visibility = Visibility.Visible;
                    break;
                case -1:
                    //just hides all
                    this.Rect1.Visibility = Visibility.Hidden;
                    this.Rect2.Visibility = Visibility.Hidden;
                    this.Rect3.Visibility = Visibility.Hidden;
                    this.Rect4.Visibility = Visibility.Hidden;
                    this.RectMiddle1.Visibility = Visibility.Hidden;
                    this.RectMiddle2.Visibility = Visibility.Hidden;
                    this.HorizRect1.Visibility = Visibility.Hidden;
                    this.HorizRect2.Visibility = Visibility.Hidden;
                    this.HorizRect3.Visibility = Visibility.Hidden;
                    this.HorizRect4.Visibility = Visibility.Hidden;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With the option on, an existing last-customer file is loaded and its errors go to a
        /// message box, a missing file clears LetzterKunde, and exceptions are swallowed. With the
        /// option off, a new empty case is started. During construction App.MainWindow does not yet
        /// refer to this window, so the Loaded handler sets the title afterwards.
        /// </summary>
        private void LoadLastCaseIfOptionIsSet()
        {
            if (XmlDataWPF.Instance.Einstellungen.Optionen.LetztenKundeLaden)
            {
                try
                {
                    if (XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde != null)
                        if (File.Exists(XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde))
                        {
                            XmlDataWPF.Instance.fall_laden(ss => { MessageBoxHelper.Error("Der zuletzt geladene Kunde kann nicht erneut geladen werden. Fehler: " + ss, "Fehler beim laden"); }, ss => { MessageBoxHelper.Warning(ss, "Wichtiger Hinweis"); }, XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde);
                            if (App.MainWindow != null)
                            {
                                App.MainWindow.SetTitel(XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde);
                            }
                            return;
                        }

                    XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde = string.Empty;
                }
                catch { }
            }
            else
            {
                XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde = string.Empty;
                XmlDataWPF.Instance.fall_neu();
            }
        }

        /// <summary>
        /// Clears all update callbacks, so a later search result cannot open a second result view;
        /// each result handler calls this first.
        /// </summary>
        private void DeleteEventHandlers()
        {
            Update updater = UpdateSingelton.Instance.Update;
            updater.OnUpdateAvailible = null;
            updater.OnNoUpdateAvailible = null;
            updater.OnTimeout = null;
            updater.OnDone = null;
        }

        /// <summary>
        /// A found update is always reported. Only a manual search (startup false) also reports "no
        /// update" and timeouts, and marks the search as active to pause keyboard filtering; silent
        /// searches stay quiet in those cases. The callbacks are reassigned on every call and
        /// replace those of an earlier search.
        /// </summary>
        private void SearchForUpdatesAsync(bool startup = false)
        {
            var update = UpdateSingelton.Instance.Update;
            update.OnUpdateAvailible = (s2, e2) =>
            {
                IsActualSearchingForUpdates = true;
                OnUpdateFound((s2 as Update).ServerVersion);
            };
            {
                if (!startup)
                {
                    IsActualSearchingForUpdates = true;
                    update.OnNoUpdateAvailible = (s2, e2) => OnNoUpdateFound();
                    update.OnTimeout = (s2, e2) => OnUpdateTimeout();
                }
                
            }

            update.TriggerUpdateSearch(startup);
        }

        /// <summary>
        /// Marks the notice as shown so timer searches stop, then shows the update view with the
        /// server's version.
        /// </summary>
        private void OnUpdateFound(string serverversion)
        {
            _updatehinweisWeggeklickt = true;
            DeleteEventHandlers();
            var vm = new UpdateViewModel(false, true, serverversion);
            ShowChildWIndow(eRechner.Update, vm);
        }

        /// <summary>
        /// Shows the update view in its "no update" form; only a manual search registers this
        /// handler.
        /// </summary>
        public void OnNoUpdateFound()
        {
            DeleteEventHandlers();
            var vm = new UpdateViewModel(false, false, null);
            ShowChildWIndow(eRechner.Update, vm);
        }

        /// <summary>
        /// Shows the update view in its timeout form; like the "no update" case, only a manual
        /// search registers it.
        /// </summary>
        public void OnUpdateTimeout()
        {
            DeleteEventHandlers();
            var vm = new UpdateViewModel(true, false, null);
            ShowChildWIndow(eRechner.Update, vm);
        }

        /// <summary>
        /// decemberFirst holds January 1 of the current year, so a forecast date in any earlier
        /// year triggers the question, and a yes sets it to now. A date earlier in the current year
        /// passes without a question.
        /// </summary>
        public static void CheckPrognosedatum()
        {
            var decemberFirst = new DateTime(DateTime.Today.Year, 1, 1);
            if (XmlDataWPF.Instance.Eingaben.Fall.Prognosedatum < decemberFirst)
                if (MessageBoxHelper.Question("Das Prognosedatum ist älter als das aktuelle Jahr. Da dies Auswirkungen auf die Steuer- und Sozialversicherungsberechnungen hat empfiehlt es sich das Datum zu aktualisieren.\r\n\r\nMöchten Sie das Prognosedatum auf das aktuelle Datum setzen?",
                        "Prognosedatum setzen", System.Windows.Application.Current.MainWindow))
                {
                    XmlDataWPF.Instance.Eingaben.Fall.Prognosedatum = DateTime.Now;
                }
        }

        /// <summary>
        /// Rebinds the customer button to the current case object, which is replaced on load or
        /// reset, and picks the couple or single icon from the marital status. It checks the
        /// forecast date only when asked to.
        /// </summary>
        public void RefreshCustomerButton(bool _checkPrognosedatum = false)
        {
            RoterButton.DataContext = XmlDataWPF.Instance.Eingaben.Fall;

            if (FamilienstandConverter.is2Personen(XmlDataWPF.Instance.Eingaben.Fall.Familienstand))
                imgEhestand.Source = new BitmapImage(new System.Uri(@"pack://application:,,,/Resources/Bilder/kunden_icons/ico_ehepaar_64_04.png", UriKind.Absolute));
            else
                imgEhestand.Source = new BitmapImage(new System.Uri(@"pack://application:,,,/Resources/Bilder/kunden_icons/ico_ledig_64_02.png", UriKind.Absolute));

            if (_checkPrognosedatum)
                CheckPrognosedatum();
        }
        /// <summary>
        /// Copies the current registration texts into the button; call it after the registration
        /// data changes.
        /// </summary>
        public void RefreshRegButton()
        {
            Reg1.Text = RegVollerName;
            Reg2.Text = RegFirma;
        }

        /// <summary>
        /// Watches Familienstand on the case that is current when the template is applied, and
        /// refreshes the customer icon on every change.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            XmlDataWPF.Instance.Eingaben.Fall.ObservePropertyChange(
    () => XmlDataWPF.Instance.Eingaben.Fall.Familienstand,
    () => RefreshCustomerButton(false));
        }

        /// <summary>
        /// Maximises the window when its width or height reaches the virtual screen's, for example
        /// a saved width of 1920 on a 1920-pixel screen.
        /// </summary>
        private void CheckResolution()
        {
            double width = System.Windows.Forms.SystemInformation.VirtualScreen.Width;
            double heigth = System.Windows.Forms.SystemInformation.VirtualScreen.Height;


            if (width <= this.Width)
            {
                WindowState = System.Windows.WindowState.Maximized;
            }
            if (heigth <= this.Height)
            {
                WindowState = System.Windows.WindowState.Maximized;
            }
        }
        /// <summary>
        /// Finds the first tool with the same item name, in any menu, and reports the item
        /// invisible when that tool is inactive. An item with no stored tool stays visible.
        /// </summary>
        private static bool IsInvisible(string ItemName, string MenuTitel)
        {
            bool ret = false;
            foreach (Tool tool2 in XmlDataWPF.Instance.Einstellungen.Optionen.Tools)
            {
                if (tool2.ItemName == ItemName || (tool2.ItemName == ItemName && MenuTitel == "Filter"))
                {
                    ret = !tool2.Aktiv;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Activated installations may open everything. Otherwise free tools pass, and any other
        /// tool opens the registration window and returns false. The customer buttons use the
        /// default Filter value.
        /// </summary>
        internal bool CheckRegStatus(eRechner rechner = eRechner.Filter)
        {
            if (Registrierung.Aktiv)
                return true;

            if (!VVM.is_free_tool(rechner))
            {
                ShowRegistrierung();
                return false;
            }

            return true;
        }

        private void StartGoConference()
        {
            MiddlewareModel.Allgemein.ProcessHelper.StartGoConference(false);
        }

        /// <summary>
        /// Shows the open-file view in the child host; a minimised window is maximised first so the
        /// view can be seen. With GF set, the view switches to its GF mode.
        /// </summary>
        private void ShowOpenDialog(bool GF = false)
        {
            if (WindowState == System.Windows.WindowState.Minimized)
                WindowState = System.Windows.WindowState.Maximized;

            OpenDialogView odv = new OpenDialogView();
            (odv.DataContext as OpenDialogViewModel).RequestClose += CloseWindow;

            // The frame shows its top bar but no buttons, because the open view brings its own
            // controls.
            ChildWindow cw = new ChildWindow(odv, null, null, null, "Datei öffnen")
            {
                TopGrid = { Visibility = Visibility.Visible },
                Buttons = { Visibility = Visibility.Collapsed }
            };
            cw.KillCommand = new DelegateCommand(a => {
                cw.OutAnimation(false, true);
                _ChildWindow.Content = null;
                Registrierung.IsOpenSaveUsed = false;
            });

            _ChildWindow.Content = cw;
            // Set after the host content, so the focus and key handlers stop redirecting input to
            // the filter box until the kill command resets the flag.
            Registrierung.IsOpenSaveUsed = true;
            if (GF)
            {
                odv.ActivateGF();
            }
        }

        internal void ShowRegistrierung()
        {
            new SubWindow(eRechner.Registrierung, UIHelper.SubWinState, null ,"Registrierung FinanzPlaner Software");
        }

        /// <summary>
        /// Opens a file, folder or web address through the shell. Any exception gives false instead
        /// of being passed on, and callers decide whether to tell the user.
        /// </summary>
        private bool StartProcess(string filename)
        {
            Process process = new Process();
            process.StartInfo.FileName = filename;
            process.StartInfo.UseShellExecute = true;
            try
            {
                return process.Start();
            }
            catch
            {
                return false;
            }
        }

        public void Laden(bool GF = false)
        {
            ShowOpenDialog(GF);
        }

        /// <summary>
        /// Saves the given case f under a chosen name without losing the open case. The current
        /// case is deep-copied, f is swapped in with an empty Kapitalkonto description for the
        /// write, and the finally block restores both even if saving throws.
        /// </summary>
        public void AnonymSpeichern(Kundenverwaltung.Fall f)
        {
            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog
            {
                FileName = "anonymisierter_fall",
                InitialDirectory = FileHelpler.GetStandardPfadSpeichern(XmlDataWPF.Instance.Einstellungen, XmlDataWPF.Instance.Eingaben.Fall),
                Title = "Kundendatei anonymisiert speichern",
                Filter = "Finanzplaner Kundendatei (*.fppx)|*.fppx",
                FilterIndex = 2,
                RestoreDirectory = true
            };

            if (sfd.ShowDialog() == true)
            {
                try
                {
                    if (sfd.FileName.ToLower().Contains(".fpkx"))
                    {
                        if (!MessageBoxHelper.Question("Sie haben die Dateiendung \"fpkx\" angegeben. Der Finanzplaner Pro kann nicht in diesem Format speichern. Soll die Dateiendung durch \"fppx\" ersetzt werden?",
                        "Falsche Dateiendung"))
                            return;

                        // A ".fpkx" name becomes ".fppx" and doubled backslashes are collapsed. A
                        // UNC path starting with two backslashes loses one of them in the collapse
                        // and gets it back from the prefix.
                        sfd.FileName = (sfd.FileName.StartsWith("\\\\") ? "\\" : "") + sfd.FileName.Replace(".fpkx", ".fppx").Replace("\\\\", "\\");
                    }

                    Kundenverwaltung.Fall actual = XmlDataWPF.Instance.Eingaben.Fall.DeepCopy();
                    string reason = XmlDataWPF.Instance.Eingaben.Kapitalkonto.Beschreibung;

                    try
                    {
                        XmlDataWPF.Instance.Eingaben.Fall = f;
                        XmlDataWPF.Instance.Eingaben.Kapitalkonto.Beschreibung = "";

                        XmlDataWPF.Instance.fall_speichern(sfd.FileName);
                    }
                    finally
                    {
                        XmlDataWPF.Instance.Eingaben.Fall = actual;
                        XmlDataWPF.Instance.Eingaben.Kapitalkonto.Beschreibung = reason;
                    }
                }
                catch (Exception exc)
                {
                    ShowError(exc);
                }
            }
        }

        private void AddFallToLetzteFaelle(string filename)
        {
            UIHelper.CreateLoadedCases(filename);
        }

        private void ShowError(Exception e)
        {
            MessageBoxHelper.Error("Es ist ein Fehler beim Speichern aufgetreten!\n" + e.Message.ToString(), "Fehler");
        }

        /// <summary>
        /// In save-always mode the case is first written to that file, with any error shown; the
        /// save dialog opens either way. Choosing a file writes the case, records it as the last
        /// customer and in the recent list, and clears the host. It then, in this order, opens the
        /// load dialog, resets the case or closes the window, as the arguments request.
        /// </summary>
        public void Speichern(bool closeDirect, bool resetValues = false, bool openLoadDialog = false, bool gf = false)
        {
            if (XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysModeFile != "")
            {
                // A write error is shown as in the save dialog below, which still opens.
                try
                {
                    XmlDataWPF.Instance.fall_speichern(XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysModeFile);
                }
                catch (Exception exc)
                {
                    ShowError(exc);
                }
            }

            // Other calculator windows are closed before saving; the comparison window stays open.
            UIHelper.CloseWindowsExcept(eRechner.Vergleichsrechner); //für das Update des Vergleich

            SaveDialogView sdv = new SaveDialogView();
            ChildWindow cw = new ChildWindow(sdv, null, null, null, "Datei speichern");
            cw.KillCommand = new DelegateCommand(a => {
                cw.OutAnimation(false, true);
                _ChildWindow.Content = null;
                Registrierung.IsOpenSaveUsed = false;
            });
            sdv.onSaved += delegate(string ss)
                {
                    try
                    {
                        // An empty path only shows a warning, and processing of that path
                        // continues.
                        if (ss == "")
                            FPMessageBox.ShowWarning("Ordner wurde nicht gefunden, überprüfen Sie ihren Dateinamen!");

                        if (ss.ToLower().Contains(".fpkx"))
                        {
                            if (!MessageBoxHelper.Question("Sie haben die Dateiendung \".fpkx\" angegeben. Der Finanzplaner Pro kann nicht in diesem Format speichern. Soll die Dateiendung durch \".fppx\" ersetzt werden?",
                        "Falsche Dateiendung"))
                                return;

                            ss = (ss.StartsWith("\\\\") ? "\\" : "") + ss.Replace(".fpkx", ".fppx").Replace("\\\\", "\\");
                        }

                        // Before an existing file is overwritten, a copy goes to the Backup folder
                        // under AppDataDir as name_backup_<timestamp>.fppx. The timestamp is year,
                        // month, day, hour, minute and second joined without separators or
                        // padding. Backup failures are ignored and the save goes ahead.
                        if (File.Exists(ss))
                        {
                            if (!FPMessageBox.ShowQuestion("Wollen Sie die Datei wirklich überschreiben?",
                                        "Speichern unter"))
                                return;

                            try
                            {
                                
                                string outPath = new XmlFiles().AppDataDir + "\\Backup";
                                string filename = ss.Split('\\')[ss.Split('\\').Length - 1].Replace(".fppx", "").Replace(".fpkx", "");
                                
                                if (!Directory.Exists(outPath))
                                {
                                    DirectoryInfo di = new DirectoryInfo(outPath);
                                    di.Create();
                                }
                                string zeitstempel = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString()
                                            + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString();
                                string filenamewithDate = outPath + "\\" +  filename + "_backup_" + zeitstempel + ".fppx";
                                
                                File.Copy(ss, filenamewithDate);
                            }
                            catch (Exception)
                            {
                                
                            }
                        }

                        // Forward slashes become underscores before the write.
                        ss = ss.Replace("/", "_");

                        XmlDataWPF.Instance.fall_speichern(ss);
                        XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde = ss;

                        AddFallToLetzteFaelle(ss);

                        XMlWriterReader xmlWriter = new XMlWriterReader();

                        _ChildWindow.Content = null;
                        Registrierung.IsOpenSaveUsed = false;

                        if (openLoadDialog)
                            Laden(gf);

                        if (resetValues)
                            ResetFall();
                        // Close() re-enters MainWindow_Closing with isClosing true, so the close
                        // ends in EndClose instead of prompting again.
                        if (closeDirect)
                            Close();
                    }
                    catch (Exception exc)
                    {
                        ShowError(exc);
                    }
                };

            // Cancelling resets isClosing, so the next close attempt asks again.
            sdv.onCancel += delegate
                {

                    LocalCloseMode = Common.AbfrageDialog.eCloseMode.Abbrechen;
                    _ChildWindow.Content = null;
                    isClosing = false;
                    Registrierung.IsOpenSaveUsed = false;

                };
            _ChildWindow.Content = cw;
            Registrierung.IsOpenSaveUsed = true;
            // Brings the main window to the front so the save dialog is seen.
            Activate();
            
        }

        /// <summary>
        /// RequestClose handler of the open dialog: clears the host and refreshes the customer
        /// button for a case that may have been loaded.
        /// </summary>
        private void CloseWindow(string file)
        {
            _ChildWindow.Content = null;
            RefreshCustomerButton();
        }

        /// <summary>
        /// No prompt appears when save-always mode targets the current customer file; the choice is
        /// then taken as Speichern. Otherwise the dialog asks. Continue opens the load dialog in GF
        /// mode, and save writes first and opens the load dialog in GF mode afterwards.
        /// </summary>
        public Common.AbfrageDialog ShowAbfrageDialog_GF(Common.AbfrageDialog abfrageDialog, Common.AbfrageDialog.eMode mode)
        {
            if (XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode == false ||
                XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde != XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysModeFile)
            {
                abfrageDialog = new Common.AbfrageDialog(Common.AbfrageDialog.eMode.Laden);

                abfrageDialog.ShowDialog();
            }
            else
            {
                abfrageDialog = new Common.AbfrageDialog(mode) { CloseMode = Common.AbfrageDialog.eCloseMode.Speichern };
                
            }

            switch (abfrageDialog.CloseMode)
            {
                case Common.AbfrageDialog.eCloseMode.Fortsetzen:
                    Laden(true);
                    break;
                case Common.AbfrageDialog.eCloseMode.Speichern:
                    Speichern(false, openLoadDialog: true, gf: true);
                    break;
                default:
                    break;
            }
            return abfrageDialog;
        }

        /// <summary>
        /// Uses the same rule for skipping the prompt, and in that case also switches save-always
        /// mode off. A save choice calls Speichern(true), which closes the window once the file has
        /// been written.
        /// </summary>
        public Common.AbfrageDialog ShowAbfrageDialog_Beenden(Common.AbfrageDialog abfrageDialog, Common.AbfrageDialog.eMode mode)
        {
            if (XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode == false ||
                XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde != XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysModeFile)
            {
                abfrageDialog = new Common.AbfrageDialog(mode);
                bool? dresult = abfrageDialog.ShowDialog();
            }
            else
            {
                abfrageDialog = new Common.AbfrageDialog(mode) { CloseMode = Common.AbfrageDialog.eCloseMode.Speichern };
                XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode = false;
            }

            LocalCloseMode = abfrageDialog.CloseMode;

            switch (abfrageDialog.CloseMode)
            {
                case Common.AbfrageDialog.eCloseMode.Speichern:
                    Speichern(true);
                    abfrageDialog.CloseMode = LocalCloseMode;
                    break;
                case Common.AbfrageDialog.eCloseMode.Fortsetzen:
                    break;
                case Common.AbfrageDialog.eCloseMode.Abbrechen:
                    break;
                default:
                    break;
            }
            return abfrageDialog;
        }

        /// <summary>
        /// Uses the same rule for skipping the prompt and also ends save-always mode when it does.
        /// Continue opens the load dialog right away, and save opens it after the file has been
        /// written.
        /// </summary>
        public Common.AbfrageDialog ShowAbfrageDialog_Laden(Common.AbfrageDialog abfrageDialog, Common.AbfrageDialog.eMode mode)
        {
            if (XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode == false ||
                XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde != XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysModeFile)
            {
                abfrageDialog = new Common.AbfrageDialog(mode);
                bool? dresult = abfrageDialog.ShowDialog();
            }
            else
            {
                abfrageDialog = new Common.AbfrageDialog(mode) { CloseMode = Common.AbfrageDialog.eCloseMode.Speichern };
                XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode = false;
            }
            switch (abfrageDialog.CloseMode)
            {
                case Common.AbfrageDialog.eCloseMode.Fortsetzen:
                    Laden(false);
                    break;
                case Common.AbfrageDialog.eCloseMode.Speichern:
                    Speichern(false, false, true, false);
                    break;
                case Common.AbfrageDialog.eCloseMode.Abbrechen:
                    break;
                default:
                    break;
            }
            return abfrageDialog;
        }

        /// <summary>
        /// Uses the same rule for skipping the prompt but leaves save-always mode on. Both continue
        /// and save end with a reset case; for save, Speichern resets only after the file has been
        /// written. NeuKV skips the IsRechnerRunning call.
        /// </summary>
        public Common.AbfrageDialog ShowAbfrageDialog_Neu(Common.AbfrageDialog abfrageDialog, Common.AbfrageDialog.eMode mode)
        {
            if (XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode == false ||
                XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde != XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysModeFile)
            {
                abfrageDialog = new Common.AbfrageDialog(mode);
                bool? dresult = abfrageDialog.ShowDialog();
            }
            else
            {
                abfrageDialog = new Common.AbfrageDialog(mode) { CloseMode = Common.AbfrageDialog.eCloseMode.Speichern };
            }


            switch (abfrageDialog.CloseMode)
            {
                case Common.AbfrageDialog.eCloseMode.Fortsetzen:
                    if (mode != Common.AbfrageDialog.eMode.NeuKV)
                        UIHelper.IsRechnerRunning(eRechner.Kundenverwaltung, true);

                    ResetFall();
                    break;
                case Common.AbfrageDialog.eCloseMode.Speichern:
                    if (mode != Common.AbfrageDialog.eMode.NeuKV)
                        UIHelper.IsRechnerRunning(eRechner.Kundenverwaltung, true);
                    Speichern(false, true);
                    break;
                case Common.AbfrageDialog.eCloseMode.Abbrechen:
                    break;
                default:
                    break;
            }
            return abfrageDialog;
        }

        public Common.AbfrageDialog.eCloseMode ShowAbfrageDialog(Common.AbfrageDialog.eMode mode)
        {
            Common.AbfrageDialog abfrageDialog = null;
            if (mode == Common.AbfrageDialog.eMode.Neu || mode == Common.AbfrageDialog.eMode.NeuKV)
            {
                abfrageDialog = ShowAbfrageDialog_Neu(abfrageDialog, mode);
            }
            else if (mode == Common.AbfrageDialog.eMode.Laden)
            {
                abfrageDialog = ShowAbfrageDialog_Laden(abfrageDialog, mode);
            }
            else if (mode == Common.AbfrageDialog.eMode.Beenden)
            {
                abfrageDialog = ShowAbfrageDialog_Beenden(abfrageDialog, mode);
            }
            else if (mode == Common.AbfrageDialog.eMode.GF)
            {
                abfrageDialog = ShowAbfrageDialog_GF(abfrageDialog, mode);
            }
            // abfrageDialog is null for any mode not handled above, and reading CloseMode then throws. Only
            // Neu, NeuKV, Laden, Beenden and GF are supported.
            return abfrageDialog.CloseMode;
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
        }

        /// <summary>
        /// Persists state on exit. When the window is maximised, its restore bounds are saved
        /// together with the maximised flag so SetPosition can restore both. The version string is
        /// stored so that release notes appear only after an update. Options and statistics are
        /// then written and calculator windows closed.
        /// </summary>
        private void EndClose()
        {
            Options options = XmlDataWPF.Instance.Einstellungen.Optionen;
            if (WindowState == System.Windows.WindowState.Maximized)
            {
                options.WindowTop = this.RestoreBounds.Top;
                options.WindowLeft = this.RestoreBounds.Left;
                options.WindowHeight = this.RestoreBounds.Height;
                options.WindowWidth = this.RestoreBounds.Width;
                options.WindowMaximized = true;
            }
            else
            {
                options.WindowTop = Top;
                options.WindowLeft = Left;
                options.WindowHeight = Height;
                options.WindowWidth = Width;
                options.WindowMaximized = false;
            }

            options.SoftwareVersion = GetVersionInfo();

            XmlDataWPF.Instance.optionen_speichern();
            SaveRechnerStatistik();
            UIHelper.CloseWindowsExcept(eRechner.Vergleichsrechner);

            // If an update install was requested, the setup is started. If that fails, the user is
            // told and a folder under the temp path is opened, and a failure to open that folder
            // is reported as well.
            if (KernSingleton.Instance.trigger_setup)
            {
                try
                {
                    UpdateSingelton.Instance.Update.TriggerInstall();
                }
                catch (Exception exc)
                {
                    MessageBoxHelper.Exclamation("Das Setup konnte (vermutlich wegen Rechteproblemen) nicht automatisch gestartet werden. Sie können nur manuell Updaten. Es wird (nach Klick auf OK) versucht das Verzeichnis zu öffnen in dem sich die Setup Datei befindet. Die Fehlermeldung im Detail war: " + exc.Message, "");
                    ProcessStartInfo startInfo = new ProcessStartInfo { FileName = System.IO.Path.GetTempPath() + "Finanzportal" };
                    try
                    {
                        Process.Start(startInfo);
                    }
                    catch (Exception exc2)
                    {
                        MessageBoxHelper.Exclamation("Selbst das Öffnen des Verzeichnisses gelingt nicht. Die Fehlermeldung im Detail war: " + exc2.Message, "");
                    }
                }
            }

        }

        /// <summary>
        /// Hides header buttons as the window gets narrower. Each threshold drops by 114 when the
        /// academy button is off and by 60 when the social button is off. With both off the drop is
        /// 174, so at width 1000 the second logo (906) and the videos button (996) show, while the
        /// activation button (1066) is hidden.
        /// </summary>
        private void CheckWidth()
        {
            double widht = ActualWidth;
            Options options = XmlDataWPF.Instance.Einstellungen.Optionen;
            double workshopButtonAdd = 0;

            if (!options.OnlineAkademieButton)
                workshopButtonAdd += 114;
            if (!options.FacebookButton)
                workshopButtonAdd += 60;

            if (widht < 950 - workshopButtonAdd)
                facebook.Visibility = Visibility.Collapsed;
            else
            {
                // Above its threshold, the social button and the second logo still follow their
                // own options; the videos and activation buttons have no option of their own.
                if (!options.FacebookButton)
                    facebook.Visibility = Visibility.Collapsed;
                else
                    facebook.Visibility = Visibility.Visible;
            }
            if (widht < 1080 - workshopButtonAdd)
                imgLogo2_border.Visibility = Visibility.Collapsed;
            else
            {
                if (!options.Dranevel24Logo)
                    imgLogo2_border.Visibility = Visibility.Collapsed;
                else
                    imgLogo2_border.Visibility = Visibility.Visible;
            }
            if (widht < 1170 - workshopButtonAdd)
                btnAnwendungsvideos.Visibility = Visibility.Collapsed;
            else
                btnAnwendungsvideos.Visibility = Visibility.Visible;
            if (widht < 1240 - workshopButtonAdd)
                btnFreischaltung.Visibility = Visibility.Collapsed;
            else
                btnFreischaltung.Visibility = Visibility.Visible;
        }
        #endregion

        #region event handlers
        private void MainWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            CheckWidth();
        }

        /// <summary>
        /// In save-always mode, the settings and the case are written and the window closes without
        /// a prompt. Otherwise the exit prompt decides: cancel keeps the window, save cancels this
        /// close and lets Speichern close again after writing, and continue saves the settings and
        /// closes. A second close with isClosing set goes straight to EndClose.
        /// </summary>
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (isClosing == false)
            {
                if (XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode)
                {
                    EndClose();
                    Speichern(true);
                }
                else
                {
                    isClosing = true;

                    var result = ShowAbfrageDialog(Finanzplaner.WPF.Common.AbfrageDialog.eMode.Beenden);
                    if (result == Common.AbfrageDialog.eCloseMode.Abbrechen)
                    {
                        isClosing = false;
                        e.Cancel = true;
                    }
                    if (result == Finanzplaner.WPF.Common.AbfrageDialog.eCloseMode.Speichern) // Speichern leitet sich an close direct wieder zum close
                        e.Cancel = true;
                    if (result == Finanzplaner.WPF.Common.AbfrageDialog.eCloseMode.Fortsetzen)
                        EndClose();
                }
            }
            else
                EndClose();
        }

        /// <summary>
        /// Maps the menu's element name to its hover number. Senders with other names leave the
        /// current highlight unchanged.
        /// </summary>
        private void MouseEnterHandler(object sender, RoutedEventArgs e)
        {
            switch ((sender as fpMenu).Name)
            {
                case "Menu1":
                    SetMenuHoverEffect(1);
                    break;
                case "Menu2":
                    SetMenuHoverEffect(2);
                    break;
                case "Menu3":
                    SetMenuHoverEffect(3);
                    break;
                case "Menu4":
                    SetMenuHoverEffect(4);
                    break;
                case "Menu5":
                    SetMenuHoverEffect(5);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Leaving any menu hides every connector rectangle.
        /// </summary>
        private void MouseLeaveHandler(object sender, RoutedEventArgs e)
        {
            SetMenuHoverEffect();
        }


        /// <summary>
        /// Opens the release notes when the stored version string differs from the running one,
        /// which includes a first start with nothing stored.
        /// </summary>
        private void StartReleaseNotes()
        {
            if (XmlDataWPF.Instance.Einstellungen.Optionen.SoftwareVersion != GetVersionInfo())
            {
                new SubWindow(eRechner.RRleaseNotes, SubWindowState.Normal);
            }
        }

        /// <summary>
        /// Opens customer management, subject to the registration check inside
        /// RestartKundenverwaltung.
        /// </summary>
        private void Customer_Button_Click(object sender, RoutedEventArgs e)
        {
            RestartKundenverwaltung();
        }

        /// <summary>
        /// Installations that are not activated are stopped here unless Filter counts as a free
        /// tool; otherwise the load prompt runs.
        /// </summary>
        private void Customer_Laden_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckRegStatus())
                return;

            ShowAbfrageDialog(Common.AbfrageDialog.eMode.Laden);
            e.Handled = true;
        }

        /// <summary>
        /// Same registration check as loading, then the prompt for a new case.
        /// </summary>
        private void Customer_Neu_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckRegStatus())
                return;

            e.Handled = true;
            ShowAbfrageDialog(Common.AbfrageDialog.eMode.Neu);
        }

        /// <summary>
        /// Opens the save dialog without closing, resetting or loading afterwards.
        /// </summary>
        private void Customer_Speichern_Click(object sender, RoutedEventArgs e)
        {
            Speichern(false);
            e.Handled = true;
        }

        /// <summary>
        /// Married cases print for both persons and all other cases for the customer alone. Nothing
        /// happens unless the new-printer flag set at load is on.
        /// </summary>
        private void Customer_Drucken_Click(object sender, RoutedEventArgs e)
        {
            eZuordnung zuordnung = XmlDataWPF.Instance.Eingaben.Fall.Familienstand == eFamilienstand.verheiratet ? eZuordnung.Beide : eZuordnung.Kunde;
            if (KernSingleton.Instance.use_new_printers)
            {
                PrintOptions_NEU printOptions = new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetCombinedPO(), zuordnung, true, false);
                ChildWindow cw = new ChildWindow(printOptions, null, "Druck aller Rechner-Ergebnisse dieses Kunden", true, false, true);
                cw.KillCommand = new DelegateCommand(a => {
                    cw.OutAnimation(false, true);
                    _ChildWindow.Content = null;
                    Registrierung.IsOpenSaveUsed = false;
                });
                _ChildWindow.Content = cw;
                Registrierung.IsOpenSaveUsed = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The event is marked handled before the registration check, so it is handled even when
        /// the check stops it.
        /// </summary>
        private void Customer_GF_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            if (!CheckRegStatus())
                return;

            ShowAbfrageDialog(Common.AbfrageDialog.eMode.GF);
        }

        /// <summary>
        /// The online view shares the single child host and does nothing if another dialog already
        /// occupies it.
        /// </summary>
        private void Menu_FPOnline_Click(object sender, RoutedEventArgs e)
        {
            var vm = new FPOnlineViewModel();
            ShowChildWIndow(eRechner.FPOnline, vm);
        }

        /// <summary>
        /// A manual search needs write access to the options file. It also clears the dismissal
        /// flag, so timer searches resume afterwards.
        /// </summary>
        private void Menu_Update_Click(object sender, RoutedEventArgs e)
        {
            if (XMlWriterReader.HasAccessToWrite(new XmlFiles().OptionsFilename, false))
            {
                _updatehinweisWeggeklickt = false;
                SearchForUpdatesAsync(false);
                return;
            }
            MessageBoxHelper.Exclamation("Sie haben keine Rechte die Datei Optionen.xml zu bearbeiten!\r\nBitte wenden Sie sich an Ihren Systemadministrator.", "");
        }

        private void Menu_Beenden_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Menu_RegButton_Click(object sender, RoutedEventArgs e)
        {
            ShowRegistrierung();
        }

        private void Menu_OnlB_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckRegStatus())
                return;

            StartGoConference();
        }

        /// <summary>
        /// Tag holds what to open. "Vorlagen" opens the template folder itself, and any other value
        /// is a path relative to it, such as "Rente\Antrag.dot" for a file in a sub-folder. A
        /// button without a Tag does nothing.
        /// </summary>
        private void Menu_DokVorl_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckRegStatus())
                return;

            fpSubMenuButton button = sender as fpSubMenuButton;
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            path += "Vorlagen\\";

            if (button.Tag == null)
                return;

            if (button.Tag.ToString() == "Vorlagen")
            {
                StartProcess(path);
                return;
            }

            path += button.Tag.ToString();
            if (!StartProcess(path))
                MessageBoxHelper.Error("Es scheint keine Software intalliert zu sein, welche Microsoft Word Dokumentenvorlange (*.dot) öffnen kann.", "Dokumentenvorlage konnte nicht geöffnet werden");
        }

        /// <summary>
        /// The videos page opens only after the registration check passes.
        /// </summary>
        private void Menu_AnwVid_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckRegStatus())
                return;

            StartProcess("http://velsavik.example/finanzplaner24/anwendungsvideos/");
        }

        private void Menu_FAQ_Click(object sender, RoutedEventArgs e)
        {
            FAQHelper.OpenLink("");
        }

        private void Menu_Webinare(object sender, RoutedEventArgs e)
        {
            StartProcess("https://velsavik.example/akademie/");
        }

        /// <summary>
        /// Writes the logger contents to a fixed file on drive C; the button is visible only when
        /// the debug check in SetOption passes.
        /// </summary>
        private void Menu_CalmeTia_Click(object sender, RoutedEventArgs e)
        {
            Logger.Instance.ListToFile("c:\\log.log");
        }

        /// <summary>
        /// A click on an image opens the version info. Otherwise the button caption picks the
        /// action, so captions must match these strings exactly. Document entries build a path
        /// under the Daten folder and fall through to StartProcess, and an unmatched caption opens
        /// the Daten folder itself.
        /// </summary>
        private void Menu_Info_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Image)
            {
                ShowChildWIndow(eRechner.Versionsinfo);
                return;
            }

            fpSubMenuButton button = sender as fpSubMenuButton;
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            path += "Daten\\";

            switch (button.Content.ToString())
            {
                case "Was ist neu?":
                    path += "Was ist neu.pdf";
                    break;
                case "Versionsinfo":
                    ShowChildWIndow(eRechner.Versionsinfo);
                    return;
                case "Fall senden":
                    // Sending asks for confirmation first, and reports either the failure with its
                    // message or the success.
                    if (!MessageBoxHelper.Question("Möchten Sie den Fall jetzt anonymisiert an Velsavik senden?", "Fall senden", null))
                        return;
                    try
                    {
                        new supportmailer(eSupportMailType.Fall, true).Senden();
                    }
                    catch (Exception exc)
                    {
                        MessageBoxHelper.Exclamation("Der Fall konnte nicht gesendet werden. Vermutlich wurde der Internetzugriff blockiert oder Sie sind offline. (" + exc.Message + ")", "Fehler");
                        return;
                    }
                    MessageBoxHelper.Information("Der Fall wurde erfolgreich gesendet", "Fall gesendet");
                    return;
                case "Systeminfos":
                    ShowChildWIndow(eRechner.Systeminfos);
                    return;
                case "Lizenz":
                    path += "Lizenz.rtf";
                    break;
                case "Einwilligung Nutzungsstatistiken":
                    path += "Einwilligung Nutzungsstatistiken.rtf";
                    break;
                case "Datenschutzerklärung":
                    path += "Datenschutzerklärung.rtf";
                    break;
                case "Release-Notes":
                    new SubWindow(eRechner.RRleaseNotes, SubWindowState.Normal);
                    return;
                case "Support":
                    SupportView supportView = new SupportView();
                    // The support view is shown in the host with an empty frame, and its own close
                    // command clears the host.
                    ChildWindow cw = new ChildWindow(supportView, null, null, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.Empty }, "");
                    supportView.CloseCommand = new DelegateCommand(a =>
                    {
                        _ChildWindow.Content = null;
                        Registrierung.IsOpenSaveUsed = false;
                    });
                    _ChildWindow.Content = cw;
                    Registrierung.IsOpenSaveUsed = true;
                    return;
                case "SV-Rechengrössen":
                    new SubWindow(eRechner.RWSV, SubWindowState.Dialog);
                    return;
                case "News":
                    new SubWindow(eRechner.NewsReader, SubWindowState.Normal);
                    return;
                case "FAQ":
                    new SubWindow(eRechner.FAQ, SubWindowState.Normal);
                    return;
            }

            StartProcess(path);
        }

        private void Menu_News_Click(object sender, RoutedEventArgs e)
        {
            new SubWindow(eRechner.NewsReader, SubWindowState.Normal);
        }

        private void Menu_VermAus_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckRegStatus())
                return;

            new SubWindow(eRechner.VermittlerAuswaehlen, UIHelper.SubWinState);
        }

        /// <summary>
        /// Opens the options window only where the settings can be saved. A missing folder is
        /// created if its parent is writable, a missing file is allowed, and an existing file needs
        /// write access. If the folder is missing and its parent is not writable, the missing-file
        /// check still opens the window. WClosing restores the main menu when the window closes.
        /// </summary>
        private void Menu_Optionen_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckRegStatus())
                return;

            XmlFiles xmlFiles = new XmlFiles();
            string optionsFile = xmlFiles.OptionsFilename;
            FileInfo fileInfo = new FileInfo(optionsFile);

            if (!fileInfo.Directory.Exists)
            {
                if (XMlWriterReader.HasAccessToWrite(fileInfo.Directory.Parent.FullName, false))
                {
                    Directory.CreateDirectory(fileInfo.Directory.FullName);
                    SubWindow sw = new SubWindow(eRechner.Optionen, UIHelper.SubWinState);
                    sw.Closing += WClosing;
                    return;
                }
            }

            if (!File.Exists(optionsFile))
            {
                SubWindow sw = new SubWindow(eRechner.Optionen, UIHelper.SubWinState);
                sw.Closing += WClosing;
                return;
            }

            if (XMlWriterReader.HasAccessToWrite(optionsFile, false))
            {
                SubWindow sw = new SubWindow(eRechner.Optionen, SubWindowState.Normal);
                sw.Closing += WClosing;
                return;
            }

            MessageBoxHelper.Exclamation("Sie haben keine Rechte die Datei Optionen.xml zu bearbeiten!\r\nBitte wenden Sie sich an Ihren Systemadministrator.", "");
        }

        /// <summary>
        /// Calculator options pass the registration check and also get WClosing, but do not check
        /// file access.
        /// </summary>
        private void Menu_ROptionen_Click(object sender, RoutedEventArgs e)
        {
            if (!CheckRegStatus())
                return;

            SubWindow sw = new SubWindow(eRechner.RechnerOptionen, UIHelper.SubWinState);
            sw.Closing += WClosing;
        }

        /// <summary>
        /// If hiding of the main menu was switched off while the menu was scrolled out, the
        /// scroll-in animation brings it back.
        /// </summary>
        private void WClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!XmlDataWPF.Instance.Einstellungen.Optionen.HideMainMenu && _isScrollMenuHided)
            {
                Storyboard.SetTarget(_scrollMenuInStoryboardM, viewbox);
                Storyboard.SetTarget(_scrollMenuInStoryboardH, TopGrid);
                _scrollMenuInStoryboardM.Completed += (sender, e) => { _isScrollMenuHided = false; };
                _scrollMenuInStoryboardM.Begin();
                _scrollMenuInStoryboardH.Begin();
            }
        }

        #endregion

        /// <summary>
        /// Builds the template sub-menu from the Vorlagen folder under the application base. The
        /// order is: one button per sub-folder with its files, a separator, the top-level files,
        /// another separator, and a button that opens the folder. Directory.GetDirectories throws
        /// if the folder is missing, and that surfaces in the Loaded handler.
        /// </summary>
        private void InitDokumentenverwaltung()
        {
            submenu1.SubButtons.Clear();
            string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            path += "Vorlagen\\";
            string[] directories = Directory.GetDirectories(path);
            StringComparison sc = StringComparison.OrdinalIgnoreCase;
            BitmapImage folderImage = new BitmapImage(new Uri("/Bilder/Icons/datei.png", UriKind.RelativeOrAbsolute));
            BitmapImage plusImage = new BitmapImage(new Uri("/Bilder/Icons/plus.png", UriKind.RelativeOrAbsolute));
            List<FrameworkElement> buttons = new List<FrameworkElement>();

            foreach (string directory in directories)
            {
                // path ends in a backslash, so cutting after its last backslash leaves the part
                // below Vorlagen: "Rente" for a folder, or "Rente\Antrag.dot" for a file, which
                // Menu_DokVorl_Click later appends to the folder path again.
                string folderName = directory.Substring(path.LastIndexOf("\\") + 1);
                List<FrameworkElement> subButtons = new List<FrameworkElement>();
                fpSubMenuButton folderButton = new fpSubMenuButton { Height = 24 };
                folderButton.ImageSource = folderImage;
                folderButton.Tag = directory;
                folderButton.Content = folderName;

                foreach (string file in Directory.GetFiles(directory))
                {
                    string filename = System.IO.Path.GetFileNameWithoutExtension(file.Substring(file.LastIndexOf("\\") + 1));
                    string relativePath = file.Substring(path.LastIndexOf("\\") + 1);
                    fpSubMenuButton fileButton = GetfpSubMenuButton(filename, relativePath, sc);
                    if (fileButton != null)
                        subButtons.Add(fileButton);
                }

                folderButton.SubButtons = subButtons;
                buttons.Add(folderButton);
            }

            buttons.Add(new Separator());

            foreach (string file in Directory.GetFiles(path))
            {
                string filename = System.IO.Path.GetFileNameWithoutExtension(file.Substring(path.LastIndexOf("\\") + 1));
                string relativePath = file.Substring(path.LastIndexOf("\\") + 1);
                fpSubMenuButton fileButton = GetfpSubMenuButton(filename, relativePath, sc);
                if (fileButton != null)
                    buttons.Add(fileButton);
            }

            buttons.Add(new Separator());

            // Its Tag matches the "Vorlagen" check in Menu_DokVorl_Click, so this button opens the
            // folder instead of a file.
            fpSubMenuButton openFolderButton = new fpSubMenuButton { Height = 26, Tag = "Vorlagen", Content = "Ordner für Vorlage öffnen" };
            openFolderButton.Click += Menu_DokVorl_Click;
            openFolderButton.ImageSource = plusImage;
            buttons.Add(openFolderButton);

            submenu1.SubButtons = buttons;
        }

        /// <summary>
        /// Picks the icon by file extension, ignoring case. Word and Excel types get their own
        /// icons, PDF and PowerPoint types the PDF icon, and anything else the edit icon. Tag holds
        /// the relative path for Menu_DokVorl_Click.
        /// </summary>
        private fpSubMenuButton GetfpSubMenuButton(string filename, string pfad, StringComparison sc)
        {
            BitmapImage wordImage = new BitmapImage(new Uri("/Bilder/Icons/worddoc.png", UriKind.RelativeOrAbsolute));
            BitmapImage excelImage = new BitmapImage(new Uri("/Bilder/Icons/icon_excel.png", UriKind.RelativeOrAbsolute));
            BitmapImage pdfImage = new BitmapImage(new Uri("/Resources/Bilder/Icons/icon_pdf.png", UriKind.RelativeOrAbsolute));
            BitmapImage editImage = new BitmapImage(new Uri("/Resources/Bilder/Icons/edit.png", UriKind.RelativeOrAbsolute));

            fpSubMenuButton button = new fpSubMenuButton { Height = 26 };

            if (pfad.EndsWith(".doc", sc) || pfad.EndsWith(".docx", sc) || pfad.EndsWith(".dot", sc) || pfad.EndsWith(".dotx", sc))
                button.ImageSource = wordImage;
            else if (pfad.EndsWith(".xls", sc) || pfad.EndsWith(".xlsx", sc) || pfad.EndsWith(".xlsm", sc) || pfad.EndsWith(".xlsb", sc))
                button.ImageSource = excelImage;
            else if (pfad.EndsWith(".pdf", sc))
                button.ImageSource = pdfImage;
            else if (pfad.EndsWith(".ppt", sc) || pfad.EndsWith(".pot", sc) || pfad.EndsWith(".pps", sc))
                button.ImageSource = pdfImage;
            else
                button.ImageSource = editImage;

            button.Tag = pfad;
            button.Content = filename;
            button.Click += Menu_DokVorl_Click;
            return button;
        }

        /// <summary>
        /// Called after options or registration change. init_menu reruns the menu setup without
        /// rebuilding the tool list, and reg_change refreshes the title, logo and edition text.
        /// </summary>
        internal void SetOptions(bool reg_change, bool init_menu)
        {
            if (init_menu)
                InitMenus(false);

            SetOption(false);

            if (reg_change)
                SetTitleAndLogo();
        }

        /// <summary>
        /// Opens customer management after the registration check, and refreshes the customer
        /// button when that window closes, since the case may have changed.
        /// </summary>
        private void RestartKundenverwaltung()
        {
            if (!CheckRegStatus())
                return;

            SubWindow sw = new SubWindow(eRechner.Kundenverwaltung, UIHelper.SubWinState);
            sw.Closed += (sender, e) => { RefreshCustomerButton(false); };
        }

        /// <summary>
        /// Starts a new empty case, clears the last customer and the save-always settings,
        /// refreshes the customer button and reopens customer management.
        /// </summary>
        internal void ResetFall()
        {
            XmlDataWPF.Instance.fall_neu();
            UIHelper.IsRechnerRunning(eRechner.Kundenverwaltung, true);
            XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde = string.Empty;
            XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysMode = false;
            XmlDataWPF.Instance.Einstellungen.Optionen.SaveAlwaysModeFile = "";
            RefreshCustomerButton(false);
            RestartKundenverwaltung();
        }

        /// <summary>
        /// Opens the calculator named by '-rechner'. Each candidate goes through the same
        /// normalisation, so "ruhestandsdisplay" also opens the retirement plan. "agst" and "pkv"
        /// match as prefixes and "vsa" as a literal, and an unknown name opens nothing.
        /// </summary>
        private void StartRechner()
        {
            if (startRechnerName.Length > 0)
            {
                if (startRechnerName == ToCompareString("versorgungsstatus"))
                    new SubWindow(eRechner.Versorgungsstatus, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("ruhestandsplanung") || startRechnerName == ToCompareString("ruhestandsdisplay"))
                    new SubWindow(eRechner.Ruhestandsplanung, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("riesterrechner"))
                    new SubWindow(eRechner.Riester, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("rüruprechner"))
                    new SubWindow(eRechner.RRuerup, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("gehaltsrechner"))
                    new SubWindow(eRechner.Gehaltsrechner, UIHelper.SubWinState);
                else if (startRechnerName.StartsWith("agst"))
                    new SubWindow(eRechner.KostenFondsvsFLV, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("lv rechner"))
                    new SubWindow(eRechner.LebensVersicherung, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("Vermögensstrukturrechner") || startRechnerName == "vsa")
                    new SubWindow(eRechner.VermoeStrAna, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("nettorentenrechner"))
                    new SubWindow(eRechner.NettoRenten, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("altersrentencheck"))
                    new SubWindow(eRechner.ARCheck, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("altersrenten-prognose"))
                    new SubWindow(eRechner.ARPrognose, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("pensionsrechner"))
                    new SubWindow(eRechner.Pension, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("erwerbsminderungsrente"))
                    new SubWindow(eRechner.Erwerbsminderungsrente, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("pflegetagegeldrechner"))
                    new SubWindow(eRechner.Pflegetagegeldrechner, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("cost average effekt"))
                    new SubWindow(eRechner.CostAverage, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("inflationsrechner"))
                    new SubWindow(eRechner.Inflation, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("mieten oder kaufen"))
                    new SubWindow(eRechner.MietenOderKaufen, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("sparzielfinanzierung"))
                    new SubWindow(eRechner.SparzielRechner, UIHelper.SubWinState);
                else if (startRechnerName.StartsWith("pkv"))
                    new SubWindow(eRechner.GKVvsPKV, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("bevölkerungspyramide"))
                    new SubWindow(eRechner.Bevoelkerungspyramide, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("sv-rechengrßen"))
                    new SubWindow(eRechner.RWSV, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("bundesbesoldungstabellen"))
                    new SubWindow(eRechner.SVRechnerischeGrössen, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("lebenserwartung"))
                    new SubWindow(eRechner.Lebenserwartung, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("historische charts"))
                    new SubWindow(eRechner.HistoricalChart, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("umlaufrendite"))
                    new SubWindow(eRechner.Umlaufsrendite, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("multitool"))
                    new SubWindow(eRechner.MultipleUse, UIHelper.SubWinState);
                else if (startRechnerName == ToCompareString("renditerechner"))
                    new SubWindow(eRechner.RR_Rendite, UIHelper.SubWinState);
            }
        }
        
        /// <summary>
        /// Runs on Loaded after the main handler. When no options file exists at the current
        /// location, and none at the old-layout locations for the AllIn, Standard or Basic edition,
        /// the edition is set to AllIn. The options are then reapplied with a menu refresh, and the
        /// top bar is disabled.
        /// </summary>
        private void MainWindow_CheckOldOptions(object s, RoutedEventArgs e) {
            XmlFilesOld oldFiles = new XmlFilesOld(false);
            if (!System.IO.File.Exists(new Finanzplaner.Data.XmlFiles(false).OptionsFilename)) {
                oldFiles.FPVersion = eFPVersion.AllIn;
                if (oldFiles.FPVersion == eFPVersion.AllIn) {
                    if (!System.IO.File.Exists(oldFiles.OptionsFilename)) {
                        oldFiles.FPVersion = eFPVersion.Standard;
                        if (oldFiles.FPVersion == eFPVersion.Standard) {
                            if (!System.IO.File.Exists(oldFiles.OptionsFilename)) {
                                oldFiles.FPVersion = eFPVersion.Basic;
                                if(oldFiles.FPVersion == eFPVersion.Basic) {
                                    if (!System.IO.File.Exists(oldFiles.OptionsFilename)) {
                                        Finanzplaner.Registrierung.FPVersionStatic = eFPVersion.AllIn;
                                        this.SetOptions(true, true);
                                        this.TopGrid.IsEnabled = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates the directory if it is missing; errors during creation are swallowed.
        /// </summary>
        internal static void CreateFolder(string directory) {
            if (!Directory.Exists(directory)) {
                try {
                    Directory.CreateDirectory(directory);
                }
                catch {
                }
            }
        }
    }
}
