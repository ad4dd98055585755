/*
 * View model of the SV-Rechengrößen. It binds an SVRechengroessen calculator to the inputs in the
 * shared store and registers both the case and those inputs. Calculate checks the case in the
 * sidebar, computes, raises every result property, and then resets the GKV area to table view.
 * Almost all properties are computed on read: the four tables hand out deep copies, the chart
 * properties build new chart models, and GKVJahre builds a new collection. A view therefore only
 * sees new data after a change notification for the property it binds.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Steuerelemente;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// View model for the yearly social insurance figures. The lists are rebuilt from the
    /// calculator results on every read.
    /// </summary>
    internal sealed class SVRechengroessenViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Created in the constructor and never replaced; every result property reads from it.
        /// </summary>
        private SVRechengroessen _rechner;
        public SVRechengroessenViewModel()
        {
            InitSidebarAndFaq();
            Name = "SV Rechengrößen";
            _rechner = new SVRechengroessen();
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.SVRechengroessen;

            // The case is taken once at construction and kept in this property; its changes
            // trigger a recalculation through the handler.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;

            AddEventHandler(Fall);
            // Eingaben reads from the calculator, so the inputs must be assigned to it before this
            // call.
            AddEventHandler(Eingaben);

            ShowSOS = true;
            Drucker = new DelegateCommand(DruckerAction);


            // Runs last, after Drucker and the handlers are set, and switches the GKV area to
            // table view for the first time.
            Calculate();
        }

        public Fall Fall
        {
            get;
            set;
        }


        /// <summary>
        /// Hands deep copies to the view so that edits in the grid cannot change the calculator
        /// results.
        /// </summary>
        public List<SVRechengroeßenZeile> ListeBeitrassaetze
        {
            get
            {
                // Rows keep the order of the result list. Each read copies every row again.
                List<SVRechengroeßenZeile> l = new List<SVRechengroeßenZeile>();
                foreach (SVRechengroeßenZeile s in _rechner.Ergebnisse.ListeBeitrassaetze)
                {
                    l.Add(s.DeepCopy());
                }
                return l;
            }
        }

        public List<SVRechengroeßenZeile> ListeBBGs
        {
            // Same per-read deep copy as ListeBeitrassaetze, for the rows of ListeBBGs.
            get
            {
                List<SVRechengroeßenZeile> l = new List<SVRechengroeßenZeile>();
                foreach (SVRechengroeßenZeile s in _rechner.Ergebnisse.ListeBBGs)
                {
                    l.Add(s.DeepCopy());
                }
                return l;
            }
        }

        public List<SVRechengroeßenZeile> ListebAV
        {
            // Same per-read deep copy as ListeBeitrassaetze, for the rows of ListebAV.
            get
            {
                List<SVRechengroeßenZeile> l = new List<SVRechengroeßenZeile>();
                foreach (SVRechengroeßenZeile s in _rechner.Ergebnisse.ListebAV)
                {
                    l.Add(s.DeepCopy());
                }
                return l;
            }
        }

        public List<SVRechengroeßenZeile> ListeVersicherungspflichtgrenze
        {
            // Same per-read deep copy as ListeBeitrassaetze, for the rows of
            // ListeVersicherungspflichtgrenze.
            get
            {
                List<SVRechengroeßenZeile> l = new List<SVRechengroeßenZeile>();
                foreach (SVRechengroeßenZeile s in _rechner.Ergebnisse.ListeVersicherungspflichtgrenze)
                {
                    l.Add(s.DeepCopy());
                }
                return l;
            }
        }

        protected override void Calculate()
        {
            // Skips the calculation while sample data is being loaded, so half-filled inputs are
            // not computed.
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;

            // The sidebar checks the case before the calculation and is raised so it shows the
            // outcome.
            Sidebar.CheckFall(Fall);
            OnPropertyChanged("Sidebar");
            _rechner.Berechnen();
            // RG, RG2 and the two difference properties read straight from Ergebnisse, so they
            // must be raised after Berechnen to show new values.
            OnPropertyChanged("RG");
            OnPropertyChanged("RG2");
            OnPropertyChanged("RGDifferenz");
            OnPropertyChanged("RGDifferenzProzent");
            OnPropertyChanged("Ergebnisse");
            // The GKV area falls back to the table after every recalculation. The setter does
            // nothing when the value is unchanged, so the visibility properties are raised
            // explicitly below.
            DarstellungGKV = true;
            OnPropertyChanged("DarstellungGKV");
            // model builds a new line chart from Ergebnisse.GKVChart on every read, so this event
            // is what brings the new GKV chart to the view.
            OnPropertyChanged("model");
            OnPropertyChanged("ZeigeGKVChart");
            OnPropertyChanged("ZeigeGKVTabelle");
            // The four tables are raised last; each read makes new deep copies of the current
            // rows.
            OnPropertyChanged("ListeBeitrassaetze");
            OnPropertyChanged("ListeBBGs");
            OnPropertyChanged("ListebAV");
            OnPropertyChanged("ListeVersicherungspflichtgrenze");
        }

        public SVrechengroessenErgebnisse Ergebnisse
        {
            get
            {
                return _rechner.Ergebnisse;
            }
        }

        private void DruckerAction(object parameter)
        {
            // The print object comes from the shared XmlData and is printed for
            // eZuordnung.Berater.
            svrechengrössen_print_object ro = XmlDataWPF.Instance.XmlData.GetSVRechengrössenPO();
            ChildWindowContent = new Finanzplaner.WPF.Rechner.ChildWindow(new Common.PrintOptions_NEU(ro, eZuordnung.Berater, true, false), this, "SV-Rechengrössen drucken");
        }


        public SVRechengroessenDetail RG
        {
            get
            {
                return Ergebnisse.RG;
            }
        }

        public SVRechengroessenDetail RG2
        {
            get
            {
                return Ergebnisse.RG2;
            }
        }

        public SVRechengroessenDetail RGDifferenz
        {
            get
            {
                return Ergebnisse.RGDifferenz;

            }
        }

        public SVRechengroessenDetail RGDifferenzProzent
        {
            get
            {
                return Ergebnisse.RGDifferenzProzent;
            }
        }

        public SVRechengroessenEingaben Eingaben
        {
            get
            {
                return _rechner.Eingaben;
            }
        }

        /// <summary>
        /// A new chart model is built on each read, so reading this property is what picks up new
        /// results.
        /// </summary>
        public ColumnAreaChartModel VerteilungChartModel
        {
            get
            {
                // Font sizes apply to this chart only: 13 for the bar labels and 10 for the x
                // axis. All other options stay at their defaults.
                Chart2GUIHelperOptions opt = new Chart2GUIHelperOptions();
                opt.BarFontSize = 13;
                opt.XAchseFontSize = 10;

                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.EinkommensverteilungChart, opt);
            }
        }

        public ColumnAreaChart3DModel ChartModel
        {
            get
            {
                // Each chart property converts one DiagrammDaten of the results into a new 3D
                // model on every read.
                return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnisse.BBG_SV.DiagrammDaten);
            }
        }

        public ColumnAreaChart3DModel ChartModelBBGKV
        {
            get
            {
                return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnisse.BBG_KV.DiagrammDaten);
            }
        }

        public ColumnAreaChart3DModel ChartModelKnappschaft
        {
            get
            {
                return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnisse.BBG_Knappschaft.DiagrammDaten);
            }
        }

        public ColumnAreaChart3DModel ChartModel2
        {
            get
            {
                return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnisse.Bezugsgroesse.DiagrammDaten);
            }
        }

        public ColumnAreaChart3DModel ChartModelGrundfreibetrag
        {
            get
            {
                return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnisse.Grundfreibetrag.DiagrammDaten);
            }
        }

        public ColumnAreaChart3DModel ChartModel3
        {
            get
            {
                return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnisse.Durchschnittseinkommen.DiagrammDaten);
            }
        }

        public ObservableCollection<SVRechengroessenGKVJahr> GKVJahre
        {
            get
            {
                // A new collection on each read, so changes to it are not passed back to the
                // results.
                return new ObservableCollection<SVRechengroessenGKVJahr>(_rechner.Ergebnisse.GKVJahre);
            }
        }

        /// <summary>
        /// Starts false, while both visibility properties start at Visible, the default value of
        /// the Visibility enum. The first call of the setter with true, made by the first
        /// Calculate, therefore switches to table view.
        /// </summary>
        private bool _DarstellungGKV;
        public bool DarstellungGKV
        {
            get { return _DarstellungGKV; }
            set
            {
                // ZeigeGKVChart and ZeigeGKVTabelle only change through this setter, so the chart
                // and the table are never shown at the same time.
                if (value == _DarstellungGKV)
                    return;
                _DarstellungGKV = value;

                // true means table and false means chart: true collapses the chart and shows the
                // table.
                if (value)
                {
                    ZeigeGKVChart = System.Windows.Visibility.Collapsed;
                    ZeigeGKVTabelle = System.Windows.Visibility.Visible;
                }
                else
                {
                    ZeigeGKVChart = System.Windows.Visibility.Visible;
                    ZeigeGKVTabelle = System.Windows.Visibility.Collapsed;
                }
                OnPropertyChanged("DarstellungGKV");
                // model is raised together with the switch, so the line chart is read again when
                // it becomes visible.
                OnPropertyChanged("model");
                OnPropertyChanged("ZeigeGKVChart");
                OnPropertyChanged("ZeigeGKVTabelle");
            }
        }

        /// <summary>
        /// Plain auto properties without notification. Only the DarstellungGKV setter assigns them,
        /// and it raises their events itself.
        /// </summary>
        public Visibility ZeigeGKVTabelle
        {
            get;
            set;
        }


        public Visibility ZeigeGKVChart
        {
            get;
            set;
        }

        public LineAreaChartModel model
        {
            get
            {
                // Built new on each read from Ergebnisse.GKVChart, with default options.
                return Chart2GUIHelper.GetLineChartModel(Ergebnisse.GKVChart, new Chart2GUIHelperOptions());
            }
        }


    }
}
