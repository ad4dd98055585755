using System.Collections.Generic;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// View model of the retirement planning (Ruhestandsdisplay). It runs the InvestitionsRechner
    /// on the open case and offers its results to the child views (Auswertung, Saldenliste,
    /// Aufwandsvergleich, Vorsorgen) and to the display chart.
    /// </summary>
    internal sealed class RuhestandsdisplayViewModel : ViewModelBaseGUIRechentool
    {
        #region Felder

        private readonly Fall _fall;
        private readonly InvestitionsRechner.InvestitionsRechner _rechner;
        private bool _rechnungLaeuft;
        private int _actualPlanungsjahr;
        private string _aufwandsvergleichTyp = string.Empty;

        /// <summary>
        /// While false (for example while a print dialog of a child view is open), Calculate does
        /// nothing; the child sets it back to true when it closes.
        /// </summary>
        internal bool _refreshAll = true;

        #endregion

        #region Konstruktor

        internal RuhestandsdisplayViewModel()
        {
            Name = "Ruhestandsplanung";
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new InvestitionsRechner.InvestitionsRechner(_fall);

            AddEventHandler(_fall);
            ObserveCollection<Ausgabe>(_fall.Ausgaben.Liste);
            ObserveCollection<Einnahme>(_fall.Einnahmen.Liste);
            ObserveCollection<Vorsorge>(_fall.Vorsorgen.Liste);
            ObserveCollection<Kind>(_fall.Kinder.Liste);
            ObserveCollection<Finanzierungsrechner.Finanzierungsrechner>(_fall.Darlehen.Liste);

            // Contracts changed from the display chart (dragged, activated, removed) recalculate it.
            WPFHelper.RuhestandsdisplayAktualisieren += Calculate;

            Calculate();
            // The planning year starts at the first year of retirement.
            ActualPlanungsjahr = Ergebnis.RentenbeginnJahr;
        }

        #endregion

        #region Methoden

        protected override void Calculate()
        {
            base.Calculate();
            if (_rechnungLaeuft || StopLocalCalculation || !_refreshAll)
            {
                return;
            }

            _rechnungLaeuft = true;
            try
            {
                _rechner.Berechnen();
            }
            finally
            {
                _rechnungLaeuft = false;
            }

            // The selected year stays inside the calculated years.
            if (_actualPlanungsjahr > Ergebnis.LetztesJahr)
            {
                _actualPlanungsjahr = Ergebnis.LetztesJahr;
            }
            if (_actualPlanungsjahr < Ergebnis.ErstesJahr)
            {
                _actualPlanungsjahr = Ergebnis.ErstesJahr;
            }

            OnPropertyChanged("Ergebnis");
            OnPropertyChanged("ActualPlanungsjahr");
            OnPropertyChanged("GpErgebnisse");
            OnPropertyChanged("Vorschlaege");

            // The child views (Aufwandsvergleich) recalculate from the new results.
            RaiseCalculationNeeded();
        }

        #endregion

        #region Properties

        public Fall Fall { get { return _fall; } }

        /// <summary>
        /// Results of the last calculation.
        /// </summary>
        public InvestitionsRechnerErgebnis Ergebnis { get { return _rechner.Ergebnis; } }

        /// <summary>
        /// The optimisation proposals of the case; each carries its own result.
        /// </summary>
        public List<Vorschlag> Vorschlaege { get { return _fall.SchichtenvergleichEingaben.Vorschlaege; } }

        /// <summary>
        /// The year shown in the evaluation; it is kept between the first and last calculated year.
        /// </summary>
        public int ActualPlanungsjahr
        {
            get { return _actualPlanungsjahr; }
            set
            {
                int jahr = value;
                if (jahr > Ergebnis.LetztesJahr)
                {
                    jahr = Ergebnis.LetztesJahr;
                }
                if (jahr < Ergebnis.ErstesJahr)
                {
                    jahr = Ergebnis.ErstesJahr;
                }
                if (jahr != _actualPlanungsjahr)
                {
                    _actualPlanungsjahr = jahr;
                    OnPropertyChanged("ActualPlanungsjahr");
                    OnPropertyChanged("GpErgebnisse");
                }
            }
        }

        /// <summary>
        /// Günstigerprüfung of the selected planning year (the first year when there is none).
        /// </summary>
        public GuenstigerpruefungErgebnisse GpErgebnisse
        {
            get
            {
                int index = ActualPlanungsjahr - Ergebnis.ErstesJahr;
                if (index < 0 || index >= Ergebnis.Jahre.Count)
                {
                    return Ergebnis.Jahre[0];
                }
                return Ergebnis.Jahre[index];
            }
        }

        /// <summary>
        /// Title of the printed expense comparison (Aufwandsvergleich), chosen in its view.
        /// </summary>
        public string AufwandsvergleichTyp
        {
            get { return _aufwandsvergleichTyp; }
            set
            {
                if (value != _aufwandsvergleichTyp)
                {
                    _aufwandsvergleichTyp = value;
                    OnPropertyChanged("AufwandsvergleichTyp");
                }
            }
        }

        /// <summary>
        /// The chart shows its tooltips unless the options hide tooltips.
        /// </summary>
        public bool ZeigeTooltips
        {
            get { return XmlDataWPF.Instance.Einstellungen.Optionen.ToolTipVisibility != eToolTipOption.hide; }
        }

        #endregion
    }
}
