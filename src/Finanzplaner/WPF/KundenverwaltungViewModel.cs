/*
 * Backs the customer administration screen. It builds one child view model per section of the
 * current case, points most of them back to itself and exposes the screen's commands. The case is
 * never stored here: the Fall property reads it from the XmlDataWPF singleton on every access.
 * Loading, swapping and merging therefore write into that shared data and then raise
 * PropertyChanged so bindings re-read it. Most commands either host a ChildWindow through
 * ChildWindowContent, open a SubWindow, or hand off to the main window. Calculate re-checks the
 * sidebar and is blocked while a sample case is written, through a static flag that the sample
 * actions share.
 */
using Finanzplaner.Data;
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using System.Windows.Input;
using Finanzplaner.WPF.Common;
using System.Windows.Forms;
using System;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Common.Controls;
using Finanzplaner.Rechner;
using Steuerelemente;
using System.Windows;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.WPF.Rechner;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.WPF.Common.Kundenverwaltung.Children;
using Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs;
using Finanzplaner.Allgemein;
using Application = System.Windows.Application;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// The constructor publishes each new instance through the static Model property, so the
    /// instance created last is the one reachable there.
    /// </summary>
    sealed class KundenverwaltungViewModel : ViewModelBaseGUIRechentool
    {
        #region Ctor / Dtor
        /// <summary>
        /// Assigned as the very first step of the constructor, before any child view model exists,
        /// so a newer instance replaces an older one.
        /// </summary>
        public static KundenverwaltungViewModel Model { get; set; }

        #region Modelle
        public Controls.BeratungsdokumentationViewModel BeratungsdokumentationViewModel { get; set; }
        public VorsorgenViewModel VorsorgenViewModel { get; set; }
        public BeteiligungenViewModel BeteiligungenViewModel { get; set; }
        public DarlehenViewModel DarlehenViewModel { get; set; }
        /// <summary>
        /// Covers all types (eSonstigeVersicherungenViewModelTyp.Alle). The same instance is also
        /// handed, with VorsorgenViewModel and DarlehenViewModel, to the import view model built
        /// further down.
        /// </summary>
        public SonstigeVersicherungenViewModel SonstigeVersicherungenViewModel_HUK { get; set; }
        public KinderViewModel KinderViewModel { get; set; }
        public EinkommenGridViewModel EinkommenGridViewModel { get; set; }
        public AusgabenViewModel AusgabenViewModel { get; set; }
        public VermoegenViewModel VermoegenViewModel { get; set; }
        public Controls.RentenvorgabenViewModel RentenvorgabenViewModel { get; set; }
        public ImmobilienViewModel ImmobilienViewModel { get; set; }
        public KontaktdatenViewModel KontaktdatenViewModel { get; set; }
        public VersicherungenViewModel VersicherungenViewModel { get; set; }
        /// <summary>
        /// Holds the last results of the income development calculation. It starts as a freshly
        /// constructed object and is replaced as a whole, not updated, by
        /// UpdateEinkommenentwicklungAction, which is why the chart property is re-notified there.
        /// </summary>
        public ErgebnisseEinkommensentwicklung EinkommensentwicklungErgebnisse { get; set; }
        #endregion Modelle

        /// <summary>
        /// Reused by every UpdateEinkommenentwicklungAction call; it is created after all commands,
        /// near the end of the constructor.
        /// </summary>
        private EinkommensentwicklungRechner _rechner;

        /// <summary>
        /// The order is deliberate. First the sidebar, then the child view models, then
        /// back-references, observers and clean-up entries, then the commands, and Calculate last,
        /// so that it sees a fully wired screen.
        /// </summary>
        internal KundenverwaltungViewModel()
        {
            Model = this;

            HilfeTexte = new HilfeTexte();
            Name = "Kundenverwaltung";
            ShowSOS = true;
           
            // The sidebar must be initialised before everything is shown and before Stammdaten is
            // selected as the starting page.
            InitSidebarAndFaq();
            Sidebar.ShowAll();

            Sidebar.Stammdaten.IsSelected = true;

            // Each child view model receives this instance; Einkommen and VersicherungenViewModel
            // also receive the case object that Fall returns at this moment.
            BeratungsdokumentationViewModel = new Controls.BeratungsdokumentationViewModel(this);
            Einkommen = new EinkommenViewModel(Fall, this);
            VorsorgenViewModel = new VorsorgenViewModel(this, true, true, eVorsorgenViewModelTyp.Alle);
            BeteiligungenViewModel = new BeteiligungenViewModel(this);
            DarlehenViewModel = new DarlehenViewModel(this, false);
            SonstigeVersicherungenViewModel_HUK = new SonstigeVersicherungenViewModel(this, eSonstigeVersicherungenViewModelTyp.Alle, false, false);
            VersicherungenViewModel = new VersicherungenViewModel(this, Fall);
            KinderViewModel = new KinderViewModel(this);
            EinkommenGridViewModel = new EinkommenGridViewModel(this);
            AusgabenViewModel = new AusgabenViewModel(this);
            VermoegenViewModel = new VermoegenViewModel(this);
            RentenvorgabenViewModel = new Controls.RentenvorgabenViewModel(this);
            ImmobilienViewModel = new ImmobilienViewModel(this);
            KontaktdatenViewModel = new KontaktdatenViewModel(this);
            EinkommensentwicklungErgebnisse = new ErgebnisseEinkommensentwicklung();

            // Eleven child models get this instance as their ChildWindowViewModel, the same wiring
            // the command lambdas below give the detail models they create.
            KinderViewModel.ChildWindowViewModel = this;
            Einkommen.ChildWindowViewModel = this;
            EinkommenGridViewModel.ChildWindowViewModel = this;
            RentenvorgabenViewModel.ChildWindowViewModel = this;
            KontaktdatenViewModel.ChildWindowViewModel = this;
            DarlehenViewModel.ChildWindowViewModel = this;
            AusgabenViewModel.ChildWindowViewModel = this;
            VorsorgenViewModel.ChildWindowViewModel = this;
            BeteiligungenViewModel.ChildWindowViewModel = this;
            BeratungsdokumentationViewModel.ChildWindowViewModel = this;
            SonstigeVersicherungenViewModel_HUK.ChildWindowViewModel = this;

            // AddEventHandler and ObserveCollection belong to the base class; they receive the
            // case and its ten lists as they exist at construction.
            AddEventHandler(Fall);
            ObserveCollection(Fall.Vorsorgen.Liste);
            ObserveCollection(Fall.Kinder.Liste);
            ObserveCollection(Fall.Einnahmen.Liste);
            ObserveCollection(Fall.Ausgaben.Liste);
            ObserveCollection(Fall.Darlehen.Liste);
            ObserveCollection(Fall.Immobilien.Liste);
            ObserveCollection(Fall.Vermoegenswerte.Liste);
            ObserveCollection(Fall.SonstigeVersicherungen.Liste);
            ObserveCollection(Fall.Beratungsdokumentationen.Liste);
            ObserveCollection(Fall.Beteiligungen.Liste);

            // Aufraeumliste is a base-class collection; eleven of the child models are registered
            // in it.
            Aufraeumliste.Add(Einkommen);
            Aufraeumliste.Add(BeratungsdokumentationViewModel);
            Aufraeumliste.Add(VorsorgenViewModel);
            Aufraeumliste.Add(DarlehenViewModel);
            Aufraeumliste.Add(SonstigeVersicherungenViewModel_HUK);
            Aufraeumliste.Add(KinderViewModel);
            Aufraeumliste.Add(EinkommenGridViewModel);
            Aufraeumliste.Add(AusgabenViewModel);
            Aufraeumliste.Add(VermoegenViewModel);
            Aufraeumliste.Add(VersicherungenViewModel);
            Aufraeumliste.Add(BeteiligungenViewModel);

            Berechnungsparameter = new DelegateCommand(BerechnungsparameterAction);
            AddZiel = new DelegateCommand(AddZielCommand);
            
            Drucker = new DelegateCommand(DruckerAction);

            // The display flags are copied from the options once; a later change of an option does
            // not alter this instance.
            ShowEvtaTia = XmlDataWPF.Instance.Einstellungen.Optionen.EvtaTiaAnzeigen;
            EvtaTia = new DelegateCommand(ShowEvtaTiaAction);

            ShowIWM = XmlDataWPF.Instance.Einstellungen.Optionen.IWMAnzeigen;
            //Evrenex
            ShowEvrenex = XmlDataWPF.Instance.Einstellungen.Optionen.EvrenexAnzeigen;
            Evrenex = new DelegateCommand(ShowEvrenexAction);

            ShowCSV = true;
            // The FENMELIA and meinoffice commands are only created when their option is enabled. If
            // it is not, those command properties stay null.
            if (XmlDataWPF.Instance.Einstellungen.Optionen.FENMELIAAnzeigen)
            {
                ShowFENMELIA = true;
                FENMELIA = new DelegateCommand(FENMELIAAction);
            }

            if (XmlDataWPF.Instance.Einstellungen.Optionen.meinofficeAnzeigen)
            {
                Showmeinoffice = true;
                meinoffice = new DelegateCommand(meinofficeAction);
            }


            FallLaden = new DelegateCommand(FallLadenAction);
            FallNeu = new DelegateCommand(FallNeuAction);
            FallSpeichern = new DelegateCommand(FallSpeichernAction);

            // The sub-window's example button (Example) sets the first sample case.
            Example = new DelegateCommand(ExampleAction);
            // MusterFall1 writes the same first sample case as Example, but its action also clears
            // the remembered last customer.
            MusterFall1 = new DelegateCommand(Musterfall1Action);
            MusterFall2 = new DelegateCommand(Musterfall2Action);
            MusterFall3 = new DelegateCommand(Musterfall3Action);
            ShowDarlehenErg = new DelegateCommand(ShowDarlehenErgAction);

            FallAnonymSpeichern = new DelegateCommand(FallAnonymSpeichernAction);

            ImportExport = new DelegateCommand(ImportExportAction);

            // Both commands delegate straight to ProcessHelper and neither reads nor changes the
            // case.
            RenteninformationAnfragen = new DelegateCommand(x => MiddlewareModel.Allgemein.ProcessHelper.OpenRentenauskunft());
            PersoenlicheIDAnfragen = new DelegateCommand(x => MiddlewareModel.Allgemein.ProcessHelper.OpenSteuerIDInfo());

            BerufKunde = new DelegateCommand(BerufKundeAction);
            ErlernterBerufKunde = new DelegateCommand(ErlernterBerufKundeAction);
            BerufPartner = new DelegateCommand(BerufPartnerAction);
            ErlernterBerufPartner = new DelegateCommand(ErlernterBerufPartnerAction);

            KundeAGSpeichern = new DelegateCommand(KundeAGSpeichernAction);
            KundeAGLaden = new DelegateCommand(KundeAGLadenAction);
            PartnerAGSpeichern = new DelegateCommand(PartnerAGSpeichernAction);
            PartnerAGLaden = new DelegateCommand(PartnerAGLadenAction);

            PLZSucheCommandKAG = new DelegateCommand(PLZSucheCommandKAGAction);
            PLZSucheCommandPAG = new DelegateCommand(PLZSucheCommandPAGAction);

            Excel = new DelegateCommand(ExcelAction);

            ExtraCommand = new DelegateCommand(ExtraCommandAction);
            // SwapKunde runs KundeLaden, the customer/partner swap further down; the next three
            // wrap their parameterless methods the same way.
            SwapKunde = new DelegateCommand(x => KundeLaden());
            LadePartner = new DelegateCommand(whatever => PartnerLaden());
            LadeErfassungsbogen = new DelegateCommand(whatever => ErfassungsbogenLaden());
            ExportiereErfassungsbogen = new DelegateCommand(whatever => ErfassungsbogenExportieren());
            // The Beratung page opens the Finanzanalyse DIN 77230 of the case (licence checked as from the menu).
            FinanzanalyseNorm = new DelegateCommand(x => MainWindow.OpenSubWindow(eRechner.FinanzanalyseNorm));

            ZeigeTab = Visibility.Visible;
            ShowPrognosedatum = true;
            ShowVideo = true;

            // Each click builds a fresh detail model for the customer (ShowBGZusatzCommandPartner
            // does the same for the partner) and replaces whatever ChildWindowContent held.
            ShowBGZusatzCommandKunde = new DelegateCommand(x =>
            {
                childZusatzBGViewModel vm = new childZusatzBGViewModel(Fall.Kunde){ ChildWindowViewModel = this };
                ChildWindowContent = new ChildWindow(eRechner.RoteHilfsseiteBeratungsdokumentation, vm, this);
            });

            ShowBGZusatzCommandPartner = new DelegateCommand(x =>
            {
                childZusatzBGViewModel vm = new childZusatzBGViewModel(Fall.Partner){ ChildWindowViewModel = this };
                ChildWindowContent = new ChildWindow(eRechner.RoteHilfsseiteBeratungsdokumentation, vm, this);
            });

            // Same pattern for health insurance: the model is built around the customer's
            // Krankenversicherung here and the partner's in ShowKVPartner.
            ShowKVKunde = new DelegateCommand(x =>
            {
                KVZusatzbeitragViewModel vm = new KVZusatzbeitragViewModel(this, Fall.Kunde.Krankenversicherung)
                {
                    ChildWindowViewModel = this
                };

                ChildWindowContent = new ChildWindow(new KVÜbersicht(), vm, this, null, "Informationen zu den Zusatzbeiträgen");
            });

            ShowKVPartner = new DelegateCommand(x =>
            {
                KVZusatzbeitragViewModel vm = new KVZusatzbeitragViewModel(this, Fall.Partner.Krankenversicherung)
                {
                    ChildWindowViewModel = this
                };

                ChildWindowContent = new ChildWindow(new KVÜbersicht(), vm, this, null, "Informationen zu den Zusatzbeiträgen");
            });

            ShowSchnittstellenButtons = false;

            // Opens the options on their Schnittstellen group; it is the last entry of the
            // sub-window's Schnittstellen drop-down, shown because ShowSchnittstellenButtons is false.
            SchnittstellenBearbeiten = new DelegateCommand(x =>
           {
               // The SubWindow is created and not kept; the screen type is passed as its int
               // value.
               new SubWindow(eRechner.SchnittstellenBearbeiten, SubWindowState.Dialog, (int)eRechnerTyp.Kundenverwaltung);
           });
            UpdateEinkommenentwicklung = new DelegateCommand(UpdateEinkommenentwicklungAction);
            ShowBeratungsDokumentationExport = true;
            // The toolbar's Word button writes the documentation, the toolbar and the documentation
            // section open its page.
            WordExport = BeratungsdokumentationExport;
            ShowBeratungsDok = true;
            // The documentation page opens as a SubWindow in the state that UIHelper.SubWinState
            // supplies.
            BeratungsDok = new DelegateCommand(a => new SubWindow(eRechner.BeratungsDokumentation, UIHelper.SubWinState));
            OnPropertyChanged("kvc");
            // Calculate runs after the calculator and every command exist, so Sidebar.CheckFall
            // sees the complete screen.
            _rechner = new EinkommensentwicklungRechner();
            Calculate();
        }
        #endregion Ctor / Dtor

        #region Command Ziel
        public ICommand ShowKVKunde { get; set; }
        public ICommand ShowKVPartner { get; set; }

        public ICommand ShowBGZusatzCommandKunde { get; set; }
        public ICommand ShowBGZusatzCommandPartner { get; set; }

        public ICommand AddZiel { get; set; }
        public void AddZielCommand(object parameter)
        {
            // Appends a default-constructed Ziel to the case's goals; no recalculation is
            // triggered here.
            Fall.Ziele.Liste.Add(new Ziel());
        }
        #endregion Command Ziel

        #region Command Berechnungsparameter
        public ICommand Berechnungsparameter { get; set; }
        public void BerechnungsparameterAction(object parameter)
        {
            // Opens the calculation parameters as a SubWindow in Dialog state; the window object
            // is not kept.
            new SubWindow(eRechner.Berechnungsparameter136, SubWindowState.Dialog);
        }

        /// <summary>
        /// Recomputed on each read from the number of persons. A value of 1 gives Planungsvorgaben;
        /// 2, or any other count, adds the partner label. Calculate raises its change.
        /// </summary>
        public string PlanungsvorgabenText { get { return Fall.AnzahlPersonen == 1 ? "Planungsvorgaben" : "Planungsvorgaben (Kunde + Partner)"; } }

        #endregion Command Berechnungsparameter

        #region Action Ziel Typ
        private void ExtraCommandAction(object parameter)
        {
            // Builds a new Stammdaten view on every call and binds it to this model, so it shows
            // the same case as the main tabs.
            Controls.rStammdatenView extraView = new Controls.rStammdatenView();
            extraView.DataContext = this;
            ExtraPageContainer = extraView;
        }
        #endregion Action Extra

        #region Action Excel
        private void ExcelAction(object parameter)
        {
            // DoExport receives a callback that writes the whole case to the chosen file name;
            // whatever DoExport returns becomes the child window content.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, 
                                                                  "Kundendaten", 
                                                                  this, 
                                                                  delegate(string filename)
                                                                  {
                                                                      Fall.ExportToExcel(filename);
                                                                  });
        }
        #endregion Action Excel

        #region Action Partner Laden
        /// <summary>
        /// Merges a single-person case from a file into the current single-person case as the
        /// partner. The file's customer becomes Ehepartner, and every list entry is copied in with
        /// its assignment set to Partner.
        /// </summary>
        private void PartnerLaden()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            // The configured standard directory is used only if it is set and exists; otherwise
            // the user files folder of XmlFiles is the starting folder.
            string verzeichnis = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis;
            if (!string.IsNullOrEmpty(verzeichnis) && System.IO.Directory.Exists(verzeichnis))
            {
                dialog.InitialDirectory = verzeichnis;
            }
            else
            {
                XmlFiles xmlFiles = new XmlFiles(false);
                dialog.InitialDirectory = xmlFiles.UserFiles;
            }

            dialog.Filter = "FinanzPlaner Fall|*.fppx;*.fpsx;*.fpbx";
            DialogResult res = dialog.ShowDialog();
            // A cancelled dialog leaves the name empty and ends in the same message as a file that
            // does not exist.
            string fileName = string.Empty;
            if (res == DialogResult.OK)
            {
                fileName = dialog.FileName;
            }

            if (fileName == "" || !System.IO.File.Exists(fileName))
            {
                MessageBoxHelper.Exclamation("Fehler beim Auswählen der zu öffnenden Datei");
                return;
            }

            try
            {
                XmlData xmlDataAktuell = XmlDataWPF.Instance.XmlData;
                // The file is read into a separate XmlData, so a failed read leaves the current
                // case untouched.
                XmlData xmlDataNeu = new XmlData();

                bool error = false;
                // error1 sets the flag that stops the merge after fall_laden returns; warnings are
                // only shown and let loading continue.
                Action<string> error1 = delegate(string ss)
                {
                    error = true;
                    MessageBoxHelper.Error(ss, "Fehler beim Laden");
                };
                Action<string> warning = delegate(string ss)
                {
                    MessageBoxHelper.Warning(ss, "Wichtiger Hinweis");
                };

                xmlDataNeu.fall_laden(error1, warning, fileName);
                if (error) return;

                Fall fallGeladen = xmlDataNeu.Eingaben.Fall;
                Fall fallAktuell = xmlDataAktuell.Eingaben.Fall;
                // Both cases must have exactly one person: the current one so no existing partner
                // is overwritten, the loaded one so only its customer is taken over. For example,
                // a current case with 2 persons stops here, even though the file has already been
                // read.
                if (fallAktuell.AnzahlPersonen == 2)
                {
                    MessageBoxHelper.Exclamation("Diese Funktion ist nur möglich, wenn der aktuelle Kunde nicht verheiratet ist?");
                    return;
                }

                if (fallGeladen.AnzahlPersonen == 2)
                {
                    MessageBoxHelper.Exclamation("Diese Funktion ist nur möglich, wenn der zu ladende Partner nicht verheiratet ist?");
                    return;
                }

                // Marks the case as married and installs a deep copy of the loaded customer typed
                // as partner. The copy was made with the loaded case as its argument, so its Fall
                // reference is pointed at the current case afterwards.
                xmlDataAktuell.Eingaben.Fall.Familienstand = eFamilienstand.verheiratet;
                xmlDataAktuell.Eingaben.Fall.Ehepartner = fallGeladen.Kunde.DeepCopy(fallGeladen, ePersonTyp.Partner);
                xmlDataAktuell.Eingaben.Fall.Ehepartner.Fall = xmlDataAktuell.Eingaben.Fall;

                // Each entry list is copied entry by entry, and every copy is reassigned to
                // Partner whatever its assignment was in the file; objects of the loaded case
                // itself are never added.
                foreach (Vorsorge vors in fallGeladen.Vorsorgen.Liste)
                {
                    Vorsorge copy = vors.DeepCopy();
                    copy.Zuordnung = eZuordnung.Partner;
                    fallAktuell.Vorsorgen.Liste.Add(copy);
                }

                foreach (SonstigeVersicherung sonstvers in fallGeladen.SonstigeVersicherungen.Liste)
                {
                    SonstigeVersicherung copy = sonstvers.DeepCopy();
                    copy.Zuordnung = eZuordnung.Partner;
                    fallAktuell.SonstigeVersicherungen.Liste.Add(copy);
                }

                // Loans keep their assignment inside Eingaben, so that is where Partner is set.
                foreach (Finanzierungsrechner.Finanzierungsrechner fi in fallGeladen.Darlehen.Liste)
                {
                    Finanzierungsrechner.Finanzierungsrechner copy = fi.DeepCopy();
                    copy.Eingaben.Zuordnung = eZuordnung.Partner;
                    fallAktuell.Darlehen.Liste.Add(copy);
                }

                foreach (Einnahme ein in fallGeladen.Einnahmen.Liste)
                {
                    Einnahme copy = ein.DeepCopy();
                    copy.Zuordnung = eZuordnung.Partner;
                    fallAktuell.Einnahmen.Liste.Add(copy);
                }

                foreach (Ausgabe ein in fallGeladen.Ausgaben.Liste)
                {
                    Ausgabe copy = ein.DeepCopy();
                    copy.Zuordnung = eZuordnung.Partner;
                    fallAktuell.Ausgaben.Liste.Add(copy);
                }
                
                foreach(Kind kind in fallGeladen.Kinder.Liste)
                {
                    Kind copy = kind.DeepCopy();
                    copy.Zuordnung = eZuordnung.Partner;
                    fallAktuell.Kinder.Liste.Add(copy);
                }

                foreach (Immobilie immo in fallGeladen.Immobilien.Liste)
                {
                    Immobilie copy = immo.DeepCopy();
                    copy.Zuordnung = eZuordnung.Partner;
                    fallAktuell.Immobilien.Liste.Add(copy);
                }

                foreach (VermoegensWert wert in fallGeladen.Vermoegenswerte.Liste)
                {
                    VermoegensWert copy = wert.DeepCopy();
                    copy.Zuordnung = eZuordnung.Partner;
                    fallAktuell.Vermoegenswerte.Liste.Add(copy);
                }

                foreach (Beteiligung bet in fallGeladen.Beteiligungen.Liste)
                {
                    Beteiligung copy = bet.DeepCopy();
                    copy.Zuordnung = eZuordnung.Partner;
                    fallAktuell.Beteiligungen.Liste.Add(copy);
                }

                // Consultation records carry no assignment; they are taken over as they are.
                foreach (Finanzplaner.Rechner.Common.Beratungsdokumentation bd in fallGeladen.Beratungsdokumentationen.Liste)
                {
                    fallAktuell.Beratungsdokumentationen.Liste.Add(bd.DeepCopy());
                }

                // Writing the merged data to a string and reading it back rebuilds the model from
                // the merged state. OnPropertyChanged with an empty name tells WPF bindings that
                // every property changed.
                string x = xmlDataAktuell.WriteFpkxFileToString();
                xmlDataAktuell.ReadFppxFileFromString(null, null, x, false);
                OnPropertyChanged("");
                MessageBoxHelper.Information("Der Partner wurde erfolgreich hinzugefügt.");
            }
            catch (Exception ee)
            {
                // Any exception after the file checks only produces a message; entries copied
                // before the exception stay in the current case.
                MessageBoxHelper.Error("Beim Laden des Partners ist ein unerwarteter Fehler aufgetreten: " + ee.Message);
            }
            (Application.Current.MainWindow as MainWindow).RefreshCustomerButton(false);
            // Like the customer-button refresh above, this runs after success or a caught
            // exception, but not after the early returns inside the try.
            UIHelper.CloseWindowsExcept(eRechner.Kundenverwaltung);
        }
        #endregion Action Partner Laden

        #region Update Chart
        public ICommand UpdateChart { get; set; }
        #endregion Update Chart

        #region BestehendeVersorgungenChart
        /// <summary>
        /// Builds a new chart model from the current results on every read, with the x-axis font
        /// set to 10; bindings pick up new results only when this property is notified.
        /// </summary>
        public ColumnAreaChartModel BestehendeVersorgungenChart
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions();
                options.XAchseFontSize = 10;
                return Chart2GUIHelper.GetColumnAreaChartModel(EinkommensentwicklungErgebnisse.Diagramm, options);
            }
        }
        #endregion BestehendeVersorgungenChart

        #region Example
        public ICommand Example { get; set; }
        /// <summary>
        /// Static, so every instance shares it; while it is true, Calculate returns at once, so
        /// calls triggered while a sample case is written do nothing.
        /// </summary>
        static bool settingExample = false;
        public void ExampleAction(object parameter)
        {
            // Only a true result from MessageBoxHelper.SetExample lets the sample replace the
            // case.
            if (!MessageBoxHelper.SetExample())
            {
                return;
            }
            // Both flags bracket SetzeBeispiel: this class's flag blocks Calculate, and the
            // XmlDataWPF flag is raised for the same span. Once both are reset, Calculate and
            // UpdateGUI run once on the finished sample.
            settingExample = true;
            XmlDataWPF.setzeBeispielLaeuft = true;
            XmlDataWPF.Instance.Eingaben.SetzeBeispiel(true);
            App.MainWindow.SetTitel("");
            settingExample = false;
            XmlDataWPF.setzeBeispielLaeuft = false;
            Calculate();
            Fall.UpdateGUI();
        }
        #endregion Example

        #region Action Erfassungsbogen laden
        /// <summary>
        /// Reads form fields from a chosen PDF into the current data, using the same
        /// starting-folder rule as PartnerLaden; no Calculate follows.
        /// </summary>
        private void ErfassungsbogenLaden()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            string verzeichnis = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis;
            if (!string.IsNullOrEmpty(verzeichnis) && System.IO.Directory.Exists(verzeichnis))
            {
                dialog.InitialDirectory = @verzeichnis;
            }
            else
            {
                XmlFiles xmlFiles = new XmlFiles(false);
                dialog.InitialDirectory = xmlFiles.UserFiles;
            }

            dialog.Filter = "PDF Erfassungsbogen|*.pdf";
            DialogResult res = dialog.ShowDialog();
            string fileName = string.Empty;
            if (res == DialogResult.OK)
            {
                fileName = dialog.FileName;
            }

            // Here an empty name from a cancelled dialog is reported as an error, unlike the
            // export below, which returns silently on cancel.
            if (fileName == "" || !System.IO.File.Exists(fileName))
            {
                MessageBoxHelper.Error("Fehler beim Auswählen der zu öffnenden Datei");
                return;
            }

            try
            {
                XmlData xmlData = XmlDataWPF.Instance.XmlData;
                ITextSharp ii = new ITextSharp();
                // ReadFields receives the live XmlData rather than a separate copy as in
                // PartnerLaden.
                ii.ReadFields(xmlData, fileName);
                MessageBoxHelper.Information("Der Erfassungsbogen wurde erfolgreich eingelesen.");
            }
            catch (Exception ee)
            {
                MessageBoxHelper.Exclamation("Beim Laden des Erfassungsbogens ist ein unerwarteter Fehler aufgetreten: " + ee.Message);
            }
            (Application.Current.MainWindow as MainWindow).RefreshCustomerButton(false);
        }
        #endregion Action Erfassungsbogen laden

        #region Action Erfassungsbogen exportieren
        /// <summary>
        /// Fills the PDF template found under Vorlagen in the program folder with the current data
        /// and saves the result to the chosen path.
        /// </summary>
        private void ErfassungsbogenExportieren()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            string verzeichnis = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis;
            if (!string.IsNullOrEmpty(verzeichnis) && System.IO.Directory.Exists(verzeichnis))
            {
                dialog.InitialDirectory = @verzeichnis;
            }
            else
            {
                XmlFiles xmlFiles = new XmlFiles(false);
                dialog.InitialDirectory = xmlFiles.UserFiles;
            }

            dialog.Filter = "PDF Erfassungsbogen|*.pdf";
            // Suggests a name built from the customer's names: first name A and last name B give
            // Erfassungsbogen A B.
            dialog.FileName = "Erfassungsbogen " + Fall.Kunde.Vorname + " " + Fall.Kunde.Nachname;

            DialogResult res = dialog.ShowDialog();
            string fileName = string.Empty;
            // Cancelling ends the export without any message.
            if (res != DialogResult.OK)
            {
                return;
            }
            fileName = dialog.FileName;

            try
            {
                ITextSharp ii = new ITextSharp();
                ii.FillFieldsErfassungsbogen(XmlDataWPF.Instance.XmlData, System.IO.Path.Combine(FileHelpler.GetExecutionDir(), "Vorlagen\\Erfassungsbogen.pdf"), fileName);

                if (MessageBoxHelper.Question("Der Erfassungsbogen wurde erfolgreich erstellt.\r\nSoll er jetzt geöffnet werden", "Export erfolgreich"))
                {
                    // The file is opened only on a yes answer, by handing the saved path to
                    // Process.Start.
                    System.Diagnostics.Process.Start(fileName);
                }
            }
            catch (Exception e)
            {
                MessageBoxHelper.Error("Es ist ein Fehler aufgetreten: " + e.ToString(), "Es ist ein Fehler aufgetreten");
            }
        }
        #endregion Action Erfassungsbogen exportieren

        /// <summary>Opens the Finanzanalyse DIN 77230 inkl. individuelle Beratung of the case.</summary>
        public ICommand FinanzanalyseNorm { get; private set; }

        #region Action Kunde-Partner tauschen
        /// <summary>
        /// Swaps customer and partner. With only one person there is nothing to swap, and without a
        /// yes answer nothing changes.
        /// </summary>
        private void KundeLaden()
        {
            if (Fall.AnzahlPersonen == 1)
            {
                return;
            }

            if (!MessageBoxHelper.Question("Möchten Sie die Daten des Kunden mit denen des Partners tauschen?"))
            {
                return;
            }

            // The swap is a serialise-and-reread round trip with the last argument true;
            // PartnerLaden makes the same round trip with false. Open windows other than this
            // screen are closed afterwards.
            string data = XmlDataWPF.Instance.XmlData.WriteFpkxFileToString();
            XmlDataWPF.Instance.XmlData.ReadFppxFileFromString(null, null, data, true);
            (Application.Current.MainWindow as MainWindow).RefreshCustomerButton(false);
            UIHelper.CloseWindowsExcept(eRechner.Kundenverwaltung);
        }
        #endregion Action Kunde-Partner tauschen

        #region Einkommen
        /// <summary>
        /// Created in the constructor with the case present at that moment, and registered in
        /// Aufraeumliste.
        /// </summary>
        public EinkommenViewModel Einkommen { get; set; }
        #endregion Einkommen

        #region Person
        public Erwachsener Person { get; private set; }
        #endregion Person

        #region ZeigeTab
        public Visibility ZeigeTab { get; set; }
        #endregion ZeigeTab

        #region IsFPPremium

        /// <summary>
        /// True for every version except FPLight.
        /// </summary>
        public bool IsFPLight
        {
            get { return !(Registrierung.FPVersionStatic == eFPVersion.FPLight); }
        }

        #endregion IsFPPremium

        #region StdLocked

        /// <summary>
        /// True only for the FPStandard version.
        /// </summary>
        public bool StdLocked
        {
            get
            {
                if (Registrierung.FPVersionStatic == eFPVersion.FPStandard)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Fall
        /// <summary>
        /// Not cached: each read goes to XmlDataWPF.Instance, so after a case is loaded or reset
        /// this returns the new case, and bindings see it once Fall is notified.
        /// </summary>
        public Fall Fall
        {
            get
            {
                return XmlDataWPF.Instance.Eingaben.Fall;
            }
        }
        #endregion Fall

        #region KundeAGLaden
        public ICommand KundeAGLaden { get; set; }

        /// <summary>
        /// Recalculates only when AGLaden reports success; saving the employer data triggers no
        /// recalculation.
        /// </summary>
        public void KundeAGLadenAction(object parameter)
        {
            if (AGHelper.AGLaden(Fall.Kunde.Zusatzangaben.Arbeitgeberangaben))
            {
                Calculate();
            }
        }
        #endregion KundeAGLaden

        #region KundeAGSpeichern
        public ICommand KundeAGSpeichern { get; set; }

        public void KundeAGSpeichernAction(object parameter)
        {
            AGHelper.AGSpeichern(Fall.Kunde.Zusatzangaben.Arbeitgeberangaben);
        }
        #endregion KundeAGSpeichern

        #region PartnerAGLaden
        public ICommand PartnerAGLaden { get; set; }

        /// <summary>
        /// Same as for the customer, working on the partner's employer data.
        /// </summary>
        public void PartnerAGLadenAction(object parameter)
        {
            if (AGHelper.AGLaden(Fall.Partner.Zusatzangaben.Arbeitgeberangaben))
            {
                Calculate();
            }
        }
        #endregion PartnerAGLaden

        #region PartnerAGSpeichern
        public ICommand PartnerAGSpeichern { get; set; }

        public void PartnerAGSpeichernAction(object parameter)
        {
            AGHelper.AGSpeichern(Fall.Partner.Zusatzangaben.Arbeitgeberangaben);
        }
        #endregion PartnerAGSpeichern

        #region EvtaTia
        public void ShowEvtaTiaAction(object parameter)
        {
            EvtaTiaHelper.SendToEvtaTia();
        }
        #endregion EvtaTia

        #region Renteninformation anfragen
        public ICommand RenteninformationAnfragen { get; set; }
        #endregion Renteninformation anfragen

        #region PersoenlicheID anfragen
        public ICommand PersoenlicheIDAnfragen { get; set; }
        #endregion PersoenlicheID anfragen

        #region Action Muster laden
        /// <summary>
        /// Differs from ExampleAction only in clearing LetzterKunde in the options; the second and
        /// third sample actions do the same with their own sample setters.
        /// </summary>
        private void Musterfall1Action(object parameter)
        {
            if (!MessageBoxHelper.SetExample())
            {
                return;
            }
            settingExample = true;
            XmlDataWPF.setzeBeispielLaeuft = true;
            XmlDataWPF.Instance.Eingaben.SetzeBeispiel(true);
            App.MainWindow.SetTitel("");
            XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde = string.Empty;
            settingExample = false;
            XmlDataWPF.setzeBeispielLaeuft = false;
            Calculate();
            Fall.UpdateGUI();
        }

        private void Musterfall2Action(object parameter)
        {
            if (!MessageBoxHelper.SetExample())
            {
                return;
            }
            settingExample = true;
            XmlDataWPF.setzeBeispielLaeuft = true;
            XmlDataWPF.Instance.Eingaben.SetzeBeispiel2();
            App.MainWindow.SetTitel("");
            XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde = string.Empty;
            settingExample = false;
            XmlDataWPF.setzeBeispielLaeuft = false;
            Calculate();
            Fall.UpdateGUI();
        }

        private void Musterfall3Action(object parameter)
        {
            if (!MessageBoxHelper.SetExample())
            {
                return;
            }
            settingExample = true;
            XmlDataWPF.setzeBeispielLaeuft = true;
            XmlDataWPF.Instance.Eingaben.SetzeBeispielBernd_Beratung();
            App.MainWindow.SetTitel("");
            XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde = string.Empty;
            settingExample = false;
            XmlDataWPF.setzeBeispielLaeuft = false;
            Calculate();
            Fall.UpdateGUI();
        }
        #endregion Action Muster laden

        #region Action Fall Anonym Speichern
        /// <summary>
        /// Works on a deep copy, so the live case keeps its personal data; only the anonymised copy
        /// goes to the main window to be saved.
        /// </summary>
        private void FallAnonymSpeichernAction(object parameter)
        {
            Fall fallAnonym = Fall.DeepCopy();
            fallAnonym.Anonymisieren();
            (Application.Current.MainWindow as MainWindow).AnonymSpeichern(fallAnonym);
        }
        #endregion Action Fall Anonym Speichern

        #region ShowDarlehenErg
        public ICommand ShowDarlehenErg { get; private set; }
        private void ShowDarlehenErgAction(object parameter)
        {
            // This model is both the window's view model and its parent, so the results view binds
            // to this screen's properties.
            ChildWindowContent = new ChildWindow(new DarlehenErgebnisse(), this, this, null, "Darlehen-Ergebnisse");
        }
        #endregion ShowDarlehenErg

        #region Drucker
        private void DruckerAction(object parameter)
        {
            // The print options come from the data's Kundenverwaltung print settings and use the
            // customer assignment.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetKundenverwaltungPO(), eZuordnung.Kunde, true, false), this, "Kundenverwaltung drucken", false, true, true);
        }
        #endregion Action Eingaben

        #region Action Berufe
        public ICommand BerufKunde { get; set; }
        /// <summary>
        /// Opens a profession picker. The SetBerufEvent handler writes the chosen value into the
        /// customer's practised profession, and the OK command calls SetBeruf. The three actions
        /// below differ only in the target field: the customer's learnt profession, then both
        /// fields for the partner.
        /// </summary>
        private void BerufKundeAction(object paramter)
        {
            BerufsAuswahlView berufsAuswahlView = new BerufsAuswahlView();
            BerufsAuswahlViewModel berufsauswahlmodel = new BerufsAuswahlViewModel(this);
            berufsAuswahlView.DataContext = berufsauswahlmodel;
            berufsauswahlmodel.SetBerufEvent += delegate(string beruf) { Fall.Kunde.Zusatzangaben.Berufsangaben.AusgeuebterBeruf = beruf; };
            ChildWindow childwindow = new ChildWindow(berufsAuswahlView, berufsauswahlmodel, this, new ChildWindowOptions
            {
                Typ = eChildWindowTyp.Empty,
                BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen
            }, "");
            childwindow.InnerSaveCommand = new DelegateCommand(delegate(object a) { berufsauswahlmodel.SetBeruf(); });
            ChildWindowContent = childwindow;
        }

        public ICommand ErlernterBerufKunde { get; set; }
        private void ErlernterBerufKundeAction(object paramter)
        {
            BerufsAuswahlView berufsAuswahlView = new BerufsAuswahlView();
            BerufsAuswahlViewModel berufsauswahlmodel = new BerufsAuswahlViewModel(this);
            berufsAuswahlView.DataContext = berufsauswahlmodel;
            berufsauswahlmodel.SetBerufEvent += delegate(string beruf) { Fall.Kunde.Zusatzangaben.Berufsangaben.ErlernterBeruf = beruf; };
            ChildWindow childwindow = new ChildWindow(berufsAuswahlView, berufsauswahlmodel, this, new ChildWindowOptions
            {
                Typ = eChildWindowTyp.Empty,
                BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen
            }, "");
            childwindow.InnerSaveCommand = new DelegateCommand(delegate(object a) { berufsauswahlmodel.SetBeruf(); });
            ChildWindowContent = childwindow;
        }

        public ICommand BerufPartner { get; set; }
        private void BerufPartnerAction(object paramter)
        {
            BerufsAuswahlView berufsAuswahlView = new BerufsAuswahlView();
            BerufsAuswahlViewModel berufsauswahlmodel = new BerufsAuswahlViewModel(this);
            berufsAuswahlView.DataContext = berufsauswahlmodel;
            berufsauswahlmodel.SetBerufEvent += delegate(string beruf) { Fall.Partner.Zusatzangaben.Berufsangaben.AusgeuebterBeruf = beruf; };
            ChildWindow childwindow = new ChildWindow(berufsAuswahlView, berufsauswahlmodel, this, new ChildWindowOptions
            {
                Typ = eChildWindowTyp.Empty,
                BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen
            }, "");
            childwindow.InnerSaveCommand = new DelegateCommand(delegate(object a) { berufsauswahlmodel.SetBeruf(); });
            ChildWindowContent = childwindow;
        }

        public ICommand ErlernterBerufPartner { get; set; }
        private void ErlernterBerufPartnerAction(object paramter)
        {
            BerufsAuswahlView berufsAuswahlView = new BerufsAuswahlView();
            BerufsAuswahlViewModel berufsauswahlmodel = new BerufsAuswahlViewModel(this);
            berufsAuswahlView.DataContext = berufsauswahlmodel;
            berufsauswahlmodel.SetBerufEvent += delegate(string beruf) { Fall.Partner.Zusatzangaben.Berufsangaben.ErlernterBeruf = beruf; };
            ChildWindow childwindow = new ChildWindow(berufsAuswahlView, berufsauswahlmodel, this, new ChildWindowOptions
            {
                Typ = eChildWindowTyp.Empty,
                BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen
            }, "");
            childwindow.InnerSaveCommand = new DelegateCommand(delegate(object a) { berufsauswahlmodel.SetBeruf(); });
            ChildWindowContent = childwindow;
        }
        #endregion Action Berufe

        #region Action Kunde PLZ Suche
        public ICommand PLZSucheCommandKAG { get; set; }

        /// <summary>
        /// Same picker pattern for the employer address. When SetPLZEvent fires, the handler writes
        /// PLZ and Ort together into the customer's employer Anschrift; the OK command calls
        /// SetPLZ.
        /// </summary>
        private void PLZSucheCommandKAGAction(object o)
        {
            PLZAuswahlView PLZAuswahlView = new PLZAuswahlView();
            PLZAuswahlViewModel plzauswahlmodel = new PLZAuswahlViewModel(this);
            PLZAuswahlView.DataContext = plzauswahlmodel;
            plzauswahlmodel.SetPLZEvent += delegate(string plz, string ort)
                                           {
                                               Fall.Kunde.Zusatzangaben.Arbeitgeberangaben.Anschrift.PLZ = plz;
                                               Fall.Kunde.Zusatzangaben.Arbeitgeberangaben.Anschrift.Ort = ort;
                                           };
            ChildWindow childwindow = new ChildWindow(PLZAuswahlView, plzauswahlmodel, this, new ChildWindowOptions
                                                                                             {
                                                                                                 Typ = eChildWindowTyp.Empty, 
                                                                                                 BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen
                                                                                             }, "");
            childwindow.InnerSaveCommand = new DelegateCommand(delegate(object a)
                                                               {
                                                                   plzauswahlmodel.SetPLZ();
                                                               });
            ChildWindowContent = childwindow;
        }
        #endregion

        #region Action Partner PLZ Suche
        public ICommand PLZSucheCommandPAG { get; set; }

        /// <summary>
        /// Same as the customer search, but the handler writes into the employer address of
        /// Fall.Ehepartner.
        /// </summary>
        private void PLZSucheCommandPAGAction(object o)
        {
            PLZAuswahlView PLZAuswahlView = new PLZAuswahlView();
            PLZAuswahlViewModel plzauswahlmodel = new PLZAuswahlViewModel(this);
            PLZAuswahlView.DataContext = plzauswahlmodel;
            plzauswahlmodel.SetPLZEvent += delegate(string plz, string ort)
                                           {
                                               Fall.Ehepartner.Zusatzangaben.Arbeitgeberangaben.Anschrift.PLZ = plz;
                                               Fall.Ehepartner.Zusatzangaben.Arbeitgeberangaben.Anschrift.Ort = ort;
                                           };
            ChildWindow childwindow = new ChildWindow(PLZAuswahlView, plzauswahlmodel, this, new ChildWindowOptions
            {
                Typ = eChildWindowTyp.Empty, 
                BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen
            }, "");
            childwindow.InnerSaveCommand = new DelegateCommand(delegate(object a)
                                                               {
                                                                   plzauswahlmodel.SetPLZ();
                                                               });
            ChildWindowContent = childwindow;
        }
        #endregion

        #region FallLaden
        private void FallLadenAction(object parameter)
        {
            // Loads only when the query dialog ends with Fortsetzen; any other close mode leaves
            // the case as it is.
            if ((Application.Current.MainWindow as MainWindow).ShowAbfrageDialog(Common.AbfrageDialog.eMode.Laden) == Common.AbfrageDialog.eCloseMode.Fortsetzen)
            {
                (Application.Current.MainWindow as MainWindow).Laden(false);
            }
        }
        #endregion FallLaden

        #region FallNeu
        private void FallNeuAction(object parameter)
        {
            // Only after Fortsetzen are the open windows closed, and that happens before the case
            // is reset.
            if ((Application.Current.MainWindow as MainWindow).ShowAbfrageDialog(Common.AbfrageDialog.eMode.NeuKV) == Common.AbfrageDialog.eCloseMode.Fortsetzen)
            {
                UIHelper.CloseWindowsExcept(eRechner.Kundenverwaltung); //Offene Chidlwindows schließen
                (Application.Current.MainWindow as MainWindow).ResetFall();
            }
        }
        #endregion FallNeu

        #region FallSpeichern
        /// <summary>
        /// Saving is delegated entirely to the main window, with all four flags false.
        /// </summary>
        private void FallSpeichernAction(object parameter)
        {
            (Application.Current.MainWindow as MainWindow).Speichern(false, false, false, false);
        }
        #endregion FallSpeichern

        #region Action Evrenex-Import
        /// <summary>
        /// Passes this screen's own three list view models to the new import model, so it works on
        /// the same instances the tabs display.
        /// </summary>
        public void ShowEvrenexAction(object parameter)
        {
            EvrenexImportView _EvrenexWindow = new EvrenexImportView();
            EvrenexImportViewModel vm = new EvrenexImportViewModel();

            vm.SonstigeVersicherungenViewModel = SonstigeVersicherungenViewModel_HUK;
            vm.VorsorgenViewModel = VorsorgenViewModel;
            vm.DarlehenViewModel = DarlehenViewModel;

            ChildWindow childWindow = new ChildWindow(_EvrenexWindow, vm, this);

            ChildWindowContent = childWindow;
        }
        #endregion

        #region UpdateDataGridLayout
        /// <summary>
        /// Only its changes matter: the value flips on every UpdateView (false, true, false, and so
        /// on), so a bound view sees a change each time.
        /// </summary>
        public bool UpdateDataGridLayout { get; set; }

        public override void UpdateView()
        {
            base.UpdateView();
            UpdateDataGridLayout = !UpdateDataGridLayout;
            OnPropertyChanged("UpdateDataGridLayout");
        }
        #endregion

        #region Calculate
        /// <summary>
        /// Nothing runs while a sample is being written. Otherwise the sidebar is checked against
        /// the case even when StopCalculation is set, and only after that check do base.Calculate
        /// and the notifications for the plan text and the case run.
        /// </summary>
        protected override void Calculate()
        {
            if (settingExample) return;
            Sidebar.CheckFall(Fall);
            OnPropertyChanged("Sidebar");

            if (StopCalculation) return;

            base.Calculate();
            OnPropertyChanged("PlanungsvorgabenText");
            OnPropertyChanged("Fall");
        }
        #endregion Calculate

        #region Update Einkomensentwicklung
        public ICommand UpdateEinkommenentwicklung { get; set; }

        /// <summary>
        /// Runs the calculator on the current case and replaces the results object. The chart is
        /// notified by name before the blanket notification.
        /// </summary>
        public void UpdateEinkommenentwicklungAction(object paramter)
        {
            _rechner.Berechnen(Fall);
            EinkommensentwicklungErgebnisse = _rechner.Ergebnisse;
            OnPropertyChanged("BestehendeVersorgungenChart");
            OnPropertyChanged(""); //Neue Ergebnisse von EinkommensentwicklungErgebnisse anzeigen
        }

        #endregion

        #region Action Import/Export
        /// <summary>
        /// The view creates its own view model, taken from DataContext; its RequestClose is wired
        /// to CloseWindow, which tears down the hosting child window.
        /// </summary>
        private void ImportExportAction(object parameter)
        {
            ImportExportView _importExportWindow = new ImportExportView();
            ImportExportViewModel vm = _importExportWindow.DataContext as ImportExportViewModel;
            vm.RequestClose += CloseWindow;

            ChildWindow childWindow = new ChildWindow(_importExportWindow, vm, this, null, "Import / Export");

            ChildWindowContent = childWindow;
        }

        //Handler
        private void CloseWindow()
        {
            // Re-notifies Fall so bindings re-read the case, then plays the out animation and
            // clears the content.
            OnPropertyChanged("Fall");
            (ChildWindowContent as ChildWindow).OutAnimation(false, false);
            ChildWindowContent = null;
        }
        #endregion

        #region Action FENMELIA Import/Export
        /// <summary>
        /// Reachable only when its option created the command in the constructor; each call starts
        /// with a new import model.
        /// </summary>
        void FENMELIAAction(object parameter)
        {
            FenmeliaImportViewModel vm = null;
            vm = new FenmeliaImportViewModel();
            ChildWindowContent = new ChildWindow(eRechner.FENMELIA, vm, this);
        }
        #endregion

        #region Action meinoffice Import/Export
        /// <summary>
        /// Gated by its option in the same way, and also starts with a new import model on each
        /// call.
        /// </summary>
        void meinofficeAction(object parameter)
        {
            meinofficeImportViewModel vm = null;
            vm = new meinofficeImportViewModel();
            ChildWindowContent = new ChildWindow(eRechner.meinoffice, vm, this);
        }
        #endregion
    }
}
