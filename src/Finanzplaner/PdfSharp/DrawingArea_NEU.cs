/*
 * Maps drawing calls given in a virtual coordinate system onto a fixed rectangle of a page and
 * passes them to a shared PdfCentimeterDrawer_NEU, which holds the pen, fill, font and text colour
 * state. DrawingArea_NEU scales each point by per-axis factors from SetVirtualSize and shifts it
 * by the rectangle's top-left corner. In bottom_top orientation it also flips y, so virtual y
 * grows upward. Text heights and line breaks are measured through the drawer with its current
 * font. DreiD_Rect and DreiD_DrawingArea_NEU add an oblique 3D projection, in which depth z shifts
 * a point left and down before it reaches an inner DrawingArea_NEU.
 */
using System;
using System.Collections.Generic;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using DrawingWrapper;
using Finanzplaner.PdfSharp;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Each instance keeps one fixed target rectangle, but several instances can share one drawer,
    /// so colour, pen, font and dash settings changed here are seen by every area using that
    /// drawer.
    /// </summary>
    public class DrawingArea_NEU
    {
        /// <summary>
        /// SetTextAlignment maps this onto the line alignment of the format used by DrawText.
        /// </summary>
        public enum VAlignment
        {
            top,
            center,
            bottom
        }

        /// <summary>
        /// SetTextAlignment maps this onto the horizontal alignment of the format used by DrawText.
        /// </summary>
        public enum HAlignment
        {
            left,
            center,
            right
        }

        /// <summary>
        /// With bottom_top, virtual y grows upward from the rectangle's bottom edge; with
        /// top_bottom it keeps the page direction and grows downward from the top edge.
        /// </summary>
        public enum eOrientation
        {
            top_bottom,
            bottom_top
        }

        public XRect GetRect()
        {
            return _rect;
        }

        /// <summary>
        /// Set only in the constructor; every position conversion offsets from its Left and Top.
        /// </summary>
        readonly XRect _rect;
        PdfCentimeterDrawer_NEU _drawer;

        /// <summary>
        /// Only DrawText uses this format; the text block methods pass XStringFormats.TopLeft and
        /// _paragraph_alignment instead.
        /// </summary>
        XStringFormat _string_format = new XStringFormat();
        XParagraphAlignment _paragraph_alignment = XParagraphAlignment.Left;

        /// <summary>
        /// Real units per virtual unit on each axis, set by SetVirtualSize; a rectangle 10 wide
        /// with virtual width 100 gives _scale_x 0.1. They are public because DreiD_DrawingArea_NEU
        /// reads them.
        /// </summary>
        public double _scale_x; //wenn xrect.width / dieser wert = X
        public double _scale_y; // # real_y / _scale_y = virtual_y_distance

        public eOrientation Orientation;

        /// <summary>
        /// The initial virtual size equals the real size, so both scales start at 1 and virtual
        /// coordinates are real offsets inside the rectangle until SetVirtualSize is called again.
        /// </summary>
        public DrawingArea_NEU(XRect rect, PdfCentimeterDrawer_NEU drawer, eOrientation orientation = eOrientation.bottom_top)
        {
            _rect = rect;
            _drawer = drawer;
            Orientation = orientation;

            SetVirtualSize(rect.Width, rect.Height);
        }

        public double GetRealHeight() { return _rect.Height; }
        public double GetRealWidth() { return _rect.Width; }



        public PdfCentimeterDrawer_NEU GetDrawer()
        {
            return _drawer;
        }


        /// <summary>
        /// Divides the real size by the requested virtual size. With flip set the roles cross: the
        /// virtual height spans the real width and the virtual width spans the real height. A zero
        /// argument gives an infinite or NaN scale, because double division does not throw.
        /// </summary>
        public void SetVirtualSize(double width, double heigth, bool flip = false)
        {
            if (!flip)
            {
                _scale_x = _rect.Width / width;
                _scale_y = _rect.Height / heigth;
            }
            else
            {
                _scale_x = _rect.Width / heigth; ;
                _scale_y = _rect.Height / width;
            }
        }



        /// <summary>
        /// Scales first, then offsets, so x becomes Left + x * _scale_x. In bottom_top mode y is
        /// mirrored inside the rectangle before Top is added. Example with Left 2, Top 3, Height 8,
        /// _scale_x 0.1 and _scale_y 0.2: virtual (50, 10) scales to (5, 2), giving x 7 and y 8 - 2
        /// + 3 = 9; top_bottom would give y 5.
        /// </summary>
        public void AdjustPoint(ref XPoint p)
        {
            var xdiff = _rect.Left;
            var ydiff = _rect.Top;
            p.X *= _scale_x;
            p.Y *= _scale_y;
            p.X += xdiff;
            if (Orientation == eOrientation.bottom_top)
            {
                p.Y = _rect.Height - p.Y;
                p.Y += ydiff;
            }
            else
            {
                p.Y += ydiff;
            }
        }



        /// <summary>
        /// Only two opposite corners are transformed, and the rectangle is then rebuilt from both
        /// points. When bottom_top mirrors y, the corners trade vertical places, and the result
        /// still spans them. This works because the mapping is an axis-aligned scale and shift.
        /// </summary>
        void AdjustRect(ref XRect rect)
        {
            XPoint p1 = new XPoint();
            XPoint p2 = new XPoint();

            p1 = rect.TopLeft;
            p2 = rect.BottomRight;

            AdjustPoint(ref p1);
            AdjustPoint(ref p2);

            rect = new XRect(p1, p2); ;
        }

        /// <summary>
        /// These four conversions apply only the scale, not the offset or the y flip, so they suit
        /// widths, heights and distances rather than positions.
        /// </summary>
        public double real_y_distance_to_virtual_y_distance(double distance)
        {
            return distance / _scale_y;
        }

        public double real_x_distance_to_virtual_x_distance(double distance)
        {
            return distance / _scale_x;
        }

        public double virtual_y_distance_to_real_y_distance(double distance)
        {
            return distance * _scale_y;
        }

        public double virtual_x_distance_to_real_x_distance(double distance)
        {
            return distance * _scale_x;
        }



        public void DrawFilledRect(XRect rect, XLinearGradientMode mode = XLinearGradientMode.Vertical)
        {
            AdjustRect(ref rect);
            _drawer.DrawFilledRectangle(rect, mode);
        }

        /// <summary>
        /// First fills the whole rectangle with a horizontal gradient, then covers it with two
        /// halves split at the horizontal middle. The left half keeps the current colour order and
        /// the right half is drawn after FlipColors, so the two gradients run in opposite
        /// directions. The second FlipColors restores the order of FillColor and FillColor2, but
        /// leaves the pen colour equal to the first fill colour.
        /// </summary>
        public void DrawFilledRectDoubleFade(XRect rect)
        {
            var r = rect;
            AdjustRect(ref r);
            _drawer.DrawFilledRectangle(r, XLinearGradientMode.Horizontal);

            // The halves are built from the virtual rect parameter, not from r, so each one passes
            // through AdjustRect exactly once.
            XPoint p1, p2;
            p1 = rect.BottomLeft;
            p2 = new XPoint(rect.Right - rect.Width / 2.0, rect.Top);
            r = new XRect(p1, p2);
            AdjustRect(ref r);
            _drawer.DrawFilledRectangle(r, XLinearGradientMode.Horizontal);
            FlipColors();

            p1 = new XPoint(rect.Right - rect.Width / 2.0, rect.Bottom);
            p2 = rect.TopRight;
            var rend = new XRect(p1, p2);
            AdjustRect(ref rend);
            _drawer.DrawFilledRectangle(rend, XLinearGradientMode.Horizontal);
            FlipColors();
        }

        public void DrawBorderedRect(XRect rect, XLinearGradientMode mode = XLinearGradientMode.Vertical)
        {
            AdjustRect(ref rect);
            _drawer.DrawBorderedRectangle(rect);
        }

        public void DrawYposMatrixTextblock(XRect rect, XLinearGradientMode mode, XColor shadowcolor, bool withShadow)
        {
            AdjustRect(ref rect);
            _drawer.DrawYposMatrixTextblock(rect, "", shadowcolor, withShadow);
        }

        public void DrawBorderedFilledRect(XRect rect)
        {
            AdjustRect(ref rect);
            _drawer.DrawBorderedFilledRectangle(rect);
        }

        public void DrawEllipse(XRect rect)
        {
            AdjustRect(ref rect);
            _drawer.DrawEllipse(rect);
        }

        /// <summary>
        /// The colour is stored on the shared drawer and stays in effect for later text.
        /// </summary>
        public void DrawText(XPoint p, string s, XColor textcolor)
        {
            _drawer.TextColor = textcolor;
            DrawText(p, s);
        }

        /// <summary>
        /// Only the anchor point is transformed; the string format decides how the text sits
        /// relative to it.
        /// </summary>
        public void DrawText(XPoint p, string s)
        {
            AdjustPoint(ref p);
            _drawer.DrawText(p, s, _string_format);
        }

        public XColor TextColor { get => _drawer.TextColor; set => _drawer.TextColor = value; }

        /// <summary>
        /// _y_offset is subtracted after conversion, so it is in real units and a positive value
        /// moves the block up the page; zero skips the rebuild. Paragraph alignment comes from the
        /// last SetParagraphAlignment call.
        /// </summary>
        public void DrawTextBlock(XRect rect, string s, double _y_offset = 0, double LineHeightFactor = 1)
        {
            AdjustRect(ref rect);
            if(_y_offset != 0)
            {
                var top = new XPoint(rect.Left, rect.Top - _y_offset);
                var bot = new XPoint(rect.Right, rect.Bottom - _y_offset);
                rect = new XRect(top, bot);
            }
            _drawer.DrawSimpleTextblock(rect, s, XStringFormats.TopLeft, _paragraph_alignment, LineHeightFactor);
        }

        /// <summary>
        /// Same as DrawTextBlock, but paragraphs are always centred and _paragraph_alignment is
        /// ignored.
        /// </summary>
        public void DrawCenteredTextBlock(XRect rect, string s, double _y_offset = 0, double LineHeightFactor = 1)
        {
            AdjustRect(ref rect);
            if (_y_offset != 0)
            {
                var top = new XPoint(rect.Left, rect.Top - _y_offset);
                var bot = new XPoint(rect.Right, rect.Bottom - _y_offset);
                rect = new XRect(top, bot);
            }
            _drawer.DrawSimpleTextblock(rect, s, XStringFormats.TopLeft, XParagraphAlignment.Center, LineHeightFactor);
        }


        /// <summary>
        /// Only the anchor is transformed, and factor is passed on unchanged, so the virtual scale
        /// is not applied to the image factor.
        /// </summary>
        public void DrawImage(FpImage img, XPoint p, double factor = 1)
        {
            AdjustPoint(ref p);
            _drawer.DrawImage(img, p.X, p.Y, factor);
        }

        /// <summary>
        /// Builds a rectangle centred on the vertical middle of rect, with a height that follows
        /// the measured text instead of rect.Height. The text height and the height of one line
        /// (measured with "X") use the real width. Half a line is subtracted, and the result is
        /// converted to virtual units and halved to give the half-height. Example with _scale_y
        /// 0.5, text height 3 and line height 1: (3 - 0.5) / 0.5 / 2 = 2.5, so the block spans mid
        /// - 2.5 to mid + 2.5. The paragraph alignment set here stays on the area afterwards.
        /// </summary>
        public void DrawVCenteredTextBlock(XRect rect, string s, XParagraphAlignment paragraph_alignment = XParagraphAlignment.Center)
        {
            var mid = rect.Top + rect.Height / 2;
            var rect_height = get_required_height(s, virtual_x_distance_to_real_x_distance(rect.Width));
            var _font_size_height = get_required_height("X", virtual_x_distance_to_real_x_distance(rect.Width));
            double new_rect_height = (rect_height - _font_size_height * 0.5) / _scale_y / 2 ;

            var rect_corrected = new XRect(
                new XPoint(rect.Left, mid - new_rect_height),
                new XPoint(rect.Right, mid + new_rect_height)
                );

            SetParagraphAlignment(paragraph_alignment);
            DrawTextBlock(rect_corrected, s);
        }

        /// <summary>
        /// This variant measures with the virtual width as passed, without converting it to real
        /// units, and uses a quarter of the converted text height as the half-height.
        /// </summary>
        public void DrawVCenteredTextBlockNeu2Funzt(XRect rect, string s, XParagraphAlignment paragraph_alignment = XParagraphAlignment.Center)
        {
            var mid = rect.Top + rect.Height / 2;
            var requi_height = get_required_height(s, rect.Width);
            var new_rect_height = requi_height / (_scale_y);
            new_rect_height = new_rect_height / 4;

            var rect_corrected = new XRect(
                new XPoint(rect.Left, mid - new_rect_height),
                new XPoint(rect.Right, mid + new_rect_height)
                );

            SetParagraphAlignment(paragraph_alignment);
            DrawTextBlock(rect_corrected, s);
        }

        /// <summary>
        /// This variant skips the final halving used in DrawVCenteredTextBlock, so the block is
        /// twice as tall around the same middle.
        /// </summary>
        public void DrawVCenteredTextBlockNeu(XRect rect, string s, XParagraphAlignment paragraph_alignment = XParagraphAlignment.Center)
        {
            var mid = rect.Top + rect.Height / 2;
            var rect_height = get_required_height(s, virtual_x_distance_to_real_x_distance(rect.Width));
            var _font_size_height = get_required_height("X", virtual_x_distance_to_real_x_distance(rect.Width));
            double new_rect_height = (rect_height - _font_size_height * 0.5) / _scale_y / 1;

            var rect_corrected = new XRect(
                new XPoint(rect.Left, mid - new_rect_height ),
                new XPoint(rect.Right, mid  + new_rect_height)
                );

            SetParagraphAlignment(paragraph_alignment);
            DrawTextBlock(rect_corrected, s);
        }

        public void DrawLine(XPoint p1, XPoint p2)
        {
            AdjustPoint(ref p1);
            AdjustPoint(ref p2);
            _drawer.DrawLine(p1, p2);
        }

        /// <summary>
        /// Changes the shared pen thickness for this one line, then puts the previous value back.
        /// </summary>
        public void DrawLine(XPoint p1, XPoint p2, double pen_thickness)
        {
            var orig = GetDrawer().PenThickness;
            GetDrawer().PenThickness = pen_thickness;
            DrawLine(p1, p2);
            GetDrawer().PenThickness = orig;
        }

        public void SetDrawerPenThickness(double value)
        {
            _drawer.PenThickness = value;
        }

        /// <summary>
        /// Converts every point to real coordinates in place. The caller's list is changed, so
        /// passing the same list again would transform it twice.
        /// </summary>
        public void CalcPoints(List<XPoint> points)
        {
            for (int i = 0; i < points.Count; i++)
            {
                var p = points[i];
                AdjustPoint(ref p);
                points[i] = p;
            }
        }

        /// <summary>
        /// As in CalcPoints, the conversion writes back into the caller's list before the drawer
        /// receives it.
        /// </summary>
        public void DrawLines(List<XPoint> points)
        {
            for (int i = 0; i < points.Count; i++)
            {
                var p = points[i];
                AdjustPoint(ref p);
                points[i] = p;
            }
            _drawer.DrawLines(points);
        }

        /// <summary>
        /// The dash style is switched only for this call and restored afterwards.
        /// </summary>
        public void DrawDottetLines(List<XPoint> points)
        {
            var orig = _drawer.PenDashStyle;

            _drawer.PenDashStyle = XDashStyle.Dash;
            DrawLines(points);

            _drawer.PenDashStyle = orig;
        }

        /// <summary>
        /// This also rewrites the caller's list in place with real coordinates.
        /// </summary>
        public void DrawPoints(List<XPoint> points, XColor color)
        {
            for (int i = 0; i < points.Count; i++)
            {
                var p = points[i];
                AdjustPoint(ref p);
                points[i] = p;
            }
            _drawer.DrawPoints(points, color);
        }
        /// <summary>
        /// Empty input is logged and ignored. The drawer gets the first converted point as position
        /// and the x distance from the first to the last point as width, which is negative if the
        /// last point lies to the left. The height is the largest converted y, counted from 0
        /// rather than from the smallest y. If width or height is zero nothing is drawn, although
        /// the list has already been converted.
        /// </summary>
        public void DrawPoligon(List<XPoint> points)
        {
            if (points.Count == 0)
            {
                Console.WriteLine("Fehler: Keine Punkte zum zeichnen von Poligon vorhanden!");
                return;
            }

            var max_y = 0d;

            for (int i = 0; i < points.Count; i++)
            {
                var p = points[i];
                AdjustPoint(ref p);
                points[i] = p;
                if (p.Y > max_y)
                    max_y = p.Y;
            }
           

            var x = points[0].X;
            var y = points[0].Y;
            var width = points[points.Count - 1].X - points[0].X;
            var height = max_y;

            if (height == 0 || width == 0)
                return;

            _drawer.DrawPolygon(x, y, width, height, points);
        }


        /// <summary>
        /// Uses the same extent calculation and early returns as DrawPoligon, then hands the result
        /// to the drawer's closed-curve routine.
        /// </summary>
        public void DrawClosedCurve(List<XPoint> points)
        {
            if (points.Count == 0)
            {
                Console.WriteLine("Fehler: Keine Punkte zum zeichnen von Poligon vorhanden!");
                return;
            }
            double max_y = 0d;

            for (int i = 0; i < points.Count; i++)
            {
                var p = points[i];
                AdjustPoint(ref p);
                points[i] = p;
                if (p.Y > max_y)
                    max_y = p.Y;
            }


            var x = points[0].X;
            var y = points[0].Y;
            var width = points[points.Count - 1].X - points[0].X;
            var height = max_y;

            if (height == 0 || width == 0)
                return; 

            _drawer.DrawClosedCurve(x, y, width, height, points);
        }

        /// <summary>
        /// Converts the points in place, then derives a bounding box from maxima and minima that
        /// all start at 0. Nothing is drawn when the box has no width or height, and empty input
        /// returns silently.
        /// </summary>
        public void DrawPoligonRewrite(List<XPoint> points)
        {
            if (points.Count == 0)
            { 
                return;
            }
            var max_y = 0d;
            var min_y = 0d;
            var max_x = 0d;
            var min_x = 0d;

            for (int i = 0; i < points.Count; i++)
            {
                var p = points[i];
                AdjustPoint(ref p);
                points[i] = p;
            }

            foreach (var p in points)
            {
                if (p.Y > max_y)
                    max_y = p.Y;
                if(p.X > max_x)
                    max_x = p.X;
                if (p.Y < min_y)
                    min_y = p.Y;
                if (p.Y < min_y)
                    min_y = p.Y;
            }


            var x = min_x;
            var y = min_y;
            var width = max_x - min_x;
            var height = max_y - min_y;

            if (height == 0 || width == 0)
                return;

            _drawer.DrawPolygon(x, y, width, height, points);
        }

        /// <summary>
        /// This affects only DrawText, through _string_format; the text block methods ignore it.
        /// </summary>
        public void SetTextAlignment(VAlignment v_align, HAlignment h_align)
        {
            switch (v_align)
            {
                case VAlignment.top:
                    _string_format.LineAlignment = XLineAlignment.Near;
                    break;
                case VAlignment.center:
                    _string_format.LineAlignment = XLineAlignment.Center;
                    break;
                case VAlignment.bottom:
                    _string_format.LineAlignment = XLineAlignment.Far;
                    break;
            }

            switch (h_align)
            {
                case HAlignment.left:
                    _string_format.Alignment = XStringAlignment.Near;
                    break;
                case HAlignment.center:
                    _string_format.Alignment = XStringAlignment.Center;
                    break;
                case HAlignment.right:
                    _string_format.Alignment = XStringAlignment.Far;
                    break;
            }
        }

        /// <summary>
        /// DrawTextBlock reads the stored value; DrawVCenteredTextBlock and its variants overwrite
        /// it.
        /// </summary>
        public void SetParagraphAlignment(XParagraphAlignment align)
        {
            _paragraph_alignment = align;
        }

        /// <summary>
        /// Replaces the shared drawer's font with Arial at this size, for every area that uses this
        /// drawer.
        /// </summary>
        public void SetTextSize(int size)
        {
            _drawer.TextFont = new XFont("Arial", size);
        }

        public void SetFont(XFont font)
        {
            _drawer.TextFont = font;
        }

        public XColor PenColor { get => _drawer.PenColor; set => _drawer.PenColor = value; }

        /// <summary>
        /// The pen and first fill take the colour, and the second fill is a darker shade with each
        /// RGB channel scaled by 0.9. Alpha is multiplied by 255, treating XColor.A as a fraction
        /// from 0 to 1. Convert.ToInt32 rounds halves to even, so 255 gives 229.5, which becomes
        /// 230, while 200 becomes 180.
        /// </summary>
        public void ChangeColor(XColor color)
        {
            _drawer.PenColor = color;
            _drawer.FillColor = color;
            _drawer.FillColor2 = XColor.FromArgb(Convert.ToInt32(color.A * 255), Convert.ToInt32(color.R * 0.9), Convert.ToInt32(color.G * 0.9), Convert.ToInt32(color.B * 0.9));
        }

        /// <summary>
        /// Sets both fill colours equal, so gradient fills have identical end colours; the pen is
        /// left unchanged.
        /// </summary>
        public void ChangeFillColors(XColor color)
        {
            _drawer.FillColor = color;
            _drawer.FillColor2 = color;
        }

        public void ChangeColor(XColor color, XColor color2)
        {
            _drawer.PenColor = color;
            _drawer.FillColor = color;
            _drawer.FillColor2 = color2;
        }

        /// <summary>
        /// Swaps FillColor and FillColor2 and sets the pen to the former FillColor2. Two calls
        /// restore the fills but not the original pen.
        /// </summary>
        public void FlipColors()
        {
            ChangeColor(_drawer.FillColor2, _drawer.FillColor);
        }

        /// <summary>
        /// Measures with the drawer's current font at the given wrapping width, converts the height
        /// from points to centimetres and scales it by 0.1; null or empty text gives 0.
        /// </summary>
        public static double get_required_height_test(string text, double max_width, PdfCentimeterDrawer_NEU drawer)
        { 


            if (string.IsNullOrEmpty(text))
                return 0;
            else
            return XUnit.FromPoint(
                drawer.MeasureStringExact(text, drawer.TextFont, max_width).Height).Centimeter * 0.1;
        }

        /// <summary>
        /// Calls the static overload with the drawer's current font and drops the line list; factor
        /// scales the width before measuring.
        /// </summary>
        public double get_required_height(string text, double max_width, double factor = 1)
        {
            return get_required_height(text, max_width * factor, _drawer).Item1;
        }

        /// <summary>
        /// Returns the height needed to draw text wrapped to max_width, together with the wrapped
        /// lines. A given font replaces the drawer's font during measuring, and the previous font
        /// is restored before every return. Text without line breaks that fits, or that is one
        /// character long, counts as one line. Otherwise the text is split into tokens and packed
        /// greedily into lines. The height is line height times line count plus
        /// ExtraDistanceBetweenLines between lines, so a 0.5 line height, 0.1 extra and 3 lines
        /// give 1.7.
        /// </summary>
        public static (double, List<string>) get_required_height(string text, double max_width, PdfCentimeterDrawer_NEU drawer, XFont font = null)
        {
            XFont old_font = drawer.TextFont;
            if(null != font)
            drawer.TextFont = font;

            if (string.IsNullOrEmpty(text))
            {
                drawer.TextFont = old_font;
                return (0, new List<string>());
            }


            if (!text.Contains("\r") && !text.Contains("\n"))
            {
                if (text.Length == 1 || drawer.MeasureTextWidth(text) <= max_width)
                {
                    var tuple = (drawer.MeasureTextHeight(), new List<string> { text });
                    drawer.TextFont = old_font;
                    return tuple;
                }
            }

            // This counter is kept apart from zeilen. It starts at 1 and grows with every break,
            // but an empty final line is never added to zeilen, so the two counts can differ.
            var anzahlZeilen = 1;

            text = text.Replace("\r", "");

            // Tokenising gives three kinds of entry: runs of non-space characters, runs of spaces,
            // and one "\n" entry per line feed. Example: "ab  cd\nef" becomes "ab", "  ", "cd",
            // "\n", "ef".
            var teile = new List<string>();
            // True while the current token is a run of spaces, and right after a line feed, so
            // leading spaces on the next line gather into their own token.
            var lastSeperatorIsSpace = false;
            var currentString = "";
            foreach (var c in text)
            {
                if (c == '\n')
                {
                    if (currentString.Length > 0)
                    {
                        teile.Add(currentString);
                        currentString = "";
                    }

                    teile.Add("\n");
                    lastSeperatorIsSpace = true;
                    continue;
                }

                if (!lastSeperatorIsSpace)
                {
                    if (c == ' ')
                    {
                        if (currentString.Length > 0)
                            teile.Add(currentString);

                        currentString = c.ToString();
                        lastSeperatorIsSpace = true;
                    }
                    else
                        currentString += c;

                    continue;
                }

                if (c == ' ')
                    currentString += c;
                else
                {
                    if (currentString.Length > 0)
                        teile.Add(currentString);
                    currentString = c.ToString();
                    lastSeperatorIsSpace = false;
                }
            }

            if (currentString.Length > 0)
                teile.Add(currentString);

            // Greedy packing: a token is appended while the line still fits. On overflow the line
            // is closed; a space token is then dropped, while a word starts the next line. A
            // single word wider than max_width is never split.
            var zeilen = new List<String>();
            currentString = "";
            for (int i = 0; i < teile.Count; i++)
            {

                var value = teile[i];
                if (value == "\n")
                {
                    // An explicit line feed is skipped when the next word would not fit on the
                    // current line anyway. That word's own overflow will break the line, and
                    // counting both would add an empty line.
                    var forceLinebreak = false;
                    if (i < teile.Count - 1)
                    {
                        if (teile[i + 1][0] != ' ')
                        {
                            if (drawer.MeasureTextWidth(currentString + teile[i + 1]) > max_width)
                                forceLinebreak = true;
                            else if (i < teile.Count - 2)
                                if (drawer.MeasureTextWidth(currentString + teile[i + 1] + teile[i + 2]) > max_width)
                                    if (teile[i + 1] == " ")
                                        forceLinebreak = true;
                        }
                    }
                    if(!forceLinebreak)
                    {
                        zeilen.Add(currentString);
                        currentString = "";
                        anzahlZeilen++;
                    }
                }
                else if (drawer.MeasureTextWidth(currentString + value) > max_width)
                {
                    if (value[0] == ' ')
                    {
                        zeilen.Add(currentString);
                        currentString = "";
                        anzahlZeilen++;
                    }
                    else
                    {
                        zeilen.Add(currentString);
                        currentString = value;
                        anzahlZeilen++;
                    }
                }
                else
                {
                    currentString += value;
                }
            }

            if (currentString.Length > 0)
                zeilen.Add(currentString);

            var result = drawer.MeasureTextHeight() * anzahlZeilen + drawer.ExtraDistanceBetweenLines * (anzahlZeilen - 1);

            drawer.TextFont = old_font;

            return (result, zeilen);
        }
    }

    /// <summary>
    /// An axis-parallel rectangle in 3D, given by two opposite corners. p1 holds the smaller
    /// coordinate on each axis and p2 the larger, and p3 and p4 are the two other corners.
    /// </summary>
    public sealed class DreiD_Rect
    {
        public DreiD_Point p1;
        public DreiD_Point p2;
        public DreiD_Point p3;
        public DreiD_Point p4;

        public DreiD_Rect(DreiD_Point P1, DreiD_Point P2)
        {
            p1 = new DreiD_Point();
            p2 = new DreiD_Point();

            p1.x = P1.x < P2.x? P1.x : P2.x;
            p1.y = P1.y < P2.y? P1.y : P2.y;
            p1.z = P1.z < P2.z ? P1.z : P2.z;

            var dx = Math.Abs(P1.x - P2.x);
            var dy = Math.Abs(P1.y - P2.y);
            var dz = Math.Abs(P1.z - P2.z);

            // The differences are non-negative, so one of them equals their sum only when the
            // other two are zero, meaning the points coincide or differ along a single axis. The
            // next check rejects the case where all three are non-zero, so exactly one axis must
            // have zero difference.
            var dmax = dx + dy + dz;

            if (dx == dmax || dy == dmax || dz == dmax)
                throw new Exception("DreiDRect: Die übergebenen Punkt definieren ein Rechteck ohne Fläche. Das geht so nicht.. tzz..");

            if (dx * dy * dz != 0)
                throw new Exception("DreiDRect unterstützt nur Rechtecke, die parallel zu einer Achse sind!");

            p2.x = p1.x + dx;
            p2.y = p1.y + dy;
            p2.z = p1.z + dz;

            set_p3_p4_from_p1_p2();
        }

        /// <summary>
        /// Both new corners start at p1. Each one takes p2's value on one of the two axes the
        /// rectangle extends along, chosen by which axis is flat.
        /// </summary>
        void set_p3_p4_from_p1_p2()
        {
            p3 = new DreiD_Point();
            p4 = new DreiD_Point();

            p3.x = p4.x = p1.x;
            p3.y = p4.y = p1.y;
            p3.z = p4.z = p1.z;

            if(p1.x == p2.x)
            {
                p3.y = p2.y;
                p4.z = p2.z;
                return;
            }

            if (p1.y == p2.y)
            {
                p3.x = p2.x;
                p4.z = p2.z;
                return;
            }

            if (p1.z == p2.z)
            {
                p3.x = p2.x;
                p4.y = p2.y;
                return;
            }

            throw new Exception("DreiDRect unterstützt nur Rechtecke, die parallel zu einer Achse sind! (wenn diese Meldung erscheint liegt ein Logig Fehler vor)");
        }

        /// <summary>
        /// Returns the corners in order around the edge. Example: corners (0,0,0) and (2,3,0) are
        /// flat in z, so p3 is (2,0,0), p4 is (0,3,0), and the list runs (0,0,0), (2,0,0), (2,3,0),
        /// (0,3,0).
        /// </summary>
        public List<DreiD_Point> GetOrderedPointList()
        {
            return new List<DreiD_Point> { p1, p3, p2, p4 };
        }
    }

    /// <summary>
    /// Projects 3D points onto the page by reducing x and y by z times per-axis factors, then draws
    /// the result through _2d_area.
    /// </summary>
    public sealed class DreiD_DrawingArea_NEU
    {

        DrawingArea_NEU _2d_area;
        DrawingArea_NEU _axises_drawing_area;
        double _height_depth_ratio;
        /// <summary>
        /// The real depth offset: the distance by which the full depth shifts a point left and
        /// down. The default ratio 5/3 with height 10 gives 10 - 6 = 4.
        /// </summary>
        double _diff;
        double _scale_x_factor;
        double _scale_y_factor;
        

        /// <summary>
        /// Splits rect into two areas of equal size, offset from each other by _diff. _2d_area
        /// takes the upper-right part, and _axises_drawing_area the part moved _diff left and down.
        /// Example with rect (0,0) to (20,10) and ratio 5/3: _diff is 4, so _2d_area spans (4,0) to
        /// (20,6) and _axises_drawing_area spans (0,4) to (16,10).
        /// </summary>
        public DreiD_DrawingArea_NEU(XRect rect, PdfCentimeterDrawer_NEU drawer, double height_depth_ratio = 5.0 / 3.0)
        {
            _height_depth_ratio = height_depth_ratio;
            _diff = rect.Height - rect.Height / height_depth_ratio;

            double _height = (rect.Height - _diff);
            double _width = (rect.Width - _diff);
            double _left = rect.Right - _width;
            double _top = rect.Top;


            var axises_rect = new XRect(
                new XPoint(_left, _top),
                new XPoint(_left + _width, _top + _height)
                );

            var _2dAreaRect = new XRect(
                new XPoint(_left - _diff, _top + _diff), 
                new XPoint(_left + _width - _diff, _top + _height + _diff)
                );

            _axises_drawing_area = new DrawingArea_NEU(_2dAreaRect, drawer);
            _2d_area = new DrawingArea_NEU(axises_rect, drawer);

            SetVirtualSize(_2d_area.GetRealWidth(), _2d_area.GetRealWidth(), _2d_area.GetRealHeight() * (_diff / rect.Height));
        }

        public DrawingArea_NEU get_axises_drawing_area() { return _axises_drawing_area; }

        public DrawingArea_NEU Get2DArea()
        {
            return _2d_area;
        }

        /// <summary>
        /// Sets the virtual size of _2d_area, then chooses depth factors so that a depth of z
        /// shifts a point by exactly _diff real units. Example: _scale_x 0.1, _diff 4 and z 10 give
        /// 4 virtual units per unit of depth, so depth 10 moves 40 virtual, which is 4 real units.
        /// The factors use the scale at the time of this call, so resizing _2d_area directly leaves
        /// them stale.
        /// </summary>
        public void SetVirtualSize(double x, double y, double z)
        {
            _2d_area.SetVirtualSize(x, y);
            _scale_x_factor = _diff / _2d_area._scale_x / z;
            _scale_y_factor = _diff / _2d_area._scale_y / z;
        }

        public void draw_line(DreiD_Point p1, DreiD_Point p2)
        {
            _2d_area.DrawLine(get_adjusted_point(p1), get_adjusted_point(p2));
        }

        public void draw_line(DreiD_Point p1, DreiD_Point p2, double pen_thickness)
        {
            _2d_area.DrawLine(get_adjusted_point(p1), get_adjusted_point(p2), pen_thickness);
        }

        public void DrawText(DreiD_Point p, string text)
        {
            _2d_area.DrawText(get_adjusted_point(p), text);
        }

        /// <summary>
        /// Builds a box that starts at the projected point and extends max_width_in_cm real units
        /// to the right and 5 real units above and below. Only its middle and width matter, because
        /// DrawVCenteredTextBlock recomputes the height from the text; it is drawn with left
        /// paragraph alignment.
        /// </summary>
        public void DrawRightAlignedVCenteredTextBlock(DreiD_Point p, string text, double max_width_in_cm)
        {
            _2d_area.SetTextAlignment(DrawingArea_NEU.VAlignment.top, DrawingArea_NEU.HAlignment.left);
            var adjusted_p = get_adjusted_point(p);
            
            var TopLeft = new XPoint(adjusted_p.X, adjusted_p.Y + _2d_area.real_y_distance_to_virtual_y_distance(5));
            var BottomRight = new XPoint(adjusted_p.X + _2d_area.real_x_distance_to_virtual_x_distance(max_width_in_cm), adjusted_p.Y - _2d_area.real_y_distance_to_virtual_y_distance(5));
            var rect = new XRect(TopLeft, BottomRight);
            _2d_area.DrawVCenteredTextBlock(rect, text, XParagraphAlignment.Left);
        }

        /// <summary>
        /// Sets the font on the shared drawer, where it stays set afterwards. It then measures the
        /// wrapped height at the real width and places a box of that height centred vertically on
        /// the projected point.
        /// </summary>
        public void DrawVCenteredTextBlock(DreiD_Point p, string text, double max_width_in_cm, XFont font)
        {
            var max_width_in_virtual_cm = _2d_area.real_x_distance_to_virtual_x_distance(max_width_in_cm);
            _2d_area.SetTextAlignment(DrawingArea_NEU.VAlignment.top, DrawingArea_NEU.HAlignment.left);
            _2d_area.SetFont(font);

            var height = _2d_area.get_required_height(text, max_width_in_cm);
            var height2 = _2d_area.real_y_distance_to_virtual_y_distance(height);
            var adjusted_p = get_adjusted_point(p);
            var rect = new XRect(adjusted_p.X, adjusted_p.Y - height2 / 2, max_width_in_virtual_cm, height2);
            _2d_area.DrawTextBlock(rect, text);
        }
 
        /// <summary>
        /// With the default bottom_top orientation of _2d_area, subtracting the scaled depth moves
        /// a point left and down on the page.
        /// </summary>
        XPoint get_adjusted_point(DreiD_Point p)
        {
            return new XPoint(p.x - p.z * _scale_x_factor, p.y - p.z * _scale_y_factor);
        }
        /// <summary>
        /// A rectangle flat in z projects to a shifted rectangle and is filled with a horizontal
        /// gradient. A rectangle flat in x or y becomes a parallelogram and is drawn as a polygon
        /// from its four ordered corners.
        /// </summary>
        public void DrawFilledRect(DreiD_Rect rect)
        {
            if(rect.p1.z == rect.p2.z)
            {
                _2d_area.DrawFilledRect(
                    new XRect(
                        get_adjusted_point(rect.p1),
                        get_adjusted_point(rect.p2)
                        ),
                    XLinearGradientMode.Horizontal
                    );
            }
            else
            {
                var points = new List<XPoint>();
                foreach(var p in rect.GetOrderedPointList()) 
                { 
                    points.Add(get_adjusted_point(p));
                }

                _2d_area.DrawPoligonRewrite(points);
            }
        }
    }
}
