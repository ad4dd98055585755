/*
 * Shows the Anforderungsprofil for one adult of the shared Fall. The current Zuordnung picks Kunde
 * or Partner, and that person's Anforderungsprofil becomes the calculator's inputs. Handlers are
 * registered on both adults' profiles, and Calculate reassigns the inputs before each Berechnen,
 * so switching the Zuordnung switches which profile is evaluated. Commands toggle the display of
 * unmet columns and open options, printing, example data and reset.
 */
using System.Windows.Input;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Anforderungsprofil;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;


namespace Finanzplaner.WPF.Rechner
{
    sealed class AnforderungsprofilViewModel : ViewModelBaseGUIRechentool
    {
        private Fall _fall;
        private AnforderungsprofilRechner _rechner;

        internal AnforderungsprofilViewModel()
        {
            InitSidebarAndFaq();
            Name = "Anforderungsprofil";
            ShowSOS = true;

            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new AnforderungsprofilRechner();
            // Person reads _fall, so _fall must be assigned first.
            _rechner.Eingaben = Person.Anforderungsprofil;
            Spaltenanzeige = new DelegateCommand(SpaltenanzeigeAction);

            // Both adults' profiles are registered, not just the current one, since the Zuordnung
            // can switch later.
            AddEventHandler(Fall.Kunde.Anforderungsprofil);
            AddEventHandler(Fall.Ehepartner.Anforderungsprofil);

            this.Calculate();
            ShowZuordnung = true;
            Optionen = new DelegateCommand(OptionenAction);

            Drucker = new DelegateCommand(DruckerAction);
            Reset = new DelegateCommand(ResetAction);
            Beispiel = new DelegateCommand(BeispielAction);

        }

        protected override void Calculate()
        {
            this.Sidebar.CheckFall(_fall);
            OnPropertyChanged("Sidebar");
            OnPropertyChanged("Person");
            // Reassigned on every run because the Zuordnung may have changed since the last one.
            _rechner.Eingaben = Person.Anforderungsprofil;
            _rechner.Berechnen();
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("SpaltenButtonCaption");
        }

        public ICommand Spaltenanzeige { get; private set; }
        private void SpaltenanzeigeAction(object parameter)
        {
            // Flips the flag on the current person's profile without recalculating; only the
            // caption and flag bindings are notified.
            _rechner.Eingaben.UnerfuellteSpaltenAnzeigen = !_rechner.Eingaben.UnerfuellteSpaltenAnzeigen;
            OnPropertyChanged("SpaltenButtonCaption");
            OnPropertyChanged("UnerfuellteSpaltenAnzeigen");

        }

        public eZuordnung Zuordnung
        {
            get
            {
                return _fall.Zuordnungen.EinzelrechnerZuordnung;

            }
            set
            {
                // There is no equality check, so every assignment recalculates, even with the same
                // value.
                _fall.Zuordnungen.EinzelrechnerZuordnung = value;
                OnPropertyChanged("Person");
                
                this.Calculate();
            }
        }


        public Erwachsener Person
        {
            get
            {
                // Kunde for Zuordnung Kunde, otherwise Partner.
                if (Zuordnung == eZuordnung.Kunde)
                    return _fall.Kunde;
                else return _fall.Partner;
            }
        }

        public Fall Fall
        {
            get
            {
                return _fall;
            }
            set { _fall = value; }
        }

        public AnforderungsprofilRechner Rechner { get { return _rechner; } set { _rechner = value; } }

        public AnforderungsprofilRechnerErgebnis Ergebnisse { get { return _rechner.Ergebnisse; } }

        public ICommand Beispiel { get; set; }
        public void BeispielAction(object parameter)
        {
            if (MessageBoxHelper.SetExample())
            {
                // Fills the current person's profile with example data and recalculates
                // immediately.
                _rechner.Eingaben.SetzeBeispiel();
                this.Calculate();
            }
        }

        public ICommand Reset { get; set; }
        public void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Eingaben.Clear();
                this.Calculate();
            }
        }


        private void DruckerAction(object parameter)
        {

            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetAnforderungsprofilPO(), Zuordnung, true), this, "Anforderungsprofil drucken");
        }

        public void OptionenAction(object parameter)
        {
            ChildWindow cw = new ChildWindow(Finanzplaner.eRechner.Anforderungsprofil_Optionen, this, this);
            // After the options window closes, the caption and flag bindings are refreshed. The
            // Calculate below runs right after opening, not after closing.
            cw.ClosedCommand = new DelegateCommand((object a) =>
            {
                OnPropertyChanged("SpaltenButtonCaption");
                OnPropertyChanged("UnerfuellteSpaltenAnzeigen");
                return;
            });
            ChildWindowContent = cw;
            this.Calculate();
        }

        public string SpaltenButtonCaption
        {
            get
            {
                // The caption names the action a click would take: hide unmet columns while they
                // are shown, otherwise show all columns.
                if (_rechner.Eingaben.UnerfuellteSpaltenAnzeigen)
                    return "'nicht-erfüllt' Spalten ausblenden";
                else
                    return "alle Spalten anzeigen";
            }
        }
    }
}
