/*
 * Draws a line chart into a PDF area, using the axes, background and scaling supplied by
 * ChartBase_ALT. Draw checks the base validity flag: with valid data it draws the background,
 * recalculates the y axis when a minimum value is set, and then draws the axes, draw_lines and the
 * headline; otherwise it draws only the headline and a no-data message. draw_lines maps each
 * Line's values to virtual points, one x unit per value, and draws them either as a polyline or as
 * a filled polygon closed to the baseline. For polygons it can also shade one value's column in
 * two highlight colours, below and above the curve.
 */
using System.Collections.Generic;
using DrawingWrapper;
using FinanzplanerWPF.Common.Hilfsklassen;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using Settings;
using PdfSharpColor = PdfSharp.Drawing.XColor;
using PdfSharpColors = PdfSharp.Drawing.XColors;
using PdfSharpPen = PdfSharp.Drawing.XPen;
using Finanzplaner.Data;
using eChartTyp = Finanzplaner.PdfSharp.ChartBase_ALT.eChartTypAlt;

namespace Finanzplaner.PdfSharp
{
    public sealed class LineChartAlt : ChartBase_ALT
    {
        /// <summary>
        /// allow_negativ and min_value go to the base class; allow_negativ decides which scaling
        /// draw_lines uses, and a positive min_value triggers the y axis recalculation in Draw.
        /// </summary>
        public LineChartAlt(Einstellungen einstellungen,
                            DWrapper dwrapper,
                            XRect drawing_rect,
                            ChartData chart_data,
                            string headline,
                            bool allow_negativ = false,
                            double min_value = 0.0)
          : base(einstellungen, dwrapper, drawing_rect, chart_data, headline, eChartTyp.LineChart, allow_negativ, min_value) { }
        /// <summary>
        /// The pen thickness is switched to the chart data's value for all lines and restored at
        /// the end.
        /// </summary>
        private void draw_lines()
        {
            double thickness_bevor = _area.GetDrawer().PenThickness;
            this._area.GetDrawer().PenThickness = this._chart_data.pen_thickness;
            // x spans _x_segment_count units; y spans the axes' maximum height scaled by
            // _min_max_factor.
            this._area.SetVirtualSize((double)this._x_segment_count, this._axises.GetMaxHeight() * this._min_max_factor);
            // With negatives allowed, values are placed relative to the zero offset and use
            // _negativ_factor instead of _min_max_factor and _min_max_offset.
            if (this._allow_negativ)
                this._negativ_y_offset = this._axises.get_y_offset_till_zero() * this._negativ_factor;
            foreach (Line line in this._chart_data.GetLines())
            {
                List<XPoint> poi_list_orginal = new List<XPoint>();
                this._area.ChangeColor(line.GetColor());
                // Starts at 1 and adds the point for index 0 on the first pass, so a line with n
                // values yields n points at x 0 to n-1; a line with fewer than two values yields
                // no points.
                for (int index1 = 1; index1 <= line.GetValues().Count - 1; ++index1)
                {
                    int index2 = index1 - 1;
                    if (index2 < 0)
                        index2 = 0;
                    if (poi_list_orginal.Count == 0)
                    {
                        // Polygons first get a baseline point at x=0 so the fill closes down to
                        // the zero level.
                        if (line.draw_as_poligon && line.GetValues().Count >= 2)
                        {
                            if (this._allow_negativ)
                                poi_list_orginal.Add(new XPoint(0.0, this._negativ_y_offset));
                            else
                                poi_list_orginal.Add(new XPoint(0.0, 0.0 * this._min_max_factor + this._min_max_offset));
                        }
                        if (this._allow_negativ)
                            poi_list_orginal.Add(new XPoint((double)(index1 - 1), this._negativ_y_offset + line.GetValues()[index2] * this._negativ_factor));
                        else
                            poi_list_orginal.Add(new XPoint((double)(index1 - 1), line.GetValues()[index2] * this._min_max_factor + this._min_max_offset));
                    }
                    if (this._allow_negativ)
                        poi_list_orginal.Add(new XPoint((double)index1, this._negativ_y_offset + line.GetValues()[index1] * this._negativ_factor));
                    else
                        poi_list_orginal.Add(new XPoint((double)index1, line.GetValues()[index1] * this._min_max_factor + this._min_max_offset));
                }
                // Closing baseline point under the last value; e.g. values 10,20,30 with factor 1
                // and offset 0 give (0,0),(0,10),(1,20),(2,30),(2,0).
                if (line.draw_as_poligon && line.GetValues().Count >= 2)
                {
                    if (this._allow_negativ)
                        poi_list_orginal.Add(new XPoint((double)(line.GetValues().Count - 1), this._negativ_y_offset));
                    else
                        poi_list_orginal.Add(new XPoint((double)(line.GetValues().Count - 1), 0.0 * this._min_max_factor + this._min_max_offset));
                }
                List<XPoint> points = new List<XPoint>();
                // Marker points are a separate list copied from the built points and drawn after
                // the line or polygon, so they lie on top.
                if (line.HasPoints)
                {
                    points = new List<XPoint>();
                    foreach (XPoint xpoint in poi_list_orginal)
                        points.Add(new XPoint(xpoint.X, xpoint.Y));
                }
                var liste_original = new List<XPoint>();
                // The highlight reads the built points from liste_original, a separate list
                // created only when _highlight_bar is not 0.
                if (_chart_data._highlight_bar != 0)
                {
                    liste_original = new List<XPoint>(poi_list_orginal);
                }
                if (line.draw_as_poligon)
                {
                    this._area.DrawPoligon(poi_list_orginal);
                    if (_chart_data._highlight_bar != 0)
                    {
                        // In the blue theme the highlight colours are overwritten in the chart
                        // data itself, so later users of _chart_data see the blue-theme colours.
                        if (_einstellungen.Optionen.UseBlueTheme)
                        {
                            _chart_data._highlight_color = XColorsBlueTheme.LightYellow;
                            _chart_data._highlight_color_2 = XColorsBlueTheme.Yellow;
                        }

                        // _highlight_bar indexes the polygon list, where index 0 is the baseline
                        // start, so 1 is the first value and maxi2 (Count-2) the last. The band
                        // runs from the midpoint with the previous point to the midpoint with the
                        // next, or from x=0 at the first value and to x=maxi2-1 at the last.
                        int highlight_bar_i = _chart_data._highlight_bar;
                        double virx = 0;
                        double viry = 0;
                        int maxi2 = poi_list_orginal.Count - 2;
                        List<XPoint> highlight = new List<XPoint>();
                        // E.g. values 10,20,30,40 with _highlight_bar 2: the list is
                        // (0,0),(0,10),(1,20),(2,30),(3,40),(3,0), maxi2 is 4, the left edge is
                        // (0.5,15) and the right edge (1.5,25).
                        if (highlight_bar_i == 1)
                        {
                            virx = 0.0;
                            viry = 0.0;
                        }
                        else
                        {
                            virx = UXPunkt(liste_original[highlight_bar_i - 1], liste_original[highlight_bar_i]).X;
                            viry = 0.0;
                        }
                        highlight.Add(new XPoint(virx, viry));
                        if (highlight_bar_i == 1)
                        {
                            virx = 0.0;
                            viry = liste_original[highlight_bar_i].Y;

                        }
                        else
                        {
                            virx = UXPunkt(liste_original[highlight_bar_i - 1], liste_original[highlight_bar_i]).X;
                            viry = UXPunkt(liste_original[highlight_bar_i - 1], liste_original[highlight_bar_i]).Y;
                        }
                        highlight.Add(new XPoint(virx, viry));


                        if (highlight_bar_i == maxi2)
                        {
                            virx = maxi2 - 1;
                            viry = liste_original[highlight_bar_i].Y;
                        }
                        else
                        {
                            virx = UXPunkt(liste_original[highlight_bar_i], liste_original[highlight_bar_i + 1]).X;
                            viry = UXPunkt(liste_original[highlight_bar_i], liste_original[highlight_bar_i + 1]).Y;
                        }
                        highlight.Add(new XPoint(virx, viry));

                        if (highlight_bar_i == maxi2)
                        {
                            virx = maxi2 - 1;
                            viry = 0.0;
                        }
                        else
                        {
                            virx = UXPunkt(liste_original[highlight_bar_i], liste_original[highlight_bar_i + 1]).X;
                            viry = 0.0;
                        }
                        highlight.Add(new XPoint(virx, viry));

                        // Lower shape: from y=0 up to the curve across the band, filled with
                        // _highlight_color over the polygon already drawn.
                        this._area.ChangeColor(_chart_data._highlight_color);
                        this._area.DrawPoligon(highlight);

                        // Upper shape: the same band from the curve up to _axises.GetMaxHeight(),
                        // filled with _highlight_color_2.
                        highlight = new List<XPoint>();

                        if (highlight_bar_i == 1)
                        {
                            virx = 0.0;
                            viry = _axises.GetMaxHeight();

                        }
                        else
                        {
                            virx = UXPunkt(liste_original[highlight_bar_i - 1], liste_original[highlight_bar_i]).X;
                            viry = _axises.GetMaxHeight();
                        }
                        highlight.Add(new XPoint(virx, viry));
                        if (highlight_bar_i == 1)
                        {
                            virx = 0.0;
                            viry = liste_original[highlight_bar_i].Y;

                        }
                        else
                        {
                            virx = UXPunkt(liste_original[highlight_bar_i - 1], liste_original[highlight_bar_i]).X;
                            viry = UXPunkt(liste_original[highlight_bar_i - 1], liste_original[highlight_bar_i]).Y;
                        }
                        highlight.Add(new XPoint(virx, viry));

                        if (highlight_bar_i == maxi2)
                        {
                            virx = maxi2 - 1;
                            viry = liste_original[highlight_bar_i].Y;

                        }
                        else
                        {
                            virx = UXPunkt(liste_original[highlight_bar_i], liste_original[highlight_bar_i + 1]).X;
                            viry = UXPunkt(liste_original[highlight_bar_i], liste_original[highlight_bar_i + 1]).Y;
                        }
                        highlight.Add(new XPoint(virx, viry));

                        if (highlight_bar_i == maxi2)
                        {
                            virx = maxi2 - 1;
                            viry = _axises.GetMaxHeight();
                        }
                        else
                        {
                            virx = UXPunkt(liste_original[highlight_bar_i], liste_original[highlight_bar_i + 1]).X;
                            viry = _axises.GetMaxHeight();
                        }
                        highlight.Add(new XPoint(virx, viry));

                        this._area.ChangeColor(_chart_data._highlight_color_2);
                        this._area.DrawPoligon(highlight);
                    }
                }
                else
                {
                    // Plain lines draw the points without baseline points or highlight.
                    this._area.DrawLines(poi_list_orginal);
                }
                if (line.HasPoints)
                {
                    this._area.DrawPoints(points, line.PointColors);
                }
            }
            this._area.GetDrawer().PenThickness = thickness_bevor;
        }

        /// <summary>
        /// Midpoint of two points, used for the edges of the highlight band.
        /// </summary>
        private XPoint UXPunkt(XPoint linksaussen, XPoint rechtsaussen)
        {
            return new XPoint((linksaussen.X + rechtsaussen.X) / 2.0,
                              (linksaussen.Y + rechtsaussen.Y) / 2.0);
        }


        public void Draw()
        {
            if (this._is_valid)
            {
                this.draw_background();
                // With a positive minimum, the y axis is recalculated from _highest_value before
                // the axes are drawn.
                if (this._min_value > 0.0)
                    this._axises.calculate_y_axis_test(this._highest_value, 50.0);
                this._axises.Draw();
                // Lines are drawn after the axes, so they paint over them.
                this.draw_lines();
                this.draw_headline();
            }
            else
            {
                this.draw_headline();
                this.draw_no_data_message();
            }
        }
    }
}
