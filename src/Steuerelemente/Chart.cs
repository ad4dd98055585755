using Steuerelemente.Graphics;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Steuerelemente
{
    /// <summary>
    /// Base of the on-screen charts (LineAreaChart, ColumnAreaChart, HorizontalColumnAreaChart,
    /// ColumnChart3D). It holds the drawing layers, all at the control's top-left corner:
    /// Target (the root, also the reference for mouse positions) with ChartTarget (axes, grid and
    /// series), Extras (overlays that survive a redraw), Texte (values on bars), ToolTipLayer,
    /// ToolTipEllipse (the point marker) and ChartToolTip on top. The plot rectangle is given by
    /// ChartLeft/ChartTop/ChartWidth/ChartHeight/ChartBottom; OffsetFactor is pixels per value
    /// unit. A derived chart overrides Draw, which runs whenever the model, the size or the
    /// template changes and Width and Height are set.
    /// </summary>
    public abstract class Chart : Control
    {
        public const string ErrorKeineGueltigenDaten = "Das Diagramm enthält keine gültigen Daten!\n Überprüfen Sie Ihre Eingaben.";

        public static readonly DependencyProperty ChartModelProperty =
            DependencyProperty.Register("ChartModel", typeof(ChartModel), typeof(Chart), new PropertyMetadata(null, ChartModelPropertyChanged));

        private Grid root;

        protected Chart()
        {
            ChartLeft = 60;
            ChartRight = 20;
            LegendWidth = 150;
            Maximum = double.MaxValue;
            VerticalCount = double.MaxValue;
            UseAnimation = true;

            Target = new Canvas();
            ChartTarget = new Canvas();
            Extras = new Canvas();
            Texte = new Canvas();
            ToolTipLayer = new Canvas();
            ToolTipEllipse = new Ellipse
            {
                Width = 10,
                Height = 10,
                Fill = Brushes.White,
                Stroke = Brushes.Black,
                StrokeThickness = 2,
                IsHitTestVisible = false,
                Visibility = Visibility.Collapsed
            };
            ChartToolTip = new fpToolTip { IsHitTestVisible = false, Visibility = Visibility.Hidden };
            Target.Children.Add(ChartTarget);
            Target.Children.Add(Extras);
            Target.Children.Add(Texte);
            Target.Children.Add(ToolTipLayer);
            Target.Children.Add(ToolTipEllipse);
            Target.Children.Add(ChartToolTip);
            Graphics = new FiPoGraphics(ChartTarget);

            // The layers are built here rather than in a theme: the template only holds the grid
            // they are put into (see OnApplyTemplate).
            FrameworkElementFactory rootFactory = new FrameworkElementFactory(typeof(Grid), "PART_Root");
            Template = new ControlTemplate(typeof(Chart)) { VisualTree = rootFactory };

            SizeChanged += delegate { Redraw(); };
        }

        #region Model and switches

        public ChartModel ChartModel
        {
            get { return (ChartModel)GetValue(ChartModelProperty); }
            set { SetValue(ChartModelProperty, value); }
        }

        /// <summary>
        /// Lower end of the value axis; a value above 0 is handed to the model by LineAreaChart.
        /// </summary>
        public double Minimum { get; set; }

        /// <summary>
        /// Fixed upper end of the value axis; double.MaxValue (the default) lets the chart round
        /// the largest value up.
        /// </summary>
        public double Maximum { get; set; }

        public double MaxValueY { get; set; }

        /// <summary>
        /// Number of horizontal grid segments; double.MaxValue (the default) lets the chart derive
        /// it from the maximum.
        /// </summary>
        public double VerticalCount { get; set; }

        public bool LegendOnRightSide { get; set; }

        public double LegendWidth { get; set; }

        public bool ForceTextStraight { get; set; }

        public bool ShowNegativeValues { get; set; }

        /// <summary>
        /// Colours positive bars dark green and negative bars red, whatever their own pens say.
        /// </summary>
        public bool PosNegColors { get; set; }

        public bool TransparentBackground { get; set; }

        public bool UseAnimation { get; set; }

        /// <summary>
        /// With UseAnimation, animate only the first drawing (until FirstAnimation is set).
        /// </summary>
        public bool UseAnimationOneTime { get; set; }

        /// <summary>
        /// Set once the chart has been drawn for the first time.
        /// </summary>
        public bool FirstAnimation { get; set; }

        #endregion

        #region Plot rectangle

        public double ChartLeft { get; set; }

        public double ChartTop { get; set; }

        public double ChartWidth { get; set; }

        public double ChartHeight { get; set; }

        public double ChartBottom { get; set; }

        public double ChartRight { get; set; }

        /// <summary>
        /// Extra space the column chart keeps below the plot.
        /// </summary>
        public double ChartBottomFix { get; set; }

        /// <summary>
        /// Pixels per value unit of the value axis.
        /// </summary>
        public double OffsetFactor { get; set; }

        /// <summary>
        /// Size of the title drawn by SetTitel; empty when there is none.
        /// </summary>
        public Size TitelSize { get; private set; }

        public bool IsChartTitelSet
        {
            get { return ChartModel != null && !string.IsNullOrEmpty(ChartModel.ChartTitel); }
        }

        #endregion

        #region Layers and pens

        public Canvas Target { get; private set; }

        public Canvas ChartTarget { get; private set; }

        public Canvas Extras { get; private set; }

        public Canvas Texte { get; private set; }

        public Canvas ToolTipLayer { get; private set; }

        public Ellipse ToolTipEllipse { get; private set; }

        public fpToolTip ChartToolTip { get; private set; }

        public FiPoGraphics Graphics { get; private set; }

        public FiPoPen GrayPen { get; } = new FiPoPen(Colors.LightGray, 1);

        public FiPoPen BlackPen { get; } = new FiPoPen(Colors.Black, 1);

        #endregion

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Grid grid = GetTemplateChild("PART_Root") as Grid;
            if (grid != null && grid != root)
            {
                if (root != null)
                    root.Children.Remove(Target);
                root = grid;
                root.Children.Add(Target);
            }
            Redraw();
        }

        private static void ChartModelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as Chart).Redraw();
        }

        /// <summary>
        /// Draws the chart again when it has a model and an explicit Width and Height (every
        /// derived chart sizes itself from them).
        /// </summary>
        public void Redraw()
        {
            if (ChartModel == null || double.IsNaN(Width) || double.IsNaN(Height) || Width <= 0 || Height <= 0)
                return;

            Draw();
            FirstAnimation = true;
        }

        /// <summary>
        /// Clears what the previous drawing left (ChartTarget, Texte, ToolTipLayer) and hides the
        /// tooltip. Extras is kept: its overlays live across redraws and their owner removes them.
        /// </summary>
        protected virtual void Draw()
        {
            ClearChart();
            Texte.Children.Clear();
            ToolTipLayer.Children.Clear();
            ChartToolTip.Visibility = Visibility.Hidden;
            ToolTipEllipse.Visibility = Visibility.Collapsed;
            TitelSize = new Size(0, 0);
        }

        /// <summary>
        /// Hook for the axes and grid of a derived chart, called from its Draw.
        /// </summary>
        protected virtual void DrawGraph()
        {
        }

        /// <summary>
        /// Removes the axes, grid and series, keeping overlays, texts and tooltips.
        /// </summary>
        public void ClearChart()
        {
            ChartTarget.Children.Clear();
        }

        public int DrawToScreen(UIElement element)
        {
            return ChartTarget.Children.Add(element);
        }

        /// <summary>
        /// Places the element with its top-left corner at (x, y).
        /// </summary>
        public int DrawToScreen(FrameworkElement element, double x, double y)
        {
            element.Margin = new Thickness(x, y, 0, 0);
            return ChartTarget.Children.Add(element);
        }

        /// <summary>
        /// Adds a text to the text layer, above the bars; it takes no mouse input.
        /// </summary>
        public int DrawString(FrameworkElement text)
        {
            text.IsHitTestVisible = false;
            return Texte.Children.Add(text);
        }

        /// <summary>
        /// Turns an axis label drawn centred below its tick by 45 degrees, so that it ends at the
        /// tick and runs down to the left.
        /// </summary>
        public void DrawRotatedString(FrameworkElement text)
        {
            text.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            double breite = text.DesiredSize.Width;
            text.Margin = new Thickness(text.Margin.Left - breite / 2, text.Margin.Top, 0, 0);
            text.RenderTransformOrigin = new Point(1, 0);
            text.RenderTransform = new RotateTransform(-45);
            ChartTarget.Children.Add(text);
        }

        /// <summary>
        /// Draws the model's title centred at the top and remembers its size in TitelSize.
        /// </summary>
        public void SetTitel()
        {
            TitelSize = new Size(0, 0);
            if (!IsChartTitelSet)
                return;

            FiPoFont font = ChartModel.TitelFont ?? new FiPoFont("Verdana", 12, FontWeights.Bold);
            TextBlock titel = Graphics.DrawString(ChartModel.ChartTitel, font, Width / 2, 0, DrawStringPositionH.Center, DrawStringPositionV.Button);
            titel.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            TitelSize = titel.DesiredSize;
            ChartTarget.Children.Add(titel);
        }

        /// <summary>
        /// Draws the model's legend: one coloured box and text per entry, in a row centred over the
        /// control's width at height y, or, with LegendOnRightSide, in a column starting at (x, y).
        /// </summary>
        public void DrawLegende(double x, double y)
        {
            if (ChartModel == null || ChartModel.Legends == null || ChartModel.Legends.Count == 0)
                return;

            FiPoFont font = ChartModel.LegendFont ?? new FiPoFont("Verdana", 10);
            Panel legende;
            if (LegendOnRightSide)
            {
                legende = new StackPanel { Orientation = Orientation.Vertical, Width = LegendWidth > 0 ? LegendWidth : double.NaN };
                legende.Margin = new Thickness(x, y, 0, 0);
            }
            else
            {
                legende = new WrapPanel { Orientation = Orientation.Horizontal, Width = Width, HorizontalAlignment = HorizontalAlignment.Center };
                legende.Margin = new Thickness(0, y, 0, 0);
            }

            foreach (ChartLegend eintrag in ChartModel.Legends)
            {
                StackPanel zeile = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(5, 2, 10, 2) };
                Rectangle kasten = new Rectangle { Width = 12, Height = 12, Margin = new Thickness(0, 0, 4, 0), VerticalAlignment = VerticalAlignment.Center };
                if (eintrag.Pen != null)
                {
                    kasten.Fill = eintrag.Pen.PenBackBrush ?? eintrag.Pen.PenBrush;
                    kasten.Stroke = eintrag.Pen.PenBrush;
                }
                zeile.Children.Add(kasten);
                zeile.Children.Add(new TextBlock
                {
                    Text = eintrag.Text,
                    FontFamily = new FontFamily(font.FoName),
                    FontSize = font.FoSize,
                    FontWeight = font.FoWeight,
                    Foreground = font.FoForeground,
                    VerticalAlignment = VerticalAlignment.Center
                });
                legende.Children.Add(zeile);
            }

            if (legende is WrapPanel)
            {
                // Centre the row: the panel spans the width, its entries sit in the middle.
                legende.Measure(new Size(Width, double.PositiveInfinity));
                double belegt = 0;
                foreach (UIElement zeile in legende.Children)
                    belegt += zeile.DesiredSize.Width;
                if (belegt < Width)
                    legende.Margin = new Thickness((Width - belegt) / 2, y, 0, 0);
            }
            ChartTarget.Children.Add(legende);
        }

        /// <summary>
        /// Replaces the drawing with a centred message, e.g. ErrorKeineGueltigenDaten.
        /// </summary>
        public void WriteMessage(string message)
        {
            ClearChart();
            TextBlock text = new TextBlock
            {
                Text = message,
                TextAlignment = TextAlignment.Center,
                TextWrapping = TextWrapping.Wrap,
                FontFamily = new FontFamily("Verdana"),
                FontSize = 12,
                Foreground = Brushes.Red,
                Width = double.IsNaN(Width) ? 300 : Width
            };
            text.Measure(new Size(text.Width, double.PositiveInfinity));
            double hoehe = double.IsNaN(Height) ? 0 : Height;
            text.Margin = new Thickness(0, Math.Max(0, (hoehe - text.DesiredSize.Height) / 2), 0, 0);
            ChartTarget.Children.Add(text);
        }
    }
}
