using System.Windows.Input;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Riester-Rechner: die Riesterangaben von Kunde und Partner (Riesterangaben des Falls) und was
    /// RiesterMelreVo daraus rechnet, je Jahr bis zum Rentenbeginn Sparleistung, Eigenbeitrag,
    /// Zulagen und Steuerersparnis, ihre Summe und je Person Kapital, Rente und Break-even. Ändert
    /// sich der Fall, die Riesterangaben oder die Kinder, wird neu gerechnet.
    /// </summary>
    internal sealed class RiesterrechnerViewModel : ViewModelBaseGUIRechentool
    {
        private readonly RiesterMelreVo _rechner;
        private bool _rechnungLaeuft;

        internal RiesterrechnerViewModel()
        {
            Name = "Riester-Rechner";
            ShowSOS = true;
            InitSidebarAndFaq();
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;
            ShowPrognosedatum = true;

            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new RiesterMelreVo(Fall);

            AddEventHandler(Fall);
            AddEventHandler(Fall.Kunde.Riesterangaben);
            AddEventHandler(Fall.Partner.Riesterangaben);
            ObserveCollection<Kind>(Fall.Kinder.Liste);

            Drucker = new DelegateCommand(DruckerAction);
            Personenkreis = new DelegateCommand(x => ChildWindowContent = new ChildWindow(eRechner.ZPersonenkreis, null, this, title: "Zulagenberechtigter Personenkreis"));

            Calculate();
        }

        public Fall Fall { get; private set; }

        public Riesterangaben Kunde => Fall.Kunde.Riesterangaben;

        public Riesterangaben Partner => Fall.Partner.Riesterangaben;

        public RiesterMelreVoErgebnis Ergebnis => _rechner.Ergebnis;

        /// <summary>Öffnet die Übersicht "Zulagenberechtigter Personenkreis".</summary>
        public ICommand Personenkreis { get; private set; }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new riester_plus_print_object()), this, "Riester-Rechner drucken");
        }

        /// <summary>
        /// Rechnet nicht, solange ein Beispiel gesetzt wird oder die Rechnung schon läuft (die
        /// Rechnung liest die Günstigerprüfung des Falls, die Änderungen melden kann).
        /// </summary>
        protected override void Calculate()
        {
            base.Calculate();
            if (_rechnungLaeuft || StopLocalCalculation || XmlDataWPF.setzeBeispielLaeuft)
                return;
            _rechnungLaeuft = true;
            try
            {
                Sidebar.CheckFall(Fall);
                OnPropertyChanged("Sidebar");
                _rechner.Berechnen();
            }
            finally
            {
                _rechnungLaeuft = false;
            }
            OnPropertyChanged("Ergebnis");
        }
    }
}
