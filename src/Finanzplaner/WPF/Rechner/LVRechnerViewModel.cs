/*
 * View model of the LV calculator. The person whose inputs are shown and computed follows the
 * case's EinzelrechnerZuordnung. Changing Zuordnung writes it into the case and recalculates.
 * Calculate hands the assignment to LVRechner, computes, and raises Eingaben and Ergebnis so the
 * view switches to the other person.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// LV Rechner for the person of the case's single-calculator assignment: that person's
    /// LVRechnerEingaben, computed by LVRechner as the report (LvRechnerPdfReport) computes them.
    /// </summary>
    internal sealed class LVRechnerViewModel : ViewModelBaseGUIRechentool
    {
        private readonly Fall _fall;
        private readonly LVRechner _rechner;
        /// <summary>
        /// Guard against re-entry: a Calculate call made while one is already running returns at
        /// once.
        /// </summary>
        private bool _rechnungLaeuft;

        public LVRechnerViewModel()
        {
            Name = "LV Rechner";
            ShowSOS = true;
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new LVRechner(_fall);
            AddEventHandler(_fall);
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
                // Setting the same assignment again does not recalculate.
                if (_fall.Zuordnungen.EinzelrechnerZuordnung != value)
                {
                    _fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    Calculate();
                }
            }
        }

        /// <summary>The inputs of the person the report prints: any assignment but Kunde is the partner.</summary>
        public LVRechnerEingaben Eingaben => (Zuordnung != eZuordnung.Kunde ? _fall.Partner : _fall.Kunde).LVRechnerEingaben;

        public LVRechnerErgebnis Ergebnis => _rechner.Ergebnis;

        protected override void Calculate()
        {
            if (_rechnungLaeuft)
                return;
            _rechnungLaeuft = true;
            try
            {
                // The assignment is copied into the calculator before each run, so a change of
                // person is picked up.
                _rechner.Zuordnung = Zuordnung;
                _rechner.Berechnen();
                OnPropertyChanged(nameof(Eingaben));
                OnPropertyChanged(nameof(Ergebnis));
            }
            finally
            {
                // Cleared in finally, so an exception in Berechnen does not block all later
                // calculations.
                _rechnungLaeuft = false;
            }
        }

        private void DruckerAction(object parameter)
        {
            // Prints for the current Zuordnung rather than a fixed person.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new lvrechner_print_object(), Zuordnung, true), this, "LV Rechner drucken");
        }
    }
}
