/*
 * View model for the Prämiensparen (premium savings) calculator. The constructor creates the
 * commands and binds the calculator's inputs to the shared XmlDataWPF inputs. It then observes the
 * case, the Praemien and Zinsen lists and the inputs, and calculates once. Calculate does nothing
 * while StopCalculation is set; otherwise it updates the sidebar, runs Berechen and raises change
 * notifications for each derived property. FooterCells and ChartModel are rebuilt on every read
 * from the current Ergebnis. Printing and Excel export stop with a warning in the standard
 * edition, and two commands open child windows for tax settings and variable interest rates.
 */
using DocumentFormat.OpenXml.Office2013.Word;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Common;
using Steuerelemente;
using System.Collections.Generic;
using System.Windows.Input;
using static FinanzplanerWPF.Common.Hilfsklassen.ExcelExportHelper;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Windows.Media.Animation;

namespace Finanzplaner.WPF.Rechner
    {
    internal sealed class PraemienSparenViewModel : Finanzplaner.WPF.Common.ViewModelBaseGUIRechentool
        {
        /// <summary>
        /// Holds the same calculator that Rechner exposes. Eingaben, Ergebnis and Jahre all read
        /// through it.
        /// </summary>
        public PraemienSparen _rechner;

        // Konstruktor
        #region Initialisieren
        internal PraemienSparenViewModel()
            {
            Name = "Prämiensparen";
            ShowSOS = true;

            InitSidebarAndFaq();

            ShowPrognosedatum = true;

            Drucker = new DelegateCommand(DruckerAction);

            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new PraemienSparen();

            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.PraemienSparen;


            AddPraemieCommand = new DelegateCommand(AddPraemieCommandAction);
            DeleteAllCommand = new DelegateCommand(DeleteAllCommandAction);
            Excel = new DelegateCommand(ExcelAction);
            SteuerCommand = new DelegateCommand(SteuerCommandAction);
            Reset = new DelegateCommand(ResetAction);
            Example = new DelegateCommand(ExampleAction);
            Praemie2Command = new DelegateCommand(Praemie2CommandAction);

            AddEventHandler(Fall);
            this.ObserveCollection<PraemieEintrag>(Eingaben.Praemien.Liste);
            this.ObserveCollection<PraemieEintrag>(Eingaben.Zinsen.Liste);
            AddEventHandler(Eingaben);
            Calculate();
            }
        #endregion Initialisieren

        #region Properties

        /// <summary>
        /// True only for the FinanzplanerStd edition, the same check that blocks printing and Excel
        /// export below.
        /// </summary>
        public bool IsLocked
            {
            get
                {
                if (Registrierung.FPVersionStatic == eFPVersion.FinanzplanerStd)
                    return true;
                return false;
                }
            }


        /// <summary>
        /// Ten footer cells in grid column order: the sum sign, two empty cells, the one-time
        /// deposit, the yearly totals, and the effective rate formatted as a percentage with six
        /// decimals. Calculate raises "FooterCells" so the grid reads a fresh list.
        /// </summary>
        public List<fpFooterCell> FooterCells =>
    new List<fpFooterCell> {
          new fpFooterCell("Σ"),
          new fpFooterCell(),
          new fpFooterCell(),
          new fpFooterCell(Eingaben.Einmalanlage, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.fpStringFormatEuro),
          new fpFooterCell(Ergebnis.SummeJahre.SummeSparrate, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.fpStringFormatEuro),
          new fpFooterCell(Ergebnis.SummeJahre.Zinsen, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.fpStringFormatEuro),
          new fpFooterCell(Ergebnis.SummeJahre.Praemie, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.fpStringFormatEuro),
          new fpFooterCell(Ergebnis.SummeJahre.Steuern, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.fpStringFormatEuro),
          new fpFooterCell(Ergebnis.SummeJahre.KapitalAmJahresende, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.fpStringFormatEuro),
          new fpFooterCell(Ergebnis.SummeJahre.Effektivzins, FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.fpStringFormatPercent6Places)
        };

        /// <summary>
        /// A new chart model is built from the result's diagram data on every read.
        /// </summary>
        public ColumnAreaChartModel ChartModel => Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.Diagramm, new Chart2GUIHelperOptions());

        public Fall Fall { get; set; }

        public FpList<PraemienSparenJahr> Jahre => _rechner.Ergebnis.Jahre;

        public PraemienSparenEingaben Eingaben => _rechner.Eingaben;
        public PraemienSparenErgebnis Ergebnis => _rechner.Ergebnis;

        public PraemienSparen Rechner => _rechner;

        #endregion Properties

        #region Commands
        public ICommand Example { get; set; }
        /// <summary>
        /// Overwrites the inputs with example values only after the user confirms.
        /// </summary>
        public void ExampleAction(object parameter)
            {
            if (MessageBoxHelper.SetExample())
                _rechner.SetzeBeispiel();
            }
        public ICommand Reset { get; set; }

        /// <summary>
        /// Clears all inputs after confirmation and recalculates, so the results and footer show
        /// the empty state.
        /// </summary>
        public void ResetAction(object parameter)
            {
            if (MessageBoxHelper.ResetEingaben())
                {
                _rechner.Clear();
                Calculate();
                }
            }

        public ICommand SteuerCommand { get; set; }

        /// <summary>
        /// Opens the dragable "Steuervorgaben" window and passes this view model to it.
        /// </summary>
        void SteuerCommandAction(object parameter)
            {
            childPraemieSteuer cps = new childPraemieSteuer();

            ChildWindowContent = new ChildWindow(cps, this, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Steuervorgaben", 0);
            }

        public ICommand DeleteAllCommand { get; set; }

        /// <summary>
        /// Uses the same confirmation as ResetAction but clears only the Praemien list; the Zinsen
        /// list and other inputs stay.
        /// </summary>
        void DeleteAllCommandAction(object parameter)
            {
            if (MessageBoxHelper.ResetEingaben())
                {
                Eingaben.Praemien.Liste.Clear();
                }
            }

        public ICommand AddPraemieCommand { get; set; }

        void AddPraemieCommandAction(object parameter)
            {
            // Adds a premium entry through the Praemien object.
            Eingaben.Praemien.Add();
            }

        public ICommand Praemie2Command { get; set; }

        /// <summary>
        /// Opens the "Variable Zinssätze" window with a new PraemieViewModel created with true.
        /// </summary>
        private void Praemie2CommandAction(object parameter)
            {
            PraemieViewModel pVM = new PraemieViewModel(true);

            ChildWindowContent = new ChildWindow(new childPraemie(), pVM, this, title: "Variable Zinssätze");
            }

        #endregion Commands

        #region Calculate
        /// <summary>
        /// Returns at once while StopCalculation is set. The sidebar is checked against the case
        /// before the calculation runs.
        /// </summary>
        protected override void Calculate()
            {
            if (StopCalculation)
                return;

            Sidebar.CheckFall(Fall);

            OnPropertyChanged("Sidebar");

            _rechner.Berechen();

            OnPropertyChanged("Eingaben");
            OnPropertyChanged("Ergebnis");
            OnPropertyChanged("Jahre");
            OnPropertyChanged("FooterCells");
            // Each derived property is announced after Berechen so bindings read the new results.
            OnPropertyChanged("ChartModel");
            }

        #endregion Calculate

        #region Drucken Menue / Navigation


        /// <summary>
        /// In the standard edition this only warns. Otherwise it fetches the print values from
        /// XmlData and opens the print options for the customer assignment.
        /// </summary>
        void DruckerAction(object parameter)
            {
            if (Registrierung.FPVersionStatic == eFPVersion.FinanzplanerStd)
                {
                MessageBoxHelper.FPSTDWarning();
                return;
                }

            PDFGenerator.praemiensparen_print_object values = XmlDataWPF.Instance.XmlData.GetPraemiensparenPO();

            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(values, eZuordnung.Kunde), this, caption: "Prämiensparen drucken", ShowCloseCross: false, ShowPrint: true, ShowDisk: true);
            }


        /// <summary>
        /// Has the same edition check as printing. The export helper receives a callback that
        /// writes the chosen file through the calculator's ExportToExcel.
        /// </summary>
        void ExcelAction(object parameter)
            {
            if (Registrierung.FPVersionStatic == eFPVersion.FinanzplanerStd)
                {
                MessageBoxHelper.FPSTDWarning();
                return;
                }

            ExcelExportHelper expo = new ExcelExportHelper();

            ChildWindowContent = expo.DoExport(true, "Prämiensparen", this, (filename) =>
            {
                _rechner.ExportToExcel(filename);
            });

            }



        #endregion Drucken Menue / Navigation



        }
    }
