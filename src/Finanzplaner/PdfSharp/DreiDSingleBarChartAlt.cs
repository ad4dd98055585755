using System;
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// One stacked column in 3D: the first bar of every BarLine is a segment, from the bottom of
    /// the rectangle upwards, the column filling 80 % of its height. Each segment's BarLine name
    /// is written to the right of the column, joined to the segment's side by a leader line;
    /// labels that would overlap are pushed apart. Negative values are left out, as on the
    /// screen's 3D column. height_depth_ratio splits the rectangle's width between the front of
    /// the column and its depth the way DreiD_DrawingArea_NEU splits the height (5/3: 40 % depth).
    /// </summary>
    public class DreiDSingleBarChartAlt
    {
        private const double HeadlineHeight = 0.7;
        private const double LabelGap = 0.3;

        private readonly Einstellungen _einstellungen;
        private readonly XRect _rect;
        private readonly ChartData _chart_data;
        private readonly string _headline;
        private readonly PdfCentimeterDrawer_NEU _drawer;
        private readonly double _depth;

        public DreiDSingleBarChartAlt(Einstellungen einstellungen, DWrapper dwrapper, XRect drawing_rect, ChartData chart_data,
            string headline = "", double height_depth_ratio = 5.0 / 3.0)
        {
            _einstellungen = einstellungen;
            _rect = drawing_rect;
            _chart_data = chart_data;
            _headline = headline ?? "";
            _drawer = new PdfCentimeterDrawer_NEU(dwrapper);
            _depth = drawing_rect.Width - drawing_rect.Width / height_depth_ratio;
        }

        private XColor TextColor => _einstellungen.Optionen.UseBlueTheme ? XColors.White : XColors.Black;

        public void Draw()
        {
            double top = _rect.Top + (_headline == "" ? 0.0 : HeadlineHeight);
            if (_headline != "")
            {
                _drawer.TextFont = _chart_data.headline_font;
                _drawer.TextColor = TextColor;
                _drawer.DrawText(_headline, _rect.Left, _rect.Top, XStringFormats.TopLeft);
            }

            List<(string name, double value, XColor color)> segments = new List<(string, double, XColor)>();
            double total = 0.0;
            foreach (BarLine bl in _chart_data.GetBarLines())
            {
                if (bl.GetValues().Count == 0 || bl.GetValues()[0].value < 0.0)
                    continue;
                segments.Add((bl.GetName(), bl.GetValues()[0].value, bl.GetColor()));
                total += bl.GetValues()[0].value;
            }
            if (total == 0.0)
            {
                _drawer.TextFont = PdfConstants.not_so_small_font;
                _drawer.TextColor = TextColor;
                _drawer.DrawText("Keine Daten vorhanden", _rect.Left + _rect.Width / 2.0, top + (_rect.Bottom - top) / 2.0, XStringFormats.Center);
                return;
            }

            double height = (_rect.Bottom - top) * 0.8;
            double scale = height / total;
            double bottom = _rect.Bottom - (_rect.Bottom - top) * 0.1;
            double left = _rect.Left;
            double right = _rect.Right - _depth;
            double[] middles = new double[segments.Count];
            for (int i = 0; i < segments.Count; i++)
            {
                double h = segments[i].value * scale;
                draw_segment(left, right, bottom - h, bottom, segments[i].color);
                middles[i] = bottom - h / 2.0 - _depth / 2.0;
                bottom -= h;
            }
            draw_labels(segments, middles, right + _depth);
        }

        /// <summary>Front, top and right side of one segment, the depth going up to the right.</summary>
        private void draw_segment(double left, double right, double top, double bottom, XColor color)
        {
            _drawer.PenThickness = 0.01;
            _drawer.PenColor = DreiDBarChartAlt.Schattiert(color, 0.5);
            _drawer.FillColor = DreiDBarChartAlt.Schattiert(color, 1.15);
            _drawer.FillColor2 = _drawer.FillColor;
            List<XPoint> top_face = new List<XPoint>
            {
                new XPoint(left, top), new XPoint(right, top), new XPoint(right + _depth, top - _depth), new XPoint(left + _depth, top - _depth)
            };
            _drawer.DrawPolygon(left, top - _depth, right + _depth - left, _depth, top_face);
            _drawer.FillColor = DreiDBarChartAlt.Schattiert(color, 0.7);
            _drawer.FillColor2 = _drawer.FillColor;
            List<XPoint> side = new List<XPoint>
            {
                new XPoint(right, top), new XPoint(right + _depth, top - _depth), new XPoint(right + _depth, bottom - _depth), new XPoint(right, bottom)
            };
            _drawer.DrawPolygon(right, top - _depth, _depth, bottom - top + _depth, side);
            _drawer.FillColor = color;
            _drawer.FillColor2 = DreiDBarChartAlt.Schattiert(color, 0.9);
            _drawer.DrawFilledRectangle(new XRect(new XPoint(left, top), new XPoint(right, bottom)), XLinearGradientMode.Horizontal);
        }

        /// <summary>
        /// Labels from the bottom segment up; each at least one text line from its neighbour, the
        /// lowest not under the rectangle's bottom.
        /// </summary>
        private void draw_labels(List<(string name, double value, XColor color)> segments, double[] middles, double x)
        {
            _drawer.TextFont = _chart_data.use_big_label_font ? PdfConstants.not_so_small_font : PdfConstants.small_font;
            _drawer.TextColor = TextColor;
            double distance = _drawer.MeasureTextHeight() * 1.1;
            double[] positions = (double[])middles.Clone();
            for (int i = 0; i < positions.Length; i++)
            {
                if (i == 0)
                    positions[i] = Math.Min(positions[i], _rect.Bottom - distance / 2.0);
                else
                    positions[i] = Math.Min(positions[i], positions[i - 1] - distance);
            }
            for (int i = 0; i < segments.Count; i++)
            {
                if (string.IsNullOrEmpty(segments[i].name))
                    continue;
                _drawer.PenColor = segments[i].color;
                _drawer.DrawLine(x, middles[i], x + LabelGap - 0.05, positions[i]);
                _drawer.DrawText(segments[i].name, x + LabelGap, positions[i], XStringFormats.CenterLeft);
            }
        }
    }
}
