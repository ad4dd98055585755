/*
 * Draws a stacked column chart for WPF, with optional line series, a grid, axis labels, a legend
 * and tooltips for each column. Draw lays out the plot from the control size, the title and the
 * legend, and scales values through OffsetFactor. It then draws the grid through
 * DrawLinienUndAchsen, followed by each column's segments, line points, x labels and totals.
 * During Draw, negative values are set to zero in the model and restored afterwards, before the
 * mouse overlays are added. DrawAnimatedRectangle and Animate give rectangles hover tooltips and
 * animation, unless Basisrente or RuhestandNetto is set; in those modes a transparent canvas over
 * the plot handles the tooltip instead.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Steuerelemente.Graphics;
using Finanzplaner;
using Finanzplaner.WPF;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Windows.Media.Animation;
using Finanzplaner.InvestitionsRechner;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Steuerelemente
{
    /// <summary>
    /// Chart subclass that reads its data from ChartModel as a ColumnAreaChartModel. With any other
    /// model type, or no model, Draw only does the base drawing and sets the title.
    /// </summary>
    internal sealed class ColumnAreaChart : Chart
    {
        public ColumnAreaChart()
        {
            // Sets the style key to this type, so the style and template are looked up for
            // ColumnAreaChart rather than for the base Chart.
            this.DefaultStyleKey = typeof(ColumnAreaChart);
        }

        /// <summary>
        /// Typed view of ChartModel. It is null when the model is missing or of another type, and
        /// every step of Draw checks for that.
        /// </summary>
        private ColumnAreaChartModel ColumnChartModel
        {
            get
            {
                return this.ChartModel as ColumnAreaChartModel;
            }
        }

        protected override void Draw()
        {
            base.Draw();

            // Number of columns, used as the divisor for the slot width. It is 0 when there is no
            // model, but that case never reaches the division.
            double item_count = ColumnChartModel != null ? ColumnChartModel.ColumnAreaChartItems.Count : 0;
            // Vertical gap between the bottom of the plot and a legend placed below it. It is
            // reduced to 10 when the first column has an empty label.
            double AdditionalBottomSpace = 40;
            // Space kept below the plot for the x-axis labels. It is used both in the bottom edge
            // and in the height calculation.
            double XunderY = 30;
            var BrakeLines = new List<Path>();
            // Line-series points are collected here for all columns together, not per column. Each
            // column that adds a point draws a shape from every point gathered so far.
            PointCollection p_collection = new PointCollection();
            // Restore actions for values clamped to zero during the bar pass. They are run in
            // order after the totals pass.
            var clamped_values = new List<Action>();
            // Top margin of the plot. The grid, the background rectangle, the overlays and the
            // highlight all start from this value.
            Top = 10;

            // Called before TitelSize is read in the bottom-edge calculations below.
            SetTitel();
            if (ColumnChartModel != null)
            {
                {
                    if (ColumnChartModel.ColumnAreaChartItems.Count > 0)
                    {
                        // Horizontal room for the plot: the control width minus the left and right
                        // margins. A legend on the right reduces it further.
                        ChartWidth = Width - ChartLeft - ChartRight;

                        List<ColumnAreaChartItem> ObärsList = ColumnChartModel.ColumnAreaChartItems;

                        if (ColumnChartModel.ColumnAreaChartLegends != null)
                        {
                            if (ColumnChartModel.ColumnAreaChartLegends.Count > 0)
                            {
                                foreach (var Legend in ColumnChartModel.ColumnAreaChartLegends)
                                {
                                    // Das hier für die Legende ist ein workaround, damit die Transaprenz oder die
                                    // Lingradiant-Verläufe nicht beschnitten werden, wenn man Legendes ist auf der rechten Seite hat.
                                    ColumnAreaChartLegend ObärsLegend = Legend;
                                    // Appends one ChartLegend for each model legend, copying its
                                    // caption and pen. The entries go into
                                    // ColumnChartModel.Legends, which DrawLegende is then called
                                    // to render.
                                    ColumnChartModel.Legends.Add(new ChartLegend()
                                    {
                                        Text = ObärsLegend.Beschriftung,
                                        Pen = ObärsLegend.Pen,
                                    });
                                }

                                // A legend on the right takes LegendWidth from the plot width. A
                                // legend below keeps the width but takes 30 more pixels off the
                                // bottom edge.
                                if (LegendOnRightSide)
                                {
                                    ChartWidth = ChartWidth - LegendWidth;
                                    ChartBottom = Height - Top - TitelSize.Height - XunderY;
                                }
                                else
                                {
                                    ChartBottom = Height - Top - TitelSize.Height - XunderY - 30;
                                }
                            }
                            else
                                ChartBottom = Height - Top - TitelSize.Height - XunderY;
                        }
                        else
                            ChartBottom = Height - Top - TitelSize.Height - XunderY;

                        // Every layout branch ends up subtracting ChartBottomFix. The legend below
                        // is then placed relative to ChartBottom plus ChartBottomFix again.
                        ChartBottom = ChartBottom - ChartBottomFix;

                        // Width of one column slot. For example, ChartWidth 600 with 12 columns
                        // gives 50 px slots. This value also decides label thinning and the hover
                        // index calculation.
                        double step_pixel_h = ChartWidth / item_count;

                        // This reduces to ChartBottom minus Top, so the plot height is the
                        // distance from the top margin to the bottom edge.
                        ChartHeight = Height - (Height - XunderY - ChartBottom) - Top - XunderY;

                        // Each bar takes 82 percent of its slot; a 50 px slot gives a 41 px bar,
                        // and the rest is split evenly on both sides as padding.
                        BalkenWidth = ChartWidth / ObärsList.Count / 100 * 82;
                        // The positive extreme is the largest column stack or the largest single
                        // positive value. The negative extreme is the smallest single value, or 0.
                        double biggest_pos = GetBiggestValue();
                        double lowest_neg = GetLowestValue();

                        // Without negative values the scale starts at zero, so no grid segments
                        // are kept below the zero line.
                        if (!ShowNegativeValues)
                        {
                            lowest_neg = 0;
                        }

                        double height = ChartHeight;

                        // ChartHelper.GetMinMax turns the raw extremes into an axis range and into
                        // the number of grid segments above and below zero. The layout below uses
                        // only those results.
                        var ToReturn = ChartHelper.GetMinMax(lowest_neg, biggest_pos, true);

                        double max = ToReturn.Max;
                        double min = ToReturn.Min;

                        int count_pos = ToReturn.MaxSegementCount;
                        int count_neg = ToReturn.MinSegementCount;



                        // Total number of horizontal grid bands. Together with the segment height,
                        // it makes the zero line sit count_pos bands below Top, which is also
                        // count_neg bands above ChartBottom.
                        int countV = count_pos + count_neg;
                        int countH = ColumnChartModel.ColumnAreaChartItems.Count;

                        // This equals step_pixel_h, because countH is the same column count as
                        // item_count. It is passed to the grid drawing as the slot width.
                        double step_pixel_h_Balken_Helper = ChartWidth / countH;
                        double step_pixel_v = height / countV;

                        // Pixels per value unit. For example, a height of 300 with max 1000 and
                        // min -500 gives 0.2, so a value of 250 becomes 50 px.
                        OffsetFactor = height / (max - min);

                        // When the range is zero in both directions there is nothing to scale. The
                        // chart shows the error message and draws no grid or bars.
                        if (max == 0 && min == 0)
                        {
                            WriteMessage(ErrorKeineGueltigenDaten);
                            return;
                        }

                        // An empty label on the first column is taken to mean there are no x
                        // labels. The legend below then moves up closer to the plot.
                        if (ColumnChartModel.ColumnAreaChartItems[0].Str == "")
                        {
                            AdditionalBottomSpace = 10;
                        }

                        // A legend below is centred under the plot. A legend on the right starts
                        // at the plot's right edge, level with the top margin.
                        if (!LegendOnRightSide)
                            DrawLegende(ChartLeft + ChartWidth / 2, ChartBottom + ChartBottomFix + AdditionalBottomSpace);
                        else
                            DrawLegende(ChartWidth + ChartLeft, Top);

                        // Runs after OffsetFactor is set, because the y-axis labels divide by it.
                        // It also runs before the infinity check, so the grid is drawn even when
                        // no bars follow.
                        DrawLinienUndAchsen(countH, countV, count_pos, step_pixel_v, step_pixel_h_Balken_Helper);

                        // Stops after the grid when the scale factor is infinite, because bar
                        // positions cannot be computed from it.
                        if (double.IsInfinity(OffsetFactor))
                            return;

                        // The loop index is 1-based. The x-label thinning below depends on that,
                        // since i % Basis == 1 picks columns 1, 3, 5 or 1, 4, 7.
                        for (int i = 1; i < ObärsList.Count + 1; i++)
                        {

                            int count = ObärsList[i - 1].DataItems.Count;
                            ColumnAreaChartItem pItem = ObärsList[i - 1];


                            // Left edge of the bar, centred in its slot. For example, ChartLeft
                            // 60, a 50 px slot and a 41 px bar give 164.5 for column 3.
                            double step_pixel_h_balken = ChartLeft + ((i - 1) * step_pixel_h + (step_pixel_h - BalkenWidth) / 2);

                            // Pen for the line series, set only when this column adds a line
                            // point. The polyline is drawn only when it is set.
                            FiPoPen Pen_TT = null;

                            if (count != 0)
                            {

                                double SumHoveBar = 0;
                                double HoeveBefore = 0;
                                double value_befor = 0;

                                for (int z = 0; z < count; z++)
                                {
                                    // The pixel height is taken before any clamping. A negative
                                    // segment therefore keeps its own negative height for drawing,
                                    // even though later segments stack on a zero.
                                    double calculated_value = pItem.DataItems[z].Value * OffsetFactor;
                                    // The value rounded to two decimals. The sign tests, the label
                                    // threshold and the default label text all use this value, not
                                    // the raw one.
                                    double TrueValue = Math.Round(pItem.DataItems[z].Value, 2);

                                    // This writes 0 into the model item for the rest of this Draw.
                                    // The stacking of later segments in this column and the totals
                                    // pass below read 0 for this segment. The original value is put
                                    // back after the totals pass.
                                    if (pItem.DataItems[z].Value < 0)
                                    {
                                        var clamped_item = pItem.DataItems[z];
                                        var original_value = clamped_item.Value;
                                        // The closure captures this data object and its old value,
                                        // so running it writes the value back into the same item.
                                        clamped_values.Add(() => clamped_item.Value = original_value);
                                        pItem.DataItems[z].Value = 0; //Hier muss es jetzt 0 heißen sonst zeichnet er aus versehen die negativen Balken
                                    }

                                    // Items with DrawLine set become line points. All other items
                                    // become stacked rectangle segments.
                                    if (!pItem.DataItems[z].DrawLine)
                                    {
                                        // Baseline in pixels: the bottom edge, or the zero line
                                        // lifted by count_neg bands when negative values are
                                        // shown.
                                        double hoeve = ChartBottom;

                                        if (ShowNegativeValues)
                                            hoeve = ChartBottom - step_pixel_v * count_neg;

                                        // Moves up by every earlier item in this column,
                                        // line-series items included, so the segment starts on top
                                        // of the stack. For example, a zero line at 300 with
                                        // earlier values 100 and 200 at factor 0.2 gives 240.
                                        for (int j = 0; j < z; j++)
                                        {
                                            hoeve = hoeve - pItem.DataItems[j].Value * OffsetFactor;
                                        }

                                        //für die Prozent - geschichte
                                        value_befor += calculated_value;

                                        HoeveBefore += hoeve;

                                        // Both branches pass the segment's lower edge as y,
                                        // together with a negative height. A positive value starts
                                        // at hoeve; a negative one starts |calculated_value| below
                                        // hoeve.
                                        if (TrueValue > 0)
                                        {
                                            if (PosNegColors)
                                            {
                                                // The colour is written into the data item's own
                                                // pen, so it stays on the model after this Draw has
                                                // finished.
                                                pItem.DataItems[z].Pen.PenBrush = new SolidColorBrush(Colors.DarkGreen);
                                                pItem.DataItems[z].Pen.PenBackBrush = new SolidColorBrush(Colors.DarkGreen);
                                            }

                                            DrawAnimatedRectangle(pItem.DataItems[z].Pen, step_pixel_h_balken, hoeve, BalkenWidth, -calculated_value, pItem.DataItems[z].ToolTip, pItem.DataItems[z].Font.FoForeground);
                                        }
                                        else
                                        {
                                            // Zero and negative values are drawn only when
                                            // negative values are shown. Otherwise they leave no
                                            // rectangle at all.
                                            if (ShowNegativeValues)
                                            {
                                                if (PosNegColors)
                                                {
                                                    pItem.DataItems[z].Pen.PenBrush = new SolidColorBrush(Colors.Red);
                                                    pItem.DataItems[z].Pen.PenBackBrush = new SolidColorBrush(Colors.Red);
                                                }

                                                DrawAnimatedRectangle(pItem.DataItems[z].Pen, step_pixel_h_balken, (hoeve - calculated_value), BalkenWidth, calculated_value, pItem.DataItems[z].ToolTip, pItem.DataItems[z].Font.FoForeground);
                                            }
                                        }

                                        // A label is drawn only when the segment is taller than 20
                                        // px. At a factor of 0.2 that means values above 100, and
                                        // negative segments never get a label.
                                        if (TrueValue > 20 / OffsetFactor)
                                        {
                                            if (!ColumnChartModel.HideColumnText)
                                            {
                                                // When the item has no custom text, its rounded
                                                // value is shown using ColumnFormat. The label is
                                                // centred in the bar, halfway up the segment.
                                                if (pItem.DataItems[z].Text == "")
                                                    DrawStringOnBalken(this.Graphics.DrawString(string.Format(ColumnChartModel.ColumnFormat, TrueValue), pItem.DataItems[z].Font, step_pixel_h_balken + BalkenWidth / 2, hoeve - calculated_value / 2, DrawStringPositionH.Center, DrawStringPositionV.Center));
                                                else
                                                    DrawStringOnBalken(this.Graphics.DrawString(pItem.DataItems[z].Text, pItem.DataItems[z].Font, step_pixel_h_balken + BalkenWidth / 2, hoeve - calculated_value / 2, DrawStringPositionH.Center, DrawStringPositionV.Center));
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Line-series values only add a point at the slot centre,
                                        // measured from the zero line. Values of zero or below add
                                        // no point.
                                        if (TrueValue > 0)
                                        {
                                            // The point lies at the middle of the bar, measured
                                            // from the same zero line that the stacked bars use.
                                            p_collection.Add(new Point(step_pixel_h_balken + BalkenWidth / 2, ChartBottom - (ShowNegativeValues ? step_pixel_v * count_neg : 0) - calculated_value));
                                            Pen_TT = pItem.DataItems[z].Pen;

                                        }
                                    }

                                    SumHoveBar += TrueValue;
                                }
                            }

                            //Wenn die Line noch gezeichnet werden muss dann hier.
                            if (p_collection.Count > 0 && Pen_TT != null)
                            {

                                // The shape is added to Extras, not to ChartTarget.
                                Extras.Children.Add(this.Graphics.DrawObject(Pen_TT, p_collection, null));
                            }


                            // In historic mode, after the last column, one horizontal line is
                            // drawn across the plot. Its height comes from the first column's
                            // first value, and it uses that item's back brush at thickness 3.
                            if (ColumnChartModel.Historisch)
                            {
                                if (i == ColumnChartModel.ColumnAreaChartItems.Count)
                                {
                                    // This line is measured from ChartBottom, not from the lifted
                                    // zero line. It ends 1 px above the height of the first value.
                                    var NeuWertLine = this.Graphics.DrawLine(new FiPoPen(ColumnChartModel.ColumnAreaChartItems[0].DataItems[0].Pen.PenBackBrush, 3)
                                    , new Point(ChartLeft, ChartBottom - ColumnChartModel.ColumnAreaChartItems[0].DataItems[0].Value * OffsetFactor - 1)
                                    , new Point(ChartLeft + ChartWidth, ChartBottom - ColumnChartModel.ColumnAreaChartItems[0].DataItems[0].Value * OffsetFactor - 1));

                                    ChartTarget.Children.Add(NeuWertLine);

                                    DoubleAnimation einblendAnimation = new DoubleAnimation();
                                    einblendAnimation.To = 1;
                                    einblendAnimation.From = 0;
                                    // Fades in over 1 second and 5 milliseconds.
                                    einblendAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 1, 5));
                                    NeuWertLine.BeginAnimation(UIElement.OpacityProperty, einblendAnimation);
                                }
                            }


                            // When slots are narrow, only every Basis-th column gets an x label.
                            // Very thin bars with labels under three characters switch to every
                            // third column and widen the text area by 10 px.
                            int Basis = 2;
                            double SpaceLeft = 0;

                            if (BalkenWidth < 15)
                            {
                                if (pItem.Str.Length < 3)
                                {
                                    Basis = 3;
                                    SpaceLeft = 10;
                                }
                            }

                            // Slots under 50 px get thinned labels. Labels longer than three
                            // characters are rotated and anchored at the bar's left edge; shorter
                            // ones stay horizontal and centred.
                            if (step_pixel_h < 50)
                            {
                                if (i % Basis == 1)
                                {
                                    if (pItem.Str.Length > 3)
                                    {
                                        DrawRotatedString(this.Graphics.DrawString(pItem.Str, ColumnChartModel.LegendFont, step_pixel_h_balken, ChartBottom + 15, DrawStringPositionH.Center, DrawStringPositionV.Top));
                                    }
                                    else
                                    {
                                        DrawToScreen(this.Graphics.DrawString(pItem.Str, ColumnChartModel.LegendFont, step_pixel_h_balken + BalkenWidth / 2, ChartBottom + 5, step_pixel_h + SpaceLeft, DrawStringPositionH.Center, DrawStringPositionV.Button));
                                    }
                                }
                            }
                            else
                            {
                                // Wide slots label every column, centred under the bar and limited
                                // to the slot width.
                                DrawToScreen(this.Graphics.DrawString(pItem.Str, ColumnChartModel.LegendFont, step_pixel_h_balken + BalkenWidth / 2, ChartBottom + 5, step_pixel_h, DrawStringPositionH.Center, DrawStringPositionV.Button));
                            }
                        }

                        // Second pass for the stack totals. It runs before the clamped values are
                        // restored, so negative bar values count as zero here.
                        for (int i = 1; i < ObärsList.Count + 1; i++)
                        {
                            int count = ObärsList[i - 1].DataItems.Count;
                            double SumHoveBar = 0;
                            double HoeveBefore = 0;
                            double step_pixel_h_balken = ChartLeft + ((i - 1) * step_pixel_h + (step_pixel_h - BalkenWidth) / 2);
                            for (int z = 0; z < count; z++)
                            {
                                // Keeps a running pixel height of the stack, so the total label
                                // can sit at the top of the column.
                                double calculated_value = ObärsList[i - 1].DataItems[z].Value * OffsetFactor;
                                HoeveBefore += calculated_value;
                                // Line-series values are included in this sum too. For example,
                                // 100, a clamped -50 and 200 give a total of 300.
                                SumHoveBar += ObärsList[i - 1].DataItems[z].Value;

                                // The total is drawn once per column, after the last item, and
                                // only when it is positive. It is placed from ChartBottom, not
                                // from the lifted zero line.
                                if (ColumnChartModel.ZeigeGesSumme && z == count - 1 && SumHoveBar > 0)
                                {
                                    DrawString(this.Graphics.DrawString(string.Format(ColumnChartModel.ColumnFormat, SumHoveBar), ObärsList[i - 1].Font, step_pixel_h_balken + BalkenWidth / 2, ChartBottom - HoeveBefore, DrawStringPositionH.Center, DrawStringPositionV.Top));
                                }

                            }
                        }

                        // Puts the negative values back into the model. From here on the hover
                        // handlers read the real values.
                        foreach (var restore_value in clamped_values)
                            restore_value();

                        // In this mode the bars have no hover handlers of their own. A transparent
                        // canvas over the plot area shows the tooltip for whichever column is
                        // under the cursor.
                        if (ColumnChartModel.RuhestandNetto)
                        {
                            Canvas tooltippExtratRectangle1 = new Canvas();
                            // A transparent background, unlike a null one, makes the canvas react
                            // to the mouse across its whole area.
                            tooltippExtratRectangle1.Background = new SolidColorBrush(Colors.Transparent);
                            tooltippExtratRectangle1.Margin = new Thickness(ChartLeft, ChartTop + 10, 0, 0);
                            tooltippExtratRectangle1.Width = ChartWidth;
                            tooltippExtratRectangle1.Height = ChartHeight;

                            ChartTarget.Children.Add(tooltippExtratRectangle1);

                            tooltippExtratRectangle1.MouseEnter += ((object ss, MouseEventArgs e) =>
                            {
                                ChartToolTip.Visibility = Visibility.Visible;
                            });

                            tooltippExtratRectangle1.MouseLeave += ((object ss, MouseEventArgs e) =>
                            {
                                ChartToolTip.Visibility = Visibility.Hidden;
                            });

                            // The tooltip content is built once. Each mouse move only swaps its
                            // DataContext, and all the bindings inside it follow that change.
                            var b = RuhestandNettoTooltip();
                            tooltippExtratRectangle1.MouseMove += ((object ss, MouseEventArgs e) =>
                            {
                                if (ColumnChartModel.ColumnAreaChartItems.Count == 0)
                                    return;

                                double xpos = e.GetPosition(Target).X;

                                // The first column's label must parse as an integer year. Column
                                // positions are turned into years by adding this year.
                                int ErstesJahr = int.Parse(ColumnChartModel.ColumnAreaChartItems[0].Str);

                                // Die richtige Stelle des Indexes rausfinden 
                                double yIndex = ((xpos - ChartLeft) / step_pixel_h) + (double)ErstesJahr;
                                // Takes the first four characters of the fractional year. For
                                // example, first year 2020, cursor 130 px into 50 px slots: 2.6
                                // plus 2020 gives 2022.6, which becomes 2022 and index 2.
                                int index = int.Parse(yIndex.ToString().Substring(0, 4));

                                // Den richtigen Index holen.
                                int index_real = index - ErstesJahr;

                                //Falls wir außerhalb der Balken sind, dann nehmen wir die letzten
                                if (index_real >= ColumnChartModel.ColumnAreaChartItems.Count)
                                    index_real = ColumnChartModel.ColumnAreaChartItems.Count - 1;

                                // The tooltip comes from the column's first data item. Any other
                                // tooltip type leaves the previous tooltip content untouched.
                                ColumnAreaChartData data = ColumnChartModel.ColumnAreaChartItems[index_real].DataItems[0];

                                if (!(data.ToolTip is GuenstigerpruefungErgebnisse))
                                    return;

                                b.DataContext = data.ToolTip;

                                ChartToolTip.setToolTip(b, Brushes.Transparent, "");

                                double x_pos = 0;
                                double y_pos = 0;

                                // The tooltip sits 10 px right of the cursor while it fits within
                                // the plot width. Otherwise it keeps its previous left margin, and
                                // its top is always 0.
                                if (xpos < (ChartWidth - ChartToolTip.ActualWidth))
                                {
                                    x_pos = xpos + 10;
                                }
                                else
                                {
                                    x_pos = ChartToolTip.Margin.Left;
                                }

                                ChartToolTip.Margin = new Thickness(x_pos, y_pos, 0, 0);
                            });

                        }


                        // Same overlay approach as the RuhestandNetto mode, but each mouse move
                        // builds a fresh list of all values of the hovered column.
                        if (ColumnChartModel.Basisrente)
                        {
                            Canvas tooltippExtratRectangle1 = new Canvas();
                            tooltippExtratRectangle1.Background = new SolidColorBrush(Colors.Transparent);
                            tooltippExtratRectangle1.Margin = new Thickness(ChartLeft, ChartTop + 10, 0, 0);
                            tooltippExtratRectangle1.Width = ChartWidth;
                            tooltippExtratRectangle1.Height = ChartHeight;

                            ChartTarget.Children.Add(tooltippExtratRectangle1);

                            tooltippExtratRectangle1.MouseEnter += ((object ss, MouseEventArgs e) =>
                            {
                                ChartToolTip.Visibility = Visibility.Visible;
                            });

                            tooltippExtratRectangle1.MouseLeave += ((object ss, MouseEventArgs e) =>
                            {
                                ChartToolTip.Visibility = Visibility.Hidden;
                            });

                            tooltippExtratRectangle1.MouseMove += ((object ss, MouseEventArgs e) =>
                            {

                                if (ColumnChartModel.ColumnAreaChartItems.Count == 0)
                                    return;

                                double xpos = e.GetPosition(Target).X;

                                // Fixed vertical anchor, so the tooltip stays near the top of the
                                // plot whatever the cursor height.
                                double ypos = 5;

                                int ErstesJahr = int.Parse(ColumnChartModel.ColumnAreaChartItems[0].Str);

                                // Die richtige Stelle des Indexes rausfinden 
                                double yIndex = ((xpos - ChartLeft) / step_pixel_h) + (double)ErstesJahr;
                                // Same year calculation as in the RuhestandNetto overlay. Here a
                                // cursor beyond the last column simply leaves the tooltip
                                // unchanged.
                                int index = int.Parse(yIndex.ToString().Substring(0, 4));

                                // Den richtigen Index holen.
                                int index_real = index - ErstesJahr;

                                if (index_real < ColumnChartModel.ColumnAreaChartItems.Count)
                                {
                                    StackPanel tt = new StackPanel();
                                    tt.HorizontalAlignment = HorizontalAlignment.Right;

                                    string SumFormat = FormatHelper.GetFormat(eStringFormat.TwoDecimalPlace);

                                    fpLabel JahrLabel = new fpLabel();
                                    JahrLabel.Text = "Jahr " + index.ToString();
                                    tt.Children.Add(JahrLabel);
                                    tt.Children.Add(new Separator());

                                    // Rows run from the last data item to the first, so the top
                                    // row matches the top of the stack.
                                    for (int r = ColumnChartModel.ColumnAreaChartItems[0].DataItems.Count - 1; r >= 0; r--)
                                    {
                                        StackPanel Zeile = new StackPanel();
                                        Zeile.HorizontalAlignment = HorizontalAlignment.Right;
                                        Zeile.VerticalAlignment = VerticalAlignment.Center;
                                        Zeile.Orientation = Orientation.Horizontal;

                                        // The value comes from the hovered column, while its
                                        // colour comes from the same row index in column 0.
                                        double Wert = ColumnChartModel.ColumnAreaChartItems[index_real].DataItems[r].Value;

                                        Canvas Farbfeld = new Canvas();
                                        // Swatch colours and shapes come from column 0's items for
                                        // every column. A pen thicker than 2 is treated as a line
                                        // and shown as a 4 px strip in its stroke brush.
                                        Farbfeld.Background = ColumnChartModel.ColumnAreaChartItems[0].DataItems[r].Pen.PenBackBrush;
                                        Farbfeld.Width = 10;
                                        Farbfeld.Height = 10;

                                        if (ColumnChartModel.ColumnAreaChartItems[0].DataItems[r].Pen.PenThickness > 2)
                                        {
                                            Farbfeld.Background = ColumnChartModel.ColumnAreaChartItems[0].DataItems[r].Pen.PenBrush;
                                            Farbfeld.Height = 4;
                                        }

                                        fpLabel WertLabel = new fpLabel();
                                        WertLabel.Text = string.Format(SumFormat, Wert);
                                        WertLabel.Width = 90;
                                        WertLabel.TextAlignment = TextAlignment.Right;

                                        tt.Children.Add(Zeile);
                                        Zeile.Children.Add(Farbfeld);
                                        Zeile.Children.Add(WertLabel);
                                    }

                                    ChartToolTip.setToolTip(tt, new SolidColorBrush(Colors.LightGray), "");

                                    double x_pos = 0;
                                    double y_pos = 0;

                                    // The tooltip goes 10 px right of the cursor while it fits
                                    // inside the plot's right edge. Otherwise it flips to the left
                                    // of the cursor with a 2 px gap.
                                    if (xpos < (ChartWidth + ChartLeft - ChartToolTip.ActualWidth))
                                    {
                                        x_pos = xpos + 10;
                                        y_pos = ypos + 10;
                                    }
                                    else
                                    {
                                        x_pos = xpos - ChartToolTip.ActualWidth - 2;
                                        y_pos = ypos + 10;
                                    }

                                    // The vertical position is always 15. It shifts up by 80 only
                                    // when the plot is shorter than 85 px.
                                    if (ypos > ChartHeight - 80)
                                        y_pos -= 80;

                                    ChartToolTip.Margin = new Thickness(x_pos, y_pos, 0, 0);
                                }
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the tooltip for RuhestandNetto mode: a year header, a details grid bound to
        /// ZDetails, and summary rows below it. Every binding resolves against the DataContext that
        /// the overlay's MouseMove sets on the returned border.
        /// </summary>
        private fpBorder RuhestandNettoTooltip()
        {
            fpStackPanel SP = new fpStackPanel();
            SP.Margin = new Thickness(2);

            fpDataGrid2 dg = new fpDataGrid2();

            dg.FontSize = 10;
            dg.MaxHeight = 300;
            dg.HorizontalAlignment = HorizontalAlignment.Left;
            dg.RowHeight = 17;
            dg.HeaderHeight = 20;
            dg.Width = 525;
            // The grid cannot scroll, so at most 300 px of detail rows are visible.
            dg.VerticalScrollBarVisibility = ScrollBarVisibility.Disabled;
            dg.SetBinding(fpDataGrid2.ItemsSourceProperty, new Binding("ZDetails"));
            dg.Columns.Add(new fpDataGridColumn() { Width = 240, Header = "Beschreibung", Binding = new Binding("Beschreibung") });
            Binding binding = new Binding("Schicht");
            // The converter for the short "S" column comes from the Finanzplaner namespace.
            binding.Converter = new Finanzplaner.SchichtConverterShort();
            dg.Columns.Add(new fpDataGridColumn() { Width = 25, Header = "S", Binding = binding, TextAlignment = TextAlignment.Center, HeaderTextAlignment = TextAlignment.Center });
            dg.Columns.Add(new fpDataGridColumn() { Width = 60, Header = "Zuordnung", Binding = new Binding("Zuordnung") });
            dg.Columns.Add(new fpDataGridColumn() { Width = 90, HeaderTextAlignment = TextAlignment.Right, TextAlignment = TextAlignment.Right, TextFormat = eStringFormat.TwoDecimalPlace, Header = "Ø-Monatswert\r\n(Jahreswert / 12)", Binding = new Binding("Monatswert") });
            dg.Columns.Add(new fpDataGridColumn() { Width = 90, HeaderTextAlignment = TextAlignment.Right, TextAlignment = TextAlignment.Right, TextFormat = eStringFormat.TwoDecimalPlace, Header = "Jahreswert", Binding = new Binding("Jahreswert") });
            //Border
            fpBorder BD = new fpBorder() { Background = Brushes.White, Child = SP, BorderBrush = Brushes.Black, BorderThickness = new Thickness(1), Margin = new Thickness(-5) };
            // Font size 10 is set as the inherited TextBlock value on the border, so text inside
            // it defaults to 10 unless set otherwise.
            BD.SetValue(TextBlock.FontSizeProperty, 10d);

            // Each summary row is a caption 323 px wide followed by a monthly and a yearly amount,
            // each 90 px wide. This keeps them level with the two right-hand value columns of the
            // grid.
            fpStackPanel SP2_1 = new fpStackPanel() { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 5, 0, 0) };
            fpLabel fpLsumBrutMonat = new fpLabel() { Foreground = Brushes.White, Width = 323 };
            fpLsumBrutMonat.SetBinding(fpLabel.TextProperty, new Binding("BeschriftungBruttoeinkuenfte"));
            fpLabel fpLsumBrutMonat2 = new fpLabel() { Foreground = Brushes.White, Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            fpLsumBrutMonat2.SetBinding(fpLabel.TextProperty, new Binding("SummeBruttoeinnahmenMonat"));
            fpLabel fpLsumBrut = new fpLabel() { Foreground = Brushes.White, Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            fpLsumBrut.SetBinding(fpLabel.TextProperty, new Binding("SummeBruttoeinnahmenJahr"));
            SP2_1.Children.Add(fpLsumBrutMonat);
            SP2_1.Children.Add(fpLsumBrutMonat2);
            SP2_1.Children.Add(fpLsumBrut);

            fpStackPanel StackPanelSteuerzeile = new fpStackPanel() { Orientation = Orientation.Horizontal };
            fpLabel SteuerzeilenLabel = new fpLabel() { Width = 323 };
            SteuerzeilenLabel.SetBinding(fpLabel.TextProperty, new Binding("BeschriftungSteuern2"));
            fpLabel SteuerzeilenLabelMonat = new fpLabel() { Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            SteuerzeilenLabelMonat.SetBinding(fpLabel.TextProperty, new Binding("SummeSteuernMonat"));
            fpLabel SteuerzeilenLabelJahr = new fpLabel() { Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            SteuerzeilenLabelJahr.SetBinding(fpLabel.TextProperty, new Binding("SummeSteuernJahr"));
            StackPanelSteuerzeile.Children.Add(SteuerzeilenLabel);
            StackPanelSteuerzeile.Children.Add(SteuerzeilenLabelMonat);
            StackPanelSteuerzeile.Children.Add(SteuerzeilenLabelJahr);

            fpStackPanel StackPanelPKVRVArbeitslosenversicherung = new fpStackPanel() { Orientation = Orientation.Horizontal };
            fpLabel StackPanelVersicherungenLabel = new fpLabel() { Width = 323, Text = "./. SV-Beiträge (RV, ALV, KV, PKV, ... )" };
            fpLabel StackPanelVersicherungenLabelMonat = new fpLabel() { Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            StackPanelVersicherungenLabelMonat.SetBinding(fpLabel.TextProperty, new Binding("MonatsSVBelastung"));
            fpLabel StackPanelVersicherungenLabelJahr = new fpLabel() { Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            StackPanelVersicherungenLabelJahr.SetBinding(fpLabel.TextProperty, new Binding("Sozialversicherungsabgaben"));
            StackPanelPKVRVArbeitslosenversicherung.Children.Add(StackPanelVersicherungenLabel);
            StackPanelPKVRVArbeitslosenversicherung.Children.Add(StackPanelVersicherungenLabelMonat);
            StackPanelPKVRVArbeitslosenversicherung.Children.Add(StackPanelVersicherungenLabelJahr);

            fpStackPanel StackPanelNettoSteuerAbzug = new fpStackPanel() { Orientation = Orientation.Horizontal };
            fpLabel StackPanelNettoSteuerLabel = new fpLabel() { Width = 323, Text = "Nettoeinkünfte nach Steuern und SV" };

            fpLabel StackPanelNettoSteuerLabelMonat = new fpLabel() { Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            StackPanelNettoSteuerLabelMonat.SetBinding(fpLabel.TextProperty, new Binding("SummeNettoeinnahmenMonat"));
            fpLabel StackPanelNettoSteuerLabelJahr = new fpLabel() { Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            StackPanelNettoSteuerLabelJahr.SetBinding(fpLabel.TextProperty, new Binding("SummeNettoeinnahmenJahr"));
            StackPanelNettoSteuerAbzug.Children.Add(StackPanelNettoSteuerLabel);
            StackPanelNettoSteuerAbzug.Children.Add(StackPanelNettoSteuerLabelMonat);
            StackPanelNettoSteuerAbzug.Children.Add(StackPanelNettoSteuerLabelJahr);

            fpStackPanel StackPanelAusgaben = new fpStackPanel() { Orientation = Orientation.Horizontal };
            fpLabel AusgabenLabel = new fpLabel() { Width = 323, Text = "+ weitere Nettoeinnahmen/-ausgaben" };
            fpLabel AusgabenLabelMonat = new fpLabel() { Width = 89, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            AusgabenLabelMonat.SetBinding(fpLabel.TextProperty, new Binding("SummeNettoeinnahmenAusgabenMonat"));
            fpLabel AusgabenLabelJahr = new fpLabel() { Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace };
            AusgabenLabelJahr.SetBinding(fpLabel.TextProperty, new Binding("SummeNettoeinnahmenAusgabenJahr"));

            StackPanelAusgaben.Children.Add(AusgabenLabel);
            StackPanelAusgaben.Children.Add(AusgabenLabelMonat);
            StackPanelAusgaben.Children.Add(AusgabenLabelJahr);

            fpStackPanel StackPanelSaldo = new fpStackPanel() { Orientation = Orientation.Horizontal };
            fpLabel StackPanelSaldoLabel = new fpLabel() { Width = 323, Text = "Netto-Saldo nach Einnahmen/Ausgaben", FontWeight = FontWeights.Bold };

            fpLabel StackPanelNettoSteuerLabelMonat2 = new fpLabel() { Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace, FontWeight = FontWeights.Bold };
            StackPanelNettoSteuerLabelMonat2.SetBinding(fpLabel.TextProperty, new Binding("SummeNettoSaldoMonat"));
            fpLabel StackPanelNettoSteuerLabelJahr2 = new fpLabel() { Width = 90, TextAlignment = TextAlignment.Right, StringFormat = eStringFormat.TwoDecimalPlace, FontWeight = FontWeights.Bold };
            StackPanelNettoSteuerLabelJahr2.SetBinding(fpLabel.TextProperty, new Binding("SummeNettoSaldoJahr"));
            StackPanelSaldo.Children.Add(StackPanelSaldoLabel);
            StackPanelSaldo.Children.Add(StackPanelNettoSteuerLabelMonat2);
            StackPanelSaldo.Children.Add(StackPanelNettoSteuerLabelJahr2);

            // The gross row gets the strongest background; the net and saldo rows share a lighter
            // one.
            SP2_1.Background = Brushes.Orange;
            StackPanelNettoSteuerAbzug.Background = Brushes.Wheat;
            StackPanelSaldo.Background = Brushes.Wheat;

            fpLabel JahrLabel = new fpLabel() { FontWeight = FontWeights.Bold, FontSize = 11 };
            // The header binds to Jahr and wraps it in a fixed caption format.
            JahrLabel.SetBinding(fpLabel.TextProperty, new Binding("Jahr") { StringFormat = "Aktuelles Jahr {0}" });
            SP.Children.Add(JahrLabel);
            SP.Children.Add(dg);
            SP.Children.Add(SP2_1);
            SP.Children.Add(StackPanelSteuerzeile);
            SP.Children.Add(StackPanelPKVRVArbeitslosenversicherung);
            SP.Children.Add(StackPanelNettoSteuerAbzug);
            SP.Children.Add(StackPanelAusgaben);
            SP.Children.Add(StackPanelSaldo);
            return BD;

        }

        /// <summary>
        /// Draws the plot background, alternating column bands, x ticks, horizontal grid lines with
        /// y labels, the zero line, an optional highlighted column and the y axis. Here
        /// step_pixel_h is the column slot width.
        /// </summary>
        private void DrawLinienUndAchsen(int countH, int countV, int count_pos, double step_pixel_v, double step_pixel_h)
        {
            FiPoPen AchsenPen = new FiPoPen(new SolidColorBrush(Color.FromRgb(150, 150, 150)), 1);
            FiPoPen LinienPen = new FiPoPen(new SolidColorBrush(Color.FromRgb(190, 190, 190)), 0.5);
            // Distance from Top down to the zero line: the positive grid segments times the band
            // height.
            double nulllinie_hoch = (count_pos) * step_pixel_v;

            DrawToScreen(this.Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(ColorHelp.ConvertStringToColor("#e3e3e3")), Colors.Transparent, 0), ChartLeft, Top, ChartWidth, ChartHeight));

            // Column bands and x ticks are skipped when slots are 5 px wide or less.
            if (step_pixel_h > 5)
            {
                Color Graucolor = ColorHelp.ConvertStringToColor("#aad3d3d3");

                double UnterteilungWidth = ChartWidth / 100 * 15;

                for (int i = 0; i < countH; i++)
                {
                    double start = ChartLeft + i * step_pixel_h;
                    // Only odd slots are shaded, which gives alternating stripes starting with the
                    // second column.
                    if (i % 2 != 0)
                    {
                        DrawToScreen(this.Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(Graucolor), Colors.Transparent, 0), start, Top, step_pixel_h, ChartHeight));
                    }
                }

                //Unterteilung bzgl. Jahre unten
                for (int i = 0; i < countH; i++)
                {
                    double linie_start = ChartLeft;

                    double linienabstand = UnterteilungWidth / (countH - 1);

                    double linienmitte = linienabstand / 2;

                    double Balkenmitte = BalkenWidth;

                    // One tick at the right edge of each slot, reaching 4 px below the bottom
                    // edge.
                    double linie_ende = ChartLeft + ((i + 1) * step_pixel_h);

                    DrawToScreen(this.Graphics.DrawLine(AchsenPen, linie_ende, ChartBottom + 0.5, linie_ende, ChartBottom + 4));
                }
            }

            // Horizontale Rechteckslinie
            for (int i = 0; i <= countV; i++)
            {
                DrawToScreen(this.Graphics.DrawLine(LinienPen, ChartLeft, Top + step_pixel_v * i, ChartLeft + ChartWidth, Top + step_pixel_v * i));
                DrawToScreen(this.Graphics.DrawLine(AchsenPen, ChartLeft - 4, Top + step_pixel_v * i, ChartLeft + 4, Top + step_pixel_v * i));

                double Median = 1 * step_pixel_v / OffsetFactor;

                // Each label is the value at its line. For example, count_pos 4, 50 px bands and
                // factor 0.2 give 1000 at the top, 0 at the fifth line and -500 at the seventh.
                string lable = string.Format(ColumnChartModel.GraphFormat, ((count_pos - i) * step_pixel_v / OffsetFactor)).ToString();

                DrawToScreen(this.Graphics.DrawString(lable, ColumnChartModel.Font, ChartLeft - 15, Top + step_pixel_v * i, DrawStringPositionH.Left, DrawStringPositionV.Center));
            }


            // Horizontale Nullinie
            DrawToScreen(this.Graphics.DrawLine(AchsenPen, ChartLeft - 4, nulllinie_hoch + Top, ChartLeft + ChartWidth, nulllinie_hoch + Top));

            if (ColumnChartModel.ShowEuro)
                DrawEuro();


            // A negative SelectedJahr or int.MaxValue means no highlight. Any other value is used
            // as a column index.
            if (ColumnChartModel.SelectedJahr >= 0)
            {
                if (ColumnChartModel.SelectedJahr != int.MaxValue)
                {
                    double _Des4My = ChartWidth / ColumnChartModel.ColumnAreaChartItems.Count;

                    double _StartPos = ChartLeft + ColumnChartModel.SelectedJahr * _Des4My;
                    // The highlight covers one slot from the top down to the zero line, not down
                    // into the negative area.
                    var _BgHightlightRect = this.Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(ColorHelp.ConvertStringToColor("#a0cfcf00")), Colors.Transparent, 0), _StartPos, Top, _Des4My, nulllinie_hoch);
                    // Not hit-testable, so mouse events pass through to the bars and overlays
                    // behind it.
                    _BgHightlightRect.IsHitTestVisible = false;
                    ChartTarget.Children.Add(_BgHightlightRect);
                }
            }

            // vertikale Linie
            DrawToScreen(this.Graphics.DrawLine(AchsenPen, ChartLeft, Top, ChartLeft, ChartBottom + 4));

        }

        /// <summary>
        /// Places three coin images, each 80 by 80 px and loaded from relative resource paths, at
        /// fixed spots: the top left, near the lower right of the plot, and inside the plot.
        /// </summary>
        private void DrawEuro()
        {
            Image img = new Image();
            BitmapImage bmp = new BitmapImage(new Uri("/Bilder/VSA/euromuenze.png", UriKind.Relative));
            img.Source = bmp;

            Image img1 = new Image();
            BitmapImage bmp1 = new BitmapImage(new Uri("/Bilder/VSA/euromuenze-viertel.png", UriKind.Relative));
            img1.Source = bmp1;

            Image img2 = new Image();
            BitmapImage bmp2 = new BitmapImage(new Uri("/Bilder/VSA/euromuenze-halb.png", UriKind.Relative));
            img2.Source = bmp2;

            img.Width = 80;
            img.Height = 80;

            img1.Width = 80;
            img1.Height = 80;


            img2.Width = 80;
            img2.Height = 80;

            DrawToScreen(img, 10, -30);
            DrawToScreen(img1, ChartWidth + 10, ChartHeight - 90);
            DrawToScreen(img2, ChartLeft + (ChartWidth / 4) + 30, ChartTop + (ChartHeight / 2) - 40);

        }


        /// <summary>
        /// Draws one bar segment, adds it to ChartTarget, and in normal mode attaches hover tooltip
        /// handlers. It then starts the grow animation if animation is enabled.
        /// </summary>
        private void DrawAnimatedRectangle(FiPoPen pen, double x, double y, double width, double height, object toolTipobject, Brush foreground = null)
        {
            string toolTip = "";

            // Only string tooltips are kept as text. Other objects are passed to the tooltip as
            // they are.
            if (toolTipobject is string)
                toolTip = toolTipobject as string;

            var s = this.Graphics.DrawRectangle(pen, x, y, width, height);

            // Segments narrower than 5 px replace a gradient fill with the gradient's first stop
            // as a solid colour.
            if (s.Fill is LinearGradientBrush && width < 5)
                s.Fill = new SolidColorBrush((s.Fill as LinearGradientBrush).GradientStops[0].Color);

            ChartTarget.Children.Add(s);

            Brush br = s.Fill;

            // With either overlay mode active, the segment gets no handlers of its own, so the
            // overlay canvas is the only tooltip source.
            if (!ColumnChartModel.Basisrente)
            {
                if (!ColumnChartModel.RuhestandNetto)
                {

                    s.MouseEnter += (ss, e) =>
                    {
                        ChartToolTip.Visibility = Visibility.Visible;
                    };

                    s.MouseLeave += (ss, e) =>
                    {
                        ChartToolTip.Visibility = Visibility.Hidden;
                    };

                    s.MouseMove += (ss, e) =>
                        {
                            double xpos = e.GetPosition(Target).X;
                            double ypos = e.GetPosition(Target).Y;

                            // The content and position are updated only while the tooltip is
                            // shown; MouseEnter makes it visible.
                            if (ChartToolTip.Visibility == Visibility.Visible)
                            {
                                // The pen's tooltip brush has priority for text tooltips.
                                // Otherwise the label foreground is used, unless it is missing or
                                // a fully transparent solid colour.
                                if (pen.OnTooltipBrush != null)
                                {
                                    if (toolTipobject is string)
                                        ChartToolTip.setToolTip(toolTip, s.Fill, pen.OnTooltipBrush);
                                    else
                                        ChartToolTip.setToolTip(toolTipobject, s.Fill, "");
                                }
                                else
                                {
                                    if (toolTipobject is string)
                                    {
                                        if (foreground != null)
                                        {
                                            if (foreground is System.Windows.Media.SolidColorBrush)
                                            {
                                                if ((foreground as System.Windows.Media.SolidColorBrush).Color == Colors.Transparent)
                                                {
                                                    ChartToolTip.setToolTip(toolTip, s.Fill, "");
                                                }
                                                else
                                                {
                                                    ChartToolTip.setToolTip(toolTip, s.Fill, foreground);
                                                }
                                            }
                                            else
                                            {
                                                ChartToolTip.setToolTip(toolTip, s.Fill, foreground);
                                            }
                                        }
                                        else
                                        {
                                            ChartToolTip.setToolTip(toolTip, s.Fill, "");
                                        }
                                    }
                                    else
                                    {
                                        ChartToolTip.setToolTip(toolTipobject, s.Fill, "");
                                    }
                                }
                                double temp_x_pos = xpos;
                                double temp_y_pos = ypos;

                                // Room left when the tooltip is placed flush right. A negative
                                // value means the tooltip is wider than the control.
                                var _RestBreite = Width - ChartToolTip.ActualWidth;
                                // Near the right edge the tooltip flips to the cursor's left with
                                // a 5 px gap, or to 0 if that would go below 0. For example, width
                                // 800, tooltip 200 and cursor 600 give 395.
                                if (xpos > (Width - ChartToolTip.ActualWidth - 25))
                                {
                                    temp_x_pos = 0;

                                    if (xpos - ChartToolTip.ActualWidth > 0)
                                        temp_x_pos = xpos - ChartToolTip.ActualWidth - 5;
                                }

                                // Keeps the tooltip's bottom at least 25 px above the control's
                                // bottom edge.
                                if ((ypos + ChartToolTip.ActualHeight + 25) > Height)
                                {
                                    temp_y_pos = Height - ChartToolTip.ActualHeight - 25;
                                }

                                // When the tooltip is wider than the control, it is pushed further
                                // left by the overflow plus 10 px.
                                if (temp_x_pos == 0 && _RestBreite < 0)
                                {
                                    temp_x_pos = _RestBreite - 10;
                                }

                                ChartToolTip.Margin = new Thickness(temp_x_pos, temp_y_pos, 0, 0);

                            }
                        };
                }
            }

            if (UseAnimation)
            {
                // With UseAnimationOneTime, segments animate only while FirstAnimation is false.
                // Otherwise every Draw animates them.
                if (UseAnimationOneTime)
                {
                    if (!FirstAnimation)
                    {
                        Animate(s, y, height);
                        return;
                    }
                }
                else
                {
                    Animate(s, y, height);
                    return;
                }
            }
        }

        /// <summary>
        /// Fades the segment in and animates its height and top margin, starting from values
        /// derived from y and height. The rectangle starts at height 0 so it does not show before
        /// the animations begin.
        /// </summary>
        private void Animate(FrameworkElement s, double y, double height)
        {
            s.Height = 0;

            DoubleAnimation animation = new DoubleAnimation();
            animation.To = 1;
            animation.From = 0;
            // Opacity starts after 100 ms and lasts 1 second. The height and margin animations
            // start after 200 ms and last 500 ms.
            animation.BeginTime = TimeSpan.FromMilliseconds(100);
            animation.Duration = new Duration(new TimeSpan(0, 0, 0, 1, 0));

            DoubleAnimation animation2 = new DoubleAnimation();
            animation2.To = y;
            animation2.From = y + height;
            animation2.BeginTime = TimeSpan.FromMilliseconds(200);
            animation2.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 500));

            ThicknessAnimation thicknessAnimation = new ThicknessAnimation();
            // The margin starts offset by the negated height and ends at zero. Because Draw passes
            // negative heights, that offset starts out positive.
            thicknessAnimation.From = new Thickness(0, -height, 0, 0);
            thicknessAnimation.To = new Thickness(0, 0, 0, 0);
            thicknessAnimation.BeginTime = TimeSpan.FromMilliseconds(200);
            thicknessAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 500));

            s.BeginAnimation(Rectangle.OpacityProperty, animation);

            s.BeginAnimation(Rectangle.HeightProperty, animation2);
            s.BeginAnimation(Rectangle.MarginProperty, thicknessAnimation);

            // Stores the last animated height in the field.
            OldHeightValue = height;
        }

        private void DrawStringOnBalken(FrameworkElement c)
        {
            // Not hit-testable, so text over a bar does not take the mouse events that the bar's
            // tooltip handlers need.
            c.IsHitTestVisible = false;
            Texte.Children.Add(c);

        }

        /// <summary>
        /// Written only by Animate.
        /// </summary>
        private double OldHeightValue;
        /// <summary>
        /// Top margin of the plot, set at the start of each Draw.
        /// </summary>
        private double Top;
        /// <summary>
        /// Width of one bar. It is replaced in every Draw with 82 percent of the slot width before
        /// anything reads it.
        /// </summary>
        private double BalkenWidth = 1;

        /// <summary>
        /// Returns the smallest single value across all columns, line-series items included, or 0
        /// if none is negative. For example, values -30 and -50 give -50.
        /// </summary>
        private double GetLowestValue()
        {
            double lowest_value = 0;
            double Invest_HK = 0;

            foreach (var Item in ColumnChartModel.ColumnAreaChartItems)
            {
                double temp_value = 0;
                foreach (ColumnAreaChartData data in Item.DataItems)
                {
                    if (data.Value < 0 && !data.DrawLine)
                        temp_value -= data.Value;

                    if (data.Value < 0)
                    {
                        // This minimum is kept across all columns, not reset for each column.
                        if (data.Value < Invest_HK)
                            Invest_HK = data.Value;
                    }
                }
                if (temp_value < lowest_value)
                    lowest_value = temp_value;

                if (Invest_HK < lowest_value)
                    lowest_value = Invest_HK;
            }
            return lowest_value;
        }

        /// <summary>
        /// Returns the larger of the tallest positive column stack and the largest single positive
        /// value. For example, bars 300 and 200 with a line point of 600 give 600.
        /// </summary>
        private double GetBiggestValue()
        {
            double bigest_value = 0;
            double Invest_HK = 0;

            foreach (var Item in ColumnChartModel.ColumnAreaChartItems)
            {

                double temp_value = 0;
                foreach (var data in Item.DataItems)
                {
                    ColumnAreaChartData data1 = data;
                    if (data1.Value > 0)
                    {
                        // Only bar segments add to the stack sum. Line values count only through
                        // the single-value maximum below.
                        if (!data1.DrawLine)
                            temp_value += data1.Value;
                    }

                    // The single-value maximum is kept across all columns, so a large line point
                    // anywhere raises the scale.
                    if (data1.Value > 0 && data1.Value > Invest_HK)
                        Invest_HK = data1.Value;
                }


                if (temp_value > bigest_value)
                    bigest_value = temp_value;

                if (Invest_HK > bigest_value)
                    bigest_value = Invest_HK;
            }
            return bigest_value;
        }
    }
}
