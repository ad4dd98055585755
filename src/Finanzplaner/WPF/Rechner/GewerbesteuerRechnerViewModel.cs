/*
 * Connects a GewerbesteuerRechner to its view in the same way as the other calculator view models
 * here. The constructor takes the case and the stored inputs from XmlDataWPF.Instance, attaches
 * handlers, computes once and creates the print and reset commands. Calculate checks the sidebar
 * against the case, runs Berechnen and raises notices for Fall, Ergebnisse and PieChartModel. The
 * pie chart is assembled in code from two result values, the net payout and the tax, each with its
 * own colour and legend entry.
 */
using System;
using System.Collections.Generic;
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

using System.Windows.Media;
using System.Windows.Controls;
using PdfSharp.Drawing.Layout;
using System.Web.UI;
using Finanzplaner.WPF;
using static System.Net.WebRequestMethods;
using System.Security.AccessControl;
using System.Drawing.Printing;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;


namespace Finanzplaner.WPF.Rechner
{
    sealed class GewerbesteuerRechnerViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Every property that exposes inputs or results reads through this field, so the
        /// constructor sets it before anything else uses it.
        /// </summary>
        public Finanzplaner.Rechner.GewerbesteuerRechner _rechner;

        internal GewerbesteuerRechnerViewModel()
            : base()
        {
            Name = "Gewerbesteuer-Rechner";
            ShowSOS = true;
            InitSidebarAndFaq();
            this.Fall = XmlDataWPF.Instance.Eingaben.Fall;

            this._rechner = new Finanzplaner.Rechner.GewerbesteuerRechner();
            this._rechner.Eingaben = XmlDataWPF.Instance.Eingaben.GewerbesteuerrechnerEingaben;
            AddEventHandler(this.Fall);
            // Only valid after _rechner and its Eingaben are assigned above, because the Eingaben
            // property returns _rechner.Eingaben.
            AddEventHandler(this.Eingaben);

            // Computes once so that Ergebnisse and PieChartModel have values when the view first
            // binds.
            Calculate();

            Drucker = new DelegateCommand(DruckerAction);
            Reset = new DelegateCommand(ResetAction);
            ShowZuordnung = false;
            ShowPrognosedatum = false;
        }

        #region Properties

        public ICommand Reset { get; private set; }

        public void ResetAction(Object parameter)
        {
            if (MessageBoxHelper.ResetEingaben() == true)
            {
                this._rechner.Clear();
            }
        }

        /// <summary>
        /// True for every version other than FPV_V1519, which is the same test DruckerAction uses
        /// before it opens the print options.
        /// </summary>
        public bool IsFPLight { get { return !(Registrierung.FPVersionStatic == eFPVersion.FPV_V1519); } }

        #endregion

        public List<string> EnumItems { get { return RechtsformConverter.EnumItems; } }

        public Finanzplaner.Rechner.GewerbesteuerRechnerEingaben Eingaben
        {
            get { return this._rechner.Eingaben; }
        }

        public Finanzplaner.Kundenverwaltung.Fall Fall { get; set; }

        public Finanzplaner.Rechner.GewerbesteuerRechnerErgebnisse Ergebnisse
        {
            get { return this._rechner.Ergebnisse; }
        }

        public Finanzplaner.Rechner.GewerbesteuerRechner Rechner { get { return this._rechner; } }


        /// <summary>
        /// Berechnet die Felder
        /// </summary>
        protected override void Calculate()
        {

            Sidebar.CheckFall(this.Fall);
            // After the sidebar check, this raises the notice for Fall rather than for Sidebar.
            this.OnPropertyChanged("Fall");

            this._rechner.Berechnen();
            this.OnPropertyChanged("Ergebnisse");

            this.OnPropertyChanged("PieChartModel");
        }

        #region Drucken
        private void DruckerAction(object parameter)
        {
            // Any version other than FPV_V1519 gets a warning and no print window.
            if (Registrierung.FPVersionStatic != eFPVersion.FPV_V1519)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            this.ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetGewerbesteuerPO(), eZuordnung.Extern, true, false), this, "Gewerbesteuer drucken", false, true, true);
        }
        #endregion

        #region ChartModels


        public PieModel PieChartModel
        {
            get
            {
                // A new model is built on every read, so the PieChartModel notice in Calculate is
                // what brings changed results into the view.
                PieModel result = new PieModel();
                // The slice label formats its value with the current culture, so 12345 shows as
                // "12,345 €" or "12.345 €" depending on the culture's group separator.
                result.Pies.Add(new Pie(new FiPoPen(System.Windows.Media.Colors.Green, System.Windows.Media.Colors.Green, 1.5), _rechner.Ergebnisse.NettoNachSteuer, "Nettoauszahlung", "{0:#,0} %", "Nettoauszahlung ( " + string.Format("{0:#,0} €", _rechner.Ergebnisse.NettoNachSteuer) + " )"));
                result.Pies.Add(new Pie(new FiPoPen(System.Windows.Media.Colors.Red, System.Windows.Media.Colors.Red, 1.5), _rechner.Ergebnisse.Gewerbesteuer, "Gewerbesteuer", "{0:#,0} %", "Gewerbesteuer ( " + string.Format("{0:#,0} €", _rechner.Ergebnisse.Gewerbesteuer) + " )"));

                List<PieLegend> liPieLegend = new List<PieLegend>();
                // The "\r\n" splits each legend text over two lines.
                liPieLegend.Add(new PieLegend(new FiPoPen(System.Windows.Media.Colors.Green, System.Windows.Media.Colors.Green, 1), "Netto-\r\nauszahlung", 120));
                liPieLegend.Add(new PieLegend(new FiPoPen(System.Windows.Media.Colors.Red, System.Windows.Media.Colors.Red, 1), "Gewerbe-\r\nsteuer", 120));

                // The slice texts are drawn on the slices in white 13-point Verdana.
                result.TextAufPie = true;
                result.InFont = new FiPoFont("Verdana", 13, fpColors.White, FontWeights.Normal);

                result.Legends = liPieLegend;
                return result;
            }
        }

        #endregion
    }
}
