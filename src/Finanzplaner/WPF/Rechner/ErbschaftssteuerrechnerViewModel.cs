/*
 * Connects an Erbschaftsrechner to its view. The constructor takes the current case and the stored
 * calculator inputs from XmlDataWPF.Instance, attaches handlers to both, computes once and then
 * builds the commands. Calculate checks the sidebar against the case, runs Berechnen and raises
 * change notices so bindings re-read Ergebnisse and the pie chart. Printing and the detail view
 * open through ChildWindowContent, while reset and example only act after the user confirms a
 * message box.
 */
using System;
using System.Windows;
using System.Windows.Input;

using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using FinanzplanerWPF;
using FinanzplanerWPF.Common.Hilfsklassen;

using Steuerelemente;
using Steuerelemente.Graphics;




using PdfSharp.Drawing.Layout;

using static System.Net.WebRequestMethods;
using System.Security.AccessControl;


namespace Finanzplaner.WPF.Rechner
{
    sealed class ErbschaftssteuerrechnerViewModel : ViewModelBaseGUIRechentool
    {
        #region Privates


        #endregion

        #region Methoden, Commands

        /// <summary>
        /// Created in the constructor; Eingaben, Ergebnisse, Rechner and PieChartModel all read
        /// through this field, so it must be set before any of them is used.
        /// </summary>
        public Finanzplaner.Rechner.Erbschaftsrechner _rechner;

        #endregion

        #region Konstruktor

        internal ErbschaftssteuerrechnerViewModel()
            : base()
        {
            Name = "ErbschaftsSteuer-Rechner";
            ShowSOS = true;
            InitSidebarAndFaq();

            this.Fall = XmlDataWPF.Instance.Eingaben.Fall;

            // The calculator must exist before AddEventHandler(this.Eingaben) below, because the
            // Eingaben property reads _rechner.Eingaben and would throw on a null field.
            this._rechner = new Finanzplaner.Rechner.Erbschaftsrechner();
            this._rechner.Eingaben = XmlDataWPF.Instance.Eingaben.ErschaftsrechnerEingaben;
            AddEventHandler(this.Fall);
            AddEventHandler(this.Eingaben);

            // Computes once with the loaded inputs, so Ergebnisse and the chart hold values before
            // the view first binds.
            Calculate();


            Drucker = new DelegateCommand(DruckerAction);
            Reset = new DelegateCommand(ResetAction);
            Example = new DelegateCommand(new Action<Object>(BeispielCommandAction));
            ShowZuordnung = false;
            ShowPrognosedatum = true;
            ShowErbfolge = true;
            ShowDetails = new DelegateCommand(ShowDetailsAction);
        }

        #endregion

        #region Properties



        /// <summary>
        /// True for every version other than FPV_V1519, which is the same test DruckerAction uses
        /// to refuse printing.
        /// </summary>
        public bool IsProLocked { get { return !(Registrierung.FPVersionStatic == eFPVersion.FPV_V1519); } }

        public ICommand ShowDetails { get; set; }

        private void ShowDetailsAction(object parameter)
        {
            this.ChildWindowContent = new ChildWindow(eRechner.ErbschaftsteuerRechner, this, this, null, "");
        }

        public ICommand Reset { get; private set; }

        public void ResetAction(Object parameter)
        {
            if (MessageBoxHelper.ResetEingaben() == true)
            {
                // Runs only when the user confirms the prompt; cancelling leaves the inputs
                // untouched.
                this._rechner.Clear();
            }
        }
        #endregion

        #region Eingaben

        public Finanzplaner.Rechner.ErbschaftsrechnerEingaben Eingaben
        {
            get { return this._rechner.Eingaben; }

        }

        public Finanzplaner.Kundenverwaltung.Fall Fall { get; set; }

        #endregion

        public Finanzplaner.Rechner.ErbschaftsrechnerErgebnisse Ergebnisse { get { return this._rechner.Ergebnisse; } }

        public Finanzplaner.Rechner.Erbschaftsrechner Rechner { get { return this._rechner; } }


        /// <summary>
        /// Berechnet die Felder
        /// </summary>
        protected override void Calculate()
        {

            // The sidebar is checked against the case before the results are computed, and a
            // change notice follows each step so bindings re-read it.
            Sidebar.CheckFall(this.Fall);
            this.OnPropertyChanged("Sidebar");

            this._rechner.Berechnen();
            this.OnPropertyChanged("Ergebnisse");

            this.OnPropertyChanged("PieChartModel");
        }

        #region Drucken
        private void DruckerAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.FPV_V1519)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            this.ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetErbschaftPO(), eZuordnung.Kunde, true, false), this, "Erbschaftsteuer drucken", false, true, true);
        }
        #endregion
        #region Example
        public ICommand Example { get; set; }

        private void BeispielCommandAction(Object parameter)
        {
            if (MessageBoxHelper.SetExample())
            {
                this._rechner.SetzeBeispiel();
            }
        }

        #endregion

        #region ChartModels


        public PieModel PieChartModel
        {
            get
            {
                // Builds a new model from Ergebnisse.Diagramm on every read, so the notice
                // Calculate raises after Berechnen is what makes the view show the new split.
                return Chart2GUIHelper.GetPieModel(_rechner.Ergebnisse.Diagramm);
            }
        }


        #endregion
    }
}
