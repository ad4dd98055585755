/*
 * Renders a population pyramid into a drawing area. The first bar series grows leftwards from a
 * central gap, and every later series grows rightwards, with one bar per age row. DrawPyramid
 * works in virtual coordinates that it redefines several times, and it draws in layers: gray
 * guides, bars, an optional translucent overlap tint, white row separators, the value scale, an
 * optional fixed-value outline, optional age-limit lines, black axes and finally age labels in the
 * gap. Draw skips all of this when the base marks the chart invalid, and it adds the headline
 * after the pyramid. The public flags and fixed-value lists are read during Draw, so they must be
 * set before it runs.
 */
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp ;

/// <summary>
/// Pyramid chart built on ChartBase_ALT, which supplies the drawing area, chart data, settings and
/// validity flag used below.
/// </summary>
public sealed class BevölkerungsChartAlt : ChartBase_ALT
{
    /// <summary>
    /// When set, the overlap of the first two series at each age is tinted, so only the surplus of
    /// the larger side keeps its series color.
    /// </summary>
    public bool draw_überschuss;
    /// <summary>
    /// When set, WerteMännerFixiert and WerteFrauenFixiert are drawn as a dark green step outline,
    /// and both lists then need at least 100 entries.
    /// </summary>
    public bool FixierteWerteDarstellen;
    public bool draw_altersgrenzen;
    /// <summary>
    /// Ages marked with a yellow line when draw_altersgrenzen is set; only values from 0 to 99
    /// produce a line.
    /// </summary>
    public int altersgrenzeA;
    public int altersgrenzeB;
    private System.Collections.Generic.List<double> _werteMännerFixiert;
    private System.Collections.Generic.List<double> _werteFrauenFixiert;

    public BevölkerungsChartAlt(Finanzplaner.Data.Einstellungen einstellungen, DrawingWrapper.DWrapper graphics,
        XRect drawing_rect, ChartData chart_data, string headline) : base(einstellungen, graphics,
        drawing_rect, chart_data, headline, eChartTypAlt.BevölkerungsChart, false)
    {
    }

    public System.Collections.Generic.List<double> WerteMännerFixiert
    {
        get { return this._werteMännerFixiert; }
        set { this._werteMännerFixiert = value; }
    }

    public System.Collections.Generic.List<double> WerteFrauenFixiert
    {
        get { return this._werteFrauenFixiert; }
        set { this._werteFrauenFixiert = value; }
    }

    private void DrawPyramid()
    {
        // Each side is 800 virtual units wide, matching the largest scale value, so a bar value
        // maps one to one onto x; the gap between the sides is a fifth of that, 160 units.
        double sideWidth = 800.0;
        double gapWidth = sideWidth / 5.0;
        this._chart_data.GetMaxXValueCount();
        // The height equals the longest series, so each age occupies one virtual row; the width is
        // 800 + 160 + 800 = 1760.
        this._area.SetVirtualSize(2.0 * sideWidth + gapWidth, (double) this._chart_data.GetMaxXValueCount());
        this._area.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.right);
        double[] sums = new double[this._chart_data.GetMaxXValueCount() + 1];
        double center;
        // center (800) is the inner edge of the left side and rightStart (960) the inner edge of
        // the right side; left bars extend from 800 towards 0, right bars from 960 towards 1760.
        double rightStart = (center = sideWidth) + gapWidth;
        XColor gridColor = new XColor { R = 177, G = 177, B = 177 };
        this._area.ChangeColor(gridColor, gridColor);
        // Pen widths are given as real distances converted to virtual units, so the thickness
        // follows the current virtual size.
        this._area.SetDrawerPenThickness(this._area.real_y_distance_to_virtual_y_distance(0.001));
        // Gray horizontal guides every ten ages, each reaching 20 units into the gap on its side.
        for (int index = 10; index <= 90; index += 10)
        {
            this._area.DrawLine(new XPoint(0.0, (double) index), new XPoint(center + 20.0, (double) index));
            this._area.DrawLine(new XPoint(rightStart - 20.0, (double) index), new XPoint(center + rightStart, (double) index));
        }

        int lineIndex = 0;
        foreach (BarLine barLine in this._chart_data.GetBarLines())
        {
            int age = 0;
            foreach (Bar bar in barLine.GetValues())
            {
                double value;
                if ((value = bar.value) > 0.0)
                {
                    XColor color = barLine.GetColor();
                    XRect xrect;
                    // Only the first series goes left; every later series is drawn rightwards from
                    // rightStart over the same space. Zero or negative values draw nothing.
                    if (lineIndex == 0)
                        xrect = new XRect(new XPoint(center - value, (double) age), new XPoint(center, (double) (age + 1)));
                    else
                        xrect = new XRect(new XPoint(rightStart, (double) age), new XPoint(rightStart + value, (double) (age + 1)));
                    this._area.ChangeColor(color, color);
                    this._area.DrawFilledRect(xrect, XLinearGradientMode.Horizontal);
                }

                sums[age] += value;
                ++age;
            }

            ++lineIndex;
        }

        if (this.draw_überschuss)
        {
            XColor transparentMan = XColor.FromArgb(200, 92, 130, 229);
            XColor transparentWoman = XColor.FromArgb(200, 229, 54, 130);
            // Ages 0 to 99 of series 0 and 1 are read by index, so both need at least 100 values
            // when this flag is set.
            for (int index = 0; index < 100; ++index)
            {
                double menValue = this._chart_data.GetBarLines()[0].GetValues()[index].value;
                double womenValue = this._chart_data.GetBarLines()[1].GetValues()[index].value;

                // Tinting min(men, women) on both sides leaves only the excess in full color; with
                // men at 300 and women at 350, 300 is tinted on each side and 50 stays untinted on
                // the women's side.
                double overlap = menValue >= womenValue ? womenValue : menValue;
                XRect xrect = new XRect(new XPoint(center - overlap, (double) index), new XPoint(center, (double) (index + 1)));
                this._area.ChangeColor(transparentMan, transparentMan);
                this._area.DrawFilledRect(xrect, XLinearGradientMode.Horizontal);
                xrect = new XRect(new XPoint(rightStart, (double) index), new XPoint(rightStart + overlap, (double) (index + 1)));
                this._area.ChangeColor(transparentWoman, transparentWoman);
                this._area.DrawFilledRect(xrect, XLinearGradientMode.Horizontal);
            }
        }

        // White lines at the age boundaries 0 to 98 separate adjacent bars; they come after the
        // bars and the tint so that they stay on top.
        for (int index = 0; index < 99; ++index)
        {
            this._area.ChangeColor(XColors.White, XColors.White);
            this._area.SetDrawerPenThickness(this._area.real_y_distance_to_virtual_y_distance(0.001));
            this._area.DrawLine(new XPoint(center, (double) index), new XPoint(center - sideWidth, (double) index));
            this._area.DrawLine(new XPoint(rightStart, (double) index), new XPoint(rightStart + sideWidth, (double) index));
        }

        this._area.SetFont(new XFont("Arial", 8.0));
        // From here the height is fixed at 100 rows whatever the series length, so the scale, the
        // outline and the age lines assume an age range of 0 to 100.
        this._area.SetVirtualSize(2.0 * sideWidth + gapWidth, 100.0);
        System.Collections.Generic.List<double> scaleValues = new System.Collections.Generic.List<double>();
        scaleValues.Add(0.0);
        scaleValues.Add(100.0);
        scaleValues.Add(200.0);
        scaleValues.Add(300.0);
        scaleValues.Add(400.0);
        scaleValues.Add(500.0);
        scaleValues.Add(600.0);
        scaleValues.Add(700.0);
        scaleValues.Add(800.0);
        this._area.SetDrawerPenThickness(this._area.real_y_distance_to_virtual_y_distance(0.001));
        // Negative y places the marks outside the 0 to 100 data band: ticks reach -1 and value
        // labels sit at -(1 + 3.3) = -4.3.
        double topMargin = 1.0;
        double labelOffset = 3.3;
        this._area.SetFont(new XFont("Arial", 8.0));
        this._area.SetTextAlignment(DrawingArea_NEU.VAlignment.bottom, DrawingArea_NEU.HAlignment.right);
        foreach (double scaleValue in scaleValues)
        {
            if (this._einstellungen.Optionen.UseBlueTheme)
                this._area.ChangeColor(XColors.White);
            else
                this._area.ChangeColor(XColors.Black);


            // Scale values are in bar units and mirrored on both sides: 300 lands at x 500 on the
            // left and at x 1260 on the right.
            this._area.DrawLine(new XPoint(center - scaleValue, 0.0), new XPoint(center - scaleValue, topMargin * -1.0));
            this._area.DrawLine(new XPoint(rightStart + scaleValue, 0.0), new XPoint(rightStart + scaleValue, topMargin * -1.0));
            this._area.DrawText(new XPoint(center - scaleValue, (topMargin + labelOffset) * -1.0), scaleValue.ToString(),
                this._einstellungen.Optionen.UseBlueTheme ? XColors.White : XColors.Black);
            this._area.DrawText(new XPoint(rightStart + scaleValue, (topMargin + labelOffset) * -1.0), scaleValue.ToString(),
                this._einstellungen.Optionen.UseBlueTheme ? XColors.White : XColors.Black);
            this._area.ChangeColor(XColors.White);
            // No white line at 0, because that position is the inner edge of each side, where the
            // black axis is drawn later.
            if (scaleValue != 0.0)
            {
                this._area.DrawLine(new XPoint(center - scaleValue, 0.0), new XPoint(center - scaleValue, 100.0));
                this._area.DrawLine(new XPoint(rightStart + scaleValue, 0.0), new XPoint(rightStart + scaleValue, 100.0));
            }
        }

        labelOffset = 7.0;
        // The side captions are placed at 350 and 1410, halfway across each side, at y -8, further
        // out than the scale labels; comparing x with center picks the caption text.
        new System.Collections.Generic.List<double> { center - 450.0, rightStart + 450.0 }.ForEach(labelX =>
            this._area.DrawText(new XPoint(labelX, (topMargin + labelOffset) * -1.0),
                labelX < center ? "Männer (in Tausend)" : "Frauen (in Tausend)",
                this._einstellungen.Optionen.UseBlueTheme ? XColors.White : XColors.Black));

        if (this.FixierteWerteDarstellen)
        {
            this._area.ChangeColor(XColors.DarkGreen, XColors.DarkGreen);
            this._area.SetDrawerPenThickness(this._area.real_y_distance_to_virtual_y_distance(0.004));
            // Each age gets a vertical segment at its fixed value from row index to index + 1, and
            // a horizontal step at index + 1 joining it to the next age's value, forming one
            // continuous outline.
            for (int index = 0; index < 100; ++index)
            {
                this._area.DrawLine(new XPoint(center - this.WerteMännerFixiert[index], (double) index),
                    new XPoint(center - this.WerteMännerFixiert[index], (double) (index + 1)));
                this._area.DrawLine(new XPoint(rightStart + this.WerteFrauenFixiert[index], (double) index),
                    new XPoint(rightStart + this.WerteFrauenFixiert[index], (double) (index + 1)));
                // Age 99 has no next age to connect to.
                if (index != 99)
                {
                    this._area.DrawLine(new XPoint(center - this.WerteMännerFixiert[index], (double) (index + 1)),
                        new XPoint(center - this.WerteMännerFixiert[index + 1], (double) (index + 1)));
                    this._area.DrawLine(new XPoint(rightStart + this.WerteFrauenFixiert[index], (double) (index + 1)),
                        new XPoint(rightStart + this.WerteFrauenFixiert[index + 1], (double) (index + 1)));
                }
            }
        }

        if (this.draw_altersgrenzen)
        {
            this._area.ChangeColor(XColors.Yellow, XColors.Yellow);
            this._area.SetDrawerPenThickness(this._area.real_y_distance_to_virtual_y_distance(0.004));
            for (int index = 0; index < 100; ++index)
            {
                // Each limit becomes a horizontal line at y equal to that age, across the full
                // width of both sides.
                if (index == this.altersgrenzeA || index == this.altersgrenzeB)
                {
                    this._area.DrawLine(new XPoint(center, (double) index), new XPoint(center - sideWidth, (double) index));
                    this._area.DrawLine(new XPoint(rightStart, (double) index), new XPoint(rightStart + sideWidth, (double) index));
                }
            }
        }

        // The axes are drawn last so they lie over the guides, bars and overlays.
        this._area.ChangeColor(XColors.Black, XColors.Black);
        this._area.DrawLine(new XPoint(0.0, 0.0), new XPoint(center, 0.0));
        this._area.DrawLine(new XPoint(rightStart, 0.0), new XPoint(center + rightStart, 0.0));
        this._area.DrawLine(new XPoint(center, 0.0), new XPoint(center, (double) this._chart_data.GetMaxXValueCount()));
        this._area.DrawLine(new XPoint(rightStart, 0.0), new XPoint(rightStart, (double) this._chart_data.GetMaxXValueCount()));
        // In a 2 x 100 space, x 1.0 is the horizontal middle, which lies inside the gap (800/1760
        // to 960/1760 of the width), so the right-aligned age labels end at the chart's center
        // line.
        this._area.SetVirtualSize(2.0, 100.0);
        this._area.SetFont(Finanzplaner.PDFGenerator.PdfConstants.medium_normal_font);
        this._area.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.right);
        // Labels every five ages from 0 to 100, 21 in all.
        for (int index = 0; index <= 100; index += 5)
            this._area.DrawText(new XPoint(1.0, (double) index), index.ToString(),
                this._einstellungen.Optionen.UseBlueTheme ? XColors.White : XColors.Black);
    }

    public void Draw()
    {
        // Nothing is drawn, not even the headline, when the base flags the chart as invalid.
        if (!this._is_valid)
            return;
        this.DrawPyramid();
        this.draw_headline();
    }
}
