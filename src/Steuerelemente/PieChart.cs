/*
 * Renders a pie or donut chart from a PieModel onto the template's "draw" canvas, with slice
 * labels, leader lines and a legend on the "legend" canvas. Setting ChartModel copies its Pies and
 * calls DrawPie, and OnApplyTemplate fetches the canvases, sizes them and redraws, so whichever of
 * the two runs last produces the drawing. DrawPie builds one canvas per nonzero slice and passes
 * each to SetAnimation. SetAnimation wires hover handlers that slide a slice outward, darken its
 * outline and legend swatch, and show a tooltip. All slices share the runAnimation, endAnimation
 * and SelectedItem fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Documents;
using Steuerelemente.Graphics;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.WPF;

namespace Steuerelemente
{
    internal class PieChart : System.Windows.Controls.Control

    {
        /// <summary>
        /// Text helper bound to the Draw canvas; DrawPie uses it to place the slice labels.
        /// </summary>
        private Graphics.FiPoGraphics g { get; set; }
        private Canvas Draw { get; set; }
        private Canvas Legend { get; set; }
        public List<Pie> Pies { get; set; }
        /// <summary>
        /// Assigning a new model triggers ChartModelPropertyChanchedCallback, which copies the
        /// model's Pies and redraws.
        /// </summary>
        public static readonly DependencyProperty ChartModelProperty =
            DependencyProperty.Register("ChartModel", typeof(PieModel), typeof(PieChart), new PropertyMetadata(ChartModelPropertyChanchedCallback));

        /// <summary>
        /// Inset from the edge of the square that shrinks every slice's radius, and with it the
        /// donut hole.
        /// </summary>
        public static readonly DependencyProperty ChartPaddingProperty =
            DependencyProperty.Register("ChartPadding", typeof(double), typeof(PieChart), new PropertyMetadata(20d));

        /// <summary>
        /// Distance a hovered slice's canvas slides outward along the slice's mid-angle.
        /// </summary>
        public static readonly DependencyProperty Pie_MouseOver_MarginProperty =
            DependencyProperty.Register("Pie_MouseOver_Margin", typeof(double), typeof(PieChart), new PropertyMetadata(8d));

        /// <summary>
        /// Distance each slice's apex is moved away from the centre along its mid-angle, which
        /// leaves gaps between slices. DrawPie sets it to 0 in donut mode, and it stays 0
        /// afterwards.
        /// </summary>
        public static readonly DependencyProperty Pie_Start_MarginProperty =
           DependencyProperty.Register("Pie_Start_Margin", typeof(double), typeof(PieChart), new PropertyMetadata(8d));

        private bool _DonatView;
        /// <summary>
        /// Plain CLR property, so changing it does not redraw. DrawPie and the hover handlers read
        /// it at the time they run.
        /// </summary>
        public bool DonatView
        {
            get { return _DonatView; }
            set { _DonatView = value; }
        }

        /// <summary>
        /// True while no slice is popped out. It turns false when a hover animation starts and true
        /// again when backAnimation completes.
        /// </summary>
        private bool runAnimation = true;
        /// <summary>
        /// Set when a slice's pop-out animation has finished, which tells MouseLeave it may start
        /// the return animation itself.
        /// </summary>
        private bool endAnimation = false;
        private double PieSize { get; set; }
        /// <summary>
        /// Horizontal centre of the pie inside a slice canvas. DrawPie resets it to PieSize / 2.
        /// </summary>
        double x_neu;
        /// <summary>
        /// Path of the slice most recently hovered. It lets another slice start its hover effect
        /// while runAnimation is still false.
        /// </summary>
        private FrameworkElement SelectedItem;
        /// <summary>
        /// True when only one slice was drawn. Popping out is then skipped, because moving the only
        /// slice serves no purpose.
        /// </summary>
        private bool OnePiece;




        public PieModel ChartModel
        {
            get { return (PieModel)GetValue(ChartModelProperty); }
            set { SetValue(ChartModelProperty, value); }
        }

        /// <summary>
        /// A null new model leaves the previous Pies and drawing in place. Before the template is
        /// applied, DrawPie returns early because Draw is null.
        /// </summary>
        private static void ChartModelPropertyChanchedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PieChart piechart = d as PieChart;
            PieModel pieModel = e.NewValue as PieModel;

            if (pieModel != null)
            {
                piechart.Pies = pieModel.Pies;
                piechart.DrawPie();
            }
        }

        public double ChartPadding
        {
            get { return (double)GetValue(ChartPaddingProperty); }
            set { SetValue(ChartPaddingProperty, value); }
        }

        public double Pie_MouseOver_Margin
        {
            get { return (double)GetValue(Pie_MouseOver_MarginProperty); }
            set { SetValue(Pie_MouseOver_MarginProperty, value); }
        }

        public double Pie_Start_Margin
        {
            get { return (double)GetValue(Pie_Start_MarginProperty); }
            set { SetValue(Pie_Start_MarginProperty, value); }
        }


        public PieChart()
        {
            DefaultStyleKey = typeof(PieChart);
        }
        /// <summary>
        /// Sizes the canvases from the control's own Width and Height, so the chart is laid out
        /// from fixed values rather than from layout results.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Draw = GetTemplateChild("draw") as Canvas;
            g = new Graphics.FiPoGraphics(Draw);
            Legend = GetTemplateChild("legend") as Canvas;

            // The pie occupies a square whose side is the smaller dimension, e.g. 400 x 250 gives
            // 250.
            PieSize = Math.Min(Width, Height);

            Draw.Width = Width;
            Draw.Height = PieSize;

            FontSize = 12;

            x_neu = Width / 2;
            // On a wide control the legend gets the strip to the right of the square, e.g. 400 x
            // 250 gives a legend 150 wide.
            if (Width > Height)
            {
                Legend.Height = Height;
                Legend.Width = Width - Height;
            }
            if (Pies != null)
            {
                DrawPie();
            }



        }
        /// <summary>
        /// Rebuilds everything from scratch on each call. An empty Pies list clears both canvases,
        /// and a total value of 0 leaves only the transparent placeholder.
        /// </summary>
        private void DrawPie()
        {
            if (Pies == null || Draw == null || Legend == null)
            {
                return;
            }


            if (Pies.Count == 0)
            {
                Draw.Children.Clear();
                Legend.Children.Clear();
                return;
            }
            if (DonatView == true)
            {
                Pie_Start_Margin = 0;
            }

            Draw.Children.Clear();
            Legend.Children.Clear();

            // Transparent, non-hit-testable square added as Draw's first child. The OnePiece check
            // at the end counts it.
            Rectangle rec = new Rectangle();
            rec.StrokeThickness = 1;
            rec.Stroke = Brushes.Transparent;
            rec.Fill = Brushes.Transparent;
            rec.IsHitTestVisible = false;
            rec.Width = PieSize;
            rec.Height = PieSize;
            ZeichneElement(rec);


            x_neu = PieSize / 2;

            double x = x_neu;
            double y = PieSize / 2;
            Double segmentwinkel = 0;

            double a = 0;
            double b = 0;
            double c = 0;
            double beta = 0;
            double gamma = 0;
            double b1 = 0;

            foreach (Pie p in Pies)
            {
                gamma += p.Value;


            }
            // When all values are 0, beta would be a division by zero, so nothing else is drawn.
            if (gamma == 0)
            {
                return;
            }
            // Degrees per unit of value, e.g. values 1 and 3 give gamma 4 and beta 90, so the
            // slices span 90° and 270°.
            beta = 360 / gamma;

            // Converts degrees to percent, because 360° times 1/3.6 equals 100.
            double alfa_prozent = 1 / 3.6;


            // Centred wrap panel that holds all legend entries. It is wider than the control by 40
            // and offset by negative margins.
            AlignableWrapPanel p1 = new AlignableWrapPanel
            {
                HorizontalContentAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(-20, 5, -20, 0),
                Width = this.Width + 40
            };
            Legend.Children.Add(p1);


            int anzahllegende = this.ChartModel.Legends.Count;

            // Slices are laid out clockwise from the positive x axis, because screen y grows
            // downward. b1 holds the running start angle.
            foreach (Pie p in Pies)
            {
                // Zero-value slices get no canvas, label or legend entry.
                if (p.Value == 0) continue;
                // Slice radius, kept 5 units inside the padding.
                double x_pie = PieSize / 2 - ChartPadding - 5;
                double y_pie = PieSize / 2 - ChartPadding - 5;


                Canvas c1 = new Canvas();
                c1.Width = this.PieSize;
                c1.Height = this.PieSize;
                // Centres the square slice canvas horizontally within the control's Width.
                c1.Margin = new Thickness((this.Width) / 2 - (PieSize) / 2, 0, 0, 0);


                // Frozen gradient that the slice ellipse and its legend swatch share.
                RadialGradientBrush br = new RadialGradientBrush();
                br.GradientStops.Add(new GradientStop(Colors.White, -0.5));
                br.GradientStops.Add(new GradientStop(p.Color, 1));
                br.Freeze();

                // Full-circle gradient ellipse. The opacity mask set below limits it to this
                // slice's outline, and it ignores the mouse so that the path receives hover
                // events.
                Ellipse e = new Ellipse();
                e.Width = this.PieSize;
                e.Height = this.PieSize;
                e.Fill = br;
                e.IsHitTestVisible = false;

                PointCollection Points = new PointCollection();

                segmentwinkel = p.Value * beta;

                // Mid-angle of the slice in degrees (b1 + half the span). In the 1-and-3 example
                // the first slice gives 45 and the second 90 + 135 = 225.
                double alfap = ((segmentwinkel / 2) - b1 * -1);



                double alfapBogenmass = Math.PI * alfap / 180;


                // Apex of the slice, pushed out by Pie_Start_Margin along the mid-angle.
                x = x_neu + Pie_Start_Margin * Math.Cos(alfapBogenmass);
                y = PieSize / 2 + Pie_Start_Margin * Math.Sin(alfapBogenmass);



                Points.Add(new System.Windows.Point(x, y));

                // At this point c equals b1, because both advance by segmentwinkel each pass, so
                // this point is the start of the arc.
                a = x + x_pie * Math.Cos(c * Math.PI / 180);
                b = y + y_pie * Math.Sin(c * Math.PI / 180);

                Points.Add(new System.Windows.Point(a, b));


                // Stores the slice's share in percent for the tooltip, e.g. 270° becomes 75.
                p.PValue = segmentwinkel * alfa_prozent;

                c = c + segmentwinkel;

                Ellipse e1 = new Ellipse();
                e1.Width = this.PieSize / 2 - ChartPadding;
                e1.Height = this.PieSize / 2 - ChartPadding;
                e1.Fill = new SolidColorBrush(FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor(Finanzplaner.WPF.XmlDataWPF.Instance.Einstellungen.Optionen.BackgroundColor));
                e1.Margin = new Thickness(x_neu - e1.Width / 2, (Draw.Height / 2) - e1.Height / 2, 0, 0);

                // Traces the arc in 0.1° steps. The loop ends before reaching b1 + segmentwinkel,
                // so the last arc point can fall up to 0.1° short.
                for (double i = b1; i < (b1 + segmentwinkel); i = i + 0.1)
                {
                    Point point = new Point();
                    point.X = x + x_pie * Math.Cos(i * Math.PI / 180);
                    point.Y = y + y_pie * Math.Sin(i * Math.PI / 180);
                    Points.Add(point);

                }
                // Returns to the apex so that the polyline encloses the slice.
                Points.Add(new Point(Points[0].X, Points[0].Y));

                // Leader line from 3 to 13 units beyond the radius, with the label anchored at 15
                // units, all along the mid-angle.
                double x4 = x + (x_pie + 3) * Math.Cos(alfapBogenmass);
                double y4 = y + (y_pie + 3) * Math.Sin(alfapBogenmass);

                double x5 = x + (x_pie + 13) * Math.Cos(alfapBogenmass);
                double y5 = y + (y_pie + 13) * Math.Sin(alfapBogenmass);

                double x3 = x + (x_pie + 15) * Math.Cos(alfapBogenmass);
                double y3 = y + (y_pie + 15) * Math.Sin(alfapBogenmass);


                Line l = new Line();
                l.Stroke = Brushes.Black;
                l.StrokeThickness = 1;
                l.X1 = x4;
                l.Y1 = y4;
                l.X2 = x5;
                l.Y2 = y5;



                TextBlock outText = new TextBlock();
                string otext = p.Text;

                // Picks the label anchor by sector: right half (0–80, 280–360), left half
                // (100–260), bottom (80–100) and top (260–280). A mid-angle exactly on a boundary
                // such as 80 or 260 matches no branch, and the label stays an empty TextBlock.
                if (alfap > 100 && alfap < 260)
                {
                    outText = g.DrawString(otext, ChartModel.OutFont, x3, y3, DrawStringPositionH.Left, DrawStringPositionV.Center);

                }
                if (alfap > 260 && alfap < 280)
                {
                    outText = g.DrawString(otext, ChartModel.OutFont, x3, y3, DrawStringPositionH.Center, DrawStringPositionV.Top);
                }
                if (alfap > 280 && alfap < 360)
                {
                    outText = g.DrawString(otext, ChartModel.OutFont, x3, y3, DrawStringPositionH.Right, DrawStringPositionV.Center);
                }
                if (alfap > 0 && alfap < 80)
                {
                    outText = g.DrawString(otext, ChartModel.OutFont, x3, y3, DrawStringPositionH.Right, DrawStringPositionV.Center);
                }
                if (alfap > 80 && alfap < 100)
                {
                    outText = g.DrawString(otext, ChartModel.OutFont, x3, y3, DrawStringPositionH.Center, DrawStringPositionV.Button);
                }

                // Legend entry made of a 22 x 22 gradient swatch and the slice text. Its Border is
                // passed to PieTag together with the swatch.
                StackPanel sp = new StackPanel();

                sp.Width = this.Legend.Width;
                sp.Height = 22;
                sp.Orientation = Orientation.Horizontal;

                TextBlock Lt = new TextBlock();
                Lt.VerticalAlignment = VerticalAlignment.Center;
                Lt.Text = p.Text;
                Lt.Margin = new Thickness(2, 0, 0, 0);
                Rectangle r = new System.Windows.Shapes.Rectangle();

                r.StrokeThickness = 1;
                r.Stroke = Brushes.Transparent;

                r.Fill = br;
                r.Width = 22;
                r.Height = 22;
                sp.Children.Add(r);
                sp.Children.Add(Lt);
                Border border = new Border();
                border.Padding = new Thickness(2);
                border.BorderThickness = new Thickness(2);
                border.BorderBrush = Brushes.Transparent;
                border.Margin = new Thickness(0, 0, 0, 5);
                border.Child = sp;


                // The model's legend list is only checked for being non-empty. The entries
                // themselves come from the slices.
                if (this.ChartModel.Legends.Count > 0)
                {
                    p1.Children.Add(border);
                }

                // beta repeats the mid-angle so that SetAnimation can compute the pop-out
                // direction.
                PieTag pt = new PieTag();
                pt.beta = (segmentwinkel / 2 - b1 * -1);
                pt.Legend = border;
                pt.LegendRec = r;
                pt.Item = p;



                Path pa = DrawObject(Points);

                pa.Tag = pt;

                // Order sets the z-order: gradient first, then the hit-testing path, then the line
                // and label, and last the donut hole covering the centre.
                c1.Children.Add(e);
                c1.Children.Add(pa);
                c1.Children.Add(l);
                c1.Children.Add(outText);

                if (DonatView == true)
                {
                    c1.Children.Add(e1);
                }


                // Advances the start angle for the next slice after the hover handlers have been
                // set up.
                b1 = b1 + segmentwinkel;
                SetAnimation(c1, pa);
                #region PieBrush
                // Uses the slice outline as the gradient ellipse's opacity mask, so the gradient
                // shows only inside the slice.
                PathGeometry pg = GetPathGeometry(Points);
                GeometryDrawing gd = new GeometryDrawing(Brushes.Black, new Pen(Brushes.Black, 1), pg);
                DrawingBrush db = new DrawingBrush();

                db.ViewboxUnits = BrushMappingMode.Absolute;
                db.AlignmentX = AlignmentX.Left;
                db.AlignmentY = AlignmentY.Top;
                db.Stretch = Stretch.None;

                db.Drawing = gd;

                e.OpacityMask = db;
                #endregion


                ZeichneElement(c1);

            }

            // Draw holds the placeholder square plus one canvas per drawn slice, so a count of 2
            // means exactly one slice.
            if (Draw.Children.Count == 2)
            {
                OnePiece = true;
            }
            else
            {
                OnePiece = false;
            }
        }
        /// <summary>
        /// Each slice gets its own pair of animations and its own tooltip. The flags that
        /// coordinate them are shared fields, so only one slice is treated as popped out at a time.
        /// </summary>
        private void SetAnimation(Canvas container, Path source)
        {



            PieTag pt = source.Tag as PieTag;

            double beta = pt.beta;


            double beta_neu = (Math.PI * beta / 180);


            // Converts the mid-angle into an x/y shift, e.g. a mid-angle of 90° with margin 8
            // gives (0, 8), straight down.
            double offsetX = Pie_MouseOver_Margin * Math.Cos(beta_neu);
            double offsetY = Pie_MouseOver_Margin * Math.Sin(beta_neu);

            Point p = new System.Windows.Point(offsetX, offsetY);

            fpToolTip tip = new fpToolTip(GetToolTip(pt.Item), null);

            // Moves the canvas back to its centred margin over 200 ms. Its completion re-enables
            // hover for all slices.
            ThicknessAnimation backAnimation = new ThicknessAnimation();
            backAnimation.To = new Thickness((this.Width) / 2 - (PieSize) / 2, 0, 0, 0);
            backAnimation.Duration = new Duration(new TimeSpan(0, 00, 0, 0, 200));
            backAnimation.Completed += (sender, e) =>
            {
                runAnimation = true;
            };

            // Moves the canvas outward over 400 ms.
            ThicknessAnimation MouseOverAnimation = new ThicknessAnimation();
            MouseOverAnimation.To = new Thickness((this.Width) / 2 - (PieSize) / 2 + p.X, p.Y, 0, 0);
            MouseOverAnimation.Duration = new Duration(new TimeSpan(0, 00, 0, 0, 400));
            // When the mouse has already left before the pop-out ends, MouseLeave skipped the
            // return, so this handler starts it and resets the flags and strokes.
            MouseOverAnimation.Completed += (sender, e) =>
            {
                endAnimation = true;
                if (source.IsMouseOver == false)
                {
                    container.BeginAnimation(Canvas.MarginProperty, backAnimation);
                    runAnimation = true;
                    endAnimation = false;
                    source.Stroke = Brushes.Transparent;
                    pt.LegendRec.Stroke = Brushes.Transparent;
                }
            };



            source.MouseMove += (s, e) =>
            {
                double x = e.GetPosition(Draw).X;
                double y = e.GetPosition(Draw).Y;

                // Keeps the tooltip inside the drawing canvas using the size fixed when it loaded.
                if (x + tip.Width > Draw.Width) x = Draw.Width - tip.Width;
                if (y + tip.Height > Draw.Height) y = Draw.Height - tip.Height;

                tip.Margin = new Thickness(x, y, 0, 0);
            };

            // Adds the tooltip to Draw on every entry. MouseLeave removes it again.
            source.MouseEnter += (s, e) =>
            {
                Draw.Children.Add(tip);


                // Records the rendered size once the tooltip has loaded, so that MouseMove can
                // clamp against it.
                tip.Loaded += (ss, ee) =>
                {
                    tip.Margin = new Thickness(e.GetPosition(Draw).X, e.GetPosition(Draw).Y, 0, 0);
                    tip.Width = tip.ActualWidth;
                    tip.Height = tip.ActualHeight;
                };

                // Starts the hover effect only when nothing is popped out or when the mouse moves
                // to a different slice.
                if (runAnimation || SelectedItem != source)
                {
                    SelectedItem = source;
                    runAnimation = false;

                    SolidColorBrush DarkColor = new SolidColorBrush(ColorHelp.ColorDarkenLighten((source.Tag as PieTag).Item.Color, -90));

                    // Donut and single-slice charts only highlight the slice; they do not move it.
                    if (DonatView == false && OnePiece == false)
                    {
                        container.BeginAnimation(Canvas.MarginProperty, MouseOverAnimation);
                        source.Stroke = DarkColor;
                    }
                    pt.LegendRec.Stroke = DarkColor;
                }

                tip.Margin = new Thickness(e.GetPosition(Draw).X, e.GetPosition(Draw).Y, 0, 0);
            };

            // The return animation runs here only once the pop-out has finished. Otherwise the
            // MouseOverAnimation Completed handler performs it.
            source.MouseLeave += (s, e) =>
            {

                Draw.Children.Remove(tip);
                if (endAnimation || DonatView || OnePiece == true)
                {
                    if (DonatView == false && OnePiece == false)
                    {
                        container.BeginAnimation(Canvas.MarginProperty, backAnimation);
                    }
                    endAnimation = false;

                    source.Stroke = Brushes.Transparent;
                    pt.LegendRec.Stroke = Brushes.Transparent;
                }
            };
        }


        /// <summary>
        /// Builds the tooltip content: the bold percentage from PValue, then ToolTipText, or the
        /// slice text when ToolTipText is null.
        /// </summary>
        private Border GetToolTip(Pie p)
        {

            Border bb = new Border();
            StackPanel sp = new StackPanel();
            sp.Orientation = Orientation.Horizontal;




            TextBlock Pv = new TextBlock();
            Pv.Text = String.Format(FormatHelper.GetFormat(eStringFormat.Kommacomma_double), p.PValue);
            Pv.VerticalAlignment = VerticalAlignment.Center;
            Pv.FontWeight = FontWeights.Bold;
            Pv.FontSize = 16;

            TextBlock t = new TextBlock();

            if (p.ToolTipText != null)
            {
                t.Text = p.ToolTipText;
            }
            else
            {
                t.Text = p.Text;
            }

            t.Margin = new Thickness(10, 0, 0, 0);
            t.FontSize = 12;

            t.VerticalAlignment = VerticalAlignment.Center;

            sp.Children.Add(Pv);
            sp.Children.Add(t);


            bb.Child = sp;

            return bb;
        }
        /// <summary>
        /// Adds the element to Draw. The first element added becomes the placeholder that the
        /// OnePiece count relies on.
        /// </summary>
        private void ZeichneElement(FrameworkElement element)
        {
            Draw.Children.Add(element);

        }
        /// <summary>
        /// Builds one open figure through all points in order. An empty collection would fail at
        /// Points[0], but DrawPie always passes at least the apex and the arc start.
        /// </summary>
        public PathGeometry GetPathGeometry(PointCollection points)
        {

            PolyLineSegment pls = new PolyLineSegment();
            PathFigure pf = new PathFigure();


            for (int i = 0; i < points.Count; i++)
            {
                pls.Points.Add(points[i]);
            }


            pf.StartPoint = new Point(pls.Points[0].X, pls.Points[0].Y);
            pf.Segments.Add(pls);

            PathGeometry pg = new PathGeometry() { Figures = { pf } };

            return pg;
        }

        /// <summary>
        /// Wraps the slice outline in a Path that serves as the hover target.
        /// </summary>
        public Path DrawObject(PointCollection points)
        {
            return GetPath(GetPathGeometry(points)); ;
        }

        /// <summary>
        /// The transparent fill, rather than none, keeps the whole slice area hit-testable. The
        /// stroke is made transparent until a hover sets a darkened colour.
        /// </summary>
        private Path GetPath(PathGeometry pathGeometry)
        {

            Path path = new Path
            {
                Stroke = new SolidColorBrush(Colors.Black),
                StrokeThickness = 1,
                Fill = Brushes.Transparent
            };

            path.Stroke = System.Windows.Media.Brushes.Transparent;


            path.Data = pathGeometry;
            return path;
        }


    }
}
