/*
 * View model for a civil-servant pension calculator working on the shared case (Fall) from the
 * input store. The constructor shows the sidebar sections, builds the calculator on the case,
 * watches the case and its lists of other insurances, provisions and properties, wires the dialog
 * commands and calculates once. Calculate stops early while an example is being set up or when the
 * base calculation sets StopLocalCalculation; otherwise it picks the client or the spouse,
 * computes privately and refreshes the bound results and charts. The Person property follows the
 * same client-or-spouse rule, so the dialogs open for the person being calculated.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Kundenverwaltung.Children;
using Finanzplaner.WPF.Controls;
using Steuerelemente;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    #region PensionsrechnerViewModel

    internal sealed class PensionsrechnerViewModel : ViewModelBaseGUIRechentool
    {
        #region Felder

        /// <summary>
        /// Built on the same case object as _fall; the person to calculate is reassigned before
        /// each computation.
        /// </summary>
        private BeamtenPension _rechner;
        public Fall _fall;

        #endregion Felder

        #region Konstruktor

        internal PensionsrechnerViewModel()
        {
            Name = "Pensions-Rechner";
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

            this._fall = XmlDataWPF.Instance.Eingaben.Fall;
            this._rechner = new BeamtenPension(this._fall);
            this.AddEventHandler(this.Fall);
            // Watches the lists themselves, since adding or removing an item does not change a
            // property on the case.
            this.ObserveCollection<SonstigeVersicherung>(this.Fall.SonstigeVersicherungen.Liste);
            this.ObserveCollection<Vorsorge>(this.Fall.Vorsorgen.Liste);
            this.ObserveCollection<Immobilie>(this.Fall.Immobilien.Liste);

            Drucker = new DelegateCommand(DruckerAction);
            Besoldungstabellen = new DelegateCommand(BesoldungstabellenAction);
            Inflation = new DelegateCommand(InflationAction);

            CopyRenteCommand = new DelegateCommand(CopyRenteCommandAction);

            ShowZuordnung = true;
            ShowPrognosedatum = true;

            // Opens the taxable-income breakdown for the retirement pension only when the selected
            // person's occupational group counts as a civil servant; otherwise it shows an error.
            ShowZVEPension = new DelegateCommand(x =>
            {
                if (!(BerufsgruppeConverter.isBeamter(this.Person.Berufsgruppe)))
                {
                    MessageBoxHelper.Error("Achtung, die Berechung kann nur für Beamte durchgeführt werden");
                    return;
                }
                ChildWindowContent = new ChildWindow(eRechner.Ermittlung_zu_versteuerndes_Einkommen, new AuswertungRuhestandShortViewModel(this.Ergebnisse.PensionRuhestand.gpErgebnisse, true), this);
            });
            // Same check as above, using the results for incapacity for service.
            ShowZVEDienstunfaehigkeit = new DelegateCommand(x =>
            {
                if (!(BerufsgruppeConverter.isBeamter(this.Person.Berufsgruppe)))
                {
                    MessageBoxHelper.Error("Achtung, die Berechung kann nur für Beamte durchgeführt werden");
                    return;
                }
                ChildWindowContent = new ChildWindow(eRechner.Ermittlung_zu_versteuerndes_Einkommen, new AuswertungRuhestandShortViewModel(this.Ergebnisse.PensionDienstunfaehigkeit.gpErgebnisse, true), this);
            });
            // Same check as above, using the results for a service accident.
            ShowZVEPensionDienstunfall = new DelegateCommand(x =>
            {
                if (!(BerufsgruppeConverter.isBeamter(this.Person.Berufsgruppe)))
                {
                    MessageBoxHelper.Error("Achtung, die Berechung kann nur für Beamte durchgeführt werden");
                    return;
                }
                ChildWindowContent = new ChildWindow(eRechner.Ermittlung_zu_versteuerndes_Einkommen, new AuswertungRuhestandShortViewModel(this.Ergebnisse.PensionDienstunfall.gpErgebnisse, true), this);
            });

            // Opens the salary dialog for the whole case, unlike ShowPersonGehaltsangabenAction,
            // which passes the selected person.
            this.ShowGehaltsangabenKundeCommand = new DelegateCommand((x) =>
            {
                ChildWindow childWindow = new ChildWindow(eRechner.Gehaltsangaben, new GehaltsangabenViewModel(this.Fall), this);
                this.ChildWindowContent = childWindow;
            });

            ShowVersorgungsstatus = true;

            this.Calculate();
        }

        #endregion Konstruktor

        #region Properties

        public bool IsFPLight => Registrierung.FPVersionStatic != eFPVersion.Pro;

        public Fall Fall
        {
            get
            {
                return _fall;
            }
        }

        public BeamtenPensionErgebnis Ergebnisse
        {
            get
            {
                return this._rechner.Ergebnisse;
            }
        }

        #endregion Properties

        #region Commands

        #region ShowPersonBGZusatz

        /// <summary>
        /// Ruft den Zusatz-BG-Dialog auf
        /// </summary>
        public ICommand ShowPersonBGZusatz { get; set; }

        public void ShowPersonBGZusatzAction(object parameter)
        {
            // The child dialog receives the currently selected person and this view model as its
            // owner.
            childZusatzBGViewModel childZusatzBG = new childZusatzBGViewModel(this.Person);
            childZusatzBG.ChildWindowViewModel = this;

            this.ChildWindowContent = new ChildWindow(eRechner.BerufsgruppenZusatz, childZusatzBG, this);
        }

        #endregion ShowPersonBGZusatz

        #region ShowPersonKV

        /// <summary>
        /// Ruft den KV-Dialog auf
        /// </summary>
        public ICommand ShowPersonKV { get; set; }

        public void ShowPersonKVAction(object parameter)
        {
            // Opens the health-insurance dialog for the currently selected person with this view
            // model as its owner.
            this.ChildWindowContent = new ChildWindow(eRechner.Krankenversicherung, new KrankenversicherungDialogModel(this.Person, this, false, false, true, false, false), this);
        }

        #endregion ShowPersonKV

        #region ShowPersonGehaltsangaben

        public ICommand ShowPersonGehaltsangaben { get; set; }

        public void ShowPersonGehaltsangabenAction(object parameter)
        {
            // Passes the selected person and the case, and sets this view model as owner of the
            // child dialog.
            var rebSchaden = new GehaltsangabenViewModel(Person, Fall ,false)
            {
                ChildWindowViewModel = this
            };
            this.ChildWindowContent = new ChildWindow(eRechner.Gehaltsangaben, rebSchaden, this);
        }

        #endregion ShowPersonGehaltsangaben

        public ICommand ShowGehaltsangabenKundeCommand { get; set; }

        public ICommand ShowZVEPension { get; set; }
        public ICommand ShowZVEDienstunfaehigkeit { get; set; }
        public ICommand ShowZVEPensionDienstunfall { get; set; }

        #endregion Commands

        #region Methoden
        /// <summary>
        /// Berechnet den Pensions-Rechner
        /// </summary>
        protected override void Calculate()
        {
            // While example data is being set up, nothing is checked or computed, so partial
            // inputs are never calculated.
            if (XmlDataWPF.setzeBeispielLaeuft) { return; }
            Sidebar.CheckFall(_fall);
            OnPropertyChanged(nameof(Sidebar));

            base.Calculate();

            // The base calculation can set this flag; when it is set, the pension is not computed
            // and none of the notifications below are raised.
            if (this.StopLocalCalculation) { return; }

            // Calculates for the client when the assignment is the client or the client is single;
            // otherwise for the spouse. Example: married with the assignment not set to the client
            // gives the spouse. Keep this in step with the Person property.
            if ((this.Fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde) || (this.Fall.Familienstand == eFamilienstand.ledig))
            {
                this._rechner.Person = this.Fall.Kunde;
            }
            else
            {
                this._rechner.Person = this.Fall.Ehepartner;
            }
            // Must run before the notifications, which make the bindings read the new results.
            this._rechner.Berechnen(eBerechnungsmodus.Private);
            OnPropertyChanged(nameof(Person));
            OnPropertyChanged("Besoldungsgruppen");
            OnPropertyChanged("Besoldungsstufen");
            OnPropertyChanged(nameof(Ergebnisse));
            OnPropertyChanged(nameof(NettoBruttoChartModel));
            OnPropertyChanged(nameof(ChartModelLAE));
            OnPropertyChanged(nameof(BuModel));

        }

        /// <summary>
        /// Rebuilt from the results on every read, with bar font size 11 and axis font size 10.
        /// </summary>
        public ColumnAreaChartModel ChartModelLAE
        {
            get
            {
                Chart2GUIHelperOptions opt = new Chart2GUIHelperOptions();
                opt.BarFontSize = 11;
                opt.XAchseFontSize = 10;

                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.DiagrammSummeLAE, opt);
            }
        }

        /// <summary>
        /// Wraps the hint text to a width of 120.
        /// </summary>
        public string WichtigerHinweisBeamteAufProbe => Allgemein.StringHelper.FormatTextBreite(_rechner.Ergebnisse.WichtigerHinweisBeamteAufProbe, 120);

        #region Besoldungstabellen

        public ICommand Besoldungstabellen { get; set; }

        /// <summary>
        /// Picks the pay-scale page from the pay scheme: Bund or Land_Kommune give page 1, Soldat
        /// gives page 2, anything else stays at page 0.
        /// </summary>
        public void BesoldungstabellenAction(object parameter)
        {
            int page = 0;
            if ((this.Person.Gehaltsangaben.Besoldungsordnung == eBesoldungsordnung.Bund) ||
                (this.Person.Gehaltsangaben.Besoldungsordnung == eBesoldungsordnung.Land_Kommune))
            {
                page = 1;
            }
            else if (this.Person.Gehaltsangaben.Besoldungsordnung == eBesoldungsordnung.Soldat)
            {
                page = 2;
            }
            new SubWindow(eRechner.Besoldungstabelle, SubWindowState.Normal, page);
        }

        #endregion Besoldungstabellen

        #region Inflation

        public ICommand Inflation { get; set; }

        public void InflationAction(object parameter)
        {
            // Stores the pension handoff in the shared inputs before the window is created, so the
            // inflation calculator starts with these values.
            XmlDataWPF.Instance.Eingaben.Inflationsrechner = this._rechner.SetzeUebergabePensionNachInflationsrechner();
            new SubWindow(eRechner.Inflationsrechner, SubWindowState.Normal);
        }

        #endregion Inflation

        #region CopyRenteCommand

        /// <summary>
        /// Kopiert die im Pensions-Rechner berechnete Beamtenpension in die Vorsorge-Liste
        /// </summary>
        public ICommand CopyRenteCommand { get; set; }

        /// <summary>
        /// Kopiert die im Pensions-Rechner berechnete Beamtenpension in die Vorsorge-Liste
        /// </summary>
        public void CopyRenteCommandAction(object parameter)
        {
            // With no retirement pension there is nothing to copy, so the window stays open;
            // otherwise the pension is added to the case's provisions and the window closes.
            if (this._rechner.Ergebnisse.PensionRuhestand.Pension == 0)
                return;
            this._rechner.CopyToVorsorgen(this._fall);
            Close();
        }

        #endregion CopyRenteCommand

        /// <summary>
        /// Non-Pro versions only see a warning; Pro opens print options that receive the current
        /// assignment.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            if(Registrierung.FPVersionStatic != eFPVersion.Pro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }

            var po = XmlDataWPF.Instance.XmlData.GetPensionsrechnerPO();
            this.ChildWindowContent = new ChildWindow(new PrintOptions_NEU(po, Zuordnung, true), this, "Pensions-Rechner drucken");
        }

        /// <summary>
        /// Liefert die gerade eingestellte Person aus dem Fall zurück.  Geht nur in dieser VM, weil Kunde und Ehepartner benutzt werden.
        /// </summary>
        public Erwachsener Person
        {
            get
            {
                // Every assignment except the client returns the spouse, unless the client is single.
                if ((Zuordnung == eZuordnung.Kunde) || (this._fall.Familienstand == eFamilienstand.ledig))
                    return this._fall.Kunde;
                return this._fall.Ehepartner;
            }
        }

        /// <summary>
        /// Reads and writes the assignment stored on the case; the setter recalculates only when
        /// the value actually changes.
        /// </summary>
        public eZuordnung Zuordnung
        {
            get
            {
                return Fall.Zuordnungen.EinzelrechnerZuordnung;
            }
            set
            {
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    Calculate();
                }
            }
        }

        /// <summary>
        /// Rebuilt from the results on every read, with bar font size 13.
        /// </summary>
        public ColumnAreaChartModel NettoBruttoChartModel
        {
            get
            {
                Chart2GUIHelperOptions opt = new Chart2GUIHelperOptions();
                opt.BarFontSize = 13;
                opt.XAchseFontSize = 10;

                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.DiagrammDaten, opt);
            }
        }
        /// <summary>
        /// Passes the chart description straight through; the BuModel notification in Calculate
        /// makes the binding read it again.
        /// </summary>
        public Allgemein.Charts.BarChartDescription BuModel => _rechner.Ergebnisse.DiagrammSchemaLAE_NEU;
        #endregion Methoden

    }
    #endregion PensionsrechnerViewModel
}
