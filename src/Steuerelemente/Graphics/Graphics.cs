/*
 * Provides a small drawing layer over a WPF Canvas. FiPoPen bundles stroke, fill, thickness and a
 * dotted flag, FiPoFont bundles font settings, and FiPoGraphics turns point lists into Path shapes
 * and strings into TextBlocks. The Draw methods build and return the element without adding it to
 * Target; the Clear methods and Refresh touch the canvas, each removing all of its children. Line
 * and rectangle drawing goes through DrawObject, which builds one PathFigure of straight segments.
 * GetPath then copies the pen's settings onto a new Path. Static helpers create the horizontal
 * gradient brushes used as pen fills, and they measure and position text.
 */
using Finanzplaner.WPF;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Steuerelemente.Graphics
{
    /// <summary>
    /// Holds the settings GetPath copies onto each Path: PenBrush becomes the stroke, PenBackBrush
    /// the fill, PenThickness the stroke width, and Dotted switches on a dash pattern. The fields
    /// are public and writable, and a pen shared through a static field changes for every holder.
    /// </summary>
    public sealed class FiPoPen
    {
        public bool Dotted = false;
        public System.Windows.Media.Brush PenBrush = new SolidColorBrush(Colors.Black);
        public System.Windows.Media.Brush PenBackBrush;
        public double PenThickness = 1;

        public System.Windows.Media.Brush OnTooltipBrush;

        /// <summary>
        /// Constructors without a background leave PenBackBrush null, so shapes drawn with the pen
        /// get no fill.
        /// </summary>
        public FiPoPen(Brush brush, double thickness)
        {
            PenBrush = brush;
            this.PenThickness = thickness;
        }

        /// <summary>
        /// The fill brush comes first and the stroke brush second, in the reverse order of the
        /// field names above.
        /// </summary>
        public FiPoPen(Brush background, Brush brush, double thickness)
        {
            PenBrush = brush;
            this.PenThickness = thickness;
            this.PenBackBrush = background;
        }

        public FiPoPen(Brush background, System.Windows.Media.Color color, double thickness = 1)
        {
            PenBrush = new SolidColorBrush(color);
            this.PenThickness = thickness;
            this.PenBackBrush = background;
        }

        public FiPoPen(System.Windows.Media.Color background, System.Windows.Media.Color color, double thickness = 1)
        {
            PenBrush = new SolidColorBrush(color);
            this.PenThickness = thickness;
            this.PenBackBrush = new SolidColorBrush(background);
        }

        public FiPoPen(System.Windows.Media.Color color, double thickness = 1)
        {
            PenBrush = new SolidColorBrush(color);
            this.PenThickness = thickness;
        }

        /// <summary>
        /// The fpColor is turned into a WPF colour channel by channel through its A, R, G and B
        /// values.
        /// </summary>
        public FiPoPen(FinanzplanerWPF.Common.Hilfsklassen.fpColor color, double thickness)
        {
            PenBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
            this.PenThickness = thickness;
        }

        /// <summary>
        /// The one colour is used for both stroke and fill with thickness 1, which gives a solid
        /// shape of a single colour.
        /// </summary>
        public FiPoPen(FinanzplanerWPF.Common.Hilfsklassen.fpColor color)
        {
            PenBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
            this.PenThickness = 1;
            this.PenBackBrush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
        }

    }

    /// <summary>
    /// DA SEHR UMFANGREICH UND UNVOLLSTÄNDIG DOKUMENTIERT!
    /// </summary>
    public sealed class FiPoGraphics
    {
        #region Internal Properties

        /// <summary>
        /// Das Zielcontrol für die GraphicOperationen
        /// </summary>
        public Canvas Target { get; set; }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Erzeugt einen neuen GraphicsWrapper auf Basis des übergebenen Zielcanvas
        /// </summary>
        public FiPoGraphics(Canvas target)
        {
            Target = target;
        }

        #endregion

        public Shape MainShape { get; set; }

        #region Public Methods
        public void Dispose()
        {

        }

        /// <summary>
        /// The Color and Brush overloads also replace the canvas background; Clear() and Refresh
        /// only remove the children and keep the background.
        /// </summary>
        public void Clear(Color color)
        {
            Target.Children.Clear();
            Target.Background = new SolidColorBrush(color);
        }

        public void Clear(System.Windows.Media.Brush brush)
        {
            Target.Children.Clear();
            Target.Background = brush;
        }

        public void Clear()
        {
            Target.Children.Clear();
        }

        public void Refresh()
        {
            Target.Children.Clear();
        }

        /// <summary>
        /// Builds a three-stop horizontal gradient: c1 at the left edge, c2 at position_perc
        /// percent of the width, and c3 at the right edge. Example: 25 puts c2 at offset 0.25.
        /// StartPoint and EndPoint share y = 1, so the colour changes only along x.
        /// </summary>
        public static System.Windows.Media.LinearGradientBrush getLinearGradientBrushTriCoPercent(System.Windows.Media.Color c1, System.Windows.Media.Color c2, System.Windows.Media.Color c3, double position_perc)
        {


            GradientStop g1 = new GradientStop();
            g1.Color = c1;
            g1.Offset = 0;

            GradientStop g2 = new GradientStop();
            g2.Color = c2;
            g2.Offset = position_perc / 100;

            GradientStop g3 = new GradientStop();
            g3.Color = c3;
            g3.Offset = 1;

            GradientStopCollection gs = new GradientStopCollection();
            gs.Add(g1);
            gs.Add(g2);
            gs.Add(g3);

            LinearGradientBrush lgb = new LinearGradientBrush()
            {
                GradientStops = gs,
                StartPoint = new System.Windows.Point(0, 1),
                EndPoint = new System.Windows.Point(1, 1)
            };

            return lgb;
        }

        /// <summary>
        /// Builds a two-stop gradient from c1 at offset1 to white at offset2. Outside that range
        /// the brush keeps the colour of the nearest stop. Example: offsets 0.2 and 0.8 give pure
        /// c1 on the left fifth and pure white on the right fifth.
        /// </summary>
        public static System.Windows.Media.LinearGradientBrush getLinearGradientBrush(System.Windows.Media.Color c1, double offset1, double offset2)
        {

            GradientStop g1 = new GradientStop();
            g1.Color = c1;
            g1.Offset = offset1;

            GradientStop g2 = new GradientStop();
            g2.Color = System.Windows.Media.Colors.White;
            g2.Offset = offset2;

            GradientStopCollection gs = new GradientStopCollection();
            gs.Add(g1);
            gs.Add(g2);

            LinearGradientBrush lgb = new LinearGradientBrush()
            {
                GradientStops = gs,
                StartPoint = new System.Windows.Point(0, 1),
                EndPoint = new System.Windows.Point(1, 1)
            };

            return lgb;
        }

        /// <summary>
        /// Builds a mirrored gradient: c at both ends and a flat band of cMitte between 0.4 and
        /// 0.6. The end stops lie at -0.1 and 1.1, outside the brush, so the visible edges are
        /// already tinted. At offset 0 the colour is 20 % of the way from c to cMitte, because 0.1
        /// of the 0.5 span is passed.
        /// </summary>
        public static System.Windows.Media.LinearGradientBrush getLinearGradientBrush(System.Windows.Media.Color c, System.Windows.Media.Color cMitte, bool rotate = false)
        {

            GradientStop g1 = new GradientStop();
            g1.Color = c;
            g1.Offset = -0.1;

            GradientStop g2 = new GradientStop();
            g2.Color = cMitte;
            g2.Offset = 0.4;

            GradientStop g3 = new GradientStop();
            g3.Color = cMitte;
            g3.Offset = 0.6;

            GradientStop g4 = new GradientStop();
            g4.Color = c;
            g4.Offset = 1.1;

            GradientStopCollection gs = new GradientStopCollection();
            gs.Add(g1);
            gs.Add(g2);
            gs.Add(g3);
            gs.Add(g4);

            LinearGradientBrush lgb = new LinearGradientBrush();
            lgb.GradientStops = gs;
            lgb.StartPoint = new System.Windows.Point(0, 1);
            lgb.EndPoint = new System.Windows.Point(1, 1);

            // rotate turns the axis from left-to-right into top-to-bottom, so the band of cMitte
            // runs horizontally across the shape.
            if (rotate)
            {
                lgb.StartPoint = new System.Windows.Point(0, 0);
                lgb.EndPoint = new System.Windows.Point(0, 1);
            }
            return lgb;
        }

        /// <summary>
        /// Starts the figure at the first point, which gives its first segment zero length. An
        /// empty collection starts at 0,0 and adds no segments, so nothing visible is drawn.
        /// </summary>
        public System.Windows.Shapes.Path DrawObject(FiPoPen pen, PointCollection points, object tag = null)
        {
            if (points.Count == 0)
                return DrawObject(pen, points, 0, 0, tag);
            else
                return DrawObject(pen, points, points[0].X, points[0].Y, tag);
        }

        /// <summary>
        /// x and y become the figure's StartPoint and every point becomes a line segment. When x,y
        /// differ from points[0], an extra segment runs from x,y to the first point. For a dotted
        /// pen with points, x and y are overridden with the first point. The figure is not marked
        /// closed, so a shape only closes when its last point equals the start.
        /// </summary>
        public System.Windows.Shapes.Path DrawObject(FiPoPen pen, PointCollection points, double x, double y, object tag = null)
        {
            PolyLineSegment poly = new PolyLineSegment();
            PathFigure sh = new PathFigure();
            // Smooth joins affect only how the corners between segments are stroked, not the
            // geometry.
            poly.IsSmoothJoin = true;
            bool v = sh.MayHaveCurves();
            for (int ii = 0; ii < points.Count; ii++)
            {
                poly.Points.Add(points[ii]);
            }

            //Dotted Linien vertragen keinen falschen Startpunkt
            if (pen.Dotted && points.Count > 0)
            {
                x = points[0].X;
                y = points[0].Y;
            }

            sh.StartPoint = new System.Windows.Point(x, y);

            sh.Segments.Add(poly);

            System.Windows.Media.PathGeometry geo = new System.Windows.Media.PathGeometry();
            geo.Figures.Add(sh);

            // The Path gets the pen's brushes and thickness, and the caller must still add it to a
            // panel to show it.
            System.Windows.Shapes.Path path = GetPath(pen, geo);
            path.Tag = tag;
            return path;

        }

        /// <summary>
        /// Measures the text with FormattedText in the current culture, left to right. The black
        /// brush is only required by the constructor and does not change the size. The result is in
        /// device-independent units.
        /// </summary>
        public static System.Windows.Size MeasureTextSize(string text, FontFamily fontFamily,
            FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch, double fontSize)
        {
            var formattedText = new FormattedText(
                text,
                System.Globalization.CultureInfo.CurrentCulture,
                System.Windows.FlowDirection.LeftToRight,
                new Typeface(fontFamily, fontStyle, fontWeight, fontStretch),
                fontSize,
                System.Windows.Media.Brushes.Black);

            return new System.Windows.Size(formattedText.Width, formattedText.Height);
        }

        /// <summary>
        /// The points run down the left edge, across the bottom, up the right edge and back along
        /// the top, starting from x,y, so the outline ends where it began. Example: x=10, y=20,
        /// width 30, height 5 gives the start (10,20), then (10,25), (40,25), (40,20) and (10,20).
        /// </summary>
        public System.Windows.Shapes.Path DrawRectangle(FiPoPen pen, double x, double y, double width, double height)
        {
            System.Windows.Media.PointCollection points = new System.Windows.Media.PointCollection();
            points.Add(new System.Windows.Point(x, y + height));
            points.Add(new System.Windows.Point(x + width, y + height));
            points.Add(new System.Windows.Point(x + width, y));
            points.Add(new System.Windows.Point(x, y));

            return DrawObject(pen, points, x, y);
        }

        /// <summary>
        /// Builds a two-point path that starts at the first point, so only the segment from the
        /// first to the second point has length.
        /// </summary>
        public System.Windows.Shapes.Path DrawLine(FiPoPen pen, double x1, double y1, double x2, double y2)
        {
            System.Windows.Media.PointCollection points = new System.Windows.Media.PointCollection();
            points.Add(new System.Windows.Point(x1, y1));
            points.Add(new System.Windows.Point(x2, y2));

            return DrawObject(pen, points, x1, y1);
        }

        public System.Windows.Shapes.Path DrawLine(FiPoPen pen, System.Windows.Point p1, System.Windows.Point p2)
        {
            System.Windows.Media.PointCollection points = new System.Windows.Media.PointCollection();
            points.Add(p1);
            points.Add(p2);

            return DrawObject(pen, points, p1.X, p1.Y);
        }

        #endregion

        #region private methods
        /// <summary>
        /// Both line ends get round caps. The fill is left null when the pen has no PenBackBrush.
        /// </summary>
        private System.Windows.Shapes.Path GetPath(FiPoPen pen, PathGeometry pathGeometry)
        {
            System.Windows.Shapes.Path path = new System.Windows.Shapes.Path();
            path.Stroke = pen.PenBrush;
            path.Fill = pen.PenBackBrush;
            path.StrokeThickness = pen.PenThickness;

            if (pen.Dotted)
            {
                // WPF measures dash values in multiples of the stroke thickness. With thickness
                // 0.5, a dash is 1 unit long and a gap 0.5.
                path.StrokeDashArray = new DoubleCollection(new List<double>() { 2, 1 });
            }

            path.StrokeEndLineCap = PenLineCap.Round;
            path.StrokeStartLineCap = PenLineCap.Round;

            path.Data = pathGeometry;

            return path;
        }

        #endregion

        #region Text
        /// <summary>
        /// Builds a TextBlock from the font settings and places it only through its Margin from
        /// GetPosition. The text is centred within its own box, and it is shown only once the
        /// caller adds it to a panel that applies Margin.
        /// </summary>
        public TextBlock DrawString(string s, FiPoFont ftn, double x, double y, DrawStringPositionH hPosi, DrawStringPositionV vPosi)
        {
            // NaN or infinite coordinates are replaced by 0 before they reach the margin.
            if ((double.IsNaN(x)) || (double.IsInfinity(x)))
                x = 0;
            if ((double.IsNaN(y)) || (double.IsInfinity(y)))
                y = 0;

            TextBlock tb = new TextBlock()
            {
                Text = s,
                TextAlignment = System.Windows.TextAlignment.Center,
                FontSize = ftn.FoSize,
                FontFamily = new System.Windows.Media.FontFamily(ftn.FoName),
                FontWeight = ftn.FoWeight,
                FontStyle = ftn.FoStyle,
                Foreground = ftn.FoForeground
            };

            tb.Margin = GetPosition(tb, x, y, hPosi, vPosi);
            return tb;
        }

        /// <summary>
        /// Works like the other DrawString, but the text wraps at the given width, so long strings
        /// grow downward rather than sideways.
        /// </summary>
        public TextBlock DrawString(string s, FiPoFont ftn, double x, double y, double width, DrawStringPositionH hPosi, DrawStringPositionV vPosi)
        {
            if ((double.IsNaN(x)) || (double.IsInfinity(x)))
                x = 0;
            if ((double.IsNaN(y)) || (double.IsInfinity(y)))
                y = 0;

            TextBlock tb = new TextBlock()
            {
                Text = s,
                TextAlignment = System.Windows.TextAlignment.Center,
                FontSize = ftn.FoSize,
                FontFamily = new System.Windows.Media.FontFamily(ftn.FoName),
                FontWeight = ftn.FoWeight,
                FontStyle = ftn.FoStyle,
                Foreground = ftn.FoForeground,
                TextWrapping = TextWrapping.Wrap,
                Width = width
            };

            tb.Margin = GetPosition(tb, x, y, hPosi, vPosi, width);
            return tb;
        }

        /// <summary>
        /// Computes a top-left Margin that places the element relative to the anchor x,y. Any enum
        /// value not listed in a switch leaves that offset at 0.
        /// </summary>
        public static Thickness GetPosition(System.Windows.FrameworkElement tb, double x, double y, DrawStringPositionH hPosi, DrawStringPositionV vPosi, double width = 0)
        {
            double xpos = 0;
            double ypos = 0;
            double calcHeight = 0;

            // The offsets below use ActualWidth and ActualHeight as they stand after this Arrange
            // call.
            tb.Arrange(new Rect());
            // The width argument is overwritten here, so the offsets always use the width the
            // element reports.
            width = tb.ActualWidth;
            calcHeight = tb.ActualHeight;

            // Left places the text left of x, with its right edge at x. Right places it starting
            // at x, and Center puts x in its middle. Example: x=100 and width 40 give 80 for
            // Center, 60 for Left and 100 for Right.
            switch (hPosi)
            {
                case DrawStringPositionH.Center:
                    xpos = x - (width / 2);
                    break;
                case DrawStringPositionH.Left:
                    xpos = x - width;
                    break;
                case DrawStringPositionH.Right:
                    xpos = x;
                    break;
            }

            // Top places the text above y, with its bottom at y, and Button places it starting at
            // y. Center puts y in its middle. Example: y=50 and height 16 give 42 for Center, 34
            // for Top and 50 for Button.
            switch (vPosi)
            {
                case DrawStringPositionV.Center:
                    ypos = y - (calcHeight / 2);
                    break;
                case DrawStringPositionV.Top:
                    ypos = y - calcHeight;
                    break;
                case DrawStringPositionV.Button:
                    ypos = y;
                    break;
            }

            return new Thickness(xpos, ypos, 0, 0);
        }
        #endregion
    }

    /// <summary>
    /// Holds the font settings DrawString copies onto each TextBlock. The defaults are Arial, size
    /// 8, normal weight and style, and a black foreground. Constructors without a colour keep that
    /// black brush.
    /// </summary>
    public sealed class FiPoFont
    {
        public string FoName = "Arial";                                                                // Font-Name
        public double FoSize = 8;                                                                      // Font-Size
        public System.Windows.FontWeight FoWeight = System.Windows.FontWeights.Normal;                // Font-Weight
        public System.Windows.FontStyle FoStyle = System.Windows.FontStyles.Normal;                   // Font-Style
        public System.Windows.Media.Brush FoForeground = new SolidColorBrush(System.Windows.Media.Colors.Black);    // Font-Color
        public FiPoFont(string name, double size, System.Windows.FontWeight weight)
        {
            FoName = name;
            FoSize = size;
            FoStyle = System.Windows.FontStyles.Normal;
            FoWeight = weight;
        }
        public FiPoFont(string name, double size)
        {
            FoName = name;
            FoSize = size;
            FoStyle = System.Windows.FontStyles.Normal;
            FoWeight = System.Windows.FontWeights.Normal;
        }
        /// <summary>
        /// The brush is stored by reference, so later changes to it also show in this font.
        /// </summary>
        public FiPoFont(string name, double size, System.Windows.Media.Brush foForeground)
        {
            FoName = name;
            FoSize = size;
            FoStyle = System.Windows.FontStyles.Normal;
            FoWeight = System.Windows.FontWeights.Normal;
            FoForeground = foForeground;
        }

        public FiPoFont(string name, double size, System.Windows.Media.Color color)
        {
            FoName = name;
            FoSize = size;
            FoStyle = System.Windows.FontStyles.Normal;
            FoWeight = System.Windows.FontWeights.Normal;
            FoForeground = new SolidColorBrush(color);
        }

        public FiPoFont(string name, double size, System.Windows.Media.Color color, System.Windows.FontWeight weight)
        {
            FoName = name;
            FoSize = size;
            FoStyle = System.Windows.FontStyles.Normal;
            FoWeight = weight;
            FoForeground = new SolidColorBrush(color);
        }

        public FiPoFont(string name, double size, FinanzplanerWPF.Common.Hilfsklassen.fpColor color, System.Windows.FontWeight weight)
        {
            FoName = name;
            FoSize = size;
            FoStyle = System.Windows.FontStyles.Normal;
            FoWeight = weight;
            FoForeground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B));
        }
    }
}
