/*
 * Forwards drawing and measuring calls to a DWrapper, adding the current pen, font, text brush and
 * two fill colours that this object holds as state. Changing PenColor, TextFont, TextColor,
 * FillColor or FillColor2 affects every later call, so callers set them before drawing.
 * Coordinates and sizes are passed through unchanged. Composite helpers such as
 * DrawYposMatrixTextblock issue several wrapper calls in a fixed order, so later shapes cover
 * earlier ones.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Drawing.Layout;
using DrawingWrapper;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// This class is a wrapper around PDFSharp that allows you to draw directly with
    /// centimeters. It also simplifies drawing certain complex things like textboxes
    /// with changeable font and bounding box. 
    /// </summary>
    public class PdfCentimeterDrawer_NEU
    {
        /// <summary>
        /// The constructor rejects null, and no other member assigns this field, so it is never
        /// null after construction.
        /// </summary>
        DWrapper _dwrapper;

        /// <summary>
        /// Corner radius of the rounded boxes and shadows in DrawYposMatrixTextblock.
        /// </summary>
        double _cornerRadius = 0.4;
        XFont _font = new XFont("Arial", 7, XFontStyle.Regular);
        XPen _drawPen = new XPen(XColors.Black, 0.01f);
        XSolidBrush _textBrush = new XSolidBrush(XColor.FromArgb(0x00, 0x00, 0x00));
        XSolidBrush _shadowBrush = new XSolidBrush(XColor.FromArgb(0xB4, 0xB4, 0xB4));
        /// <summary>
        /// FillColor and FillColor2 are the two ends of each gradient fill. DrawPolygon,
        /// DrawClosedCurve and DrawPie run the gradient horizontally; the rectangle fills default
        /// to vertical.
        /// </summary>
        XColor _fillColor1 = XColor.FromArgb(0x05, 0x3A, 0x05);
        XColor _fillColor2 = XColor.FromArgb(0x05, 0x75, 0x05);
        /// <summary>
        /// Read only by ExtraDistanceBetweenLines; DrawSimpleTextblock takes its own factor as a
        /// parameter.
        /// </summary>
        public double LineSpacingFactor { get; set; } = 1.2;

        /// <summary>
        /// Inset on each side between the box edge and the text in DrawYposMatrixTextblock.
        /// </summary>
        double _padding = .2;

        public PdfCentimeterDrawer_NEU(DWrapper dw)
        {
            
            if (dw == null)
                throw new ArgumentNullException("DWrapper", "DWrapper is null.");

            _dwrapper = dw;



        }

        public XSize MeasureStringExact(String content, XFont font, double maxWidth)
        {
            return _dwrapper.MeasureStringExact(content, font, maxWidth);
        }

        public XColor PenColor
        { get { return _drawPen.Color; } set { _drawPen.Color = value; } }
        public XDashStyle PenDashStyle
        { get { return _drawPen.DashStyle; } set { _drawPen.DashStyle = value; } }
        /// <summary>
        /// The width is stored as a float, so any precision finer than float is lost.
        /// </summary>
        public double PenThickness
        { get { return _drawPen.Width; } set { _drawPen.Width = (float)value; } }
        public XColor TextColor
        {
            get { return _textBrush.Color; }
            // A new brush replaces the old one only when the colour actually changes; every later
            // text call uses the current brush.
            set { if (value != _textBrush.Color) { _textBrush = new XSolidBrush(value); } }
        }
        public XFont TextFont
        { get { return _font; } set { _font = value; } }

        /// <summary>
        /// Abstand zwischen 2 LInien (in cm)
        /// </summary>
        public double ExtraDistanceBetweenLines
        {
            // One line height of the current font times the factor, minus one line height. For
            // example, a height of 0.3 and a factor of 1.2 give 0.36 - 0.3 = 0.06.
            get
            {
                double height = this.MeasureTextHeight();
                return (height * this.LineSpacingFactor) - height;

            }
        }
       
        public XColor FillColor
        { get { return _fillColor1; } set { _fillColor1 = value; } }

        public XColor FillColor2
        { get { return _fillColor2; } set { _fillColor2 = value; } }

        // This class assumed textboxes are left,topaligned so the anchor for easy drawing
        // is topleft
        public void DrawSimpleTextblock(XRect rect, string text, XStringFormat format, XParagraphAlignment paragraph_alignment, double LineHeightFactor = 1)
        {
            // Only Near horizontal alignment passes; any other alignment throws before anything is
            // drawn.
            if (format.Alignment != XStringAlignment.Near)
                throw new Exception("DrawSimpleTextblock: Nur XStringFormats.TopLeft wird von PDFSharpunterstützt");
            
            double left = rect.Left;
            double top = rect.Top;
            double width = rect.Width;
            double height = rect.Height;

            // A text of exactly one space draws nothing; empty strings and other whitespace are
            // still passed on.
            if (text == " ")
                return;


            // Uses the current TextFont and text brush. LineHeightFactor is passed through instead
            // of the LineSpacingFactor property.
            _dwrapper.DrawTextWrapper(text, _font, _textBrush, paragraph_alignment, format, left, top, width, height, LineHeightFactor);


            return;

        }

        public void DrawRectangle(double left, double top, double width, double height)
        {
            _dwrapper.DrawRectangleWrapper(_drawPen, left, top, width, height);
        }

        public void DrawBorderedFilledRectangle(double left, double top, double width, double height)
        {
            // Draws the outline with the current pen and fills with a vertical gradient from
            // FillColor to FillColor2.
            _dwrapper.DrawBorderedFilledRectangleWrapper(_drawPen, _fillColor1, _fillColor2, XLinearGradientMode.Vertical, left, top, width, height);
        }

        public void DrawBorderedFilledRectangle(XRect rect)
        {
            DrawBorderedFilledRectangle(rect.Left, rect.Top, rect.Width, rect.Height);
        }

        public void DrawFilledRectangle(double left, double top, double width, double height, XLinearGradientMode mode = XLinearGradientMode.Vertical)
        {

            // Fills only, with no outline; the gradient direction is chosen by mode.
            _dwrapper.DrawFilledRectangleWrapper(_fillColor1, _fillColor2, mode, left, top, width, height, false);

        }

        public void DrawFilledRectangle(XRect rect, XLinearGradientMode mode = XLinearGradientMode.Vertical)
        {
            DrawFilledRectangle(rect.Left, rect.Top, rect.Width, rect.Height, mode);
        }

        public void DrawBorderedRectangle(XRect rect)
        {

            _dwrapper.DrawRectangleWrapper(_drawPen, rect.X, rect.Y, rect.Width, rect.Height);

        }

        public void DrawEllipse(XRect rect)
        {

            // The fill is fixed light gray; the pen and both fill colours play no part.
            _dwrapper.DrawFilledElipseWrapper(XBrushes.LightGray, rect.Left, rect.Top, rect.Width, rect.Height);

        }

        public void DrawImage(FpImage image, double left, double top, double factor = 1)
        {
            // The image size in points is scaled by 0.7875, converted to centimetres, then
            // multiplied by factor. For example, a width of 100 pt becomes 78.75 pt, which is
            // about 2.778 cm at factor 1.
            double width_cm = XUnit.FromPoint(image.XUnitWidth * 0.7875).Centimeter * factor;
            double height_cm = XUnit.FromPoint(image.XUnitHeight * 0.7875).Centimeter * factor;

            _dwrapper.DrawFpImageWrapper(image, left, top, width_cm, height_cm, false);

        }

        public void DrawLine(XPoint p1, XPoint p2)
        {
            DrawLine(p1.X, p1.Y, p2.X, p2.Y);
        }

        public void DrawLine(double fromLeft, double fromTop, double toLeft, double toTop)
        {
            _dwrapper.DrawLineWrapper(_drawPen, fromLeft, fromTop, toLeft, toTop);
        }

        public void DrawLines(List<XPoint> points)
        {
         

            // The points go into a new list, so the wrapper receives its own list rather than the
            // caller's.
            List<XPoint> _points = new List<XPoint>();
            foreach (XPoint p in points)
                _points.Add(new XPoint(p.X, p.Y));


            XDashStyle old_dashstyle = _drawPen.DashStyle;
            _drawPen.DashStyle = this.PenDashStyle;
            _dwrapper.DrawLinesWrapper(_drawPen, _points);

            _drawPen.DashStyle = old_dashstyle;
        }

        public void DrawPoints(List<XPoint> points, XColor color)
        {
           
            XSolidBrush brush = new XSolidBrush(color);
            foreach (XPoint p in points)
            {
                // Each point becomes a filled circle of radius 0.1 centred on it, with a black
                // outline of width 0.03 drawn over the fill.
                double r = 0.05 * 2;
                _dwrapper.DrawFilledElipseWrapper(brush, p.X - r, p.Y - r, 2 * r, 2 * r);
                XPen pen = new XPen(XColors.Black,0.03);
                _dwrapper.DrawElipseWrapper(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
            }


        }



        public void DrawText(XPoint p, String s, XStringFormat format)
        {
            DrawText(s, p.X, p.Y, format);
        }

        public void DrawText(String text, double left, double top)
        {
            DrawText(text, left, top, XStringFormats.Default);
        }

        public void DrawText(String text, double left, double top, XStringFormat format)
        {
            // Passes a rectangle with zero width and height, so the format alone decides where the
            // text sits relative to the point.
            DrawText(text, new XRect(left, top, 0, 0), format);
        }

        public void DrawText(String text, double left, double top, double width, XStringFormat format)
        {
            XPoint position = new XPoint(left, top);
            // The height comes from measuring the text in the current font; the width is the
            // caller's value.
            double height = _dwrapper.MeasureStringHeigth(text, _font, format);
            XSize size = new XSize(width, height);


            size.Width = width;

            this.DrawText(text, new XRect(position, size), format);
        }

        public void DrawText(String text, XRect rectangle, XStringFormat format)
        {
            _dwrapper.DrawStringWrapper(text, _font, _textBrush, format, rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height, 0);
        }

        public void DrawPolygon(double left, double top, double width, double height, IEnumerable<XPoint> points)
        {
            List<XPoint> _points = new List<XPoint>();
            foreach (XPoint p in points)
                _points.Add(new XPoint(p.X, p.Y));

            // Points are copied into a new list as in DrawLines, and the shape is filled with a
            // horizontal gradient between the two fill colours.
            _dwrapper.DrawPolygonWrapper(_fillColor1, _fillColor2, XLinearGradientMode.Horizontal, _points, left, top, width, height);


        }

        public void DrawClosedCurve(double left, double top, double width, double height, IEnumerable<XPoint> points)
        {
            List<XPoint> _points = new List<XPoint>();
            foreach (XPoint p in points)
                _points.Add(new XPoint(p.X, p.Y));
            
            _dwrapper.DrawClosedCurveWrapper(_fillColor1, _fillColor2, XLinearGradientMode.Horizontal, _points, left, top, width, height);

        }

        public void DrawPie(double left, double top, double width, double height,  double startAngle, double sweepAngle, bool isDonut)
        {
            // The slice is outlined with the current pen and filled with a horizontal gradient;
            // isDonut is passed to the wrapper as given.
            _dwrapper.DrawPieWrapper(_drawPen, _fillColor1, _fillColor2, XLinearGradientMode.Horizontal, left, top, width, height, startAngle, sweepAngle, isDonut);
        }

        public double MeasureTextHeight()
        {
            // Measures the current TextFont; the overload below measures the font it is given.
            return _dwrapper.MeasureFontHeigth(_font);
        }

        public double MeasureTextHeight(XFont font)
        {
            return _dwrapper.MeasureFontHeigth(font);
        }

        public double MeasureTextWidth(string text)
        {
            // Width of the text in the current TextFont.
            return _dwrapper.MeasureStringWidth(text, _font);
        }




        public void DrawYposMatrixTextblock(double left, double top, double width, double height, String text, XColor shadowcolor, bool withShadow)
        {
            DrawYposMatrixTextblock(left, top, width, height, text, XStringFormats.TopLeft, shadowcolor, withShadow);

        }

        public void DrawYposMatrixTextblock(XRect rectangle, string text, XColor shadowcolor, bool withShadow)
        {
            DrawYposMatrixTextblock(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, text, shadowcolor, withShadow);
        }

        public void DrawYposMatrixTextblock(XRect rectangle, String text, XStringFormat textFormat, XColor shadowcolor, bool withShadow)
        {
            DrawYposMatrixTextblock(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height, text, textFormat, shadowcolor, withShadow);
        }
      
        /// <summary>
        /// Draws the optional shadow first, then the rounded box, then the text, so the box covers
        /// the shadow and the text lies on the box. For example, left 1, top 1, width 5 and height
        /// 2 put the shadow at (1.1, 1.1), the box at (1, 1), and a 4.6 by 1.6 text area at (1.2,
        /// 1.2).
        /// </summary>
        public void DrawYposMatrixTextblock(double left, double top, double width, double height, String text, XStringFormat textFormat, XColor shadowcolor, bool withShadow)
        {
            double shadowOffset = 0.1;

            XSize size = new XSize(width, height);
            XPoint point = new XPoint(left, top);

            /// calculate padded rect
            XSize size_padded = new XSize(size.Width - this._padding * 2, size.Height - this._padding * 2);
            XPoint point_padded = new XPoint(point.X + this._padding, point.Y + this._padding);

            XPoint shadowPoint = point;


            // The shadow has the box's size, is shifted 0.1 right and down, and is drawn with no
            // outline pen.
            shadowPoint.Offset(shadowOffset, shadowOffset);
            if (withShadow)
                _dwrapper.DrawRoundedRectangleWrapper(null, shadowcolor, shadowcolor, XLinearGradientMode.Vertical, shadowPoint.X, shadowPoint.Y, size.Width, size.Height, _cornerRadius);

            _dwrapper.DrawRoundedRectangleWrapper(_drawPen, _fillColor1, _fillColor2, XLinearGradientMode.Vertical, point.X, point.Y, size.Width, size.Height, _cornerRadius);
            // The text is drawn with left paragraph alignment and TopLeft format inside the padded
            // rectangle.
            _dwrapper.DrawTextWrapper(text, _font, _textBrush, XParagraphAlignment.Left, XStringFormats.TopLeft, point_padded.X, point_padded.Y, size_padded.Width, size_padded.Height, 1);



        }

    }
}
