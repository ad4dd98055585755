using System;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Base of the PDF charts: the headline above, the y value labels to the left and the x labels
    /// below a plot area (_area) whose virtual size is the number of x segments times the height
    /// of the y axis. Values become virtual y by value * _min_max_factor + _min_max_offset (or,
    /// with negatives allowed, _negativ_y_offset + value * _negativ_factor); both lead to
    /// the axis minimum at y = 0.
    /// </summary>
    public class ChartBase_ALT
    {
        public enum eChartTypAlt
        {
            BarChart,
            LineChart,
            BevölkerungsChart
        }

        private const double LeftMargin = 1.4;
        private const double BottomMargin = 0.6;
        private const double HeadlineHeight = 0.7;

        protected readonly Einstellungen _einstellungen;
        protected readonly DWrapper _dwrapper;
        protected readonly XRect _rect;
        protected readonly DrawingArea_NEU _area;
        protected readonly ChartData _chart_data;
        protected readonly string _headline;
        protected readonly eChartTypAlt _chart_typ;
        protected readonly bool _allow_negativ;
        protected readonly double _min_value;
        protected readonly ChartAxises_ALT _axises;
        protected readonly int _x_segment_count;
        protected readonly double _highest_value;
        protected readonly double _lowest_value;
        protected readonly bool _is_valid;

        protected double _min_max_factor = 1.0;
        protected double _min_max_offset;
        protected double _negativ_factor = 1.0;
        protected double _negativ_y_offset;

        public ChartBase_ALT(Einstellungen einstellungen, DWrapper dwrapper, XRect drawing_rect, ChartData chart_data,
            string headline, eChartTypAlt chart_typ, bool allow_negativ = false, double min_value = 0.0)
        {
            _einstellungen = einstellungen;
            _dwrapper = dwrapper;
            _rect = drawing_rect;
            _chart_data = chart_data;
            _headline = headline ?? "";
            _chart_typ = chart_typ;
            _allow_negativ = allow_negativ;
            _min_value = min_value;

            double top = _headline == "" ? 0.0 : HeadlineHeight;
            double bottom = chart_data.label_x_axis ? BottomMargin : 0.1;
            XRect plot = new XRect(new XPoint(drawing_rect.Left + LeftMargin, drawing_rect.Top + top),
                new XPoint(drawing_rect.Right - 0.2, Math.Max(drawing_rect.Top + top + 0.1, drawing_rect.Bottom - bottom)));
            _area = new DrawingArea_NEU(plot, new PdfCentimeterDrawer_NEU(dwrapper), DrawingArea_NEU.eOrientation.bottom_top);

            _x_segment_count = Math.Max(1, chart_data.GetMaxXValueCount());
            _highest_value = chart_data.GetHighestValue() * chart_data.adjust_highest_value_factor;
            _lowest_value = allow_negativ ? chart_data.GetLowestValue() * chart_data.adjust_highest_value_factor : 0.0;
            _is_valid = chart_data.GetMaxXValueCount() > 0 && (_highest_value != 0.0 || _lowest_value != 0.0);

            _axises = new ChartAxises_ALT(_area, chart_data, _x_segment_count, TextColor);
            double lowest = _allow_negativ ? _lowest_value : (min_value > 0.0 && min_value < _highest_value ? min_value : 0.0);
            _axises.calculate_y_axis(lowest, _highest_value);
            _min_max_offset = -_axises.Min;
            _negativ_y_offset = _axises.get_y_offset_till_zero();
            _area.SetVirtualSize(_x_segment_count, _axises.GetMaxHeight());
        }

        /// <summary>Text on the page: white on the dark pages of the blue theme, else black.</summary>
        protected XColor TextColor => _einstellungen.Optionen.UseBlueTheme ? XColors.White : XColors.Black;

        /// <summary>
        /// Light background of the plot area (a translucent white on the blue theme's dark page),
        /// unless the data asks for a transparent one.
        /// </summary>
        protected void draw_background()
        {
            if (_chart_data.transparent_background)
                return;
            _area.SetVirtualSize(_x_segment_count, _axises.GetMaxHeight());
            _area.ChangeFillColors(_einstellungen.Optionen.UseBlueTheme ? XColor.FromArgb(40, 255, 255, 255) : XColor.FromArgb(245, 245, 245));
            _area.DrawFilledRect(new XRect(0, 0, _x_segment_count, _axises.GetMaxHeight()));
        }

        protected void draw_headline()
        {
            if (_headline == "")
                return;
            PdfCentimeterDrawer_NEU drawer = _area.GetDrawer();
            drawer.TextFont = _chart_data.headline_font;
            drawer.TextColor = TextColor;
            drawer.DrawText(_headline, _rect.Left, _rect.Top, XStringFormats.TopLeft);
        }

        protected void draw_no_data_message()
        {
            PdfCentimeterDrawer_NEU drawer = _area.GetDrawer();
            drawer.TextFont = PdfConstants.not_so_small_font;
            drawer.TextColor = TextColor;
            drawer.DrawText("Keine Daten vorhanden", _rect.Left + _rect.Width / 2.0, _rect.Top + _rect.Height / 2.0, XStringFormats.Center);
        }
    }
}
