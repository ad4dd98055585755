/*
 * Draws a stacked pseudo-3D column chart. Draw sets the chart frame and hands the model's items to
 * DrawSäule. DrawSäule stacks one segment per non-negative value upward from the bottom, building
 * each from a front, top and side polygon plus a transparent tooltip overlay. It then nudges the
 * label positions apart step by step until they stop crowding, and draws a leader line and a
 * value/percent label beside each segment. ColumnChart3DModel holds the item list, and
 * ColumnChart3DItem carries each value, text, colour, font and tooltip.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Steuerelemente;

#nullable disable
internal sealed class ColumnChart3D : Chart
{
    public ColumnChart3D()
    {
        this.DefaultStyleKey = typeof (ColumnChart3D);
    }

    private ColumnChart3DModel ColumnChartModel => this.ChartModel as ColumnChart3DModel;

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
    }

    protected override void Draw()
    {
        base.Draw();
        // Uses the control's Height and Width, so the chart follows the sizes set on the control,
        // with a fixed 10-unit left and top margin.
        ChartHeight = this.Height;
        ChartWidth = this.Width;
        ChartLeft = 10.0;
        ChartTop = 10.0;
        // The model's constructor fills Items, but the setter can still replace it with null, so
        // both are checked.
        if (ColumnChartModel == null || ColumnChartModel.Items == null)
            return;
        DrawSäule();
    }

    private void DrawSäule()
    {
        // Only positive values add to the total, so negative items take up no height and do not
        // count in the percentages.
        double total = 0.0;
        for (int index = 0; index < ColumnChartModel.Items.Count; ++index)
        {
            if (ColumnChartModel.Items[index].Value > 0.0)
                total += ColumnChartModel.Items[index].Value;
        }
        // Returns before drawing when no value is positive, which also avoids dividing by zero in
        // the scale.
        if (total == 0.0)
            return;
        // The stack fills 80% of the height. Example: height 200, values 30 and 10 give an area of
        // 160, a total of 40 and a scale of 4 per unit.
        double chartAreaHeight = ChartHeight / 100.0 * 80.0;
        double scale = chartAreaHeight / total;
        // The column is 15% of the width after the left margin, and the 3D depth is a quarter of
        // that. Width 210 gives a column 30 wide and a depth of 7.5.
        double columnWidth = (ChartWidth - ChartLeft) / 100.0 * 15.0;
        double depth = columnWidth / 4.0;
        double stackedHeight = 0.0;
        double[] labelPositions = new double[ColumnChartModel.Items.Count];
        double[] lineStarts = new double[ColumnChartModel.Items.Count];
        for (int index = 0; index < ColumnChartModel.Items.Count; ++index)
        {
            ColumnChart3DItem item = ColumnChartModel.Items[index];
            if (!(item.Value < 0.0))
            {
                double left = ChartLeft;
                double columnHeight = item.Value * scale;
                // Each segment starts where the previous one ended, with half of the remaining 20%
                // kept as a bottom margin. With the numbers above, the first segment runs from y
                // 180 up to 60 and the second from 60 up to 20.
                double bottom = ChartHeight - stackedHeight - ChartHeight / 100.0 * 20.0 / 2.0;
                stackedHeight += columnHeight;
                Color farbe = item.Farbe;
                PointCollection frontPoints = new PointCollection();
                frontPoints.Add(new Point(left, bottom - columnHeight));
                frontPoints.Add(new Point(left, bottom));
                frontPoints.Add(new Point(left + columnWidth, bottom));
                frontPoints.Add(new Point(left + columnWidth, bottom - columnHeight));
                PointCollection topPoints = new PointCollection();
                topPoints.Add(new Point(left + columnWidth, bottom - columnHeight));
                topPoints.Add(new Point(left, bottom - columnHeight));
                // The top face and the side face are shifted right by depth and up by depth to
                // fake the perspective.
                topPoints.Add(new Point(left + depth, bottom - depth - columnHeight));
                topPoints.Add(new Point(left + columnWidth + depth, bottom - depth - columnHeight));
                PointCollection sidePoints = new PointCollection();
                sidePoints.Add(new Point(left + columnWidth, bottom - columnHeight));
                sidePoints.Add(new Point(left + columnWidth + depth, bottom - depth - columnHeight));
                sidePoints.Add(new Point(left + columnWidth + depth, bottom - depth));
                sidePoints.Add(new Point(left + columnWidth, bottom));
                sidePoints.Add(new Point(left + columnWidth, bottom - columnHeight));
                // A transparent overlay, wider than the front face, is laid over the segment so
                // its tooltip shows on hover.
                fpBorder fpBorder = new fpBorder();
                fpBorder.Width = columnWidth + columnWidth / 2.0;
                fpBorder.Height = columnHeight;
                fpBorder.Margin = new Thickness(left, bottom - columnHeight, 0.0, 0.0);
                fpBorder.Background = new SolidColorBrush(Colors.Transparent);
                fpBorder.ToolTipText = item.ToolTip;
                // The front gets a lightened gradient, the top a lighter fill and the side a
                // darker one. All three share the same darkened outline.
                FrameworkElement front = this.Graphics.DrawObject(new Steuerelemente.Graphics.FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ColorDarkenLighten(farbe, 40.0), ColorHelp.ColorDarkenLighten(farbe, 80.0), true, false), ColorHelp.ColorDarkenLighten(farbe, -50.0), 1.0), frontPoints, null);
                FrameworkElement top = this.Graphics.DrawObject(new Steuerelemente.Graphics.FiPoPen(ColorHelp.ColorDarkenLighten(farbe, 40.0), ColorHelp.ColorDarkenLighten(farbe, -50.0), 1.0), topPoints, null);
                FrameworkElement side = this.Graphics.DrawObject(new Steuerelemente.Graphics.FiPoPen(ColorHelp.ColorDarkenLighten(farbe, -20.0), ColorHelp.ColorDarkenLighten(farbe, -50.0), 1.0), sidePoints, null);
                // Labels start at the segment's vertical middle, raised by depth. Skipped negative
                // items keep 0 here.
                labelPositions[index] = bottom - columnHeight / 2.0 - depth;
                lineStarts[index] = bottom - columnHeight / 2.0 - depth;
                ChartTarget.Children.Add(front);
                ChartTarget.Children.Add(top);
                ChartTarget.Children.Add(side);
                ChartTarget.Children.Add(fpBorder);
            }
        }
        double maxPosition = chartAreaHeight;
        double minDistance = 40.0;
        // Reversing puts the labels in ascending y order, since later items sit higher on the
        // canvas.
        double[] positions = (double[]) labelPositions.Clone();
        Array.Reverse((Array) positions);
        int iterations = 0;
        bool done = true;
        do
        {
            done = true;
            double step = minDistance / 2.0;
            for (int index = 0; index < positions.Length; ++index)
            {
                // The outer edges use the distance to 0 or to maxPosition times ten, so the chart
                // edge pushes back much less than a neighbour does.
                double distanceBefore = index != 0 ? positions[index] - positions[index - 1] : positions[0] * 10.0;
                double distanceAfter = index != positions.Length - 1 ? positions[index + 1] - positions[index] : (maxPosition - positions[index]) * 10.0;
                if (distanceBefore < minDistance || distanceAfter < minDistance)
                {
                    done = false;
                    // Each crowded label moves by half of minDistance toward its wider gap.
                    if (distanceAfter > distanceBefore)
                        positions[index] += step;
                    else
                        positions[index] -= step;
                    // A first label above 0 is reset to 16% of the height. The last label is kept
                    // at or above maxPosition.
                    if (index == 0 && positions[index] > 0.0)
                        positions[index] = ChartHeight / 100.0 * 16.0;
                    else if (index == positions.Length - 1 && positions[index] > maxPosition)
                        positions[index] = maxPosition;
                }
            }
            ++iterations;
            // Every 50 passes the required spacing drops by 5% so that crowded layouts can settle.
            // The loop stops after 30000 passes at the latest.
            if (iterations % 50 == 0)
                minDistance *= 0.95;
        }
        while (!done && iterations != 30000);
        // Reversing again brings the adjusted positions back into item order for the drawing loop.
        Array.Reverse((Array) positions);
        for (int index = 0; index < lineStarts.Length; ++index)
        {
            double lineStartY = lineStarts[index] + 1.0;
            double labelY = positions[index];
            ColumnChart3DItem item = ColumnChartModel.Items[index];
            if (!(item.Value < 0.0))
            {
                // The leader line runs 15 units from the back edge of the side face to the label's
                // height, and the text starts 5 units after the line ends.
                FrameworkElement line = this.Graphics.DrawLine(new Steuerelemente.Graphics.FiPoPen(item.Farbe, 1.0), ChartLeft + columnWidth + depth, lineStartY, ChartLeft + columnWidth + depth + 15.0, labelY);
                // This gives the share of the positive total. Value 30 of 40 shows as 75%.
                double percent = 100.0 / total * item.Value;
                TextBlock textBlock = this.Graphics.DrawString(item.Text + " = " + string.Format(FormatHelper.GetFormat(FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.Int), item.Value) + " (" + string.Format(FormatHelper.GetFormat(FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.Prozent_0Komma0_MitSymbol), percent) + ")", item.TextFont, ChartLeft + columnWidth + depth + 20.0, labelY, ChartWidth - 2.0 * columnWidth - 15.0, Steuerelemente.Graphics.DrawStringPositionH.Right, Steuerelemente.Graphics.DrawStringPositionV.Center);
                textBlock.TextAlignment = TextAlignment.Left;
                ChartTarget.Children.Add(line);
                ChartTarget.Children.Add(textBlock);
            }
        }
    }
}

internal sealed class ColumnChart3DModel : ChartModel
{
    public ColumnChart3DModel()
    {
        // Starts with an empty list so that callers can add items at once.
        this.Items = new List<ColumnChart3DItem>();
    }

    public List<ColumnChart3DItem> Items { get; set; }
}

internal sealed class ColumnChart3DItem
{
    public ColumnChart3DItem(
        double value,
        string text,
        Color farbe,
        Steuerelemente.Graphics.FiPoFont font,
        string tooltip)
    {
        this.Value = value;
        this.Text = text;
        this.Farbe = farbe;
        this.TextFont = font;
        this.ToolTip = tooltip;
    }

    public double Value { get; set; }

    public string Text { get; set; }

    public Color Farbe { get; set; }

    private double Height { get; set; }

    public Steuerelemente.Graphics.FiPoFont TextFont { get; set; }

    public string ToolTip { get; set; }
}
