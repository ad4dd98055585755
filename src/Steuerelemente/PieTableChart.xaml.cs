/*
 * Shows a PieTableChartModel as a table of four asset categories, in euros and percent with
 * totals, and as a pie chart. Setting ChartModel runs a static callback. It skips any model that
 * PieTableChartModel.Compare reports as matching the last one shown. Otherwise it fills the text
 * blocks, builds a PieModel from the positive amounts, passes it to the inner pie chart and keeps
 * the model for the next comparison.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Steuerelemente.Graphics;

namespace Steuerelemente;

internal sealed partial class PieTableChart : UserControl
{
    public PieTableChart()
    {
        InitializeComponent();
    }

    public static readonly DependencyProperty ChartModelProperty = DependencyProperty.Register("ChartModel", 
        typeof(PieTableChartModel),
        typeof(PieTableChart),
        new PropertyMetadata(ChartModelPropertyChanchedCallback));

    public PieTableChartModel ChartModel
    {
        get => (PieTableChartModel)GetValue(ChartModelProperty);
        set => SetValue(ChartModelProperty, value);
    }

    /// <summary>
    /// Last model shown; null until the first render, and used to skip redrawing for a matching
    /// model.
    /// </summary>
    private PieTableChartModel? _piecopy;

    private static void ChartModelPropertyChanchedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // A null or non-model new value changes nothing, so the previous display stays.
        if (d is PieTableChart element && e.NewValue is PieTableChartModel model)
        {
            if (PieTableChartModel.Compare(element._piecopy, model))
            {
                return;
            }

            // Each slice pen takes the fill of the matching table rectangle, so slice and row
            // colours agree, with a black outline of width 1.
            FiPoPen pen1 = new FiPoPen(element.r1.Fill, Colors.Black, 1);
            FiPoPen pen2 = new FiPoPen(element.r2.Fill, Colors.Black, 1);
            FiPoPen pen3 = new FiPoPen(element.r3.Fill, Colors.Black, 1);
            FiPoPen pen4 = new FiPoPen(element.r4.Fill, Colors.Black, 1);

            element.header.Text = model.Header;

            element.nominal2.Text = $"{model.Nominalwert:#,0.00} €";
            element.nominal1.Text = $"{model.NominalwertP:#,0.00} %";

            element.produktiv2.Text = $"{model.Produktivkapital:#,0.00} €";
            element.produktiv1.Text = $"{model.ProduktivkapitalP:#,0.00} %";

            element.rohstoffe2.Text = $"{model.Rohstoffe:#,0.00} €";
            element.rohstoffe1.Text = $"{model.RohstoffeP:#,0.00} %";

            element.intrin2.Text = $"{+model.IntrinsischeWerte:#,0.00} €";
            element.intrin1.Text = $"{+model.IntrinsischeWerteP:#,0.00} %";

            // Totals are plain sums of the given values, not normalised; percentages 40, 30, 20
            // and 10 give 100.00 %.
            double sum = model.NominalwertP + model.ProduktivkapitalP + model.RohstoffeP + model.IntrinsischeWerteP;
            double sumeuro = model.Nominalwert + model.Produktivkapital + model.Rohstoffe + model.IntrinsischeWerte;

            element.ges1.Text =$"{sum:#,0.00} %";
            element.ges2.Text =$"{sumeuro:#,0.00} €";

            PieModel pieModel = new PieModel();

            // Zero or negative amounts get no slice but still show in the table.
            if (model.Nominalwert > 0)
            {
                pieModel.Add(new Pie(pen1, model.Nominalwert, $"Nominalwert \n({model.NominalwertP:#,0.00} %)"));
            }

            if (model.Produktivkapital > 0)
            {
                pieModel.Add(new Pie(pen2, model.Produktivkapital, $"Produktivkapital \n({model.ProduktivkapitalP:#,0.00} %)"));
            }

            if (model.Rohstoffe > 0)
            {
                pieModel.Add(new Pie(pen3, model.Rohstoffe, $"Rohstoffe \n({model.RohstoffeP:#,0.00} %)"));
            }

            if (model.IntrinsischeWerte > 0)
            {
                pieModel.Add(new Pie(pen4, model.IntrinsischeWerte, $"Intrinsische Werte \n({model.IntrinsischeWerteP:#,0.00} %)"));
            }

            element.pieChart.ChartModel = pieModel;

            // Stored only after the pie chart has been updated, so the next comparison is against
            // what is on screen.
            element._piecopy = model;
        }
    }
}
