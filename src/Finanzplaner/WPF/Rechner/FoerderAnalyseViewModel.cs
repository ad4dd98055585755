/*
 * Shows a subsidy comparison of five retirement savings ways for either the client or the partner
 * of the current case. The constructor takes the case from the shared input data, builds a
 * FoerderAnalyseRechner on it and registers the case, its lists and the subsidy inputs with the
 * base class's observers. Calculate copies the chosen person into the calculator, runs it and then
 * raises change notifications for every derived property. Those properties (charts, year tables
 * and footer rows) are rebuilt from rechner.Ergebnisse on each read, so they always reflect the
 * last Calculate. The commands open child windows for the selected person, print, or copy one
 * way's payment list into the capital account calculator.
 */
namespace Finanzplaner.WPF.Rechner
{
    using Finanzplaner.Kundenverwaltung;
    using Finanzplaner.Rechner;
    using Finanzplaner.ViewModel;
    using Finanzplaner.WPF.Common;
    using Finanzplaner.WPF.Common.Kundenverwaltung.Children;
    using Finanzplaner.WPF.Controls;
    using FinanzplanerWPF.Common.Hilfsklassen;
    using Steuerelemente;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// The results are owned by the calculator; this class only adapts them for binding and decides
    /// when they are recomputed.
    /// </summary>
    internal sealed class FörderAnalyseViewModel : ViewModelBaseGUIRechentool
    {
        private bool isRunning;

        /// <summary>
        /// This field is created once in the constructor on the current case and is never replaced;
        /// all result properties read from it.
        /// </summary>
        private FoerderAnalyseRechner rechner;

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="FörderAnalyseViewModel"/> class.
        /// </summary>
        public FörderAnalyseViewModel()
        {
            Name = "Förderanalyse";

            Drucker            = new DelegateCommand(DruckerAction);
            HilfeTexte         = new HilfeTexte();
            ShowZuordnung      = true;
            ShowPrognosedatum  = true;
            ShowSOS            = true;
            InitSidebarAndFaq();
            Sidebar.Stammdaten.Anzeigen        = true;
            Sidebar.Planungsvorgaben.Anzeigen  = true;
            Sidebar.Kinder.Anzeigen            = true;
            Sidebar.Einkommen.Anzeigen         = true;
            Sidebar.Versicherungen.Anzeigen    = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen= true;
            Sidebar.Immobilien.Anzeigen        = true;
            Sidebar.Beteiligungen.Anzeigen     = true;

            ShowRechner           = true;
            ShowNettoRentennRechner = true;

            // The case must be set before the calculator is created, because the calculator is
            // constructed from it and the handlers below attach to its parts.
            Fall  = XmlDataWPF.Instance.Eingaben.Fall;
            rechner = new FoerderAnalyseRechner(this.Fall);

            // The case and each of its lists are observed in the same way as the subsidy inputs
            // further down.
            AddEventHandler(Fall);
            ObserveCollection(Fall.Darlehen.Liste);
            ObserveCollection(Fall.Einnahmen.Liste);
            ObserveCollection(Fall.Kinder.Liste);
            ObserveCollection(Fall.Beteiligungen.Liste);
            ObserveCollection(Fall.Vorsorgen.Liste);
            ObserveCollection(Fall.Immobilien.Liste);
            // The view edits the net contribution and the five ways' flags: each change recalculates.
            AddEventHandler(Fall.FoerderRechnerEingaben);
            // Each way's input set is a separate object, so each one needs its own handler; the
            // order here matches the way order used in the footer rows.
            foreach (FoerderAnaylseRechnereingabenDetails weg in new[] { Fall.FoerderRechnerEingaben.BasisRente, Fall.FoerderRechnerEingaben.DV, Fall.FoerderRechnerEingaben.Riester, Fall.FoerderRechnerEingaben.LV, Fall.FoerderRechnerEingaben.Auszahlplan })
                AddEventHandler(weg);

            this.ShowPersonBGZusatz        = new DelegateCommand(ShowPersonBGZusatzAction);
            ShowPersonKV                   = new DelegateCommand(ShowPersonKVAction);
            ShowPersonGehaltsangaben       = new DelegateCommand(ShowPersonGehaltsangabenAction);

            // Each lambda reads Ergebnisse only when the command runs, so the export uses the
            // results of the latest Calculate, not those present at construction.
            BasisrenteEffektivzins         = new DelegateCommand(x => KapitalKontoExport(Ergebnisse.BasisRente.kkEffektivzins._zahlungen));
            DirektversicherungEffektivzins = new DelegateCommand(x => KapitalKontoExport(Ergebnisse.Direktversicherung.kkEffektivzins._zahlungen));
            RiesterEffektivzins            = new DelegateCommand(x => KapitalKontoExport(Ergebnisse.RiesterRente.kkEffektivzins._zahlungen));
            LeibrenteEffektivzins          = new DelegateCommand(x => KapitalKontoExport(Ergebnisse.Lebensversicherung.kkEffektivzins._zahlungen));
            InvestmentEffektivzins         = new DelegateCommand(x => KapitalKontoExport(Ergebnisse.Auszahlplan.kkEffektivzins._zahlungen));

            // The insurance section works on the same case but is shown with all of its parts
            // read-only.
            VersicherungenViewModel = new VersicherungenViewModel(this, Fall)
            {
                ZeigePersonenversicherungen = eVisibility.ReadOnly,
                ZeigeSachversicherungen = eVisibility.ReadOnly,
                ZeigevordefinierteFilterBeimAnlegen = eVisibility.ReadOnly,
                ZeigeGesamt = eVisibility.ReadOnly,
            };

            this.Aufraeumliste.Add(VersicherungenViewModel);

            // This runs last because it needs the calculator, the case and the sidebar set above.
            // If example data is being loaded at that moment, Calculate returns early and no
            // results are produced yet.
            this.Calculate();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Only the Starter edition locks the view; every other edition returns false.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                if (Registrierung.FPVersionStatic == eFPVersion.Starter)
                    return true;
                return false;
            }
        }

        public VersicherungenViewModel VersicherungenViewModel
        {
            get;
            set;
        }

        public Fall Fall
        {
            get;
            set;
        }

        #endregion

        #region Commands

        /// <summary>
        /// The capital account inputs are overwritten, so the user is asked first; if they answer
        /// no, nothing is changed or opened. If they answer yes, the payments are copied into the
        /// shared Kapitalkonto inputs and that calculator opens in its own window.
        /// </summary>
        private void KapitalKontoExport(List<KapitalKontoZahlung> zahlungen)
        {
            bool Hinweis = MessageBoxHelper.Question("Möchten Sie die aktuellen Daten an das Kapitalkonto übergeben?\r\nDie aktuellen Daten werden überschrieben.");
            if (Hinweis)
            {
                this.rechner.CopyToKapitalKonto(XmlDataWPF.Instance.Eingaben.Kapitalkonto, zahlungen);
                new SubWindow(eRechner.Kapitalkonto, SubWindowState.Normal, 0, 0);
            }
        }

        public ICommand ShowPersonBGZusatz
        {
            get;
            set;
        }

        /// <summary>
        /// Person is resolved when the command runs, so the dialog edits whichever person Zuordnung
        /// selects at that moment.
        /// </summary>
        public void ShowPersonBGZusatzAction(object parameter)
        {
            childZusatzBGViewModel m = new childZusatzBGViewModel(Person);
            m.ChildWindowViewModel = this;

            this.ChildWindowContent = new ChildWindow(eRechner.ZusatzeinnahmenBG, m, this);
        }

        public ICommand ShowPersonKV
        {
            get;
            set;
        }

        public void ShowPersonKVAction(object parameter)
        {
            var m = new KrankenversicherungDialogModel(Person, this, false, false, true, false, false);

            this.ChildWindowContent = new ChildWindow(eRechner.Krankenversicherung, m, this);
        }

        public ICommand ShowPersonGehaltsangaben
        {
            get;
            set;
        }

        public void ShowPersonGehaltsangabenAction(object parameter)
        {
            GehaltsangabenViewModel m = new GehaltsangabenViewModel(Person, Fall, false);
            m.ChildWindowViewModel = this;

            this.ChildWindowContent = new ChildWindow(eRechner.Gehaltsangaben, m, this);
        }
        #endregion

        /// <summary>
        /// The value is stored on the case rather than in this class. The setter recalculates only
        /// on a real change, so setting the same person again does not trigger another calculation.
        /// </summary>
        public eZuordnung Zuordnung
        {
            get { return Fall.Zuordnungen.EinzelrechnerZuordnung; }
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
        /// The chart is made smaller when the analysis table is expanded, so that both fit. The
        /// view only picks up a new height when ChartHoehe is notified, which happens in Calculate.
        /// </summary>
        public int ChartHoehe
        {
            get
            {
                if (Fall.FoerderRechnerEingaben.AnalyseTabelleExpanded)
                    return 225;
                return 410;
            }
        }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetFoerderrechnerPO(), eZuordnung.Kunde, generateControl: true), this, "Förderrechner drucken");
        }

        public ICommand BasisrenteEffektivzins { get; set; }

        public ICommand DirektversicherungEffektivzins { get; set; }

        public ICommand RiesterEffektivzins { get; set; }

        public ICommand LeibrenteEffektivzins { get; set; }

        public ICommand InvestmentEffektivzins { get; set; }

        /// <summary>
        /// This passes the calculator's current result object straight through, and Calculate
        /// notifies it after each run.
        /// </summary>
        public FoerderAnalyseRechnerErgebnisse Ergebnisse
        {
            get { return rechner.Ergebnisse; }
        }

        /// <summary>
        /// Only eZuordnung.Kunde selects the client; every other value yields the partner.
        /// </summary>
        public Erwachsener Person
        {
            get
            {
                if (Zuordnung == eZuordnung.Kunde)
                    return Fall.Kunde;
                return Fall.Partner;
            }
        }

        /// <summary>
        /// A new chart model is built on each read. The comparison chart uses smaller fonts (13 for
        /// bars, 10 for the axis) than the tax advantage chart (18 and 12).
        /// </summary>
        public ColumnAreaChartModel ChartModelVergleich
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions();
                options.BarFontSize = 13;
                options.XAchseFontSize = 10;
                return Chart2GUIHelper.GetColumnAreaChartModel(Ergebnisse.DiagrammVergleich, options);
            }
        }

        public ColumnAreaChartModel SteuervorteileModel
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions();
                options.BarFontSize = 18;
                options.XAchseFontSize = 12;

                return Chart2GUIHelper.GetColumnAreaChartModel(Ergebnisse.DiagrammSteuervorteile, options);
            }
        }

        /// <summary>
        /// The row is a label cell followed by a gross and net pair for each way, in the order
        /// BasisRente, DV, Riester, LV, Auszahlplan. That gives 1 + 5 × 2 = 11 cells, and the order
        /// must match the table's columns.
        /// </summary>
        public List<fpFooterCell> FooterCells
        {
            get
            {
                List<fpFooterCell> footercells = new List<fpFooterCell>() { new fpFooterCell("Σ") };
                void AddCells(FoerderAnalyseRechnerErgebnisJahrDetail source)
                {
                    footercells.Add(new fpFooterCell(source.Brutto, eStringFormat.Euro2Stellen));
                    footercells.Add(new fpFooterCell(source.Netto, eStringFormat.Euro2Stellen));
                }

                AddCells(rechner.Ergebnisse.JahreVergleichSumme.BasisRente);
                AddCells(rechner.Ergebnisse.JahreVergleichSumme.DV);
                AddCells(rechner.Ergebnisse.JahreVergleichSumme.Riester);
                AddCells(rechner.Ergebnisse.JahreVergleichSumme.LV);
                AddCells(rechner.Ergebnisse.JahreVergleichSumme.Auszahlplan);

                return footercells;
            }
        }

        /// <summary>
        /// This row follows the same layout, but its values are the Brutto and Netto fields of the
        /// JahreVergleichDS entries.
        /// </summary>
        public List<fpFooterCell> FooterCells2
        {
            get
            {
                List<fpFooterCell> footercells = new List<fpFooterCell>() { new fpFooterCell("Ø p. M.") };

                void AddCells(FoerderAnalyseRechnerErgebnisJahrDetail source)
                {
                    footercells.Add(new fpFooterCell(source.Brutto, eStringFormat.Euro2Stellen));
                    footercells.Add(new fpFooterCell(source.Netto, eStringFormat.Euro2Stellen));
                }

                AddCells(rechner.Ergebnisse.JahreVergleichDS.BasisRente);
                AddCells(rechner.Ergebnisse.JahreVergleichDS.DV);
                AddCells(rechner.Ergebnisse.JahreVergleichDS.Riester);
                AddCells(rechner.Ergebnisse.JahreVergleichDS.LV);
                AddCells(rechner.Ergebnisse.JahreVergleichDS.Auszahlplan);

                return footercells;
            }
        }

        /// <summary>
        /// This gives the sums for the pension phase, with the same 11-cell layout as FooterCells.
        /// </summary>
        public List<fpFooterCell> FooterCellsRente
        {
            get
            {
                List<fpFooterCell> footercells = new List<fpFooterCell>() { new fpFooterCell("Σ") };

                void AddCells(FoerderAnalyseRechnerErgebnisJahrDetail source)
                {
                    footercells.Add(new fpFooterCell(source.Brutto, eStringFormat.Euro2Stellen));
                    footercells.Add(new fpFooterCell(source.Netto, eStringFormat.Euro2Stellen));
                }

                AddCells(rechner.Ergebnisse.JahreRentenSumme.BasisRente);
                AddCells(rechner.Ergebnisse.JahreRentenSumme.DV);
                AddCells(rechner.Ergebnisse.JahreRentenSumme.Riester);
                AddCells(rechner.Ergebnisse.JahreRentenSumme.LV);
                AddCells(rechner.Ergebnisse.JahreRentenSumme.Auszahlplan);

                return footercells;
            }
        }

        /// <summary>
        /// Unlike the other footer rows, this one reads the monthly fields BruttoMtl and NettoMtl
        /// of the JahreRentenDS entries.
        /// </summary>
        public List<fpFooterCell> FooterCellsRente2
        {
            get
            {
                List<fpFooterCell> footercells = new List<fpFooterCell>() { new fpFooterCell("Ø p. M.") };

                void AddCells(FoerderAnalyseRechnerErgebnisJahrDetail source)
                {
                    footercells.Add(new fpFooterCell(source.BruttoMtl, eStringFormat.Euro2Stellen));
                    footercells.Add(new fpFooterCell(source.NettoMtl, eStringFormat.Euro2Stellen));
                }

                AddCells(rechner.Ergebnisse.JahreRentenDS.BasisRente);
                AddCells(rechner.Ergebnisse.JahreRentenDS.DV);
                AddCells(rechner.Ergebnisse.JahreRentenDS.Riester);
                AddCells(rechner.Ergebnisse.JahreRentenDS.LV);
                AddCells(rechner.Ergebnisse.JahreRentenDS.Auszahlplan);

                return footercells;
            }
        }

        /// <summary>
        /// A new collection is built on each read, so changes made to it never reach the
        /// calculator's list; the view gets fresh rows after Calculate notifies the property.
        /// </summary>
        public ObservableCollection<FoerderAnalyseRechnerErgebnisJahr> JahreVergleich
        {
            get
            {
                return new ObservableCollection<FoerderAnalyseRechnerErgebnisJahr>(rechner.Ergebnisse.JahreVergleich);
            }
        } 

        public ObservableCollection<FoerderAnalyseRechnerErgebnisJahr> JahreRente
        {
            get
            {
                return new ObservableCollection<FoerderAnalyseRechnerErgebnisJahr>(rechner.Ergebnisse.JahreRenten);
            }
        }

        #region Calculation

        /// <summary>
        /// Guarded against re-entry, since raising notifications or CheckFall can trigger Calculate
        /// again, and skipped while example data is being loaded. The flag is reset even if
        /// Berechnen throws, so later calculations still run.
        /// </summary>
        protected override void Calculate()
        {
            if (isRunning)
                return;
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;

            isRunning = true;
            try
            {
                // The sidebar is checked against the case before the calculation runs, and its
                // notification is raised separately from the result notifications below.
                Sidebar.CheckFall(Fall);
                OnPropertyChanged("Sidebar");

                // The calculator must receive the current person before Berechnen, or the results
                // would be computed for the previous selection.
                rechner.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
                rechner.Berechnen(false);

                // These notifications come after Berechnen so that every bound getter rebuilds
                // from the new results; any new result property must also be notified here.
                OnPropertyChanged("Person");
                OnPropertyChanged("Ergebnisse");
                OnPropertyChanged("SteuervorteileModel");
                OnPropertyChanged("JahreVergleich");
                OnPropertyChanged("FooterCells");
                OnPropertyChanged("FooterCells2");
                OnPropertyChanged("FooterCellsRente");
                OnPropertyChanged("FooterCellsRente2");
                OnPropertyChanged("JahreRente");
                OnPropertyChanged("ChartHoehe");
                OnPropertyChanged("ChartModelVergleich");
            }
            finally
            {
                isRunning = false;
            }
        }

        #endregion
    }
}
