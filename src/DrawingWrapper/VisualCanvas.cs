/*
 * A WPF element that records drawing calls as separate DrawingVisual children and exposes them
 * through GetVisualChild and VisualChildrenCount. Each Draw method renders one shape into a new
 * visual, assigns the currently accumulated transform and appends the visual, so later calls draw
 * on top. PushTransform extends that transform for all following calls. There is no pop; only
 * ClearVisuals resets the transform, together with the children.
 */
using PdfSharp.Drawing;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using PdfSharp.Pdf;
using System.Globalization;

namespace DrawingWrapper
{
    public sealed class VisualCanvas : FrameworkElement
    {
        private VisualCollection visuals;

        /// <summary>
        /// Null until the first push; the same object is shared by every visual drawn until the
        /// next push.
        /// </summary>
        private Transform pushedTransform;

        public VisualCanvas()
        {
            visuals = new VisualCollection(this);
        }

        public void ClearVisuals()
        {
            visuals.Clear();
            pushedTransform = null;
        }

        protected override Visual GetVisualChild(int index)
        {
            return visuals[index];
        }

        protected override int VisualChildrenCount
        {
            get
            {
                return visuals.Count;
            }
        }

        public void DrawLine(Pen pen, Point p1, Point p2)
        {
            DrawingVisual dv = new DrawingVisual();

            using (DrawingContext cc = dv.RenderOpen())
            {
                cc.DrawLine(pen, p1, p2);
            }

            // Assigned at drawing time, so a later PushTransform does not move visuals already
            // added.
            dv.Transform = pushedTransform;
            visuals.Add(dv);
        }

        /// <summary>
        /// The visual added here holds only a PushTransform and no drawing; later output is moved
        /// through pushedTransform.
        /// </summary>
        public void PushTransform(Transform trans)
        {
            DrawingVisual dv = new DrawingVisual();

            using (DrawingContext cc = dv.RenderOpen())
            {
                cc.PushTransform(trans);
            }

            visuals.Add(dv);

            if (pushedTransform == null)
            {
                pushedTransform = trans;
            }
            else
            {
                // TransformGroup applies its children in order, so the newest transform acts first
                // and the older ones after it. Example: push a 10-unit X translation, then a scale
                // of 2; point (1,0) becomes (2,0), then (12,0).
                TransformGroup group = new TransformGroup();
                group.Children.Add(trans);
                group.Children.Add(pushedTransform);
                pushedTransform = group;
            }
        }

        /// <summary>
        /// Throws for an empty point collection, because the start point reads the first point. The
        /// figure is not marked closed, so the outline returns to the start only if the last point
        /// repeats the first; the fill covers the enclosed area either way.
        /// </summary>
        public void DrawPolygon(Brush b, Pen pen, PointCollection pc)
        {
            DrawingVisual dv = new DrawingVisual();

            using (DrawingContext cc = dv.RenderOpen())
            {
                PolyLineSegment segment = new PolyLineSegment();

                for (int i = 0; i < pc.Count; i++)
                {
                    segment.Points.Add(pc[i]);
                }

                PathFigure pf = new PathFigure();
                pf.StartPoint = new Point(segment.Points[0].X, segment.Points[0].Y);
                pf.Segments.Add(segment);
                PathGeometry pg = new PathGeometry();
                pg.Figures.Add(pf);

                cc.DrawGeometry(b, pen, pg);
            }

            dv.Transform = pushedTransform;
            visuals.Add(dv);
        }

        public void DrawRectangle(Pen pen, Rect r, Brush brush)
        {
            DrawingVisual dv = new DrawingVisual();

            using (DrawingContext cc = dv.RenderOpen())
            {
                cc.DrawRectangle(brush, pen, r);
            }

            dv.Transform = pushedTransform;
            visuals.Add(dv);
        }

        public void DrawRoundedRectangle(Pen pen, Rect r, Brush brush, double rX, double rY)
        {
            DrawingVisual dv = new DrawingVisual();

            using (DrawingContext cc = dv.RenderOpen())
            {
                cc.DrawRoundedRectangle(brush, pen, r, rX, rY);
            }

            dv.Transform = pushedTransform;
            visuals.Add(dv);
        }

        public void DrawEllipse(Pen pen, Point center, double rX, double rY, Brush bg = null)
        {
            // A null background becomes a transparent fill, so only the outline shows.
            if(bg == null) bg = Brushes.Transparent;

            DrawingVisual dv = new DrawingVisual();

            using (DrawingContext cc = dv.RenderOpen())
            {
                cc.DrawEllipse(bg, pen, center, rX, rY);
            }

            dv.Transform = pushedTransform;
            visuals.Add(dv);
        }

        public void DrawPie(Rect rect, double startangle, double sweepangle, System.Windows.Media.Color c1, System.Windows.Media.Color c2, bool isDonut)
        {
            DrawingVisual dv = new DrawingVisual();

            using (DrawingContext cc = dv.RenderOpen())
            {
                DrawPiePiece(cc, rect, startangle, sweepangle, c1, c2, isDonut);
            }

            dv.Transform = pushedTransform;
            visuals.Add(dv);
        }

        public void DrawImage(ImageSource source, Rect r)
        {
            DrawingVisual dv = new DrawingVisual();

            using (DrawingContext cc = dv.RenderOpen())
            {
                cc.DrawImage(source, r);
            }

            dv.Transform = pushedTransform;
            visuals.Add(dv);
        }

        /// <summary>
        /// Horizontally, Left puts the text's right edge at origin.X. Center centers the text on
        /// origin.X, or within origin.X to origin.X + w when w is non-zero, and other values keep
        /// origin.X as the left edge. Vertical alignment works the same way with h, where Top puts
        /// the text's bottom at origin.Y.
        /// </summary>
        public void DrawString(string text, System.Drawing.Font f, System.Windows.Media.SolidColorBrush sbrush, Point origin, double w, double h, TextAlignment ta, VerticalAlignment vaign, HorizontalAlignment halign, double angle)
        {
            DrawingVisual dv = new DrawingVisual();

            using (DrawingContext cc = dv.RenderOpen())
            {
                // Only the family name of f is used for the typeface; f.Size becomes the WPF em
                // size.
                var st = new FormattedText(textToFormat: text, culture: CultureInfo.GetCultureInfo("de-de"), flowDirection: FlowDirection.LeftToRight,
                typeface: new Typeface(f.Name), emSize: f.Size, foreground: sbrush)
                { TextAlignment = ta, MaxTextWidth = w };

                // The styles are set before the alignment offsets below, so these use the styled
                // text's size.
                if (f.Underline)
                    st.SetTextDecorations(TextDecorations.Underline);

                if (f.Bold)
                    st.SetFontWeight(FontWeights.Bold);

                if (f.Italic)
                    st.SetFontStyle(FontStyles.Italic);

                if (halign == HorizontalAlignment.Left) origin.X -= st.Width;
                else if (halign == HorizontalAlignment.Center)
                {
                    // Example: w = 100, a 40-wide text and origin.X = 10 give 10 + 50 - 20 = 40.
                    if (w != 0)
                    {
                        origin.X += w / 2;
                        origin.X -= st.Width / 2;
                    }
                    else
                    {
                        origin.X -= st.Width / 2;
                    }
                }

                if (vaign == VerticalAlignment.Top) origin.Y -= st.Height;
                else if (vaign == VerticalAlignment.Center)
                {
                    if (h != 0)
                    {
                        origin.Y += h / 2;
                        origin.Y -= st.Height / 2;
                    }
                    else
                    {
                        origin.Y -= st.Height / 2;
                    }
                }

                if (angle != 0)
                {
                    // Rotates by angle degrees about the text's center after alignment, pushed on
                    // this visual's context only.
                    RotateTransform r = new RotateTransform(angle);
                    r.CenterX = origin.X + st.Width / 2;
                    r.CenterY = origin.Y + st.Height / 2;

                    cc.PushTransform(r);
                }

                cc.DrawText(st, origin);
            }

            dv.Transform = pushedTransform;
            visuals.Add(dv);
        }

        /// <summary>
        /// Angles are in degrees, and the arc is sampled every 0.1 degree, stopping below
        /// startAngle + beta. Only rect.Width is used, as the diameter. Without isDonut the radius
        /// is width/2 - 10 and the tip sits 5 units from the center along the slice's middle angle;
        /// with isDonut the radius is width/2 and the tip is the center.
        /// </summary>
        private void DrawPiePiece(DrawingContext cc, Rect rect, double startAngle, double beta, System.Windows.Media.Color c1, System.Windows.Media.Color c2, bool isDonut)
        {
            double r = 5;
            double durchmesser = rect.Width;
            double radius = durchmesser / 2 - r - 5; ;
            double innerRadius = 5;
            double x = rect.X;
            double y = rect.Y;
            double tempX = durchmesser / 2 + x;
            double tempY = durchmesser / 2 + y;

            if (isDonut)
            {
                radius = durchmesser / 2;
                innerRadius = 0;
            }

            Canvas canvas = new Canvas();
            canvas.Width = durchmesser;
            canvas.Height = durchmesser;


            RadialGradientBrush br = new RadialGradientBrush();
            // With stops at -0.5 and 1.0, the brush center is already a third of the way from c1
            // to c2.
            br.GradientStops.Add(new GradientStop(c1, -0.5d));
            br.GradientStops.Add(new GradientStop(c2, 1.0d));
            br.Freeze();

            PointCollection points = new PointCollection();
            // Equals startAngle + beta/2, the slice's middle: start 30 and sweep 60 give 60
            // degrees.
            double shift = (beta / 2) - (startAngle * -1);

            var alpha = System.Math.PI * shift / 180;
            // tempX and tempY become the tip, and the arc points are placed around the tip rather
            // than the rectangle center, so the 5-unit offset shifts the whole slice outward.
            tempX = x + durchmesser / 2 + innerRadius * System.Math.Cos(alpha);
            tempY = y + durchmesser / 2 + innerRadius * System.Math.Sin(alpha);

            points.Add(new Point(tempX, tempY));

            for (double angle = startAngle; angle < startAngle + beta; angle += 0.1)
            {
                Point point = new Point();

                point.X = tempX + radius * System.Math.Cos(angle * System.Math.PI / 180);
                point.Y = tempY + radius * System.Math.Sin(angle * System.Math.PI / 180);

                points.Add(point);
            }

            points.Add(new Point(points[0].X, points[0].Y));
            PolyLineSegment segment = new PolyLineSegment();
            PathFigure pf = new PathFigure();

            for (int i = 0; i < points.Count; i++)
            {
                segment.Points.Add(points[i]);
            }

            pf.StartPoint = new Point(segment.Points[0].X, segment.Points[0].Y);
            pf.Segments.Add(segment);
            PathGeometry pg = new PathGeometry();
            pg.Figures.Add(pf);


            // With isDonut the outline pen is c1, otherwise black; both pens are 1 unit wide.
            if (isDonut)
            {
                Pen myPen = new Pen(new SolidColorBrush(c1), 1.0);

                cc.DrawGeometry(br, myPen, pg);
            }
            else
            {
                cc.DrawGeometry(br, new Pen(Brushes.Black, 1.0), pg);
            }
        }
    }
}
