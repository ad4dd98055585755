/*
 * Runs the pension check tool for the shared case held in XmlDataWPF.Instance.Eingaben. The
 * constructor takes that case, builds a Rentencheck calculator over it, wires the commands and
 * runs Calculate once. Calculate checks the sidebar and then calls Berechnen, which copies the
 * case's single-calculator assignment into the calculator, computes, and raises change
 * notifications. Ergebnis, Person and the chart are read live from _fall and _rechner, so bindings
 * only show new values after those notifications. The commands open child or sub windows, load an
 * example, or copy a pension amount into the case's provisions once the user confirms.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using Steuerelemente;
using System.Windows;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class RentencheckViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// The same instance that the Fall property returns; the calculator below is built on it.
        /// </summary>
        public Fall _fall;
        public Rentencheck _rechner;

        internal RentencheckViewModel()
        {
            Name = "Rentencheck";
            ShowSOS = true;

            InitSidebarAndFaq();
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;

            HilfeTexte = new HilfeTexte();

            //Initialisierung der Steuerungsobjekte
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            // Must follow the assignment of _fall, because the calculator is built on the case
            // read on the line before.
            _rechner = new Rentencheck(_fall);

            // Fall reads _fall, so this call needs the assignment above to have run first.
            AddEventHandler(Fall);
            Drucker = new DelegateCommand(DruckerAction);
            Inflation = new DelegateCommand(InflationAction);
            Rentenwerte = new DelegateCommand(RentenwerteAction);
            Rentanauskunft = new DelegateCommand(RentenauskunftAction);
            RenteVorgeben = new DelegateCommand(RenteVorgebenAction);
            KVdRCommand = new DelegateCommand(KVdRCommandAction);
            Example = new DelegateCommand(BeispielCommandAction);
            //Ausschnitt aus den FAQ, für den Rentenchecker
            FAQ = new DelegateCommand((x) => FAQHelper.OpenLink("fragen-zum-altersrenten-check"));
            RenteninformationAnfragen = new DelegateCommand((x) => MiddlewareModel.Allgemein.ProcessHelper.OpenRentenauskunft());
            CopyRenteCommand = new DelegateCommand(CopyRenteCommandAction);
            CopyRenteCommand2 = new DelegateCommand(CopyRenteCommand2Action);

            // Ergebnis is read when the command runs, not when the lambda is created, so each
            // window shows the latest result. The four ZVE commands differ only in which result
            // block they pass: BfA0, BfA1, BfA2 or BfAI.
            ShowZVE0 = new DelegateCommand((x) => ChildWindowContent = new ChildWindow(eRechner.Rente_lang, new AuswertungRuhestandShortViewModel(Ergebnis.BfA0.gpErgebnisse, false), this));
            ShowZVE1 = new DelegateCommand((x) => ChildWindowContent = new ChildWindow(eRechner.Rente_lang, new AuswertungRuhestandShortViewModel(Ergebnis.BfA1.gpErgebnisse, false), this));
            ShowZVE2 = new DelegateCommand((x) => ChildWindowContent = new ChildWindow(eRechner.Rente_lang, new AuswertungRuhestandShortViewModel(Ergebnis.BfA2.gpErgebnisse, false), this));
            ShowZVEI = new DelegateCommand((x) => ChildWindowContent = new ChildWindow(eRechner.Rente_lang, new AuswertungRuhestandShortViewModel(Ergebnis.BfAI.gpErgebnisse, false), this));
            ShowGehaltsangabenKundeCommand = new DelegateCommand((x) => ChildWindowContent = new ChildWindow(eRechner.RuhestandsplanungEinzelperson, new GehaltsangabenViewModel(Fall), this));
            //Aktualisieren von Ergebnissen
            ShowBP = true;
            ShowInflation = true;
            ShowZuordnung = true;
            ShowPrognosedatum = true;
            // Runs last, once every command and Show flag is set, so the first result and its
            // notifications come from a fully built model.
            Calculate();

        }
        public Fall Fall
        {
            get
            {
                return _fall;
            }
        }
        public ICommand Example { get; set; }
        public void BeispielCommandAction(object parameter)
        {
            // The example is loaded only when the helper returns true. This method does not call
            // Calculate itself.
            if (MessageBoxHelper.SetExample())
            {
                _rechner.SetzeBeispiel();
            }
        }
        public ICommand ShowZVE0 { get; set; }
        public ICommand ShowZVE1 { get; set; }
        public ICommand ShowZVE2 { get; set; }
        public ICommand ShowZVEI { get; set; }
        public ICommand ShowGehaltsangabenKundeCommand { get; set; }
        public ICommand RenteninformationAnfragen { get; set; }

        public double NettoRente { get; set; }

        public ICommand CopyRenteCommand { get; set; }
        public void CopyRenteCommandAction(object parameter)
        {
            // The amount comes from Person, so it belongs to the customer or the spouse depending
            // on the current Zuordnung. It is shown with toEuroString(0) and the same value is
            // copied.
            if (MessageBoxHelper.Question("Möchten Sie die hochgerechnete Rente von " +
                    Person.Rentenangaben.Rente_gem_BfA_Auskunft.toEuroString(0) + " in\r\n" +
                    "die Liste der Altersvorsorgen übernehmen?", "Rente übernehmen?"))
            {
                _rechner.CopyToVorsorgen(_fall, Person.Rentenangaben.Rente_gem_BfA_Auskunft);
                MessageBoxHelper.Information("Die Rente wurde erfolgreich in die Altersvorsorgen übertragen.", "");
            }
        }
        public ICommand CopyRenteCommand2 { get; set; }
        public void CopyRenteCommand2Action(object parameter)
        {
            // Unlike CopyRenteCommand, this copies the calculated BfAI pension from the result
            // rather than the amount entered for the person.
            if (MessageBoxHelper.Question("Möchten Sie die hochgerechnete Rente von " +
                        Ergebnis.BfAI.Rente.toEuroString(0) + " in\r\n" +
                         "die Liste der Altersvorsorgen übernehmen?", "Rente übernehmen?"))
            {
                _rechner.CopyToVorsorgen(_fall, Ergebnis.BfAI.Rente);
                MessageBoxHelper.Information("Die Rente wurde erfolgreich in die Altersvorsorgen übertragen.", "");
            }
        }
        public ICommand RenteVorgeben { get; set; }
        public void RenteVorgebenAction(object parameter)
        {
            // Pre-fills the input box with the current purchasing-power value of the BfAI result.
            NettoRente = _rechner.Ergebnis.BfAI.HeutigeKaufkraft;
            // The input box gets the property name "NettoRente" as a string, so it must keep
            // matching the NettoRente property on this class.
            ChildWindow c = new ChildWindow(new childInputBox(Steuerelemente.ColumnType.Euro, "Eingabe", "Bitte geben Sie die, für Sie noch akzeptabele Nettorente ein! Es wird der frühstmögliche Zeitpunkt bestimmt, an dem diese erreicht werden kann.", "NettoRente"), this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            // NettoRente is read when the user saves, after the input box has written the entered
            // value back.
            c.SaveCommand = new DelegateCommand(a => _rechner.BerechneZeitpunktMindestRente(NettoRente));
            ChildWindowContent = c;
        }

        public ICommand KVdRCommand { get; private set; }

        private void KVdRCommandAction(object parameter)
        {
            new SubWindow(eRechner.Krankenversicherung_der_Rentner, SubWindowState.Normal);
        }

        public ICommand Rentanauskunft { get; set; }

        public void RentenauskunftAction(object parameter)
        {
            new SubWindow(eRechner.Renteninformation, SubWindowState.Info_ohne_Viewmodel);
        }

        public ICommand Rentenwerte { get; set; }

        public void RentenwerteAction(object parameter)
        {
            new SubWindow(eRechner.Rentenwerte_RV, SubWindowState.Normal, 0, 0);
        }

        public ICommand Inflation { get; set; }

        public void InflationAction(object parameter)
        {
            // The inflation data is written to the shared inputs before the sub window is created.
            XmlDataWPF.Instance.Eingaben.Inflationsrechner = _rechner.Daten2Inflationsrechner();
            new SubWindow(eRechner.Inflationsrechner, SubWindowState.Normal, 0, 0);
        }

        /// <summary>
        /// The sidebar is checked against the case and notified before the pension calculation
        /// runs.
        /// </summary>
        protected override void Calculate()
        {
            Sidebar.CheckFall(_fall);
            OnPropertyChanged(nameof(Sidebar));
            
            Berechnen();
        }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetRentencheckPO(), Zuordnung, showExcel: true), this, "Rentencheck drucken", false, true);
        }

        public RentencheckErgebnis Ergebnis
        {
            get
            {
                return _rechner.Ergebnis;
            }
        }



        /// <summary>
        /// Only eZuordnung.Kunde selects the customer. Any other value returns the spouse.
        /// </summary>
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

        private void Berechnen()
        {
            // Takes the assignment from the case on every run, so the calculator matches it even
            // if the case was changed without going through the setter.
            _rechner.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
            _rechner.Berechnen();
            OnPropertyChanged(nameof(Ergebnis));
            OnPropertyChanged(nameof(RentencheckChartModel));
            OnPropertyChanged(nameof(Person));
        }

        public eZuordnung Zuordnung
        {
            get
            {
                return Fall.Zuordnungen.EinzelrechnerZuordnung;
            }
            set
            {
                // Writes when either the case or the calculator differs, which keeps both in step.
                // It neither recalculates nor notifies Ergebnis or Person.
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value || _rechner.Zuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    _rechner.Zuordnung = value;
                    OnPropertyChanged(nameof(Zuordnung));
                }
            }
        }

        /// <summary>
        /// Builds a new chart model with fresh options on every read, from the calculator's current
        /// DiagrammDaten.
        /// </summary>
        public ColumnAreaChartModel RentencheckChartModel
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions()
                {
                    BarFontSize = 13,
                    XAchseFontSize = 10
                };
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.DiagrammDaten, options);
            }
        }
    }
}
