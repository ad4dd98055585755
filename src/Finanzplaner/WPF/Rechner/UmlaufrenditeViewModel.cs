/*
 * Builds line charts of interest-rate history from the shared UmlaufRenditeEingaben of
 * XmlDataWPF.Instance. The main chart always shows the monthly Umlaufrendite from 1970 on.
 * Depending on the inputs, it also shows the mean inflation rate, the Höchstrechnungszins taken
 * from Step1 of the same data points, and a guarantee level that is 0 before its start date.
 * Calculate only announces UmlaufRenditeChartModel, whose getter reads the series again and
 * applies the current inputs each time. A second chart shows the BasisZins list.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class UmlaufrenditeViewModel : Common.ViewModelBaseGUIRechentool
    {
        private UmlaufRenditeEingaben _eingaben;
        private UmlaufRenditeChart _rechner;
        /// <summary>
        /// Every series of UmlaufRenditeChartModel leaves out points dated before this day,
        /// including the 0 values of the guarantee line.
        /// </summary>
        DateTime ChartMinValue = new DateTime(1970, 1, 1);

        internal UmlaufrenditeViewModel()
        {
            Name = "Umlaufrendite";
            ShowSOS = true;
            _rechner = new UmlaufRenditeChart();
            _eingaben = XmlDataWPF.Instance.Eingaben.UmlaufRenditeEingaben;
            Drucker = new DelegateCommand(DruckerAction);
            ShowHCharts = true;
            ShowDAXChart = true;
            AddEventHandler(Eingaben);
            Calculate();
        }

        private void DruckerAction(object parameter)
        {
            WPF.Common.PrintOptions_NEU po = new Common.PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetUmlaufrenditePO(), eZuordnung.Kunde);
            ChildWindowContent = new ChildWindow(po, this, "Umlaufrendite drucken");
        }

        public UmlaufRenditeEingaben Eingaben
        {
            get { return _eingaben; }
        }

        protected override void Calculate()
        {
            // No values are stored; the chart getter does all the work when the view reads it
            // after this notice.
            this.OnPropertyChanged("UmlaufRenditeChartModel");
        }

        /// <summary>
        /// Generiert das ChartModel für dieses Rechentool.
        /// </summary>
        public LineAreaChartModel BasisZins
        {
            get
            {
                FiPoPen linepen = new FiPoPen(FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.getLinearGradientBrush(FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#ffaaaaff"), Colors.Blue), FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.DarkBlue);
                List<LineAreaChartItem> LineChart = new List<LineAreaChartItem>();
                LineAreaChartItem pLine = new LineAreaChartItem(linepen);
                pLine.LineTitle = "Basiszins";

                // A new BasisZins is created on each read, and all of its entries are plotted
                // without the 1970 cut-off.
                Allgemein.BasisZins bz = new BasisZins();
                foreach (BasisZinsEintrag DP in bz.Liste)
                {
                    pLine.Add(new LineAreaChartData(DP.Zinssatz, DP.Datum));
                }
                LineChart.Add(pLine);

                return new LineAreaChartModel(LineChart)
                {
                    ChartTitel = "Zeitreihe BBK01.WT3414: Aus der Zinsstruktur abgeleitete Renditen für Bundeswertpapiere mit jährl. Kuponzahlungen / RLZ 15 Jahre / Tageswerte",
                    TooltipFormat = "{0:#,0.00} %"
                };
            }
        }

        /// <summary>
        /// Generiert das ChartModel für dieses Rechentool.
        /// </summary>
        public LineAreaChartModel UmlaufRenditeChartModel
        {
            get
            {
                FiPoPen URLinePen = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("#ffffaaaa"), Colors.Red), ColorHelp.DarkRed);
                FiPoPen HCHinePen = new FiPoPen(Colors.Blue);
                FiPoPen InflationLinePen = new FiPoPen(Colors.YellowGreen, 2);
                FiPoPen GarantieLinePen = new FiPoPen(Colors.LightSeaGreen, 2);

                List<LineAreaChartItem> LineChart = new List<LineAreaChartItem>();

                LineAreaChartItem URLine = new LineAreaChartItem(URLinePen)
                {
                    LineTitle = "Umlaufrendite"
                };
                LineAreaChartItem HCHLine = new LineAreaChartItem(HCHinePen)
                {
                    LineTitle = "Garantiezins"
                };
                LineAreaChartItem Inflationsline = new LineAreaChartItem(InflationLinePen)
                {
                    LineTitle = "Inflationsrate"
                };
                LineAreaChartItem GarantienLine = new LineAreaChartItem(GarantieLinePen)
                {
                    LineTitle = "Garantieniveau " + GarantieNiveauConverter.Convert(Eingaben.GarantieNiveau),
                    IgnorNull = true
                };

                // Step1 of each point holds the Höchstrechnungszins valid in that point's year, so
                // the Garantiezins line follows the same months as the Umlaufrendite.
                List<DatenPunkt> Umlaufrenditen = new UmlaufRendite().GetWerte();

                foreach (DatenPunkt DP in Umlaufrenditen)
                {
                    if (DP.Date >= ChartMinValue)
                    {
                        URLine.Add(new LineAreaChartData(DP.Wert, DP.Date));
                        HCHLine.Add(new LineAreaChartData(DP.Step1, DP.Date));
                    }
                }
                HCHLine.ZusatzUmlaufrendite = true;

                foreach (DatenPunktCompact DP in new Verbraucherpreisindex().GetWerte(eInflationswerteTyp.Mittelwert))
                {
                    if (DP.Date >= ChartMinValue)
                    {
                        // Negative mean inflation is drawn as 0.
                        Inflationsline.Add(new LineAreaChartData(Math.Max(0, DP.Wert), DP.Date));
                    }
                }
                // The Umlaufrendite is always added first; the other lines follow in a fixed order
                // when their inputs switch them on.
                LineChart.Add(URLine);
                if (_eingaben.InflationsrateZeigen)
                {
                    LineChart.Add(Inflationsline);
                }
                if (_eingaben.EntwicklungHoechstrechnungszins)
                {
                    LineChart.Add(HCHLine);
                }
                if (_eingaben.GarantieNiveau != eGarantieNiveau.keins)
                {
                    double MyGarantieNiveau = GarantieNiveauConverter.Convert2Double(Eingaben.GarantieNiveau);
                    DateTime StartDatum = GarantieNiveauConverter.GetStartDate(Eingaben.GarantieNiveau);
                    // The guarantee line never starts before May 1956.
                    if (StartDatum < new DateTime(1956, 5, 1))
                    {
                        StartDatum = new DateTime(1956, 5, 1);
                    }
                    // For months from StartDatum on, the guarantee level is plotted; for months
                    // from May 1956 up to StartDatum, 0 is plotted; earlier months are left out.
                    // For example, with a StartDatum of 1 July 1994, January 1970 to June 1994 get
                    // 0 and later months get the level. The 1970 cut-off also removes the 0 values
                    // before 1970.
                    foreach (DatenPunkt DP in Umlaufrenditen)
                        if (DP.Date >= StartDatum)
                        {
                            if (DP.Date >= ChartMinValue)
                            {
                                GarantienLine.Add(new LineAreaChartData(MyGarantieNiveau, DP.Date));
                            }
                        }
                        else if (DP.Date >= new DateTime(1956, 5, 1))
                        {
                            if (DP.Date >= ChartMinValue)
                            {
                                GarantienLine.Add(new LineAreaChartData(0, DP.Date));
                            }
                        }
                    LineChart.Add(GarantienLine);
                }

                return new LineAreaChartModel(LineChart)
                {
                    TooltipFormat = "{0:#,0.00} %",
                    ZusatzUmlauf = true,
                    ChartTitel = "Entwicklung der Umlaufsrenditen inländischer Inhaberschuldverschreibungen\r\nund des Höchstrechnungszinses seit 1970"
                };
            }
        }
    }
}
