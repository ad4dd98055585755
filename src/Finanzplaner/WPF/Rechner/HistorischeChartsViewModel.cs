/*
 * Connects a historical-charts calculator to a WPF view and rebuilds the calculator's results as
 * chart models and table footers on demand. The constructor takes the calculator's inputs from the
 * shared XmlDataWPF data and calculates once. After each calculation, Calculate raises change
 * notifications, and bound views then re-read the chart, month and footer properties. Each of
 * those getters builds a new object from the calculator's Ergebnisse, so it shows the state after
 * the latest Berechnen call. Printing opens a child window that takes its options from the shared
 * data.
 */
#region Using Directives

using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.HistorischeCharts;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using Steuerelemente.Graphics;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

#endregion Using Directives

namespace Finanzplaner.WPF.Rechner
{
    #region Classes

    internal sealed class HistorischeChartsViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Calculator that owns the inputs and results every property below reads.
        /// </summary>
        public HistorischeChartsRechner _rechner;

        #region Constructors

        /// <summary>
        /// The inputs are assigned before Calculate, so the first run already uses the shared saved
        /// inputs. AddEventHandler is then given that same input object.
        /// </summary>
        internal HistorischeChartsViewModel()
            : base()
        {
            Name = "Historische Charts";
            ShowSOS = true;
            _rechner = new HistorischeChartsRechner();
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.HistorischeCharts;

            Calculate();

            Drucker = new DelegateCommand(DruckerAction);
            AddEventHandler(Eingaben);

            ShowDAXChart = true;
            ShowUmlaufR = true;
            ShowCostAverage = true;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// True only for the Free version. Every other version gets false.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                if (Registrierung.FPVersionStatic == eFPVersion.Free)
                { return true; }
                return false;
            }
        }

        #endregion Public Properties

        public HistorischeChartsRechnerEingaben Eingaben
        {
            get
            {
                return _rechner.Eingaben;
            }
        }

        public HistorischeChartsRechner Rechner
        {
            get
            {
                return _rechner;
            }
        }

        /// <summary>
        /// Berechnen runs first, so every notification raised afterwards lets bindings read results
        /// that are already updated.
        /// </summary>
        protected override void Calculate()
        {
            _rechner.Berechnen();
            OnPropertyChanged("Ergebnis");
            OnPropertyChanged("HistorischeChartsChartModel");
            OnPropertyChanged("model");
            OnPropertyChanged("mode2");
            OnPropertyChanged("Monate");
            OnPropertyChanged("Rechner");
            OnPropertyChanged("FooterCells");
            OnPropertyChanged("FooterCells2");
        }

        /// <summary>
        /// Print options come from the shared data and are shown in a child window held by
        /// ChildWindowContent.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            var po = XmlDataWPF.Instance.XmlData.GetHistorischeChartsPO();
            PrintOptions_NEU x = new PrintOptions_NEU(po, eZuordnung.Extern, true,false);

            ChildWindowContent = new ChildWindow(x, this, "Historische Charts drucken", false, true, true);
        }

        /// <summary>
        /// Builds one column per result item and creates new font, pen and item objects on every
        /// read.
        /// </summary>
        public ColumnAreaChartModel HistorischeChartsChartModel
        {
            get
            {
                FiPoFont fontStandardBold = new FiPoFont("Verdana", 14, fpColors.Black, FontWeights.Bold);
                FiPoFont fontPercentNormalColor = new FiPoFont("Verdana", 12, fpColors.Black, FontWeights.Medium);
                FiPoFont fontPercentBoldColor = new FiPoFont("Verdana", 12, fpColors.Black, FontWeights.Bold);
                FiPoFont fontPercentWhite = new FiPoFont("Verdana", 11, fpColors.White, FontWeights.Bold);

                List<ColumnAreaChartItem> liste = new List<ColumnAreaChartItem>();

                foreach (var z in _rechner.Ergebnisse.Liste)
                {
                    // Chooses black or white for the label text from the item's colour.
                    fontPercentWhite = new FiPoFont("Verdana", 11, ColorHelp.GetBlackOrWhitefp(z.Farbe), FontWeights.Bold);
                    ColumnAreaChartItem c1 = new ColumnAreaChartItem(z.Beschriftung, fontPercentBoldColor);

                    // The fill is a gradient between the item colour shifted by 30 and by 60, with
                    // an outline shifted by -100 and a width of 0.5.
                    FiPoPen pen1 = new FiPoPen(FiPoGraphics.getLinearGradientBrush(ColorHelp.ColorDarkenLighten(z.Farbe, 30), ColorHelp.ColorDarkenLighten(z.Farbe, 60), false), ColorHelp.ColorDarkenLighten(z.Farbe, -100), 0.5);

                    // Only the Professional version adds the volatility to the tooltip. The column
                    // text in both branches is the effective rate.
                    if (Registrierung.FPVersionStatic == eFPVersion.Professional)
                    {
                        // The currency format uses the current culture's separators, so 1234.5
                        // becomes "1.234,50 €" under a German culture.
                        c1.Add(new ColumnAreaChartData(pen1, fontPercentWhite, z.Wert, null,
                           z.Beschriftung + " \nWert: " + z.Wert.ToString("#,##0.00 €") +
                           " \nEffektivzins: " + z.Effektivzins.ToString() +
                           "\nVolatilität: " + z.Volatitaet.ToString())
                        { Text = z.Effektivzins.ToString() });
                    }
                    else
                    {
                        c1.Add(new ColumnAreaChartData(pen1, fontPercentWhite, z.Wert, null,
                           z.Beschriftung + " \nWert: " + z.Wert.ToString("#,##0.00 €") +
                           " \nEffektivzins: " + z.Effektivzins.ToString())
                        { Text = z.Effektivzins.ToString() });
                    }

                    liste.Add(c1);
                }

                // The axis formats "{0:#,0}" and "{0:#,0} €" round to whole numbers, so 1500.7
                // shows as "1,501" or "1.501" depending on culture. The chart is marked historical
                // and takes its title from the results.
                ColumnAreaChartModel model1 = new ColumnAreaChartModel(liste,
                    fontStandardBold, fontPercentNormalColor, fontPercentBoldColor, "{0:#,0}", "{0:#,0} €", true)
                { Historisch = true, ChartTitel = _rechner.Ergebnisse.Diagrammtitel };

                return model1;
            }
        }

        /// <summary>
        /// Each read wraps the results' month list in a new ObservableCollection, so changes to
        /// that collection do not reach the calculator's list.
        /// </summary>
        public ObservableCollection<HistorischeChartsMonat> Monate
        {
            get
            {
                return new ObservableCollection<HistorischeChartsMonat>(Rechner.Ergebnisse.Monate);
            }
        }

        /// <summary>
        /// A label cell followed by nine volatility values in a fixed order, each in Prozent3
        /// format.
        /// </summary>
        public List<fpFooterCell> FooterCells
        {
            get
            {
                HistorischeChartsMonat result = _rechner.Ergebnisse.Volatilitaeten;
                List<fpFooterCell> cells = new List<fpFooterCell>()
                {
                    new fpFooterCell("Volatilität"),
                    new fpFooterCell(result.Inflationsrate,eStringFormat.Prozent3),
                    new fpFooterCell(result.Festgeld,eStringFormat.Prozent3),
                    new fpFooterCell(result.Sparbuch,eStringFormat.Prozent3),
                    new fpFooterCell(result.Goldpreis,eStringFormat.Prozent3),
                    new fpFooterCell(result.DAX,eStringFormat.Prozent3),
                    new fpFooterCell(result.REX,eStringFormat.Prozent3),
                    new fpFooterCell(result.MSCI_World,eStringFormat.Prozent3),
                    new fpFooterCell(result.MSCI_Europe,eStringFormat.Prozent3),
                    new fpFooterCell(result.Immofonds,eStringFormat.Prozent3)
                };
                return cells;
            }
        }

        /// <summary>
        /// Built the same way as FooterCells, with the same column order, but filled from the
        /// effective rates.
        /// </summary>
        public List<fpFooterCell> FooterCells2
        {
            get
            {
                HistorischeChartsMonat result = _rechner.Ergebnisse.Effektivzinsen;
                List<fpFooterCell> cells = new List<fpFooterCell>()
                {
                    new fpFooterCell("Effektivzins"),
                    new fpFooterCell(result.Inflationsrate,eStringFormat.Prozent3),
                    new fpFooterCell(result.Festgeld,eStringFormat.Prozent3),
                    new fpFooterCell(result.Sparbuch,eStringFormat.Prozent3),
                    new fpFooterCell(result.Goldpreis,eStringFormat.Prozent3),
                    new fpFooterCell(result.DAX,eStringFormat.Prozent3),
                    new fpFooterCell(result.REX,eStringFormat.Prozent3),
                    new fpFooterCell(result.MSCI_World,eStringFormat.Prozent3),
                    new fpFooterCell(result.MSCI_Europe,eStringFormat.Prozent3),
                    new fpFooterCell(result.Immofonds,eStringFormat.Prozent3)
                };
                return cells;
            }
        }

        /// <summary>
        /// Line chart of ChartVerlauf with default helper options, rebuilt on each read.
        /// </summary>
        public LineAreaChartModel model
        {
            get
            {
                return Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.ChartVerlauf, new Chart2GUIHelperOptions());
            }
        }
    }

    #endregion Classes
}
