/*
 * Connects the inflation calculator to a WPF view, with commands for printing, the FAQ and copying
 * a result into the shared case data. The inputs come from the shared XmlDataWPF data, and the
 * change handler is attached before the first calculation. Every calculation goes through
 * Berechnen, which runs the calculator and then raises the input, result and chart notifications.
 * The two column charts are rebuilt from the current result each time they are read.
 */
#region Using Directives

using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Steuerelemente;
using System.Windows;
using System.Windows.Input;

#endregion Using Directives

namespace Finanzplaner.WPF.Rechner
{
    #region Classes

    internal sealed class InflationsrechnerViewModel : ViewModelBaseGUIRechentool
    {
        public Finanzplaner.Rechner.Inflationsrechner _rechner;

        #region Constructors

        /// <summary>
        /// Calculate also routes to Berechnen, so the constructor and later recalculations share
        /// one path.
        /// </summary>
        internal InflationsrechnerViewModel()
            : base()
        {
            Name = "Inflationsrechner";
            ShowSOS = true;
            _rechner = new Finanzplaner.Rechner.Inflationsrechner();
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Inflationsrechner;
            AddEventHandler(_rechner.Eingaben);
            Berechnen();
            Drucker = new DelegateCommand(DruckerAction);
            InflationCommand = new DelegateCommand(InflationCommandAction);
            // Opens the FAQ entry identified by this slug through FAQHelper.
            FAQ = new DelegateCommand(x => { FAQHelper.OpenLink("fragen-zum-inflationsrechner"); });
            ShowHCharts = true;
        }

        #endregion Constructors

        #region Public Methods

        protected override void Calculate()
        {
            Berechnen();
        }

        #endregion Public Methods
        /// <summary>
        /// Visible only when IsRechnerRunning reports the inflation calculator with the argument
        /// false. Otherwise the element is collapsed and takes no layout space.
        /// </summary>
        public Visibility UebertragInflationVisible
        {
            get
            {
                if (UIHelper.IsRechnerRunning(eRechner.Inflationsrechner, false))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public ICommand InflationCommand { get; set; }

        /// <summary>
        /// Writes the purchasing-power inflation rate into the shared case data and then closes the
        /// calculator. The value is only copied, so later edits here do not change the case.
        /// </summary>
        private void InflationCommandAction(object a)
        {
            XmlDataWPF.Instance.Eingaben.Fall.Inflationsrate = Eingaben.KaufkrafterhaltInflationsrate;
            Close(); 
        }

        /// <summary>
        /// Uses the same condition as UebertragInflationVisible.
        /// </summary>
        public Visibility InflationCommandVisibility
        {
            get
            {
                if (UIHelper.IsRechnerRunning(eRechner.Inflationsrechner, false))
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Takes its print options from the shared data and shows them in a child window.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            var po = XmlDataWPF.Instance.XmlData.GetInflationsrechnerPO();
            PrintOptions_NEU x = new PrintOptions_NEU(po, eZuordnung.Extern, true,false);

            ChildWindowContent = new ChildWindow(x, this, "Inflationsrechner drucken", false, true, true);
        }

        public Finanzplaner.Rechner.Inflationsrechner Rechner
        {
            get
            {
                return _rechner;
            }
        }

        public InflationsrechnerEingabe Eingaben
        {
            get
            {
                return _rechner.Eingaben;
            }
        }

        public InflationsrechnerErgebnis Ergebnis
        {
            get
            {
                return _rechner.Ergebnis;
            }
        }

        /// <summary>
        /// Eingaben, Ergebnis and the two chart properties are raised. Their bindings
        /// refresh after each calculation.
        /// </summary>
        private void Berechnen()
        {
            _rechner.Berechnen();
            OnPropertyChanged("Eingaben");
            OnPropertyChanged("Ergebnis");
            OnPropertyChanged("InflationsrechnerChartModel1");
            OnPropertyChanged("InflationsrechnerChartModel2");
        }

        /// <summary>
        /// Both chart getters set the x-axis font to size 12 and build a new model from the current
        /// Ergebnis on each read.
        /// </summary>
        public ColumnAreaChartModel InflationsrechnerChartModel1
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions() { XAchseFontSize = 12 };

                return Chart2GUIHelper.GetColumnAreaChartModel(Ergebnis.Chart1,options);
            }
        }

        public ColumnAreaChartModel InflationsrechnerChartModel2
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions() { XAchseFontSize = 12 };
                return Chart2GUIHelper.GetColumnAreaChartModel(Ergebnis.Chart2,options);
            }
        }
    }

    #endregion Classes
}
