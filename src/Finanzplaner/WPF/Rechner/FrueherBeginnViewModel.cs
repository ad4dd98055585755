/*
 * Keeps a retirement-planning result and its comparison chart in step with the shared case data.
 * The constructor takes the case from XmlDataWPF.Instance.Eingaben, builds a calculator for it,
 * subscribes to changes and runs a first calculation. Calculate runs the calculator and picks
 * either the plain or the optimized result. It then raises notifications so bindings re-read
 * Ergebnis, ErgebnisRuhestandsplanung and ChartModelFrüher. The chart getter builds its model from
 * whichever result Calculate last selected.
 */
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.SharedEnums;
using Finanzplaner.ViewModel;
using Steuerelemente;
using Steuerelemente.Graphics;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class FrüherBeginnViewModel : ViewModelBase
    {
        public InvestitionsRechner.InvestitionsRechner _rechner;

        internal FrüherBeginnViewModel()
        {

            Fall    = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new InvestitionsRechner.InvestitionsRechner(Fall);

            // Any property change on the case, or on its retirement inputs, reruns the full
            // calculation.
            Fall.PropertyChanged += (sender, e) => { Calculate(); };
            Fall.EingabenRuhestandsplanung.PropertyChanged += (sender, e) => { Calculate(); };

            // This must run before the chart is first read, because ChartModelFrüher dereferences
            // ErgebnisRuhestandsplanung.
            Calculate();
        }


        public ErgebnisRuhestandsplanung ErgebnisRuhestandsplanung { get; set; }

        public InvestitionsRechnerErgebnis Ergebnis => _rechner.Ergebnis;

        public Fall Fall { get; set; }

        protected override void Calculate()
        {
            _rechner.Berechnen();

            // When suggestions are enabled, the calculator also computes proposals, and the
            // optimized result is the one displayed.
            if(Fall.EingabenRuhestandsplanung.ZeigeVorschlaegeInDisplay)
            {
                _rechner.BerechneVorschleage();

                ErgebnisRuhestandsplanung = _rechner.Ergebnis.ErgebnisRuhestandsplanungNachOptimierung;
            }
            else
            {
                ErgebnisRuhestandsplanung = _rechner.Ergebnis.ErgebnisRuhestandsplanung;
            }

            

            // Ergebnis only passes through the calculator's result and the chart is built in its
            // getter, so these notifications are what make bindings refresh after each
            // calculation.
            base.OnPropertyChanged("Ergebnis");
            base.OnPropertyChanged("ErgebnisRuhestandsplanung");
            base.OnPropertyChanged("ChartModelFrüher");

        }

        /// <summary>
        /// Builds a new chart model on every read, with one plain column for the required capital
        /// and one split column.
        /// </summary>
        public ColumnAreaChartModel ChartModelFrüher
        {
            get
            {
                FiPoFont font_legende = new FiPoFont("Verdana", 10);
                FiPoFont font_bar     = new FiPoFont("Verdana", 14);
                FiPoFont font_zeon    = new FiPoFont("Verdana", 14, System.Windows.Media.Brushes.White);

                List<ColumnAreaChartItem> items = new List<ColumnAreaChartItem>();

                ColumnAreaChartItem e2 = new ColumnAreaChartItem("Erforderliches Ansparkapital", font_legende);
                e2.Add(new ColumnAreaChartData(Constants.penGreen, font_bar, ErgebnisRuhestandsplanung.ErforderlichesVerrentungskapital));

                ColumnAreaChartItem e3 = new ColumnAreaChartItem("Fehlbetrag / Entgangener Vermögenszuwachs", font_legende);
                // The green and red parts sum to the required capital. For example, 100,000
                // required with 30,000 lost gives 70,000 green plus 30,000 red, matching the first
                // column's height.
                e3.Add(new ColumnAreaChartData(Constants.penGreen, font_bar, ErgebnisRuhestandsplanung.ErforderlichesVerrentungskapital - ErgebnisRuhestandsplanung.VerlustDurchAufschub));
                e3.Add(new ColumnAreaChartData(Constants.penRed  , font_zeon, ErgebnisRuhestandsplanung.VerlustDurchAufschub));

                items.Add(e2);
                items.Add(e3);

                // Values use thousands grouping without decimals, and the second format adds a
                // euro sign.
                return new ColumnAreaChartModel(items, font_legende, font_legende, font_legende, "{0:#,0}", "{0:#,0} €", false);
            }
        }
    }

    }
