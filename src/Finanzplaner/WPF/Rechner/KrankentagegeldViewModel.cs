using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Krankentagegeldrechner for the person of the case's single-calculator assignment. It
    /// computes as the report does (KrankengeldReportBuilder): a KrankengeldRechner of the case
    /// with that person's assignment, Berechnen with the person's form of presentation, so the
    /// screen and the printout show the same result.
    /// </summary>
    internal sealed class KrankentagegeldViewModel : ViewModelBaseGUIRechentool
    {
        private readonly Fall _fall;
        private readonly KrankengeldRechner _rechner;
        private bool _rechnungLaeuft;

        public KrankentagegeldViewModel()
        {
            Name = "Krankentagegeldrechner";
            ShowSOS = true;
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new KrankengeldRechner(_fall);
            AddEventHandler(_fall);
            ObserveCollection(_fall.SonstigeVersicherungen.Liste);
            ShowZuordnung = true;
            ShowPrognosedatum = true;
            Drucker = new DelegateCommand(DruckerAction);
            Calculate();
        }

        public eZuordnung Zuordnung
        {
            get { return _fall.Zuordnungen.EinzelrechnerZuordnung; }
            set
            {
                if (_fall.Zuordnungen.EinzelrechnerZuordnung != value)
                {
                    _fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    Calculate();
                }
            }
        }

        /// <summary>Any assignment other than Kunde is the partner, as in the calculator.</summary>
        public Erwachsener Person => Zuordnung == eZuordnung.Kunde ? _fall.Kunde : _fall.Partner;

        public KrankengeldRechnerErgebnis Ergebnis => _rechner.Ergebnis;

        protected override void Calculate()
        {
            // Notifications below can write back through bindings and ask for another run.
            if (_rechnungLaeuft)
                return;
            _rechnungLaeuft = true;
            try
            {
                _rechner.Zuordnung = Zuordnung;
                _rechner.Berechnen(Person.SVAngaben.DarstellungRechnerBiometrie);
                OnPropertyChanged(nameof(Person));
                OnPropertyChanged(nameof(Ergebnis));
            }
            finally
            {
                _rechnungLaeuft = false;
            }
        }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new krankentagegeld_print_object(), Zuordnung, true), this, "Krankentagegeld drucken");
        }
    }
}
