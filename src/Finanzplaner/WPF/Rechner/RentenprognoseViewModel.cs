/*
 * Runs the pension forecast tool for the shared case in XmlDataWPF.Instance.Eingaben through a
 * Rentenberechnung calculator. The constructor sets up the commands and sidebar sections, and it
 * observes the case's income, provision and real estate lists and the customer's and partner's
 * salary lists. It then calls Calculate. Calculate can stop early at two guards: the _canCalculate
 * flag and StopLocalCalculation after the base calculation. Otherwise it syncs the assignment,
 * runs the calculator in evaluation mode and notifies every derived property. Most commands open
 * dialogs bound to Person, so they follow the current Zuordnung.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Kundenverwaltung.Children;
using Finanzplaner.WPF.Controls;
using Steuerelemente;
using System.Windows;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class RentenprognoseViewModel : ViewModelBaseGUIRechentool
    {
        //Initialisierung der Steuerungsobjekte
        public Fall _fall;
        public Rentenberechnung _rechner;
        /// <summary>
        /// Calculate returns without doing anything while this is false. It starts as true.
        /// </summary>
        private bool _canCalculate = true;

        internal RentenprognoseViewModel()
        {

            Name = "Rentenprognose";
            ShowSOS = true;
            // These four commands are created before the sidebar is set up.
            ShowEinkommensverlauf = new DelegateCommand(ShowEinkommensverlaufAction);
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
            ShowPrognosedatum = true;
            ShowZuordnung = true;
            ShowBP = true;
            ShowVersorgungsstatus = true;

            // Plain auto-properties that start collapsed. Assigning them later raises no change
            // notification.
            ZeigeRenteÜbernehmen = Visibility.Collapsed;
            ZeigeRenteÜbernehmenNachKVdR = Visibility.Collapsed;

            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new Rentenberechnung(_fall);

            AddEventHandler(Fall);
            FAQ = new DelegateCommand((x) => FAQHelper.OpenLink("fragen-zum-altersrenten-prognose-rechner"));
            Drucker = new DelegateCommand(DruckerAction);
            Inflation = new DelegateCommand(InflationAction);
            Rentenwerte = new DelegateCommand(RentenwerteAction);
            CopyRenteCommand = new DelegateCommand(CopyRenteCommandAction);
            KVdRCommand = new DelegateCommand(KVdRCommandAction);
            ShowKVRuhestandKundeCommand = new DelegateCommand(ShowKVRuhestandKundeCommandAction);
            RuhestandsbeginnJahr = new DelegateCommand(RuhestandsbeginnJahrAction);
            // Unlike the Rentencheck windows, this one passes true, can be dragged closed, and
            // shows no buttons.
            ShowZVE = new DelegateCommand(x => ChildWindowContent = new ChildWindow(eRechner.Rente_lang, new AuswertungRuhestandShortViewModel(Ergebnis.GPErgebnisse, true), this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty));
            RenteninformationAnfragen = new DelegateCommand((x) => MiddlewareModel.Allgemein.ProcessHelper.OpenRentenauskunft());
            ///Einkommen wird bei allen Änderungen neu berechnet
            this.ObserveCollection<Einnahme>(Fall.Einnahmen.Liste);
            this.ObserveCollection<Vorsorge>(Fall.Vorsorgen.Liste);
            this.ObserveCollection<Immobilie>(Fall.Immobilien.Liste);
            this.ObserveCollection<NettoBezug>(Fall.Kunde.Gehaltsangaben.Nettobezuege);
            this.ObserveCollection<BruttoBezug>(Fall.Kunde.Gehaltsangaben.Bruttobezuege);
            this.ObserveCollection<NettoBezug>(Fall.Partner.Gehaltsangaben.Nettobezuege);
            this.ObserveCollection<BruttoBezug>(Fall.Partner.Gehaltsangaben.Bruttobezuege);
            // ZeigeUebernahme always returns Visible.
            OnPropertyChanged(nameof(ZeigeUebernahme));
            Calculate();

        }

        public Fall Fall
        {
            get
            {
                return _fall;
            }
        }

        public ICommand ShowPersonBGZusatz { get; set; }
        public void ShowPersonBGZusatzAction(object parameter)
        {
            // Person is read when the command runs, so the dialog edits whoever the current
            // Zuordnung selects.
            childZusatzBGViewModel vm = new childZusatzBGViewModel(Person);
            vm.ChildWindowViewModel = this;
            ChildWindowContent = new ChildWindow(eRechner.BaugeldZusatz_Zusatzaufwendungen_Nicht_von_RV, vm, this);
        }
        public ICommand ShowEinkommensverlauf { get; set; }
        public void ShowEinkommensverlaufAction(object parameter)
        {
            // No view model is passed. The child window gets only the tool type and this owner.
            ChildWindowContent = new ChildWindow(eRechner.Einkommensplanung_Vorsorge, null, this);
        }
        public ICommand ShowPersonKV { get; set; }
        public void ShowPersonKVAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Krankenversicherung, new KrankenversicherungDialogModel(Person, this, false, false, true, false, false), this);
        }
        public ICommand ShowPersonGehaltsangaben { get; set; }
        public void ShowPersonGehaltsangabenAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.RuhestandsplanungEinzelperson, new GehaltsangabenViewModel(Person, Fall) { ChildWindowViewModel = this }, this);
        }
        public ICommand RuhestandsbeginnJahr { get; set; }
        public void RuhestandsbeginnJahrAction(object parameter)
        {
            // Sets the forecast year to the calendar year of the desired retirement start. The
            // month and day are dropped.
            Person.Rentenangaben.RentenPrognoseJahr = Person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
        }
        public ICommand ShowKVRuhestandKundeCommand { get; set; }
        private void ShowKVRuhestandKundeCommandAction(object a)
        {
            // PKV contributions are set for the case and the current assignment before the
            // retirement health insurance dialog opens.
            PKVBeitragsHelper.SetzePKVBeitraege(_fall, Zuordnung);
            ChildWindowContent = new ChildWindow(eRechner.Rentner_PKV, new KrankenversicherungDialogRuhestandModel(Person, true), this);
        }
        public ICommand Rente_Übernehmen { get; private set; }
        public ICommand RentennachKVdR_Übernehmen { get; private set; }

        public ICommand RenteninformationAnfragen { get; set; }
        public ICommand CopyRenteCommand { get; set; }
        public void CopyRenteCommandAction(object parameter)
        {
            string r = _rechner.CopyToVorsorgen(_fall);
            if (MessageBoxHelper.Question("Die Rente wurde erfolgreich in die Vorsorgen übertragen!\r\nMöchten Sie den Rechner jetzt schießen?", ""))
            {
                // Closes the tool only if the user answers yes.
                Close();
            }
        }

        public string Rentenformel
        {
            get
            {
                // Wraps the result's formula text at a width of 120 before it is shown.
                return Finanzplaner.Allgemein.StringHelper.FormatTextBreite(Ergebnis.Rentenformel, 120);
            }
        }

        public ICommand Rentenwerte { get; set; }

        public void RentenwerteAction(object parameter)
        {
            new SubWindow(eRechner.Rentenwerte_RV, SubWindowState.Normal);
        }

        public ICommand Inflation { get; set; }

        public void InflationAction(object parameter)
        {
            XmlDataWPF.Instance.Eingaben.Inflationsrechner = _rechner.Daten2Inflationsrechner();
            new SubWindow(eRechner.Inflationsrechner, SubWindowState.Normal, 0, 0);
        }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetRentenprognosePO(), Zuordnung, showExcel: true), this, "Rentenprognose drucken", false, true);
        }

        public RentenberechnungErgebnis Ergebnis
        {
            get
            {
                return _rechner.Ergebnis;
            }
        }

        public Kundenverwaltung.Erwachsener Person
        {
            get
            {
                if (Zuordnung == eZuordnung.Kunde)
                {
                    return _fall.Kunde;
                }
                else
                {
                    return _fall.Ehepartner;
                }
            }
        }
        /// <summary>
        /// Uses the same rule as Person: only Kunde selects the customer's hint, and anything else
        /// selects the partner's.
        /// </summary>
        public string HinweisRVAnteilSelbstaendiger
        {
            get
            {
                if (Zuordnung == eZuordnung.Kunde)
                {
                    return Fall.Ergebnisse.GpErgebnisse.Kunde.HinweisRVAnteilSelbstaendiger;
                }
                else
                {
                    return Fall.Ergebnisse.GpErgebnisse.Partner.HinweisRVAnteilSelbstaendiger;
                }
            }
        }

        public eZuordnung Zuordnung
        {
            get
            {
                return Fall.Zuordnungen.EinzelrechnerZuordnung;
            }
            set
            {
                // Updates the case and the calculator together when either one differs. It does
                // not recalculate here.
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value || _rechner.Zuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    _rechner.Zuordnung = value;
                    OnPropertyChanged(nameof(Zuordnung));
                }
            }
        }

        /// <summary>
        /// The order is: guard, sidebar check, base calculation, local stop check, sync the
        /// assignment, calculate, notify.
        /// </summary>
        protected override void Calculate()
        {
            if (!_canCalculate)
            {
                return;
            }

            Sidebar.CheckFall(_fall);
            OnPropertyChanged(nameof(Sidebar));
            base.Calculate();
            // When this is set, the local calculator does not run and no notifications fire, so
            // bound values keep the previous result.
            if (StopLocalCalculation)
            {
                return;
            }
            _rechner.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
            // Runs the calculation in evaluation mode with fixed arguments.
            _rechner.Berechnen(false, -1, true, true, eBerechnungsmodus.Auswertung);
            // Each derived property reads live from the calculator or the case, so all five must
            // be notified for the view to refresh.
            OnPropertyChanged(nameof(Ergebnis));
            OnPropertyChanged(nameof(NettoBruttoChartModel));
            OnPropertyChanged(nameof(Person));
            OnPropertyChanged(nameof(Rentenformel));
            OnPropertyChanged(nameof(HinweisRVAnteilSelbstaendiger));

            _canCalculate = true;
        }

        public ICommand ShowZVE { get; set; }

        public ICommand KVdRCommand { get; private set; }

        private void KVdRCommandAction(object parameter)
        {
            new SubWindow(eRechner.Krankenversicherung_der_Rentner, SubWindowState.Normal);
        }

        public Visibility ZeigeRenteÜbernehmen { get; set; }

        public Visibility ZeigeRenteÜbernehmenNachKVdR { get; set; }

        public Visibility ZeigeUebernahme { get { return Visibility.Visible; } }

        public ColumnAreaChartModel NettoBruttoChartModel
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions()
                {
                    BarFontSize = 12,
                    XAchseFontSize = 11,
                    HeaderFontSize = 13
                };
                // Builds a new chart model on every read. Its font sizes differ from the
                // Rentencheck chart.
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.DiagrammDaten, options);
            }

        }
    }
}
