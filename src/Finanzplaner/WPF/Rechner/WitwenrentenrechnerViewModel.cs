/*
 * Connects the survivor pension calculator HinterbliebenenRente to the shared case held by
 * XmlDataWPF, with the case's EinzelrechnerZuordnung choosing whether the client or the spouse is
 * calculated. The constructor hooks the case, the person and their lists up for change observation
 * and runs one calculation. Calculate runs Berechnen and raises notifications, so that the grid,
 * sum and chart properties read the latest results again. Each of those properties builds a new
 * object from _rechner.Ergebnisse on every read. Setting ActualPlanungsjahr refreshes only the
 * details and the hint for the new year, without a full Berechnen.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Steuerelemente;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Berechnet die Witwenrente mit den übergebenen Liste der Renten
    /// </summary>
    sealed class WitwenrentenrechnerViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// One calculator per view model, bound to the case at construction. Every result property
        /// reads from its Ergebnisse.
        /// </summary>
        private HinterbliebenenRente       _rechner;
        private Finanzplaner.Kundenverwaltung.Fall _fall;

        internal WitwenrentenrechnerViewModel()
        {
            Name = "Hinterbliebenenrente";
            ShowSOS = true;

            this.InitSidebarAndFaq();
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Immobilien.Anzeigen = true;
            Sidebar.Beteiligungen.Anzeigen = true;
            Sidebar.Darlehen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;
            ShowOpenVersicherung = true;

            // The case is the shared instance from XmlDataWPF, so Prognosedatum and Zuordnung
            // writes go straight into the client data.
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new HinterbliebenenRente(_fall);
            _rechner.Zuordnung = _fall.Zuordnungen.EinzelrechnerZuordnung;

            // _fall must be set before these calls, because Fall returns it and Person reads
            // Fall.Zuordnungen to pick client or spouse.
            AddEventHandler(Fall);
            AddEventHandler(Person);
            ObserveCollection(Fall.Kinder.Liste);
            ObserveCollection(Fall.SonstigeVersicherungen.Liste);
            ObserveCollection(Fall.Vorsorgen.Liste);
            ObserveCollection(Fall.Immobilien.Liste);
            ObserveCollection(Fall.Einnahmen.Liste);
            ObserveCollection(Fall.Darlehen.Liste);

            this.FAQ       = new DelegateCommand(x => FAQHelper.OpenLink("fragen-zum-hinterbliebenenrenten-rechner"));
            this.Drucker   = new DelegateCommand(DruckerAction);
            this.Excel     = new DelegateCommand(ExcelAction);
            this.Bedarfsplanung = new DelegateCommand(BedarfsplanungAction);
            this.ShowDetails = new DelegateCommand(ShowDetailsAction);

            // Person is evaluated once here, so these are the salary lists of whichever person
            // Zuordnung selects at construction.
            ObserveCollection(Person.Gehaltsangaben.Nettobezuege);
            ObserveCollection(Person.Gehaltsangaben.Bruttobezuege);

            ShowInflation = true;
            ShowVersorgungsstatus = true;
            ZeigeTM = Visibility.Collapsed;
            // The first calculation runs in the constructor, so Ergebnisse is filled before the
            // view binds to the charts and grids.
            Calculate();
            ShowZuordnung = true;
            ShowPrognosedatum = true;
        }

        /// <summary>
        /// Plain auto property without change notification. The constructor sets it to Collapsed.
        /// </summary>
        public Visibility ZeigeTM { get; set; }

        /// <summary>
        /// Each read builds a new model from the ChartTodesursachen data of the current results,
        /// with the same font sizes as the other two charts.
        /// </summary>
        public ColumnAreaChartModel ChartlModel
        {
            get
            {
                var hlpOptions = new Chart2GUIHelperOptions
                {
                    BarFontSize = 13,
                    XAchseFontSize = 10
                };

                return (Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.ChartTodesursachen, hlpOptions));
            }
        }

        /// <summary>
        /// Year chart from ChartJahr. It is notified both after Calculate and after a change of
        /// ActualPlanungsjahr.
        /// </summary>
        public ColumnAreaChartModel ChartModel
        {
            get
            {
                var hlpOptions = new Chart2GUIHelperOptions
                {
                    BarFontSize = 13,
                    XAchseFontSize = 10
                };

                return (Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.ChartJahr, hlpOptions));
            }
        }
        /// <summary>
        /// Footer row of the details table from GpErgebnisse.ZDetailsSumme: the sum sign, one blank
        /// cell, then monthly, yearly, tax/SV, yearly net and monthly net, all as right-aligned
        /// money amounts, seven cells in column order.
        /// </summary>
        public List<fpFooterCell> FooterTextZDetails
        {
            get
            {
                var format = FormatHelper.GetFormat(eStringFormat.GeldBetrag);
                var textFooter = new List<string>();
                var fpFooterCells = new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(string.Empty),
                    new fpFooterCell(GpErgebnisse.ZDetailsSumme.Monatswert, eStringFormat.GeldBetrag, TextAlignment.Right),
                    new fpFooterCell(GpErgebnisse.ZDetailsSumme.Jahreswert, eStringFormat.GeldBetrag, TextAlignment.Right),
                    new fpFooterCell(GpErgebnisse.ZDetailsSumme.SteuerSV, eStringFormat.GeldBetrag, TextAlignment.Right),
                    new fpFooterCell(GpErgebnisse.ZDetailsSumme.JahreswertNetto, eStringFormat.GeldBetrag, TextAlignment.Right),
                    new fpFooterCell(GpErgebnisse.ZDetailsSumme.MonatswertNetto, eStringFormat.GeldBetrag, TextAlignment.Right)
                };
                return fpFooterCells;
            }
        }
        public ICommand Bedarfsplanung { get; private set; }
        private void BedarfsplanungAction(object parameter)
        {
            // Opens the needs-planning calculator in a sub-window with UIHelper.SubWinState. The
            // window object is not kept here.
            new SubWindow(eRechner.Bedarfsplanung, UIHelper.SubWinState);
        }

        /// <summary>
        /// Progress chart from ChartVerlauf. It is rebuilt on every read and notified after each
        /// Calculate.
        /// </summary>
        public ColumnAreaChartModel Chart
        {
            get
            {
                var hlpOptions = new Chart2GUIHelperOptions()
                {
                    BarFontSize = 13,
                    XAchseFontSize = 10
                };

                return (Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.ChartVerlauf, hlpOptions));
            }
        }

        /// <summary>
        /// Das Jahr, für das der Rentenanspruch angezeigt bzw. berechnet wird.
        /// </summary>
        public int ActualPlanungsjahr
        {
            get
            {

                // The getter writes back: a stored year below ErstesJahr is raised to ErstesJahr.
                // For example, a stored year one below ErstesJahr is changed in the person data
                // and ErstesJahr is returned.
                if (Person.Rentenangaben.WRRentenPrognoseJahr < Ergebnisse.ErstesJahr)
                    Person.Rentenangaben.WRRentenPrognoseJahr = Ergebnisse.ErstesJahr;
                return Person.Rentenangaben.WRRentenPrognoseJahr;
            }
            set
            {
                // Acts only on a real change. The calculator then gets the year read back from
                // Rentenangaben after SetzeWRRentenPrognoseJahr, not value itself.
                if (Person.Rentenangaben.WRRentenPrognoseJahr != value)
                {
                    Person.Rentenangaben.SetzeWRRentenPrognoseJahr(value);
                    
                    _rechner.SetzeActualJahr(Person.Rentenangaben.WRRentenPrognoseJahr);
                    // The year must be set on the calculator first. These two calls then rebuild
                    // the details and the hint for that year from the existing results, without
                    // running Berechnen again.
                    _rechner.DetailsSetzen();
                    _rechner.HinweisSetzen();
                    // These notifications make the grid, details, footer and year chart reread for
                    // the new year.
                    OnPropertyChanged("Ergebnisse");
                    OnPropertyChanged("ActualPlanungsjahr");
                    OnPropertyChanged("GpErgebnisse");
                    OnPropertyChanged("FooterTextZDetails");
                    OnPropertyChanged("ChartModel");
                }
            }
        }
        public ICommand ShowDetails { get; set; }

        private void ShowDetailsAction(object parameter)
        {
            // ChildWindow resolves the details view (WitwenRentenRechnerGP) through VVM.
            ChildWindowContent = new ChildWindow(eRechner.WitwenrentenRechnerDetails,
                this, this, null, "");
        }
        /// <summary>
        /// Results of the favourability check for the selected year. They change after a year
        /// change and after Calculate.
        /// </summary>
        public GuenstigerpruefungErgebnisse GpErgebnisse
        {
            get { return _rechner.Ergebnisse.gpRente; }
        }

        /// <summary>
        /// Writes straight into the case. This class raises no notification and starts no
        /// calculation here.
        /// </summary>
        public DateTime Prognosedatum
        {
            get
            {
                return _fall.Prognosedatum;
            }
            set
            {
                _fall.Prognosedatum = value;
            }
        }

        /// <summary>
        /// Der aktuelle Fall
        /// </summary>
        public Kundenverwaltung.Fall Fall
        {
            get { return _fall; }
        }

        /// <summary>
        /// Gibt die aktuelle Personen (Kunde, Partner) zurück.
        /// </summary>
        public Kundenverwaltung.Erwachsener Person
        {
            get
            {
                // Every value other than Kunde, not only the partner value, gives the spouse.
                if (Zuordnung != eZuordnung.Kunde)
                    return _fall.Ehepartner;
                return _fall.Kunde;
            }
        }

        /// <summary>
        /// Die aktive Zuordnung auf dem Fall
        /// </summary>
        public eZuordnung Zuordnung
        {
            get { return Fall.Zuordnungen.EinzelrechnerZuordnung; }
            set
            {
                // Keeps the case and the calculator on the same assignment. Only Person and
                // Zuordnung are notified here, and no calculation is started.
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    _rechner.Zuordnung = value;
                    OnPropertyChanged("Person");
                    OnPropertyChanged("Zuordnung");
                }
            }
        }

        /// <summary>
        /// Die Ergebnisse des Hinterbliebenenrentenrechners
        /// </summary>
        public HinterbliebenenRenteErgebnisse Ergebnisse
        {
            get { return _rechner.Ergebnisse; }
        }

        #region Aktionen von Buttons
        private void ExcelAction(object parameter)
        {
            // ExcelExportHelper receives export as the callback that takes a file name. The
            // calculator writes the current results into that file.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, "WitwenrentenRechner", this, export);
        }
        private void export(string filename)
        {
            _rechner.ExportToExcel(filename);
        }
        private void DruckerAction(object parameter)
        {
            // Print options come from the stored Witwenrente print settings together with the
            // currently chosen client or spouse.
            var printOptions = new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetWitwenrentePO(), this.Zuordnung);
            ChildWindowContent = new ChildWindow(printOptions, this, "Witwenrente drucken");
        }
        #endregion // Aktionen von Buttons

        protected override void Calculate()
        {
            // While the flag is set, the whole method is skipped, including the sidebar check and
            // the base calculation.
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;

            // The sidebar check runs before base.Calculate. If the base then sets
            // StopLocalCalculation, Berechnen is skipped and the previous results stay in place.
            Sidebar.CheckFall(_fall);
            OnPropertyChanged("Sidebar");
            base.Calculate();
            if (StopLocalCalculation)
                return;

            // The assignment is copied again before each run, so the calculator follows the case
            // even if EinzelrechnerZuordnung was changed without this view model's setter.
            _rechner.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;

            _rechner.Berechnen();
            // Every grid, sum and chart property builds a new object from the results, so these
            // notifications are enough to make the bindings read the new values.
            OnPropertyChanged("FarbeLuecke");
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("Monatswerte");
            OnPropertyChanged("Jahreswerte");
            OnPropertyChanged("JahresSummen");
            OnPropertyChanged("JahresSummenMonate");
            OnPropertyChanged("Chart");
            OnPropertyChanged("ChartModel");
            OnPropertyChanged("FooterTextZDetails");
        }

        /// <summary>
        /// Ergebliste in Monatssicht
        /// </summary>
        public ObservableCollection<HinterbliebenenRenteErgebnisJahr> Monatswerte
        {
            // Each read copies the monthly rows into a new ObservableCollection. Changes to the
            // returned collection do not reach the results.
            get { return  new ObservableCollection<HinterbliebenenRenteErgebnisJahr>(_rechner.Ergebnisse.Monatswerte); }
        }
        /// <summary>
        /// Ergebliste in Jahressicht
        /// </summary>
        public ObservableCollection<HinterbliebenenRenteErgebnisJahr> Jahreswerte
        {
            // Like Monatswerte, but with the yearly rows, copied anew on every read.
            get { return new ObservableCollection<HinterbliebenenRenteErgebnisJahr>(_rechner.Ergebnisse.Jahreswerte); }
        }

        /// <summary>
        /// Summenzeile in Jahresansicht
        /// </summary>
        public List<Steuerelemente.fpFooterCell> JahresSummen
        {
            get
            {
                var format = FormatHelper.GetFormat(eStringFormat.GeldBetrag);
                // Ten cells: the sum sign, a blank, seven totals from JahreSumme as whole numbers,
                // and a closing blank.
                return   new List<Steuerelemente.fpFooterCell>
                 {
                     new fpFooterCell("Σ"),
                     new fpFooterCell(""),
                     new fpFooterCell(Ergebnisse.JahreSumme.AnrechenbaresEinkommen, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.Anrechnungsgrenze, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.KuerzungAnrechnung, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.HinterbliebenenRente, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.Halbwaisenrente, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.Nettoeinkommen, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.Bedarf, eStringFormat.Ganzzahl),
                     new fpFooterCell(""),
                 };
            }
        }
        /// <summary>
        /// Summenzeile in Monatssansicht
        /// </summary>
        public List<Steuerelemente.fpFooterCell> JahresSummenMonate
        {
            get
            {
                var format = FormatHelper.GetFormat(eStringFormat.GeldBetrag);
                // The same totals as JahresSummen, but with one more leading blank, so every total
                // sits one column further right. That makes eleven cells.
                return new List<Steuerelemente.fpFooterCell>
                 {
                     new fpFooterCell("Σ"),
                     new fpFooterCell(""),
                     new fpFooterCell(""),
                     new fpFooterCell(Ergebnisse.JahreSumme.AnrechenbaresEinkommen, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.Anrechnungsgrenze, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.KuerzungAnrechnung, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.HinterbliebenenRente, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.Halbwaisenrente, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.Nettoeinkommen, eStringFormat.Ganzzahl),
                     new fpFooterCell(Ergebnisse.JahreSumme.Bedarf, eStringFormat.Ganzzahl),
                     new fpFooterCell(""),
            };
            }
        }
    }
}
