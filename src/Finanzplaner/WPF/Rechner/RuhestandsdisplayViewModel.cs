using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;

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

            // The child views of the display and its print.
            Drucker = new DelegateCommand(DruckerAction);
            ZeigeSaldenliste = new DelegateCommand(a => ChildWindowContent = new ChildWindow(eRechner.Saldenliste, new SaldenlisteViewModel(this), this, titel: "Saldenliste"));
            ZeigeAuswertung = new DelegateCommand(a => ChildWindowContent = new ChildWindow(eRechner.Auswertung_main, new AuswertungRuhestandViewModel(this), this, titel: "Auswertung Ruhestand"));
            ZeigeFrueherBeginn = new DelegateCommand(a => ChildWindowContent = new ChildWindow(eRechner.FruehzeitigerStartAusgewaehlt, null, this, titel: "Früher Beginn zahlt sich aus"));
            ZeigeOptimierung = new DelegateCommand(a => ChildWindowContent = new ChildWindow(eRechner.RuhestandsdisplayOptimierung, this, this, titel: "Optimierung"));
            ZeigeAufwandsvergleich = new DelegateCommand(ZeigeAufwandsvergleichAction);
            ZeigeAufwandsvergleichVorschlag = new DelegateCommand(ZeigeAufwandsvergleichVorschlagAction);
            DruckerZehnSchritte = new DelegateCommand(a => ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new ruhestandsdisplay_10_schritte_print_object()), this, "Ruhestandsplanung in 10 Schritten drucken", false, true, hasCloseButton: true));
            DruckerTeaser = new DelegateCommand(a => ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new ruhestandsteaser_print_object()), this, "Ruhestandsplanung (Teaser) drucken", false, true, hasCloseButton: true));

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
                // The steps of the printer (RuhestandsdisplayPrinter), in its order: the layer
                // comparison and the gross pensions needed feed the expense comparison, the
                // proposals the optimisation.
                _rechner.Berechnen();
                _rechner.BerechneSchichtenvergleich();
                _rechner.BerechneBenoetigteBruttoRenten();
                _rechner.BerechneVorschleage();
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
            OnPropertyChanged("VorschlagZeilen");

            // The child views (Aufwandsvergleich) recalculate from the new results.
            RaiseCalculationNeeded();
        }

        /// <summary>
        /// The print of the retirement planning with its options.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetRuhestandsdisplayPO()), this, "Ruhestandsplanung drucken", false, true, hasCloseButton: true);
        }

        /// <summary>
        /// The expense comparison of the way chosen in AufwandsvergleichTyp (a title of
        /// AufwandsvergleichTypen): its current result, or with "Soll" the result that closes
        /// the gap.
        /// </summary>
        private void ZeigeAufwandsvergleichAction(object parameter)
        {
            int index = AufwandsvergleichTypen.IndexOf(AufwandsvergleichTyp);
            if (index < 0)
            {
                return;
            }
            InvestitionsRechnerErgebnis e = Ergebnis;
            DurchfuehrungswegErgebnis[] ergebnisse =
            {
                e.BasisRente, e.Direktversicherung, e.UKasse, e.RiesterRente, e.Leibrente, e.InvestmentAuszahlplan,
                e.BasisRenteSoll, e.DirektversicherungSoll, e.UKasseSoll, e.RiesterRenteSoll, e.LeibrenteSoll, e.InvestmentAuszahlplanSoll
            };
            bool soll = index >= 6;
            ChildWindowContent = new ChildWindow(eRechner.AufwandsvergleichTabelle, new AufwandsvergleichTableViewModel(this, ergebnisse[index], soll, !soll, -1), this,
                titel: "Aufwandsvergleich " + AufwandsvergleichTyp);
        }

        /// <summary>
        /// The expense comparison of the proposal chosen in the optimisation view; its title
        /// carries the marker "Optimierung /", by which the print takes the proposal.
        /// </summary>
        private void ZeigeAufwandsvergleichVorschlagAction(object parameter)
        {
            if (AusgewaehlterVorschlag < 0 || AusgewaehlterVorschlag >= Vorschlaege.Count || Vorschlaege[AusgewaehlterVorschlag].Ergebnisse.DurchfuehrungswegErgebnis == null)
            {
                return;
            }
            Vorschlag vorschlag = Vorschlaege[AusgewaehlterVorschlag];
            AufwandsvergleichTyp = "Optimierung / " + vorschlag.Beschreibung;
            ChildWindowContent = new ChildWindow(eRechner.AufwandsvergleichTabelle,
                new AufwandsvergleichTableViewModel(this, vorschlag.Ergebnisse.DurchfuehrungswegErgebnis, false, false, AusgewaehlterVorschlag), this,
                titel: "Aufwandsvergleich " + vorschlag.Beschreibung);
        }

        #endregion

        #region Properties

        public ICommand ZeigeAufwandsvergleichVorschlag { get; private set; }

        /// <summary>
        /// Index of the proposal chosen in the optimisation view (-1: none).
        /// </summary>
        public int AusgewaehlterVorschlag { get; set; } = -1;

        public ICommand ZeigeSaldenliste { get; private set; }

        public ICommand ZeigeAuswertung { get; private set; }

        public ICommand ZeigeFrueherBeginn { get; private set; }

        public ICommand ZeigeOptimierung { get; private set; }

        public ICommand ZeigeAufwandsvergleich { get; private set; }

        /// <summary>
        /// The print of the retirement planning in ten steps.
        /// </summary>
        public ICommand DruckerZehnSchritte { get; private set; }

        /// <summary>
        /// The short print (teaser) of the retirement planning.
        /// </summary>
        public ICommand DruckerTeaser { get; private set; }

        /// <summary>
        /// The titles of the expense comparisons, as the printer (RuhestandsdisplayPrinter) names
        /// them: the six ways, then the six ways with the contribution that closes the gap.
        /// </summary>
        public List<string> AufwandsvergleichTypen { get; } = new List<string>
        {
            "Basisrente", "Direktversicherung", "UKasse", "Riester-Rente", "Leibrente", "Investment-Auszahlplan",
            "Basisrente Soll", "Direktversicherung (Soll)", "UKasse (Soll)", "Riester-Rente (Soll)", "Leibrente (Soll)", "Investment-Auszahlplan (Soll)"
        };

        /// <summary>
        /// The optimisation proposals with their results, one row each, for the optimisation view.
        /// </summary>
        public IEnumerable<object> VorschlagZeilen
        {
            get
            {
                return Vorschlaege.Select(v => new
                {
                    v.Aktiv,
                    v.Beschreibung,
                    Vorsorgeart = VorsorgeartConverter.Convert(v.Vorsorgeart),
                    v.Beitrag,
                    v.Ergebnisse.NettoBeitrag,
                    v.Ergebnisse.Rente,
                    v.Ergebnisse.NettoRente
                }).ToList();
            }
        }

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
