/*
 * A WPF user control shows one detail result and sets itself as its own DataContext, so its
 * bindings reach Ergebnisse, the Kapitalkonto command and the chart property. The command checks
 * registration and asks for confirmation. It then replaces the stored Kapitalkonto input with a
 * copy built from the result and constructs a sub window for that calculator. The chart property
 * builds a new line chart from the result's payment list each time it is read.
 */
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Steuerelemente;
using Steuerelemente.Graphics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed partial class LVCheckDetailView : UserControl
    {


        /// <summary>
        /// Only InitializeComponent runs here, so Ergebnisse and Kapitalkonto stay null and
        /// sel_model cannot be read on an instance built this way.
        /// </summary>
        public LVCheckDetailView()
        {
            InitializeComponent();
        }


        public LVCheckDetailView(LVCheckErgebnisseDetails erg)
        {
            InitializeComponent();
            // Ergebnisse is a plain property without change notification, so it is assigned before
            // DataContext is set and bindings see it on their first read.
            Ergebnisse = erg;
            Kapitalkonto = new DelegateCommand(KapitalkontoAction);

            //hier setzen, damit Ressource TabelletnoLVCheck funktioniert
            this.DataContext = this;
        }

        public LVCheckErgebnisseDetails Ergebnisse { get; set; }
        FiPoPen bluePen = new FiPoPen(System.Windows.Media.Colors.Blue, 4);

        public ICommand Kapitalkonto { get; set; }

        //Kopie der Anlagedaten in die Kapitalkontodaten
        private void KapitalkontoAction(object Action)
        {
            // If the check fails, the action ends without a message and nothing is copied.
            if (!App.MainWindow.CheckRegStatus(eRechner.TRec_Kapital))
            {
                return;
            }
            if (MessageBoxHelper.Question("Möchten Sie die aktuellen Daten an das Kapitalkonto übergeben?\r\nDie aktuellen Daten werden überschrieben.", "", null))
            {
                // The whole Kapitalkonto input object is replaced, not merged.
                XmlDataWPF.Instance.Eingaben.Kapitalkonto = Ergebnisse.CopyToKapitalkonto();
                SubWindow rechenTool = new SubWindow(eRechner.TRec_Kapital, SubWindowState.Normal, 0, 0);
            }
        }

        //Status des Versichkuerten zum gewählten Zeitpunkt
        public LineAreaChartModel sel_model
        {
            get
            {
                // One series with one point per payment, Kapital over date. With no payments the
                // series is empty but the legend is still added.
                LineAreaChartItem data = new LineAreaChartItem(bluePen, "");

                for (int i = 0, imax = Ergebnisse._zahlungen.Count; i < imax; i++)
                {
                    var t = Ergebnisse._zahlungen[i].Datum.toDateTime();
                    data.Add(new LineAreaChartData(Ergebnisse._zahlungen[i].Kapital, t));
                }

                LineAreaChartModel model = new LineAreaChartModel();

                model.Legends.Add(new ChartLegend() { Pen = bluePen, Text = Ergebnisse.Beschreibung });
                model.Add(data);
                model.HideDayInDate = true;
                model.RightXAchse = true;
                return model;
            }
        }
    }
}
