/*
 * Backs the Versorgungsstatus calculator screen. It takes the case from the shared XmlDataWPF
 * input data, builds a Versorgungsstatus calculator over that case, and exposes the result, two
 * chart models and many commands that open child windows or sub windows for related inputs. The
 * constructor sets sidebar flags, creates the commands, passes the case's lists to
 * ObserveCollection and runs Calculate once. Calculate gives the current Zuordnung to the
 * calculator, recomputes and raises property changes so bindings reread the result, the person,
 * the chart heights and the chart models. Person and Zuordnung both read through the case's
 * Zuordnungen, so changing Zuordnung redirects every person-based command to the customer or the
 * spouse.
 */
using System.Windows;
using System.Windows.Input;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Rechner;
using Finanzplaner.WPF.Controls;
using Steuerelemente;
using Finanzplaner.WPF.Common.Kundenverwaltung.Children;
using System.ServiceModel;
using Finanzplaner.Allgemein;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Screen model for the Versorgungsstatus; derives from the calculator base view model, which
    /// supplies Sidebar, ChildWindowContent, Aufraeumliste and the Calculate hook this class
    /// overrides.
    /// </summary>
    sealed class VersorgungsStatusViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Calculator that does the actual computation; its Ergebnis is what Ergebnis and both
        /// chart models read.
        /// </summary>
        private Finanzplaner.Rechner.Versorgungsstatus _rechner;
        /// <summary>
        /// The case being planned; Person, Zuordnung and all contract commands read it, so it must
        /// be set before any of them run.
        /// </summary>
        private Finanzplaner.Kundenverwaltung.Fall _fall;
        /// <summary>
        /// Re-entry guard for Calculate: it is false only while a calculation and its change
        /// notifications run, so a call triggered from those notifications returns at once.
        /// </summary>
        private bool _canCalculate = true;

        public VersorgungsStatusViewModel()
        {
            #region Sidebar

            Name = "Versorgungsstatus";
            this.ShowSOS = true;

            // Must run before the Sidebar flags below are set, since those lines dereference the
            // sidebar sections.
            InitSidebarAndFaq();

            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Immobilien.Anzeigen = true;
            Sidebar.Beteiligungen.Anzeigen = true;
            Sidebar.Darlehen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;
            this.ShowOpenVersicherung = true;

            #endregion
            HilfeTexte = new Finanzplaner.Rechner.HilfeTexte();

            SonstigeVersicherungenViewModel_Neu = new SonstigeVersicherungenViewModel(this, eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege, true, false);

            // The case and the calculator are set here, before any command can run and before the
            // first Calculate, because Person and Calculate both dereference them.
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new Finanzplaner.Rechner.Versorgungsstatus(_fall);

            ShowPrognosedatum = true;
            ShowZuordnung = true;

            ShowVideo = true;

            ShowBeratungsDokumentationExport = true;
            WordExport = BeratungsdokumentationExport;

            this.Aufraeumliste.Add(SonstigeVersicherungenViewModel_Neu);

            this.FAQ = new DelegateCommand(x => FAQHelper.OpenLink("fragen-zum-versorgungsstatus"));

            // The option is read once here, so a later change to the setting does not affect an
            // already created instance.
            this.ShowEvtaTia = XmlDataWPF.Instance.Einstellungen.Optionen.EvtaTiaAnzeigen;
            this.EvtaTia = new DelegateCommand(this.ShowEvtaTiaAction);
            this.Drucker = new DelegateCommand(this.DruckerAction);
            this.Optionen = new DelegateCommand(this.OptionenAction);
            this.KVdRCommand = new DelegateCommand(this.KVdRCommandAction);
            this.Excel = new DelegateCommand(ExcelAction);
            this.CopyVersorgung = new DelegateCommand(CopyVersorgungAction);
            this.RenteninformationAnfragen = new DelegateCommand(x=> MiddlewareModel.Allgemein.ProcessHelper.OpenRentenauskunft());
            this.AlleAktivieren = new DelegateCommand(this.AlleAktivierenCommand);
            this.AlleDeaktivieren = new DelegateCommand(this.AlleDeaktivierenCommand);
            this.RuhestandsbeginnJahr = new DelegateCommand(this.RuhestandsbeginnJahrAction);

            this.VorhandeneBUCommand = new DelegateCommand(x => VersicherungAnlegenHelper.VertragAnlegen(eVersicherungenFilter.Unfallversicherungen, this, Fall));

            this.ZeigeTM = Visibility.Collapsed;

            //person funktionen
            ShowPersonBGZusatz = new DelegateCommand(ShowPersonBGZusatzAction);
            ShowPersonKV = new DelegateCommand(ShowPersonKVAction);
            ShowPersonGehaltsangaben = new DelegateCommand(ShowPersonGehaltsangabenAction);
            // Shows the input dialog for the Versorgungsstatus in a child window, with this view
            // model as its data context.
            OpenEingaben = new DelegateCommand((x) =>
            {
                ChildWindowContent = new ChildWindow(eRechner.VersorgungsstatusEingaben, this, this);

            });

            // Pre-fills suggestions in the calculator, refreshes the new-contract view model for
            // the current Zuordnung, sets its retirement-provision warning to visible, and then
            // shows the contracts grid titled "Vorschläge".
            OpenVorgaben = new DelegateCommand((x) =>
            {
                // Runs before the view model is updated and the grid is shown.
                _rechner.VorschlaegeVorbelegen();
                SonstigeVersicherungenGrid sv = new SonstigeVersicherungenGrid();
                SonstigeVersicherungenViewModel_Neu.Update(Zuordnung);
                SonstigeVersicherungenViewModel_Neu.ZeigeWarnungAltersvorsorge = eVisibility.Visible;
                ChildWindow cw = new ChildWindow(sv, SonstigeVersicherungenViewModel_Neu, this, ChildWindowOptions.DefaultOptions, "Vorschläge");
                ChildWindowContent = cw;
            });

            OpenKTG = new DelegateCommand((x) =>
            {
                new SubWindow(eRechner.krankentaggeldEingaben, UIHelper.SubWinState, 0, 0);
            });

            // The calculator opened depends on the person's occupational group: Landwirt opens
            // unfallInvaliditGuereNeu, every other group opens unfallInvaliditOhneGuere. Since
            // Person follows Zuordnung, the spouse's group decides when the spouse is selected.
            OpenUnfall = new DelegateCommand((x) =>
            {
                if (Person.Berufsgruppe == eBerufsgruppe.Landwirt)
                {
                    new SubWindow(eRechner.unfallInvaliditGuereNeu, UIHelper.SubWinState, 0, 0);
                }
                else
                {
                    new SubWindow(eRechner.unfallInvaliditOhneGuere, UIHelper.SubWinState, 0, 0);
                }

            });

            // Opens exactly the same calculators as OpenUnfall, with the same occupational-group
            // choice.
            OpenUnfallFreizeit = new DelegateCommand((x) =>
            {
                if (Person.Berufsgruppe == eBerufsgruppe.Landwirt)
                {
                    new SubWindow(eRechner.unfallInvaliditGuereNeu, UIHelper.SubWinState, 0, 0);
                }
                else
                {
                    new SubWindow(eRechner.unfallInvaliditOhneGuere, UIHelper.SubWinState, 0, 0);
                }
            });

            // For Landwirt this opens the same accident calculator as OpenUnfall; any other group
            // gets the disability pension calculator.
            OpenEWR = new DelegateCommand((x) =>
            {
                if (Person.Berufsgruppe == eBerufsgruppe.Landwirt)
                {
                    new SubWindow(eRechner.unfallInvaliditGuereNeu, UIHelper.SubWinState, 0, 0);
                }
                else
                {
                    new SubWindow(eRechner.erwerbsunfaehigkeitsrente, UIHelper.SubWinState, 0, 0);
                }
            });

            OpenPflege = new DelegateCommand((x) =>
            {
                new SubWindow(eRechner.pflegerenteEingaben, UIHelper.SubWinState, 0, 0);
            });

            // Opens the same calculator kind as OpenPflege, but passes a freshly created
            // PflegetagegeldRechnerViewModel instead of relying on the default.
            OpenPflegeAmbulant = new DelegateCommand((x) =>
            {
                PflegetagegeldRechnerViewModel viewmodel = new PflegetagegeldRechnerViewModel();
                new SubWindow(eRechner.pflegerenteEingaben, UIHelper.SubWinState, viewmodel, "", 1, 0);
            });

            // Landwirt again opens the accident calculator; any other group opens the old-age
            // pension calculator.
            OpenRente = new DelegateCommand((x) =>
            {
                if (Person.Berufsgruppe == eBerufsgruppe.Landwirt)
                {
                    new SubWindow(eRechner.unfallInvaliditGuereNeu, UIHelper.SubWinState, 0, 0);
                }
                else
                {
                    new SubWindow(eRechner.altersRente, UIHelper.SubWinState, 0, 0);
                };
            });

            OpenWitwenR = new DelegateCommand((x) =>
            {
                new SubWindow(eRechner.hinterbliebenenRente, UIHelper.SubWinState, 0, 0);
            });

            Rentenwerte = new DelegateCommand(RentenwerteAction);
            Inflation = new DelegateCommand(InflationAction);

            AddEventHandler(Fall);

            // The case's lists for children, provisions, properties, incomes and other insurances
            // are handed to ObserveCollection here.
            this.ObserveCollection<Kind>(Fall.Kinder.Liste);
            this.ObserveCollection<Vorsorge>(Fall.Vorsorgen.Liste);
            this.ObserveCollection<Immobilie>(Fall.Immobilien.Liste);
            this.ObserveCollection<Einnahme>(Fall.Einnahmen.Liste);
            this.ObserveCollection<SonstigeVersicherung>(Fall.SonstigeVersicherungen.Liste);

            // First calculation. It runs before KapitalVerrentungCommand2, GliedertaxeCommand,
            // UnfallProgressionGridCommand, OpenKVListe and VorsorgenViewModel are assigned, so
            // those properties are still null when this run raises its change notifications.
            Calculate();

            KapitalVerrentungCommand2 = new DelegateCommand(this.KapitalVerrentungCommand2Action);

            this.GliedertaxeCommand = new DelegateCommand(this.GliedertaxeCommandAction);

            this.UnfallProgressionGridCommand = new DelegateCommand(this.UnfallProgressionGridCommandAction);

            this.OpenKVListe = new DelegateCommand(this.OpenKVListeAction);

            VorsorgenViewModel = new VorsorgenViewModel(this, false, true, eVorsorgenViewModelTyp.Alle);
            this.Aufraeumliste.Add(VorsorgenViewModel);
        }

        /// <summary>
        /// Die SonstigeVersicherungenViewModel für die Anzeige in der ChildWindow
        /// </summary>
        public SonstigeVersicherungenViewModel SonstigeVersicherungenViewModel_Neu { get; set; }

        /// <summary>
        /// True for every program version other than Pro; DruckerAction and ExcelAction test the
        /// same condition.
        /// </summary>
        public bool IsFPLight
        {
            get
            {
                return Finanzplaner.Registrierung.FPVersionStatic != eFPVersion.Pro;
            }
        }

        public Visibility ZeigeTM { get; set; }

        public ICommand RenteninformationAnfragen { get; set; }

        public ICommand ShowPersonBGZusatz { get; set; }
        /// <summary>
        /// Opens the dialog for additional occupational-group data of the current Person and sets
        /// this view model as the dialog model's parent.
        /// </summary>
        public void ShowPersonBGZusatzAction(object parameter)
        {
            childZusatzBGViewModel cw = new childZusatzBGViewModel(this.Person);
            cw.ChildWindowViewModel = this;
            this.ChildWindowContent = new ChildWindow(eRechner.ZusaetzlicheBGDaten, cw, this);
        }

        public ICommand ShowPersonKV { get; set; }
        public void ShowPersonKVAction(object parameter)
        {

            // Opens the health insurance input for the current Person; the boolean arguments are
            // passed through unchanged to KrankenversicherungDialogModel.
            this.ChildWindowContent = new ChildWindow(eRechner.PersonalangabenKVEingabe, new KrankenversicherungDialogModel(this.Person, this, false, false, true, false, false), this);
        }

        public ICommand ShowPersonGehaltsangaben { get; set; }
        public void ShowPersonGehaltsangabenAction(object parameter)
        {
            // Opens the salary input for the current Person within this case.
            this.ChildWindowContent = new ChildWindow(eRechner.GehaltsangabenEingabe, new GehaltsangabenViewModel(this.Person, this.Fall, false) { ChildWindowViewModel = this }, this);
        }

        public ICommand AlleAktivieren { get; set; }
        /// <summary>
        /// Switches all of the person's Versorgungsstatus inputs to active and then recalculates at
        /// once, so the result matches the new flags.
        /// </summary>
        public void AlleAktivierenCommand(object paramter)
        {
            Person.VersorgungsstatusEingaben.SetzeAktiv(true);
            this.Calculate();
        }

        public ICommand AlleDeaktivieren { get; set; }
        /// <summary>
        /// Counterpart of AlleAktivierenCommand: deactivates every input, then recalculates.
        /// </summary>
        public void AlleDeaktivierenCommand(object paramter)
        {
            Person.VersorgungsstatusEingaben.SetzeAktiv(false);
            this.Calculate();
        }

        public ICommand RuhestandsbeginnJahr { get; set; }
        /// <summary>
        /// Copies only the year of the computed desired retirement start into the prognosis year.
        /// Unlike the activation commands, no recalculation is triggered here.
        /// </summary>
        public void RuhestandsbeginnJahrAction(object parameter)
        {
            this.Person.Rentenangaben.RentenPrognoseJahr = this.Person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
        }

        public ICommand KTGAnlegen { get; set; }

        public void ShowEvtaTiaAction(object parameter)
        {
            EvtaTiaHelper.SendToEvtaTia();
        }

        public int ProgressionSelectedIndex { get; set; }

        public VorsorgenViewModel VorsorgenViewModel { get; set; }

        public ICommand OpenKVListe { get; set; }
        public void OpenKVListeAction(object parameter)
        {
            VersicherungAnlegenHelper.VertragAnlegen(eVersicherungenFilter.AbsicherungKostenrisikoKrankheit, this, Fall);
        }

        public ICommand UnfallProgressionGridCommand { get; set; }
        /// <summary>
        /// Opens contract creation with the accident insurance filter for this case.
        /// </summary>
        public void UnfallProgressionGridCommandAction(object parameter)
        {
            VersicherungAnlegenHelper.VertragAnlegen(eVersicherungenFilter.Unfallversicherungen, this, Fall);
        }

        public ICommand GliedertaxeCommand { get; set; }
        /// <summary>
        /// Shows the Gliedertaxe view in a draggable OK/Cancel child window titled "Ermittlung des
        /// Invaliditätsgrads", whose OK button reads "Übernehmen".
        /// </summary>
        public void GliedertaxeCommandAction(object parameter)
        {
            UnfallRentenGliedertaxeView cwc = new UnfallRentenGliedertaxeView();
            UnfallRentenGliedertaxeViewModel model = new UnfallRentenGliedertaxeViewModel();

            ChildWindow cw = new ChildWindow(cwc, model, this, new ChildWindowOptions
            {
                Typ = eChildWindowTyp.Dragable,
                BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen
            }, "Ermittlung des Invaliditätsgrads");
            cw.OkButtonText = "Übernehmen";
            // On OK, the statutory Gliedertaxe values of all entered injuries are summed and
            // capped at 100; for example 70 + 55 = 125 is stored as 100, and no injuries gives 0.
            // The value goes to the person's assumed degree of invalidity and the window then
            // closes.
            cw.InnerSaveCommand = new DelegateCommand(a =>
            {
                double invaliditaetsgrad = 0;
                for (int i = 0; i < model.Ergebnisse.Verletzungen.Count; i++)
                {
                    invaliditaetsgrad += model.Ergebnisse.Verletzungen[i].GesetzlicheGliedertaxe;
                }

                if (invaliditaetsgrad > 100.0)
                {
                    invaliditaetsgrad = 100.0;
                }

                this.Person.SVAngaben.AngenommenerInvaliditaetsgrad = invaliditaetsgrad;
                cw.OutAnimation(false, false);
            });


            this.ChildWindowContent = cw;
        }

        public ICommand KapitalVerrentungCommand2 { get; set; }
        /// <summary>
        /// Opens contract creation filtered to investments.
        /// </summary>
        private void KapitalVerrentungCommand2Action(object o)
        {
            VersicherungAnlegenHelper.VertragAnlegen(eVersicherungenFilter.Geldanlagen, this, Fall);
        }

        private void DruckerAction(object parameter)
        {
            // Printing is available only in the Pro version; any other version gets the warning
            // and no dialog.
            if (Finanzplaner.Registrierung.FPVersionStatic != eFPVersion.Pro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }

            // Builds the print options from the stored Versorgungsstatus print settings for the
            // current Zuordnung and shows them in a child window.
            this.ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetVersorgungsStatusPO(),this.Zuordnung, true, false), this ,"Versorgungsstatus drucken", false, true ,true);
        }

        private void ExcelAction(object parameter)
        {
            // Same Pro-only rule as printing.
            if (Finanzplaner.Registrierung.FPVersionStatic != eFPVersion.Pro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            else
            {
                // The export helper builds the child window and calls the callback with the chosen
                // file name; the calculator then writes its current result there.
                this.ChildWindowContent = new ExcelExportHelper().DoExport(true, "Versorgungsstatus", this,
                    (string filename) =>
                    {
                        _rechner.ExportToExcel(filename);
                    }
                );
            }
        }


        /// <summary>
        /// Replacing the case only swaps the field: _rechner, which was constructed with the
        /// earlier case, is not rebuilt and no change notification is raised.
        /// </summary>
        public Fall Fall
        {
            get { return _fall; }
            set 
            {
                _fall = value;
            }
        }

        public ICommand KVdRCommand { get; private set; }
        /// <summary>
        /// Opens the KVdR calculator in a normal sub window state rather than UIHelper.SubWinState.
        /// </summary>
        private void KVdRCommandAction(object parameter)
        {
            new SubWindow(eRechner.KVDR_RECHNER_WERT_ARBEITSEINKOMMEN_AKTUELL, SubWindowState.Normal, 0, 0);
        }

        /// <summary>
        /// Der von diesem Versorgungs-Status Rechner betroffene Erwachsene. Normal ist dies der Kunde, wenn
        /// der Ehepartner angesprochen wird, ist es allerdings der Ehepartner.
        /// </summary>
        public Erwachsener Person { get { return Zuordnung != eZuordnung.Kunde ? Fall.Ehepartner : Fall.Kunde; } }

        /// <summary>
        /// The selection is kept in the case's Zuordnungen rather than in this class, so it is
        /// shared through the case. The setter raises a notification only on a real change and does
        /// not recalculate by itself.
        /// </summary>
        public eZuordnung Zuordnung
        {
            get { return Fall.Zuordnungen.EinzelrechnerZuordnung; }
            set
            {
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    OnPropertyChanged("Zuordnung");
                }
            }
        }

        /// <summary>
        /// Reads straight from the calculator, so it reflects the last Berechnen call.
        /// </summary>
        public VersorgungsstatusErgebnis Ergebnis { get { return _rechner.Ergebnis; } }

        protected override void Calculate()
        {
            // Returns when a calculation is already in progress, see _canCalculate.
            if (!_canCalculate)
            {
                return;
            }

            // No calculation runs while the shared data reports that an example is being set.
            if (XmlDataWPF.setzeBeispielLaeuft)
            {
                return;
            }

            this.ShowFaq = true;

            // The sidebar is checked against the case before computing, and its notification goes
            // out independently of the result.
            this.Sidebar.CheckFall(_fall);
            this.OnPropertyChanged("Sidebar");


            _canCalculate = false;

            // The current Zuordnung must be passed to the calculator before Berechnen so the
            // result belongs to the person the screen shows.
            _rechner.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
            _rechner.Berechnen();
            OnPropertyChanged("Ergebnis");
            OnPropertyChanged("Person");
            OnPropertyChanged("Zuordnung");
            OnPropertyChanged("Chart1Hoehe");
            OnPropertyChanged("Chart2Hoehe");
            OnPropertyChanged("VersorgenChartModel");
            OnPropertyChanged("VersorgenChartNeuModel");

            OnPropertyChanged("");
            // Reset only after all notifications, so calls triggered by them were skipped; the
            // reset is skipped if Berechnen throws.
            _canCalculate = true;
        }

        private void OptionenAction(object parameter)
        {
            this.ChildWindowContent = new ChildWindow(eRechner.versorgungsstatusOptionen, this, this);
        }

        public ICommand OpenKTG { get; set; }
        public ICommand OpenEWR { get; set; }
        public ICommand OpenPflege { get; set; }
        public ICommand OpenPflegeAmbulant { get; set; }
        public ICommand OpenRente { get; set; }
        public ICommand OpenUnfall { get; set; }
        public ICommand OpenUnfallFreizeit { get; set; }
        public ICommand OpenWitwenR { get; set; }
        public ICommand OpenEingaben { get; set; }
        public ICommand OpenVorgaben { get; set; }
        public ICommand VorhandeneBUCommand { get; set; }

        public ICommand CopyVersorgung { get; set; }
        /// <summary>
        /// Asks for a euro amount in an input box that names the Value property of this view model.
        /// On save, that amount is copied into the differing desired coverage of all ten inputs:
        /// KTG, both EWR variants, both BU variants, the two accident types, care, retirement and
        /// widow's pension.
        /// </summary>
        public void CopyVersorgungAction(object parameter)
        {
            childInputBox ib = new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den zu kopierenden Wert ein", "Value");

            ChildWindow cw = new ChildWindow(ib, this, this, new ChildWindowOptions { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");

            cw.SaveCommand = new DelegateCommand(a =>
            {

                double val = this.Value;
                Person.VersorgungsstatusEingaben.KTG.AbweichendeGewuenschteVersorgung = val;
                Person.VersorgungsstatusEingaben.EWR_Voll.AbweichendeGewuenschteVersorgung = val;
                Person.VersorgungsstatusEingaben.EWR_Halb.AbweichendeGewuenschteVersorgung = val;
                Person.VersorgungsstatusEingaben.BU.AbweichendeGewuenschteVersorgung = val;
                Person.VersorgungsstatusEingaben.BUohneAnspruch.AbweichendeGewuenschteVersorgung = val;
                Person.VersorgungsstatusEingaben.Unfallrente.AbweichendeGewuenschteVersorgung = val;
                Person.VersorgungsstatusEingaben.Freizeitunfall.AbweichendeGewuenschteVersorgung = val;
                Person.VersorgungsstatusEingaben.PflegeRente.AbweichendeGewuenschteVersorgung = val;
                Person.VersorgungsstatusEingaben.Rente.AbweichendeGewuenschteVersorgung = val;
                Person.VersorgungsstatusEingaben.WitwenRente.AbweichendeGewuenschteVersorgung = val;
                // Only a "VEingaben" change is raised; Calculate is not called here.
                this.OnPropertyChanged("VEingaben");
            });


            ChildWindowContent = cw;
        }
        /// <summary>
        /// Target of the input box in CopyVersorgungAction; the save handler reads it from here.
        /// </summary>
        public double Value { get; set; }

        public ICommand Rentenwerte { get; set; }
        public void RentenwerteAction(object parameter)
        {
            new SubWindow(eRechner.rentenwerte, SubWindowState.Normal, 0, 0);
        }

        public ICommand Inflation { get; set; }
        /// <summary>
        /// Pre-fills the shared inflation calculator input before opening it: 1000 as the amount
        /// for both modes and the person's inflation rate for both rates.
        /// </summary>
        public void InflationAction(object parameter)
        {
            InflationsrechnerEingabe ie = XmlDataWPF.Instance.Eingaben.Inflationsrechner;

            ie.KaufkrafterhaltGewuenschteKaufkraft = 1000.0;
            ie.KaufkraftverlustStartkapital = 1000.0;
            ie.KaufkrafterhaltInflationsrate = Person.Rentenangaben.Inflationsrate;
            ie.KaufkraftverlustInflationsrate = Person.Rentenangaben.Inflationsrate;
            // Years left until the desired retirement start, in whole years. At age 45 with a
            // start at 67 this is 22; at age 70 it would be -3 and is clamped to 0.
            int restlebenszeit = Person.Rentenangaben.GewuenschterRentenbeginn.Jahre - Person.Ergebnisse.Alter.Jahre;
            if (restlebenszeit < 0)
            {
                restlebenszeit = 0;
            }
            ie.KaufkraftverlustJahre = new Alter(restlebenszeit);
            ie.KaufkraftverlustZusaetzlicheJahre = new Alter(0);

            new SubWindow(eRechner.inflationsrechner, SubWindowState.Normal, 0, 0);
        }

        /// <summary>
        /// Die Höhe des Diagramms. 
        /// </summary>
        public double Chart1Hoehe
        {
            // The height depends on whether table 1 and the details are shown: table with details
            // 350, table without details 410, no table 600. It is reread after every Calculate
            // through the Chart1Hoehe notification.
            get
            {
                if (Person.VersorgungsstatusEingaben.ZeigeTabelle1)
                {
                    if (Person.VersorgungsstatusEingaben.ZeigeDetails)
                    {
                        return 350;
                    }
                    else
                    {
                        return 410;
                    }
                }
                else
                {
                    return 600;
                }
            }
        }

        public double Chart2Hoehe
        {
            // Same scheme for the second chart, driven by ZeigeTabelle2: 280 with details, 320
            // without, 540 with the table hidden.
            get
            {
                if (Person.VersorgungsstatusEingaben.ZeigeTabelle2)
                {
                    if (Person.VersorgungsstatusEingaben.ZeigeDetails)
                    {
                        return 280;
                    }
                    else
                    {
                        return 320;
                    }
                }
                else
                {
                    return 540;
                }
            }
        }

        public Steuerelemente.ColumnAreaChartModel VersorgenChartModel
        {
            // Builds a new chart model from the current result's DiagrammDaten on every read,
            // using font size 11 for the bars and 10 for the X axis.
            get
            {
                Chart2GUIHelperOptions op = new Chart2GUIHelperOptions();
                op.BarFontSize = 11;
                op.XAchseFontSize = 10;
                return Chart2GUIHelper.GetColumnAreaChartModel(this._rechner.Ergebnis.DiagrammDaten, op);
            }
        }

        public Steuerelemente.ColumnAreaChartModel VersorgenChartNeuModel
        {
            // Same as VersorgenChartModel, but over DiagrammDatenNeu.
            get
            {

                Chart2GUIHelperOptions op = new Chart2GUIHelperOptions();
                op.BarFontSize = 11;
                op.XAchseFontSize = 10;
                return Chart2GUIHelper.GetColumnAreaChartModel(this._rechner.Ergebnis.DiagrammDatenNeu, op);
            }
            }

            public string HinweisVersorgungswunsch
        {
            get
            {
                // Plain text with an embedded line break.
                return "Tragen Sie hier die gewünschte Versorgung ein. Wenn kein Versorgungswunsch eingetragen ist wird\r\ndas aktuelle Nettoeinkommen, bzw. die Pflegekosten gem. der gewählten Pflegestufe angenommen.";
            }
        }

        public string HinweisVorsorgen
        {
            get
            {
                // Unlike HinweisVersorgungswunsch, this hint is HTML markup.
                return "<p><b>Wichtig:</b> Die einzugebenden Beträge vorhandener Anwartschaften und Versicherungen werden aus der Liste Vorsorgen + Anlagen befüllt. Die vorhandene monatliche Nettoversorgung/en im Alter kann mittels der Schaltfläche (rechts neben dem Textfeld) ermittelt werden.</p>";
            }
        }
    }
}
