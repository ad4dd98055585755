/*
 * Draws a WPF line and area chart from a LineAreaChartModel and wires interactive overlays onto
 * it. Draw lays out the plot rectangle and legend, then picks a day axis (DrawDateChart) or an
 * index axis (DrawDoubleChart). Both call DrawGraph, which computes the value scale, draws the
 * frame and x axis and lifts GraphY to the zero line, before each series is turned into a path.
 * Shared state such as Pixel_Pro_X, OffsetFactor, GraphY, FirstDate and ChartType is set while
 * drawing and read later by the mouse and touch handlers, so those handlers give meaningful
 * results only after a Draw. Flags on the model switch on optional features: a draggable Dax range
 * selector with a bound control panel, draggable CostA points, and several combined tooltip modes.
 */
using Finanzplaner.WPF;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace Steuerelemente
{
    /// <summary>
    /// Sealed subclass of Chart. The inherited layout fields (ChartLeft, ChartTop, ChartWidth,
    /// ChartHeight, ChartBottom), OffsetFactor, the layers ChartTarget, Extras, Target and
    /// ToolTipLayer, and the shared ChartToolTip and ToolTipEllipse are what every drawing and
    /// hover routine here reads and moves.
    /// </summary>
    public sealed class LineAreaChart : Chart
    {
        private PointCollection TestColl;

        /// <summary>
        /// Top of the formatted value range, taken from ChartHelper.GetMinMax in DrawGraph.
        /// DrawDoubleChart and DrawAnimatedIndexLine read it afterwards, so it only holds a current
        /// value once DrawGraph has run.
        /// </summary>
        private double NewFormatedMax;

        /// <summary>
        /// Bottom of the formatted value range, which is zero or negative. DrawAnimatedIndexLine
        /// turns it into the pixel height of the negative band; for example, -200 at OffsetFactor
        /// 0.25 gives 50 px.
        /// </summary>
        private double NewFormatedMin;

        /// <summary>
        /// Label step on the x axis. Only every AlternateXCount-th year tick (day axis) or data
        /// index (index axis) gets a tick and label. It must not be 0, because the integer modulo
        /// tests divide by it.
        /// </summary>
        private int alternateXCount = 1;

        /// <summary>
        /// Root canvas of the overlay inside base Extras. In Dax mode it holds DaxAlternateGraph,
        /// DaxLevel0, DaxLevel1, DaxLevel2 and later DaxControlCenter, in that z-order. In CostA
        /// mode it holds the draggable point borders, and RefreshCostAViewModel relies on their
        /// child order.
        /// </summary>
        private Canvas DaxPoints;

        /// <summary>
        /// Holds the sampled polylines drawn by DrawAlternateGraph, which form the lowest Dax
        /// layer.
        /// </summary>
        private Canvas DaxAlternateGraph;

        /// <summary>
        /// Holds the shaded polygon between the two selected dates; BuildDaxArea replaces it on
        /// every call.
        /// </summary>
        private Canvas DaxLevel0;

        /// <summary>
        /// Holds the connector line DaxLinie between the two handles.
        /// </summary>
        private Canvas DaxLevel1;

        /// <summary>
        /// Top Dax layer holding the two drag handles, so they are drawn above the shading and the
        /// connector.
        /// </summary>
        private Canvas DaxLevel2;

        /// <summary>
        /// Color used for the selected-range fill and for the control panel border.
        /// </summary>
        private Color DaxSelectedColor = ColorHelp.ConvertStringToColor("55ff0000");

        /// <summary>
        /// True while a Dax handle is pressed. PointMove only relocates the handle while this is
        /// set.
        /// </summary>
        private bool DaxPointHit;

        /// <summary>
        /// Sampling step for DrawAlternateGraph, set to 1, 3, 6 or 12 by the combo box. It is also
        /// passed to the model in every SetDaxValue call.
        /// </summary>
        private int daxAlternation = 1;

        /// <summary>
        /// Draggable handles for the two range ends, built by GetDaxPoint with events. Several
        /// methods return early while either handle is null.
        /// </summary>
        private Border Point1;

        private Border Point2;

        /// <summary>
        /// Straight connector drawn between the two handle centres.
        /// </summary>
        private Line DaxLinie;

        /// <summary>
        /// Control panel holding the date boxes and the bound result labels. A non-null value also
        /// marks that the Dax overlay has been built, so Draw skips rebuilding it.
        /// </summary>
        private Border DaxControlCenter;

        /// <summary>
        /// Date inputs bound to the range start and end. Their values drive RefreshDaxPoints and
        /// the handle tooltips.
        /// </summary>
        private fpDatumBox dateBox1;

        private fpDatumBox dateBox2;

        /// <summary>
        /// Non-interactive color swatches in the control panel that match Point1 and Point2.
        /// </summary>
        private Border ControlPoint1;

        private Border ControlPoint2;

        /// <summary>
        /// Pixel points of the CostA series. CA_PointMove edits this collection in place at a
        /// point's Tag index, and the line is redrawn from it.
        /// </summary>
        private PointCollection CostAPoints;

        /// <summary>
        /// Pen of the CostA series, kept so the line can be redrawn with the same brush and
        /// thickness after each drag step.
        /// </summary>
        private FiPoPen CostAPen;

        /// <summary>
        /// True between a press and a release on a CostA point.
        /// </summary>
        private bool CostAPointHit;

        /// <summary>
        /// Also set on press and cleared on release. CA_PointMove moves a point only when both this
        /// and CostAPointHit are true.
        /// </summary>
        private bool IsMouseCaptured;

        /// <summary>
        /// Colors of the first and second Dax handle; the matching control-panel swatches use the
        /// same colors.
        /// </summary>
        private Color DaxPoint1 = Colors.Yellow;

        private Color DaxPoint2 = Colors.Green;

        private Random r = new Random();

        /// <summary>
        /// Magnitude of the most negative data value, set by GetBigValue. DrawGraph passes its
        /// negation to ChartHelper.GetMinMax as the raw minimum.
        /// </summary>
        private double bigValueMinus;

        /// <summary>
        /// Largest positive data value, or the fixed Maximum when one is set. DrawGraph uses it as
        /// the raw maximum of the scale.
        /// </summary>
        private double bigValuePlus;

        /// <summary>
        /// Typed view of the base ChartModel. It is null when the model is not a
        /// LineAreaChartModel, and Draw checks for that before any layout.
        /// </summary>
        private LineAreaChartModel LineChartModel
        {
            get
            {
                return base.ChartModel as LineAreaChartModel;
            }
        }

        public int AlternateXCount
        {
            get
            {
                return alternateXCount;
            }
            set
            {
                alternateXCount = value;
            }
        }

        /// <summary>
        /// Date that maps to x = ChartLeft on the day axis; every day offset in this class is
        /// measured from it. DrawDateChart sets it to the first point of the first series, and
        /// DrawAlternateGraph resets it to that same point.
        /// </summary>
        public DateTime FirstDate { get; set; }

        /// <summary>
        /// First year of the index axis. Draw resets it to 0, and DrawDoubleChart replaces it with
        /// the model's StartJahr when that value is non-zero.
        /// </summary>
        private int StartJahr { get; set; }

        /// <summary>
        /// Y pixel of the value baseline. It is ChartBottom after layout; DrawGraph then lifts it
        /// to the zero line when negative segments exist.
        /// </summary>
        private double GraphY { get; set; }

        /// <summary>
        /// Horizontal pixels per step: per data index on the index axis, and per day on the day
        /// axis.
        /// </summary>
        private double Pixel_Pro_X { get; set; }

        /// <summary>
        /// Step count of the index axis, taken from GetVerticalOffsetDouble.
        /// </summary>
        private double X_Max { get; set; }

        /// <summary>
        /// Day span of the day axis, taken from GetVerticalOffsetDate.
        /// </summary>
        private int X_Max_Neu { get; set; }

        /// <summary>
        /// Holds "date" or "double". The tooltip handlers branch on it to choose between date
        /// lookups and index or pointer-height lookups.
        /// </summary>
        private string ChartType { get; set; }

        /// <summary>
        /// Sets the default style key to this type, so the theme style keyed to LineAreaChart
        /// applies.
        /// </summary>
        public LineAreaChart()
        {
            base.DefaultStyleKey = typeof(LineAreaChart);
        }

        /// <summary>
        /// Builds the whole chart: layout and legend, the axis kind chosen from the first data
        /// point, the series, and then the optional overlays. With no typed model, no size or no
        /// data in the first series it draws nothing further; the Umlauf hover canvas at the end is
        /// still added whenever the model asks for it.
        /// </summary>
        protected override void Draw()
        {
            base.Draw();
            double zweiteLegendenzeile = 0.0;
            // A positive chart Minimum is copied into the model, and every y mapping subtracts the
            // model's Minimum. A zero or negative chart Minimum leaves the model's own value.
            if (base.Minimum > 0.0 && LineChartModel != null)
            {
                LineChartModel.Minimum = base.Minimum;
            }
            // Fixed left margin. The left value labels end near ChartLeft - 13, because
            // linkeAchseX is ChartLeft - 8 and each label is drawn 5 px further left.
            base.ChartLeft = 60.0;
            StartJahr = 0;
            // The tooltip format gets a default only when the model has none; a format already set
            // is kept.
            if (LineChartModel != null && string.IsNullOrEmpty(LineChartModel.TooltipFormat))
            {
                LineChartModel.TooltipFormat = "{0:#,0.##} €";
            }
            if (LineChartModel != null && base.Width > 0.0 && base.Height > 0.0)
            {
                // Only the first series is checked for data, because the axis kind and the first
                // date are read from its first point.
                if (LineChartModel.LineList.Count <= 0)
                {
                    WriteMessage(ErrorKeineGueltigenDaten);
                }
                else if (LineChartModel.LineList[0].DataList.Count <= 0)
                {
                    WriteMessage(ErrorKeineGueltigenDaten);
                }
                else
                {
                    #region <-- Bereich Legende -->

                    double firstBottomSpace = 0.0;
                    double legendRightWidth = 0.0;

                    // Bottom space reserves room for the x labels and for a legend below the plot.
                    // With the legend on the right, only 30 px stay below and the legend width is
                    // taken off the plot width instead.
                    if (!this.LegendOnRightSide)
                    {
                        firstBottomSpace = 80.0;
                        // A day axis needs 100 px for its rotated date labels; an index axis needs
                        // 80.
                        if (this.LineChartModel.LineList[0].DataList[0].X > new DateTime(3, 1, 1))
                        {
                            firstBottomSpace = 100.0;
                        }

                        // Straight labels need less room, so 60 px overrides both values above.
                        if (this.ForceTextStraight)
                            firstBottomSpace = 60.0;

                        // More than eight legend entries need a second legend row. The extra 25 px
                        // is also kept in zweiteLegendenzeile so the legend's y position below can subtract it
                        // again.
                        if (base.ChartModel.Legends.Count > 8)
                        {
                            zweiteLegendenzeile = 25.0;
                            firstBottomSpace += zweiteLegendenzeile;
                        }

                        // With no legend entries the space depends only on the axis: 100 px on a
                        // day axis (50 px without a chart title), or a fifth of the height on an
                        // index axis, e.g. 80 px of a 400 px control.
                        if (base.ChartModel.Legends.Count == 0)
                        {
                            if (LineChartModel.LineList[0].DataList[0].X > new DateTime(3, 1, 1))
                            {
                                firstBottomSpace = 100.0;
                                if (!base.IsChartTitelSet)
                                {
                                    firstBottomSpace = 50.0;
                                }
                            }
                            else
                            {
                                firstBottomSpace = this.Height / 100.0 * 20.0;
                            }
                        }
                    }
                    else
                    {
                        firstBottomSpace = 30.0;
                        legendRightWidth = base.LegendWidth;
                    }

                    #endregion

                    // Worked layout: Height 400 and firstBottomSpace 80 give ChartHeight 310 and
                    // ChartBottom 320. Width 800 without a right legend gives ChartWidth 720 after
                    // the 60 px left and 20 px right margins.
                    base.ChartTop = 10.0;
                    base.ChartHeight = base.Height - base.ChartTop - firstBottomSpace;
                    base.ChartBottom = base.ChartHeight + base.ChartTop;
                    GraphY = base.ChartBottom;
                    base.ChartWidth = base.Width - base.ChartLeft - 20.0 - legendRightWidth;
                    // double.MaxValue in Maximum means no fixed maximum, so the top is derived
                    // from the data through GetBigValue, which also fills bigValuePlus and
                    // bigValueMinus. With a fixed maximum only bigValuePlus is set, and
                    // bigValueMinus keeps whatever value it had.
                    if (base.Maximum == double.MaxValue)
                    {
                        base.MaxValueY = ChartHelper.FormatMaxWert(GetBigValue());
                    }
                    else
                    {
                        base.MaxValueY = base.Maximum;
                        bigValuePlus = base.MaxValueY;
                    }
                    // A right-hand value axis takes 60 px off the plot width, adds 60 to
                    // ChartRight and shrinks LegendWidth by 100.
                    if (LineChartModel.RightXAchse)
                    {
                        base.ChartWidth -= 60.0;
                        base.ChartRight += 60.0;
                        base.LegendWidth -= 100.0;
                    }
                    // CostA mode sets MaxValueY to 300 and creates a fresh DaxPoints canvas.
                    // DrawDoubleChart adds one draggable border per point to that canvas.
                    if (LineChartModel.LineList[0].ZusatzCostA)
                    {
                        DaxPoints = new Canvas();
                        base.Extras.Children.Add(DaxPoints);
                        base.MaxValueY = 300.0;
                    }
                    // Provisional pixels per value unit; for example, 310 px over a 0 to 1000
                    // range gives 0.31. DrawGraph recomputes it from the formatted range before
                    // any series point is placed.
                    OffsetFactor = ChartHeight / (MaxValueY - LineChartModel.Minimum);
                    double xpos = 0.0;
                    double ypos = 0.0;
                    // Legend anchor: right of the plot at half height, or below the x labels. In
                    // the second case the extra row height is subtracted, e.g. 310 + 80 - 10 - 18
                    // = 362 with a single legend row.
                    if (LegendOnRightSide)
                    {
                        xpos = ChartLeft + ChartWidth + 80.0;
                        ypos = ChartHeight / 2.0;
                    }
                    else
                    {
                        xpos = 0.0;
                        ypos = ChartHeight + firstBottomSpace - ChartTop - 18.0 - zweiteLegendenzeile;
                    }
                    DrawLegende(xpos, ypos);
                    // The first point's X decides the axis. Dates past the threshold DateTime go
                    // to the day axis; earlier values, such as a default DateTime, mean the series
                    // are plotted by index with X2 labels.
                    if (LineChartModel.LineList[0].DataList[0].X > new DateTime(3, 1, 1))
                    {
                        DrawDateChart();
                    }
                    else
                    {
                        DrawDoubleChart();
                    }
                    // The Dax overlay is built only while DaxControlCenter is still null, so later
                    // Draw calls skip this block.
                    if (LineChartModel.ZusatzDax)
                    {
                        if (DaxControlCenter == null)
                        {
                            // The canvas created for CostA mode earlier in this call is detached
                            // first. DaxPoints is then always null, so the next block always runs.
                            if (DaxPoints != null)
                            {
                                base.Extras.Children.Remove(DaxPoints);
                                DaxPoints = null;
                            }
                            if (DaxPoints == null)
                            {
                                // The order in which the layers are added sets the z-order:
                                // sampled lines at the bottom, then the range fill, the connector,
                                // and the handles on top.
                                DaxPoints = new Canvas();
                                DaxLevel0 = new Canvas();
                                DaxLevel1 = new Canvas();
                                DaxLevel2 = new Canvas();
                                DaxAlternateGraph = new Canvas();
                                Point1 = null;
                                Point2 = null;
                                base.Extras.Children.Add(DaxPoints);
                                DaxPoints.Children.Add(DaxAlternateGraph);
                                DaxPoints.Children.Add(DaxLevel0);
                                DaxPoints.Children.Add(DaxLevel1);
                                DaxPoints.Children.Add(DaxLevel2);
                                // Handles and connector are created before InitControlWindow, so
                                // the later date-box changes that call RefreshDaxPoints find them
                                // in place.
                                InitDaxPoints();
                                InitDaxLine();
                                // Event markers are added only when DaxBindingString is "DAX".
                                if (LineChartModel.DaxBindingString == "DAX")
                                {
                                    InitDaxToolTips();
                                }
                                InitControlWindow(ColorHelp.ConvertStringToColor("#bbdedede"));
                            }
                        }
                    }
                }
            }

            // This transparent canvas covers the plot so mouse movement anywhere inside it drives
            // the combined tooltip in UmlaufToolTip_MouseMove, not only movement over a line.
            if (LineChartModel != null && LineChartModel.ZusatzUmlauf)
            {
                Canvas canvas = new Canvas();
                canvas.Background = new SolidColorBrush(Colors.Transparent);
                canvas.Margin = new Thickness(ChartLeft, ChartTop + 10.0, 0, 0);
                canvas.Width = ChartWidth;
                canvas.Height = ChartHeight;
                base.ChartTarget.Children.Add(canvas);
                // Enter and leave only toggle visibility. Tooltip content and position come from
                // UmlaufToolTip_MouseMove.
                canvas.MouseEnter += delegate
                {
                    ChartToolTip.Visibility = Visibility.Visible;
                    ToolTipEllipse.Visibility = Visibility.Visible;
                };
                canvas.MouseLeave += delegate
                {
                    ChartToolTip.Visibility = Visibility.Collapsed;
                    ToolTipEllipse.Visibility = Visibility.Collapsed;
                };
                canvas.MouseMove += UmlaufToolTip_MouseMove;
            }
        }

        /// <summary>
        /// Appends one row to pp: a swatch (10 by 10 for area series, 10 by 4 for lines), a 130 px
        /// left-aligned title, and a 60 px bold value formatted with the model's TooltipFormat.
        /// With the default format, 1234.5 is shown with a group separator and at most two
        /// decimals.
        /// </summary>
        private void BuildToolTipRow(StackPanel pp, double val, string text, Brush fill, Brush foreground, bool area)
        {
            StackPanel stackPanel = new StackPanel();
            stackPanel.HorizontalAlignment = HorizontalAlignment.Right;
            stackPanel.VerticalAlignment = VerticalAlignment.Center;
            stackPanel.Orientation = Orientation.Horizontal;
            stackPanel.Margin = new Thickness(0.0, 3.0, 0.0, 3.0);
            Canvas canvas = new Canvas();
            canvas.Background = fill;
            canvas.Width = 10.0;
            if (area)
            {
                canvas.Height = 10.0;
            }
            else
            {
                canvas.Height = 4.0;
            }
            fpLabel fpLabel = new fpLabel();
            fpLabel.Text = text;
            fpLabel.FontSize = 11.0;
            fpLabel.Foreground = foreground;
            fpLabel.Width = 130.0;
            fpLabel.TextAlignment = TextAlignment.Left;
            fpLabel fpLabel2 = new fpLabel();
            fpLabel2.Text = string.Format(LineChartModel.TooltipFormat, val);
            fpLabel2.FontWeight = FontWeights.Bold;
            fpLabel2.Foreground = foreground;
            fpLabel2.Width = 60.0;
            fpLabel2.FontSize = 12.0;
            fpLabel2.TextAlignment = TextAlignment.Right;
            pp.Children.Add(stackPanel);
            stackPanel.Children.Add(canvas);
            stackPanel.Children.Add(fpLabel);
            stackPanel.Children.Add(fpLabel2);
        }

        /// <summary>
        /// Plots every series by index, placing point i at ChartLeft + i * Pixel_Pro_X; for
        /// example, 11 points over 720 px give 72 px steps. Pixel_Pro_X is set before DrawGraph
        /// because DrawGraph_Double places its labels with it. DrawGraph in turn must run before
        /// the points are computed, because it sets the formatted range and lifts GraphY to the
        /// zero line.
        /// </summary>
        private void DrawDoubleChart()
        {
            X_Max = GetVerticalOffsetDouble();
            Pixel_Pro_X = ChartWidth / X_Max;
            DrawGraph();
            ChartType = "double";
            // Same scale that DrawGraph computes: ChartHeight over the formatted span minus the
            // model Minimum. For example, 300 px over 1000 - (-200) = 1200 units gives 0.25 px per
            // unit.
            OffsetFactor = ChartHeight / (NewFormatedMax - LineChartModel.Minimum - NewFormatedMin);
            for (int i = 0; i < LineChartModel.LineList.Count; i++)
            {
                LineAreaChartItem lineAreaChartItem = LineChartModel.LineList[i];
                PointCollection pointCollection = new PointCollection();
                // Empty series draw nothing, but the loop index still counts them, so LineIndex
                // keeps matching LineList.
                if (lineAreaChartItem.DataList.Count == 0)
                {
                    continue;
                }
                for (int datenIndex = 0; datenIndex < lineAreaChartItem.DataList.Count; datenIndex++)
                {
                    LineAreaChartData lineAreaChartData = lineAreaChartItem.DataList[datenIndex];
                    double punktX = ChartLeft + datenIndex * Pixel_Pro_X;
                    // Value to pixel: GraphY 250, Minimum 0, OffsetFactor 0.25 and value 400 give
                    // y 150.
                    double punktY = GraphY - (lineAreaChartData.Value - LineChartModel.Minimum) * OffsetFactor;
                    pointCollection.Add(new Point(punktX, punktY));
                    // CostA points are only created right of x 70. With ChartLeft 60, the point at
                    // index 0 (x 60) gets none, so the borders in DaxPoints begin at a later data
                    // index while each keeps its own index in Tag.
                    if (lineAreaChartItem.ZusatzCostA && punktX > 70.0)
                    {
                        DaxPoints.Children.Add(GetCostAPoint(punktX, GraphY - (lineAreaChartData.Value - LineChartModel.Minimum) * OffsetFactor, datenIndex));
                    }
                }
                TestColl = pointCollection.Clone();
                // The area polygon runs from the baseline at the left plot edge through all points
                // to the baseline at the right edge and back to its start, so it is closed and
                // filled down to GraphY.
                if (lineAreaChartItem.Area)
                {
                    PointCollection pointCollection2 = new PointCollection();
                    using (PointCollection.Enumerator enumerator3 = pointCollection.GetEnumerator())
                    {
                        while (enumerator3.MoveNext())
                        {
                            Point current3 = enumerator3.Current;
                            pointCollection2.Add(current3);
                        }
                    }
                    pointCollection2.Insert(0, new Point(base.ChartLeft, GraphY));
                    pointCollection2.Add(new Point(base.ChartLeft + base.ChartWidth, GraphY));
                    pointCollection2.Add(pointCollection2[0]);

                    this.DrawArea(Graphics.DrawObject(new FiPoPen(lineAreaChartItem.LinePen.PenBackBrush, lineAreaChartItem.LinePen.PenBrush, lineAreaChartItem.LinePen.PenThickness), pointCollection2, null), lineAreaChartItem.LinePen.PenBrush);
                }
                else if (lineAreaChartItem.ZusatzCostA)
                {
                    // The CostA points and pen are stored so CA_PointMove can redraw this line
                    // after each drag step.
                    CostAPoints = pointCollection;
                    CostAPen = lineAreaChartItem.LinePen;
                    DrawDynamicLine(Graphics.DrawObject(new FiPoPen(null, CostAPen.PenBrush, CostAPen.PenThickness), CostAPoints, null), CostAPen.PenBrush);
                }
                else if (lineAreaChartItem.HorizontalLine)
                {
                    DrawAnimatedIndexLine(Graphics.DrawObject(new FiPoPen(lineAreaChartItem.LinePen.PenBrush, lineAreaChartItem.LinePen.PenThickness), pointCollection, null), lineAreaChartItem.LinePen.PenBrush, i, jahr: false);
                }
                else
                {
                    PointCollection pointCollection3 = new PointCollection();
                    // LinesEndByZero keeps only points above the zero line. The test converts y
                    // back to a value and drops values of zero or below wherever they occur, so
                    // the line joins the remaining points.
                    if (LineChartModel.LinesEndByZero)
                    {
                        for (int k = 0; k < pointCollection.Count; k++)
                        {
                            if ((pointCollection[k].Y - GraphY) / OffsetFactor * -1.0 > 0.0)
                            {
                                pointCollection3.Add(new Point(pointCollection[k].X, pointCollection[k].Y));
                            }
                        }
                    }
                    else
                    {
                        pointCollection3 = pointCollection.Clone();
                    }
                    DrawAnimatedIndexLine(Graphics.DrawObject(new FiPoPen(lineAreaChartItem.LinePen.PenBrush, lineAreaChartItem.LinePen.PenThickness), pointCollection3, null), lineAreaChartItem.LinePen.PenBrush, i, jahr: true, lineAreaChartItem.DataList);
                }
            }
            // StartJahr stays 0 unless the model supplies a non-zero start year, so SelectedJahr
            // is then read directly as an index.
            if (LineChartModel.StartJahr != 0)
            {
                StartJahr = LineChartModel.StartJahr;
            }
            if (!(LineChartModel.SelectedJahr - StartJahr < 0))
            {
                double jahrX = ChartLeft + (LineChartModel.SelectedJahr - StartJahr) * Pixel_Pro_X;
                // The highlight bar is 80 % of a step, capped at 30 px: 72 px steps give 30, and
                // 20 px steps give 16. It is centred on index SelectedJahr - StartJahr.
                double balkenBreite = Math.Min(Pixel_Pro_X / 100.0 * 80.0, 30.0);
                // The bar is not hit-testable, so the series beneath it keep their tooltips.
                var path = Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(ColorHelp.ConvertStringToColor("#a0cfcf00")), Colors.Transparent, 0.0), jahrX - balkenBreite / 2.0, base.ChartTop, balkenBreite, GraphY - base.ChartTop);
                path.IsHitTestVisible = false;
                base.ChartTarget.Children.Add(path);
            }
        }

        /// <summary>
        /// Plots every series on a day axis. Pixel_Pro_X becomes pixels per day over the whole date
        /// span, e.g. 3650 days over 730 px is 0.2 px per day. FirstDate is set before DrawGraph
        /// because DrawGraph_Date measures its tick positions from it. A series flagged
        /// ZusatzUmlaufrendite also gets fixed annotation labels that fade in.
        /// </summary>
        private void DrawDateChart()
        {
            X_Max_Neu = this.GetVerticalOffsetDate();
            Pixel_Pro_X = ChartWidth / (double)X_Max_Neu;
            this.FirstDate = DateTime.Now;
            // flag makes FirstDate come from the very first point visited, which is again the
            // first point of the first series.
            bool flag = false;
            this.ChartType = "date";
            this.FirstDate = this.LineChartModel.LineList[0].DataList[0].X;
            this.DrawGraph();

            int reihenIndex = 0;
            foreach (LineAreaChartItem current2 in this.LineChartModel.LineList)
            {
                PointCollection pointCollection;
                if (current2.ZusatzUmlaufrendite)
                {
                    // Annotation anchors are fixed pixel offsets from the plot's bottom-left
                    // corner (x 0, ChartBottom); they do not follow the data scale.
                    double ursprungX = 0.0;
                    double ursprungY = this.ChartBottom;
                    Color color = ColorHelp.ConvertStringToColor("#314D80");

                    StringStringDoubleDouble[] zinsBeschriftungen = new StringStringDoubleDouble[]
                    {
                    new StringStringDoubleDouble("vor Juli 1986 ", "3,00 %", 275.0, 158.0, true),
                    new StringStringDoubleDouble("ab Juli 1986 ", "3,50 %", 400.0, 180.0, true),
                    new StringStringDoubleDouble("ab Juli 1994 ", "4,00 %", 552.0, 206.0, true),
                    new StringStringDoubleDouble("ab Juli 2000 ", "3,25 %", 595.0, 135.0, true),
                    new StringStringDoubleDouble("ab Jan. 2004 ", "2,75 %", 640.0, 113.0, true),
                    new StringStringDoubleDouble("ab Juli 2007 ", "2,25 %", 742.0, 90.0, true),
                    new StringStringDoubleDouble("ab Jan. 2012 ", "1,75 %", 790.0, 65.0, true),
                    new StringStringDoubleDouble("ab Jan. 2015 ", "1,25 %", 820.0, 47.0, true),
                    new StringStringDoubleDouble("ab Jan. 2017 ", "0,9 %", 840.0, 27.0, true)
                    };
                    // One shared animation fades each label from 0 to full opacity, starting after
                    // one second and running for 600 ms.
                    DoubleAnimation doubleAnimation = new DoubleAnimation();
                    doubleAnimation.To = 1.0;
                    doubleAnimation.From = 0.0;
                    doubleAnimation.BeginTime = new TimeSpan?(new TimeSpan(0, 0, 0, 1));
                    doubleAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 0, 600));
                    for (int i = 0; i < zinsBeschriftungen.Length; i++)
                    {
                        StringStringDoubleDouble stringStringDoubleDouble = zinsBeschriftungen[i];
                        StackPanel stackPanel = new StackPanel();
                        if (stringStringDoubleDouble.Hori)
                        {
                            stackPanel.Orientation = Orientation.Horizontal;
                        }
                        else
                        {
                            stackPanel.Width = 50.0;
                        }
                        TextBlock textBlock = new TextBlock();
                        textBlock.Text = stringStringDoubleDouble.Text;
                        textBlock.FontSize = 13.0;
                        textBlock.TextWrapping = TextWrapping.Wrap;
                        textBlock.Foreground = new SolidColorBrush(color);
                        TextBlock textBlock2 = new TextBlock();
                        textBlock2.Text = stringStringDoubleDouble.Wert;
                        textBlock2.FontWeight = FontWeights.Bold;
                        textBlock2.FontSize = 12.0;
                        textBlock2.Foreground = textBlock.Foreground;
                        stackPanel.Children.Add(textBlock);
                        stackPanel.Children.Add(textBlock2);
                        stackPanel.Background = new SolidColorBrush(ColorHelp.ConvertStringToColor("#66ffffff"));
                        stackPanel.Margin = new Thickness(ursprungX + stringStringDoubleDouble.VersatzX, ursprungY - stringStringDoubleDouble.VersatzY, 0.0, 0.0);
                        // After the Arrange call the margin is shifted left by half of ActualWidth
                        // and up by 10 px, which centres the panel on its anchor.
                        stackPanel.Arrange(default(Rect));
                        stackPanel.Margin = new Thickness(stackPanel.Margin.Left - stackPanel.ActualWidth / 2.0, stackPanel.Margin.Top - 10.0, 0.0, 0.0);
                        stackPanel.IsHitTestVisible = false;
                        stackPanel.Opacity = 0.0;
                        stackPanel.BeginAnimation(UIElement.OpacityProperty, doubleAnimation);
                        this.ChartTarget.Children.Add(stackPanel);
                    }
                    TextBlock textBlock3 = this.Graphics.DrawString("Entwicklung des Höchstrechnungszinses in Deutschland", new FiPoFont("verdana", 12.0, color, FontWeights.Bold), ursprungX + 70.0, ursprungY - 130.0, DrawStringPositionH.Right, DrawStringPositionV.Center);
                    textBlock3.Background = new SolidColorBrush(ColorHelp.ConvertStringToColor("#66ffffff"));
                    textBlock3.IsHitTestVisible = false;
                    textBlock3.Opacity = 0.0;
                    textBlock3.BeginAnimation(UIElement.OpacityProperty, doubleAnimation);
                    this.ChartTarget.Children.Add(textBlock3);
                }

                pointCollection = new PointCollection();
                foreach (LineAreaChartData current3 in current2.DataList)
                {
                    DateTime x = current3.X;
                    if (!flag)
                    {
                        flag = true;
                        this.FirstDate = x;
                    }
                    // Day offset to x: a point 365 days after FirstDate at 0.2 px per day lands 73
                    // px right of ChartLeft.
                    double offset = (x - FirstDate).TotalDays;
                    double punktX = this.ChartLeft + offset * this.Pixel_Pro_X;
                    // negiertesY is the negated pixel y, so -negiertesY equals GraphY - (Value -
                    // Minimum) * OffsetFactor, the same rule as on the index axis.
                    double negiertesY = (current3.Value - this.LineChartModel.Minimum) * this.OffsetFactor - this.GraphY;
                    // With IgnorNull, zero values are left out, so the line connects the
                    // neighbouring points across the gap.
                    if (current3.Value != 0.0 || !current2.IgnorNull)
                    {
                        pointCollection.Add(new Point(punktX, -negiertesY));
                    }
                }
                // Same closed polygon as on the index axis: baseline at the left edge, all points,
                // baseline at the right edge, then back to the start.
                if (current2.Area)
                {
                    PointCollection pointCollection2 = new PointCollection();
                    using (PointCollection.Enumerator enumerator3 = pointCollection.GetEnumerator())
                    {
                        while (enumerator3.MoveNext())
                        {
                            Point current4 = enumerator3.Current;
                            pointCollection2.Add(current4);
                        }
                    }
                    pointCollection2.Insert(0, new Point(this.ChartLeft, this.GraphY));
                    pointCollection2.Add(new Point(this.ChartLeft + this.ChartWidth, this.GraphY));
                    pointCollection2.Add(pointCollection2[0]);
                    // reihenIndex is the series index, passed on to DrawObject.
                    this.DrawArea(this.Graphics.DrawObject(new FiPoPen(current2.LinePen.PenBackBrush, current2.LinePen.PenBrush, current2.LinePen.PenThickness), pointCollection2, reihenIndex), current2.LinePen.PenBrush);
                }
                else
                {
                    // Lines go through DrawAnimatedLine, whose SetMouseOver reads the path's Tag
                    // as the series index for per-series date lookups.
                    this.DrawAnimatedLine(this.Graphics.DrawObject(new FiPoPen(null, current2.LinePen.PenBrush, current2.LinePen.PenThickness), pointCollection, reihenIndex), current2.LinePen.PenBrush, current2);
                }
                reihenIndex++;
            }
        }

        /// <summary>
        /// Draws the plot frame before any series. It computes the formatted range, segment counts
        /// and OffsetFactor, paints the background, and draws the x axis while GraphY is still
        /// ChartBottom. It then lifts GraphY to the zero line, labels the value axes and draws the
        /// grid. When the formatted range is 0 to 0 it writes a message and returns after setting
        /// OffsetFactor, before anything is drawn.
        /// </summary>
        protected override void DrawGraph()
        {
            base.DrawGraph();
            FiPoFont fiPoFont = new FiPoFont("Verdana", 10.0);
            FiPoFont fiPoFont2 = new FiPoFont("Verdana", 10.0);
            fiPoFont2.FoForeground = new SolidColorBrush(Colors.Red);
            // A VerticalCount still at double.MaxValue means no segment count was given, so one is
            // derived from MaxValueY. CostA mode forces 6.
            if (VerticalCount == double.MaxValue)
            {
                VerticalCount = ChartHelper.SegemntCount(MaxValueY);
            }
            if (LineChartModel.LineList[0].ZusatzCostA)
            {
                VerticalCount = 6.0;
            }
            // cutBeforeFormatMinMaxWert goes to ChartHelper.GetMinMax. Umlauf charts and charts
            // with a fixed Maximum pass false.
            bool cutBeforeFormatMinMaxWert = true;
            if (LineChartModel.ZusatzUmlauf)
            {
                cutBeforeFormatMinMaxWert = false;
            }
            if (Maximum != double.MaxValue)
            {
                cutBeforeFormatMinMaxWert = false;
            }
            var max = bigValuePlus;
            var min = -bigValueMinus;
            var ylen = ChartHeight;
            // GetMinMax turns the raw range into formatted limits and into segment counts above
            // and below zero. Every axis label position below follows from these values.
            ChartHelperResult minMax = ChartHelper.GetMinMax(min, max, cutBeforeFormatMinMaxWert);
            NewFormatedMax = minMax.Max;
            NewFormatedMin = minMax.Min;
            var maxSegCount = minMax.MaxSegementCount;
            var minSegCount = minMax.MinSegementCount;
            // Example: ChartHeight 300 with 5 segments above zero and 1 below gives segLen 50.
            // With limits 1000 and -200 and Minimum 0, OffsetFactor is 300 / 1200 = 0.25.
            var segCount = maxSegCount + minSegCount;
            var segLen = ylen / segCount;
            OffsetFactor = ylen / (NewFormatedMax - NewFormatedMin - LineChartModel.Minimum);

            if (NewFormatedMax == 0.0 && NewFormatedMin == 0.0)
            {
                WriteMessage(ErrorKeineGueltigenDaten);
                return;
            }
            // The plot background is white, or white with partial alpha when TransparentBackground
            // is set.
            if (!base.TransparentBackground)
            {
                DrawToScreen(Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(Colors.White), Colors.Transparent, 0.0), base.ChartLeft, base.ChartTop, base.ChartWidth, GraphY - base.ChartTop));
            }
            else
            {
                DrawToScreen(Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(Color.FromArgb(100, 255, 255, 255)), Colors.Transparent, 0.0), base.ChartLeft, base.ChartTop, base.ChartWidth, GraphY - base.ChartTop));
            }
            DrawToScreen(Graphics.DrawLine(GrayPen, base.ChartLeft + base.ChartWidth, base.ChartTop, base.ChartLeft + base.ChartWidth + 0.2, GraphY));
            // The x axis is drawn here, before GraphY is lifted below, so the date or index labels
            // and the alternating bands use ChartBottom as their baseline.
            if (LineChartModel.LineList[0].DataList[0].X > new DateTime(3, 1, 1))
            {
                DrawGraph_Date();
            }
            else
            {
                DrawGraph_Double();
            }
            // Kaufkraft mode places one coin image centred on the top-left plot corner and a
            // second image at the right edge, centred on the last value of the last series.
            if (LineChartModel.ZusatzKaufkraft)
            {
                Image image = new Image();
                BitmapImage bitmapImage = new BitmapImage(new Uri("/Bilder/VSA/euromuenze.png", UriKind.Relative));
                image.Source = bitmapImage;
                Image image2 = new Image();
                BitmapImage bitmapImage2 = new BitmapImage(new Uri("/Bilder/VSA/euromuenze_dreiviertel.png", UriKind.Relative));
                image2.Source = bitmapImage2;
                image.Width = 80.0;
                image.Height = 80.0;
                image2.Width = 95.0;
                image2.Height = 85.0;
                DrawToScreen(image, base.ChartLeft - image.Width / 2.0, base.ChartTop - image.Height / 2.0);
                // Y of the last point of the last series, computed with the same value-to-pixel
                // rule as the series.
                double val = GraphY - (LineChartModel.LineList[LineChartModel.LineList.Count - 1].DataList[LineChartModel.LineList[LineChartModel.LineList.Count - 1].DataList.Count - 1].Value - LineChartModel.Minimum) * OffsetFactor;
                DrawToScreen(image2, 2.0 + base.ChartLeft + base.ChartWidth - image.Width / 2.0, val - image2.Height / 2.0);
            }
            // Left labels end near ChartLeft - 13; right labels start 65 px right of the plot.
            double linkeAchseX = base.ChartLeft - 8.0;
            double negativHoehe = minSegCount * segLen;
            // GraphY moves from ChartBottom up to the zero line by the height of the negative
            // segments, e.g. 50 px for one segment of 50. Every series drawn after this hangs from
            // the zero line.
            GraphY -= negativHoehe;
            double rechteAchseX = base.ChartWidth + base.ChartLeft + 65.0;

            // Without negative segments, the left axis shows maxSegCount labels from the top down
            // plus Minimum at GraphY. Label i is segLen * (maxSegCount - i) / OffsetFactor +
            // Minimum; for example, i 0 with 5 segments of 50 px at 0.25 gives 1000.
            if (negativHoehe == 0.0)
            {
                for (int i = 0; i < maxSegCount; i++)
                {
                    double arg = base.ChartTop + segLen * i;
                    double wert = segLen * (maxSegCount - i) / OffsetFactor + LineChartModel.Minimum;
                    // The "#,#" format groups thousands, drops decimals and prints no digits for
                    // 0.
                    DrawToScreen(Graphics.DrawString(string.Format("{0:#,#}", wert), fiPoFont, linkeAchseX - 5.0, arg, DrawStringPositionH.Left, DrawStringPositionV.Center));
                }
                DrawToScreen(Graphics.DrawString(LineChartModel.Minimum.ToString(), fiPoFont, linkeAchseX - 5.0, GraphY, DrawStringPositionH.Left, DrawStringPositionV.Center));
                // The right axis repeats the labels without adding Minimum. It also draws a 10 px
                // tick at each segment boundary, 60 to 70 px left of its label column.
                if (LineChartModel.RightXAchse)
                {
                    for (int j = 0; j < maxSegCount; j++)
                    {
                        double arg2 = base.ChartTop + segLen * j;
                        double value = segLen * (maxSegCount - j) / OffsetFactor;
                        DrawToScreen(Graphics.DrawString(string.Format("{0:#,#}", value), fiPoFont, rechteAchseX, arg2, DrawStringPositionH.Left, DrawStringPositionV.Center));
                    }
                    DrawToScreen(Graphics.DrawString(LineChartModel.Minimum.ToString(), fiPoFont, rechteAchseX, GraphY, DrawStringPositionH.Left, DrawStringPositionV.Center));
                    for (int k = 0; k <= maxSegCount + minSegCount; k++)
                    {
                        DrawToScreen(Graphics.DrawLine(new FiPoPen(Colors.Gray, 1.0), rechteAchseX - 70.0, base.ChartTop + segLen * k, rechteAchseX - 60.0, base.ChartTop + segLen * k));
                    }
                }
            }
            else
            {
                // With negative segments, labels above zero count down from the top. Labels below
                // zero use the red font and read -segLen * j / OffsetFactor, e.g. -200 for j 1 in
                // the example, and "0" marks the zero line.
                for (int i = 0; i < maxSegCount; i++)
                {
                    double arg2 = base.ChartTop + segLen * i;
                    double value = segLen * (maxSegCount - i) / OffsetFactor;
                    DrawToScreen(Graphics.DrawString(string.Format("{0:#,#}", value), fiPoFont, linkeAchseX - 5.0, arg2, DrawStringPositionH.Left, DrawStringPositionV.Center));
                }
                for (int j = 1; j <= minSegCount; j++)
                {
                    double arg3 = base.ChartTop + segLen * maxSegCount + segLen * j;
                    double value = segLen * j / OffsetFactor * -1.0;
                    DrawToScreen(Graphics.DrawString(string.Format("{0:#,#}", value), fiPoFont2, linkeAchseX - 5.0, arg3, DrawStringPositionH.Left, DrawStringPositionV.Center));
                }
                DrawToScreen(Graphics.DrawString("0", fiPoFont, linkeAchseX - 5.0, GraphY, DrawStringPositionH.Left, DrawStringPositionV.Center));

                if (LineChartModel.RightXAchse)
                {
                    for (int k = 0; k < maxSegCount; k++)
                    {
                        double arg5 = base.ChartTop + segLen * k;
                        double value = segLen * (maxSegCount - k) / OffsetFactor;
                        DrawToScreen(Graphics.DrawString(string.Format("{0:#,#}", value), fiPoFont, rechteAchseX, arg5, DrawStringPositionH.Left, DrawStringPositionV.Center));
                    }
                    DrawToScreen(Graphics.DrawString(LineChartModel.Minimum.ToString(), fiPoFont, rechteAchseX, GraphY, DrawStringPositionH.Left, DrawStringPositionV.Center));

                    for (int l = 1; l <= minSegCount; l++)
                    {
                        double arg7 = base.ChartTop + segLen * maxSegCount + segLen * l;
                        double value = segLen * l / OffsetFactor * -1.0;
                        DrawToScreen(Graphics.DrawString(string.Format("{0:#,#}", value), fiPoFont2, rechteAchseX, arg7, DrawStringPositionH.Left, DrawStringPositionV.Center));
                    }
                    for (int m = 0; m <= maxSegCount + minSegCount; m++)
                    {
                        DrawToScreen(Graphics.DrawLine(new FiPoPen(Colors.Gray, 1.0), rechteAchseX - 70.0, base.ChartTop + segLen * m, rechteAchseX - 60.0, base.ChartTop + segLen * m));
                    }
                }
            }

            // Three frame lines: the plot bottom at ChartBottom, the zero line at GraphY (which
            // lies on the bottom line when there are no negatives), and the y axis at ChartLeft.
            DrawToScreen(Graphics.DrawLine(new FiPoPen(Colors.Gray, 1.0), ChartLeft - 5.0, ChartBottom, ChartLeft + ChartWidth, ChartBottom), 0.0, 0.0);
            DrawToScreen(Graphics.DrawLine(new FiPoPen(Colors.Gray, 1.0), ChartLeft - 5.0, GraphY, ChartLeft + ChartWidth, GraphY), 0.0, 0.0);
            DrawToScreen(Graphics.DrawLine(new FiPoPen(Colors.Gray, 1.0), ChartLeft, ChartBottom, ChartLeft, ChartTop), 0.0, 0.0);

            // One horizontal grid line and one 10 px axis tick per segment, starting at ChartTop.
            // The bottom boundary is covered by the frame lines above.
            for (int segment = 0; segment < segCount; segment++)
            {
                DrawToScreen(Graphics.DrawLine(GrayPen, ChartLeft, ChartTop + segLen * segment, ChartLeft + ChartWidth, ChartTop + segLen * segment));
                DrawToScreen(Graphics.DrawLine(new FiPoPen(Colors.Gray, 1.0), base.ChartLeft - 5.0, base.ChartTop + segLen * segment, base.ChartLeft + 5.0, base.ChartTop + segLen * segment));
            }

            if (this.LineChartModel.VerwendeToolTipListe)
            {
                // A transparent canvas over the plot makes the chart target take mouse hits
                // everywhere, so the VergleichToolTip_MouseMove tooltip can follow the pointer between lines.
                var canvastest = new Canvas
                {
                    Margin = new Thickness(base.ChartLeft, base.ChartTop, 0.0, 0.0),
                    Width = base.ChartWidth,
                    Height = base.ChartHeight,
                    Background = new SolidColorBrush(Colors.Transparent)
                };

                this.ChartTarget.Children.Add(canvastest);

                this.SetMouseOverEinkommenSteuer();
            }
        }

        #region region Graph_Date "Building"

        /// <summary>
        /// Draws the day axis: a tick and label at the earliest date of all series, ticks on 1
        /// January of the following years up to the latest date, a shaded band behind alternate
        /// years, and an end tick at the latest date. Positions are day offsets from FirstDate
        /// times Pixel_Pro_X, so both must be set first, as DrawDateChart does.
        /// </summary>
        private void DrawGraph_Date()
        {
            int vorherigeTage = 0;
            int tageAbErstemDatum = 0;
            // Band color is light gray, or fully transparent when TransparentBackground is set;
            // the bands are still drawn in that case.
            Color color = Color.FromRgb(230, 230, 230);

            if (base.TransparentBackground)
            {
                color = Color.FromArgb(0, 0, 0, 0);
            }
            FiPoFont fiPoFont = new FiPoFont("Verdana", 10.0, new SolidColorBrush(Colors.Black));

            double beschriftungY = GraphY + 15.0;
            int jahresZaehler = 0;
            bool bandOffen = false;
            double bandBreite = 0.0;
            double bandHoehe = GraphY - ChartTop + 1.0;
            double bandX = 0.0;
            double bandY = ChartTop - 1.0;
            double vorherigesTickX = ChartLeft;
            int periodenTage = 91;
            double bandEndeX = 0.0;
            // Start and end sentinels, replaced by the earliest first point and the latest last
            // point over all non-empty series. Only the first and last points are read, so each
            // series is expected in date order.
            DateTime fruehestesDatum = new DateTime(9999, 1, 1);
            DateTime spaetestesDatum = new DateTime(1, 1, 1);
            for (int i = 0; i < LineChartModel.LineList.Count; i++)
            {
                LineAreaChartItem lineAreaChartItem = LineChartModel.LineList[i];
                if (lineAreaChartItem.DataList.Count <= 0)
                {
                    continue;
                }
                if (lineAreaChartItem.DataList[0].X < fruehestesDatum)
                {
                    fruehestesDatum = lineAreaChartItem.DataList[0].X;
                }
                if (lineAreaChartItem.DataList[lineAreaChartItem.DataList.Count - 1].X > spaetestesDatum)
                {
                    spaetestesDatum = lineAreaChartItem.DataList[lineAreaChartItem.DataList.Count - 1].X;
                }
            }
            string text = fruehestesDatum.ToShortDateString();
            // HideDayInDate shows only month and year.
            if (LineChartModel.HideDayInDate)
            {
                text = fruehestesDatum.ToString("MM.yyyy");
            }
            tageAbErstemDatum = (int)(fruehestesDatum - FirstDate).TotalDays;

            double tickX = ChartLeft + tageAbErstemDatum * Pixel_Pro_X;
            // tickX is NaN when an infinite Pixel_Pro_X, as from a zero day span, meets a zero
            // offset; the start tick and label are then skipped.
            if (!double.IsNaN(tickX))
            {
                DrawToScreen(Graphics.DrawLine(new FiPoPen(Colors.Gray, 1.0), tickX, GraphY, tickX, GraphY + 5.0));
                TextBlock textBlock = Graphics.DrawString(text, fiPoFont, tickX - 3.0, beschriftungY, DrawStringPositionH.Center, DrawStringPositionV.Top);
                if (!ForceTextStraight)
                {
                    DrawRotatedString(textBlock);
                }
            }
            DateTime jahresanfang = new DateTime(fruehestesDatum.Year, 1, 1);
            // periodenTage is the number of days in the visible part of the first year, counted to the
            // next 1 January.
            periodenTage = (int)(jahresanfang.AddYears(1) - FirstDate).TotalDays;
            bool moreYears;
            do
            {
                // After the first year, periodenTage is a whole year, or only the part up to the last
                // data date in the final year.
                if (FirstDate.Year != jahresanfang.Year)
                {
                    if (jahresanfang < spaetestesDatum)
                    {
                        periodenTage = (int)(jahresanfang.AddYears(1) - jahresanfang).TotalDays;
                    }
                    else
                    {
                        periodenTage = (int)(spaetestesDatum - jahresanfang).TotalDays;
                    }
                }
                jahresanfang = jahresanfang.AddYears(1);
                text = jahresanfang.ToShortDateString();
                if (LineChartModel.HideDayInDate)
                {
                    text = jahresanfang.ToString("MM.yyyy");
                }
                tageAbErstemDatum = (int)(jahresanfang - FirstDate).TotalDays;
                tickX = ChartLeft + tageAbErstemDatum * Pixel_Pro_X;

                // Ticks are drawn only before the latest date and on every AlternateXCount-th loop
                // year; with AlternateXCount 2, loop years 0, 2 and 4 get ticks.
                if (jahresanfang < spaetestesDatum && jahresZaehler % AlternateXCount == 0)
                {
                    DrawToScreen(Graphics.DrawLine(new FiPoPen(Colors.Gray, 1.0), tickX, GraphY, tickX, GraphY + 5.0));
                    // A year label appears only when the period before the tick spans more than 90
                    // days. For example, a first point 47 days before the next 1 January leaves
                    // that tick unlabelled.
                    if (periodenTage > 90)
                    {
                        DrawRotatedString(Graphics.DrawString(text, fiPoFont, tickX - 3.0, beschriftungY, DrawStringPositionH.Center, DrawStringPositionV.Top));
                    }
                }
                // The candidate band spans the year just ended, from the previous tick (ChartLeft
                // at first) to this tick.
                bandX = vorherigesTickX;
                bandBreite = tickX - vorherigesTickX;
                // Every second year gets a shaded band from the previous tick to this one. bandEndeX
                // stops a band from starting inside the previous one. The band for the year after
                // the last data year is skipped.
                if (jahresZaehler % 2 == 0)
                {
                    bandOffen = true;
                    if (bandEndeX < bandX && jahresanfang.Year - 1 != spaetestesDatum.Year)
                    {
                        DrawToScreen(Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(color), Colors.Transparent, 0.0), bandX, bandY, bandBreite, bandHoehe));
                        bandOffen = false;
                    }
                    bandEndeX = bandX + bandBreite;
                }
                jahresZaehler++;
                periodenTage = tageAbErstemDatum - vorherigeTage;
                vorherigesTickX = tickX;
                vorherigeTage = tageAbErstemDatum;
                moreYears = jahresanfang <= spaetestesDatum;
            }
            while (moreYears);
            // A band still open after the loop belongs to the last data year. Its width is cut
            // back by the days from the latest date to the following 1 January, so it ends at the
            // latest date; for example, 100 days at 0.2 px per day trims 20 px.
            if (bandOffen)
            {
                double value = (int)(jahresanfang - spaetestesDatum).TotalDays * Pixel_Pro_X;
                bandBreite -= value;
                DrawToScreen(Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(color), Colors.Transparent, 0.0), bandX, bandY, bandBreite, bandHoehe));
            }

            text = spaetestesDatum.ToShortDateString();
            if (LineChartModel.HideDayInDate)
            {
                text = spaetestesDatum.ToString("MM.yyyy");
            }

            tageAbErstemDatum = (int)(spaetestesDatum - FirstDate).TotalDays;
            tickX = ChartLeft + tageAbErstemDatum * Pixel_Pro_X;
            if (double.IsNaN(tickX))
            {
                return;
            }
            // The end tick is added only when the latest date's month number is above 8. Its label
            // is rotated, and it is skipped when ForceTextStraight is set.
            if (spaetestesDatum.Month > 8)
            {
                DrawToScreen(Graphics.DrawLine(new FiPoPen(Colors.Gray, 1.0), tickX, GraphY, tickX, GraphY + 5.0));
                if (!ForceTextStraight)
                {
                    DrawRotatedString(Graphics.DrawString(text, fiPoFont, tickX - 3.0, beschriftungY, DrawStringPositionH.Center, DrawStringPositionV.Top));
                }
            }
        }

        #endregion region Graph_Date "Building"

        #region "Graph_Double Building"

        /// <summary>
        /// Draws the index x axis from the longest series' X2 labels. Each labelled index that is a
        /// multiple of AlternateXCount gets a tick and label, alternating between a short tick with
        /// the label near the axis and a longer tick with the label 10 px lower, which staggers
        /// neighbouring labels. A second pass shades bands that start at labelled ticks.
        /// </summary>
        private void DrawGraph_Double()
        {
            Color color = Color.FromRgb(220, 220, 220);
            FiPoFont fiPoFont = new FiPoFont("Verdana", 10.0, new SolidColorBrush(Colors.Black));
            // Placeholder with no data. Any series with more points replaces it; on ties the
            // earlier series stays.
            LineAreaChartItem lineAreaChartItem = new LineAreaChartItem(GrayPen, "");
            double val = 0.0;
            double bandY = ChartTop;
            double val2 = 0.0;
            double bandHoehe = GraphY - ChartTop;
            double beschriftungY = GraphY + 10.0;
            int beschriftungZaehler = 0;
            for (int i = 0; i < LineChartModel.LineList.Count; i++)
            {
                if (lineAreaChartItem.DataList.Count < LineChartModel.LineList[i].DataList.Count)
                {
                    lineAreaChartItem = LineChartModel.LineList[i];
                }
            }
            List<double> list = new List<double>();
            bool flag = false;
            for (int j = 0; j < lineAreaChartItem.DataList.Count; j++)
            {
                val = ChartLeft + j * Pixel_Pro_X;
                // Indices with an empty X2 get no tick, label or band.
                if (!(lineAreaChartItem.DataList[j].X2 != ""))
                {
                    continue;
                }
                if (j % AlternateXCount == 0)
                {
                    if (beschriftungZaehler % 2 == 0)
                    {
                        DrawToScreen(Graphics.DrawLine(new FiPoPen(new SolidColorBrush(Colors.Gray), 1.0), val, GraphY, val, GraphY + 8.0), 0.0, 0.0);
                        DrawToScreen(Graphics.DrawString(lineAreaChartItem.DataList[j].X2, fiPoFont, val, beschriftungY, DrawStringPositionH.Center, DrawStringPositionV.Button));
                    }
                    else
                    {
                        DrawToScreen(Graphics.DrawLine(new FiPoPen(new SolidColorBrush(Colors.Gray), 1.0), val, GraphY, val, GraphY + 15.0));
                        DrawToScreen(Graphics.DrawString(lineAreaChartItem.DataList[j].X2, fiPoFont, val, beschriftungY + 10.0, DrawStringPositionH.Center, DrawStringPositionV.Button));
                    }
                    beschriftungZaehler++;
                    // list records the x of every drawn label, and the band pass reads band widths
                    // from it.
                    list.Add(val);
                }
            }
            int tickZaehler = 0;
            int tickIndex = 0;
            for (int k = 0; k < lineAreaChartItem.DataList.Count; k++)
            {
                val = ChartLeft + k * Pixel_Pro_X;
                if (!(lineAreaChartItem.DataList[k].X2 != "") || k % AlternateXCount != 0)
                {
                    continue;
                }
                if (tickZaehler % 2 == 0)
                {
                    flag = true;
                }
                tickZaehler++;
                // A band starts when flag was raised by an even tick count, the index is even and
                // it is not the last index. val2 is the gap between recorded labels tickIndex and
                // tickIndex + 1; it keeps its previous value when no next entry exists and is
                // clipped at the right plot edge.
                if (flag && k % 2 == 0 && k != lineAreaChartItem.DataList.Count - 1)
                {
                    if (list.Count > tickIndex + 1)
                    {
                        val2 = list[tickIndex + 1] - list[tickIndex];
                    }
                    if (val + val2 > ChartLeft + ChartWidth)
                    {
                        val2 = ChartLeft + ChartWidth - val;
                    }
                    DrawToScreen(Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(color), Colors.Transparent, 0.0), val, bandY, val2, bandHoehe));
                    tickIndex++;
                    flag = false;
                }
            }
        }

        #endregion region "Graph_Double Building"

        #region "DAX Points"
        /// <summary>
        /// Lower limit string given to both date boxes.
        /// </summary>
        private string DaxMinValue
        {
            get
            {
                return "12.1986";
            }
        }

        /// <summary>
        /// Upper limit for the date boxes, built from the last point of the first series as month,
        /// a dot and the year, without zero padding; month 3 gives "3." followed by the year.
        /// </summary>
        private string DaxMaxValue
        {
            get
            {
                DateTime x = LineChartModel.LineList[0].DataList[LineChartModel.LineList[0].DataList.Count - 1].X;
                return x.Month.ToString() + "." + x.Year.ToString();
            }
        }

        /// <summary>
        /// Offset from a handle's margin to the point it marks, used throughout the Dax code and as
        /// the centre of the hover scale.
        /// </summary>
        private double HalfDaxPointWidth
        {
            get
            {
                return 18.0;
            }
        }

        private int DaxAlternation
        {
            get
            {
                return daxAlternation;
            }
            set
            {
                daxAlternation = value;
            }
        }

        /// <summary>
        /// Both handles go into the top layer. Their margins stay at zero until RefreshDaxPoints or
        /// a drag places them.
        /// </summary>
        private void InitDaxPoints()
        {
            Point1 = GetDaxPoint(DaxPoint1, true);
            Point2 = GetDaxPoint(DaxPoint2, true);
            DaxLevel2.Children.Add(Point1);
            DaxLevel2.Children.Add(Point2);
        }

        /// <summary>
        /// Moves both handles together, and only when both exist.
        /// </summary>
        private void ChangeDaxPointPosition(double xPoint1, double yPoint1, double xPoint2, double yPoint2)
        {
            if (!(Point1 == null))
            {
                if (!(Point2 == null))
                {
                    Point1.Margin = new Thickness(xPoint1, yPoint1, 0.0, 0.0);
                    Point2.Margin = new Thickness(xPoint2, yPoint2, 0.0, 0.0);
                }
            }
        }

        /// <summary>
        /// Hover enlarges the handle 1.5 times around the (18, 18) offset and shows its date and
        /// value.
        /// </summary>
        private void PointEnter(Border source, double x)
        {
            ScaleTransform scaleTransform = new ScaleTransform();
            scaleTransform.ScaleX = 1.5;
            scaleTransform.ScaleY = 1.5;
            scaleTransform.CenterX = HalfDaxPointWidth;
            scaleTransform.CenterY = HalfDaxPointWidth;
            source.RenderTransform = scaleTransform;
            PointTooltip(source, x);
        }

        /// <summary>
        /// The scale returns to 1 and the shared tooltip is hidden.
        /// </summary>
        private void PointLeave(Border source)
        {
            ScaleTransform scaleTransform = new ScaleTransform();
            scaleTransform.ScaleX = 1.0;
            scaleTransform.ScaleY = 1.0;
            source.RenderTransform = scaleTransform;
            ChartToolTip.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Pressing arms dragging for PointMove. The mouse capture taken in GetDaxPoint keeps move
        /// events arriving while the pointer leaves the handle.
        /// </summary>
        private void PointDown(Border source)
        {
            if (!(Point1 == null))
            {
                if (!(Point2 == null))
                {
                    DaxPointHit = true;
                    ChartToolTip.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Release ends dragging and pushes the new range to the model through RefreshViewModel.
        /// </summary>
        private void PointUp(Border source)
        {
            if (!(Point1 == null) && !(Point2 == null))
            {
                DaxPointHit = false;
                ChartToolTip.Visibility = Visibility.Collapsed;
                RefreshViewModel();
            }
        }

        /// <summary>
        /// While a handle is dragged, the pointer x becomes a day offset from FirstDate, and the
        /// first point of the first series within 10 days either side is used. The handle moves to
        /// that month's value, the connector is redrawn, and the tooltip shows month and value.
        /// With no point in the window only the tooltip is repositioned; when snapping yields
        /// DateTime.MinValue the method returns without repositioning.
        /// </summary>
        private void PointMove(Border source, double x, double y)
        {
            if (x - ChartLeft < 0.0)
            {
                x = 0.0;
            }
            if (DaxPointHit)
            {
                // Example: with ChartLeft 60 at 0.2 px per day, x 133 is 365 days after FirstDate.
                double tageAbErstemDatum = (x - ChartLeft) / Pixel_Pro_X;
                for (int datenIndex = 0; datenIndex < LineChartModel.LineList[0].DataList.Count; datenIndex++)
                {
                    LineAreaChartData lineAreaChartData = LineChartModel.LineList[0].DataList[datenIndex];
                    DateTime dateTime = lineAreaChartData.X.AddDays(-10.0);
                    DateTime dateTime2 = lineAreaChartData.X.AddDays(10.0);
                    DateTime dateTime3 = FirstDate.AddDays(tageAbErstemDatum);
                    if (dateTime3 > dateTime && dateTime3 < dateTime2)
                    {
                        DateTime exactDateTimeFromDateTime = GetExactDateTimeFromDateTime(dateTime3);
                        if (exactDateTimeFromDateTime == DateTime.MinValue)
                        {
                            return;
                        }
                        double valueFromDateTime = GetValueFromDateTime(dateTime3);
                        // The handle goes to the rounded day offset, not to the snapped data date,
                        // less HalfDaxPointWidth so its offset point lands on the pointer's day.
                        // Its y is taken from ChartBottom rather than GraphY and does not subtract
                        // Minimum.
                        double left = ChartLeft + Convert.ToInt32(tageAbErstemDatum) * Pixel_Pro_X - HalfDaxPointWidth;
                        double top = ChartBottom - valueFromDateTime * OffsetFactor - HalfDaxPointWidth;
                        source.Margin = new Thickness(left, top, 0.0, 0.0);
                        double linksX = Point1.Margin.Left;
                        double linksY = Point1.Margin.Top;
                        double rechtsX = Point2.Margin.Left;
                        double rechtsY = Point2.Margin.Top;
                        // The handles can be dragged past each other, so the connector is always
                        // drawn from the one further left to the other.
                        if (linksX > rechtsX)
                        {
                            linksX = Point2.Margin.Left;
                            linksY = Point2.Margin.Top;
                            rechtsX = Point1.Margin.Left;
                            rechtsY = Point1.Margin.Top;
                        }
                        ChangeDaxLinePosition(linksX + HalfDaxPointWidth, linksY + HalfDaxPointWidth, rechtsX + HalfDaxPointWidth, rechtsY + HalfDaxPointWidth);

                        if (LineChartModel.DaxBindingString == "Gold")
                        {
                            // The cast expects the handle to have a Border child, which only the
                            // event variant from GetDaxPoint has. The unit text differs when
                            // DaxBindingString is "Gold".
                            ChartToolTip.setToolTip(exactDateTimeFromDateTime.ToString("MM.yyyy") + ", " + valueFromDateTime.ToString() + " Euro/Unze", (source.Child as Border).Background, "");
                        }
                        else
                        {
                            ChartToolTip.setToolTip(exactDateTimeFromDateTime.ToString("MM.yyyy") + ", " + valueFromDateTime.ToString() + " Punkte", (source.Child as Border).Background, "");
                        }
                        break;
                    }
                }
            }

            PointTooltipPosition(source, x);
        }

        /// <summary>
        /// Shows the date of one date box and that month's value. dateBox1 is used only when the
        /// hovered handle shares Point1's left margin and Point1 lies left of Point2; every other
        /// case reads dateBox2.
        /// </summary>
        private void PointTooltip(Border source, double x)
        {
            DateTime value = DateTime.Now;
            ChartToolTip.Visibility = Visibility.Visible;
            if (source.Margin.Left == Point1.Margin.Left && Point1.Margin.Left < Point2.Margin.Left)
            {
                value = dateBox1.Value;
            }
            else
            {
                value = dateBox2.Value;
            }

            double valueFromDateTime = GetValueFromDateTime(value);
            if (LineChartModel.DaxBindingString == "Gold")
            {
                ChartToolTip.setToolTip(value.ToString("MM.yyyy") + ", " + valueFromDateTime + " Euro/Unze", (source.Child as Border).Background, "");
            }
            else
            {
                ChartToolTip.setToolTip(value.ToString("MM.yyyy") + ", " + valueFromDateTime + " Punkte", (source.Child as Border).Background, "");
            }
            PointTooltipPosition(source, x);
        }

        /// <summary>
        /// The tooltip sits 36 px right of the handle's margin, or to its left when it would
        /// otherwise pass 15 px beyond the plot's right edge.
        /// </summary>
        private void PointTooltipPosition(Border source, double x)
        {
            if (x < ChartWidth + ChartLeft + 15.0 - ChartToolTip.ActualWidth)
            {
                ChartToolTip.Margin = new Thickness(source.Margin.Left + 36.0, source.Margin.Top, 0.0, 0.0);
                return;
            }
            ChartToolTip.Margin = new Thickness(source.Margin.Left - ChartToolTip.ActualWidth - 10.0, source.Margin.Top, 0.0, 0.0);
        }

        /// <summary>
        /// Without events this returns a plain 12 px dot used as a color swatch. With events it
        /// returns a 30 px transparent hit area holding a 12 px dot that is not hit-testable, so
        /// every pointer event reaches the outer border. Mouse and touch are wired to the Point
        /// handlers, with capture taken on press and released on release.
        /// </summary>
        private Border GetDaxPoint(Color background, bool useEvent = false)
        {
            Border border = null;
            if (!useEvent)
            {
                border = new Border
                {
                    CornerRadius = new CornerRadius(6.0),
                    BorderThickness = new Thickness(1.0),
                    BorderBrush = new SolidColorBrush(Colors.Black),
                    Width = 12.0,
                    Height = 12.0,
                    Background = new SolidColorBrush(background)
                };
            }
            else
            {
                border = new Border
                {
                    CornerRadius = new CornerRadius(15.0),
                    BorderThickness = new Thickness(1.0),
                    BorderBrush = Brushes.Transparent,
                    Width = 30.0,
                    Height = 30.0,
                    Cursor = Cursors.Hand,
                    Background = Brushes.Transparent,
                    Child = new Border
                    {
                        CornerRadius = new CornerRadius(6.0),
                        IsHitTestVisible = false,
                        Width = 12.0,
                        Height = 12.0,
                        Background = new SolidColorBrush(background)
                    }
                };
                border.MouseEnter += delegate (object s, MouseEventArgs e)
                {
                    PointEnter(s as Border, e.GetPosition(base.Target).X);
                };
                border.MouseLeave += delegate (object s, MouseEventArgs e)
                {
                    PointLeave(s as Border);
                };
                border.MouseLeftButtonDown += delegate (object s, MouseButtonEventArgs e)
                {
                    (s as Border).CaptureMouse();
                    PointDown(s as Border);
                };
                border.MouseLeftButtonUp += delegate (object s, MouseButtonEventArgs e)
                {
                    (s as Border).ReleaseMouseCapture();
                    PointUp(s as Border);
                };
                border.MouseMove += delegate (object s, MouseEventArgs e)
                {
                    PointMove(s as Border, e.GetPosition(base.Target).X, e.GetPosition(base.Target).Y);
                };
                // A touch runs enter and down together, captures the touch and marks the event
                // handled. Touch up runs up and leave in that order, then releases the capture.
                border.TouchDown += delegate (object s, System.Windows.Input.TouchEventArgs e)
                {
                    PointEnter(s as Border, e.GetTouchPoint(base.Target).Position.X);
                    PointDown(s as Border);
                    (s as Border).CaptureTouch(e.TouchDevice);
                    e.Handled = true;
                };
                border.TouchUp += delegate (object s, System.Windows.Input.TouchEventArgs e)
                {
                    PointUp(s as Border);
                    PointLeave(s as Border);
                    (s as Border).ReleaseTouchCapture(e.TouchDevice);
                    e.Handled = true;
                };
                border.TouchMove += delegate (object s, System.Windows.Input.TouchEventArgs e)
                {
                    PointMove(s as Border, e.GetTouchPoint(base.Target).Position.X, e.GetTouchPoint(base.Target).Position.X);
                };
            }
            return border;
        }

        /// <summary>
        /// The connector is not hit-testable, so it never blocks the handles or the chart beneath.
        /// </summary>
        private void InitDaxLine()
        {
            DaxLinie = new Line();
            DaxLinie.Stroke = new SolidColorBrush(Colors.Blue);
            DaxLinie.StrokeThickness = 1.0;
            DaxLinie.IsHitTestVisible = false;
            DaxLevel1.Children.Add(DaxLinie);
        }

        private void ChangeDaxLinePosition(double x1, double y1, double x2, double y2)
        {
            if (!(DaxLinie == null))
            {
                DaxLinie.X1 = x1;
                DaxLinie.X2 = x2;
                DaxLinie.Y1 = y1;
                DaxLinie.Y2 = y2;
            }
        }

        /// <summary>
        /// Shades the range between two day offsets counted from the first point of the first
        /// series. Both ends are snapped to data dates and ordered. The first series' points whose
        /// offset falls in the range form a polygon from the baseline up through the values and
        /// back down at the last x, and it replaces whatever DaxLevel0 held.
        /// </summary>
        private void BuildDaxArea(double beginDay, double endDay)
        {
            DateTime st = LineChartModel.LineList[0].DataList[0].X;
            DateTime exactDateTimeFromDateTime = GetExactDateTimeFromDateTime(st.AddDays(beginDay));
            DateTime exactDateTimeFromDateTime2 = GetExactDateTimeFromDateTime(st.AddDays(endDay));
            // endeTage is the later snapped day offset and beginnTage the earlier one.
            double endeTage = (!(exactDateTimeFromDateTime2 > exactDateTimeFromDateTime)) ? (exactDateTimeFromDateTime - st).Days : (exactDateTimeFromDateTime2 - st).Days;
            double beginnTage = (!(exactDateTimeFromDateTime2 > exactDateTimeFromDateTime)) ? (exactDateTimeFromDateTime2 - st).Days : (exactDateTimeFromDateTime - st).Days;
            double val = 0.0;
            PointCollection pointCollection = new PointCollection();
            int datenIndex = 0;
            while (datenIndex < LineChartModel.LineList[0].DataList.Count)
            {
                LineAreaChartData lineAreaChartData = LineChartModel.LineList[0].DataList[datenIndex];
                // TimeSpan.Days counts whole days only, so the comparison with the range ends uses
                // whole-day offsets.
                double days = (lineAreaChartData.X - st).Days;
                if (!(days < beginnTage) && !(days > endeTage))
                {
                    val = ChartLeft + days * Pixel_Pro_X;
                    // The first included point also adds its baseline corner, which starts the
                    // polygon at GraphY.
                    if (pointCollection.Count == 0)
                    {
                        pointCollection.Add(new Point(val, GraphY));
                    }
                    pointCollection.Add(new Point(val, GraphY - (lineAreaChartData.Value - LineChartModel.Minimum) * OffsetFactor));
                }
                datenIndex++;
            }
            pointCollection.Add(new Point(val, GraphY));
            Path path = Graphics.DrawObject(new FiPoPen(DaxSelectedColor, Colors.Black, 0.0), pointCollection, null);
            path.IsHitTestVisible = false;
            DaxLevel0.Children.Clear();
            DaxLevel0.Children.Add(path);
        }
        #endregion "DAX Points"

        /// <summary>
        /// Maps the combo box text to a sampling step in data points: 12, 6 or 3 for yearly,
        /// half-yearly or quarterly, and 1 for none. A step of 1 clears the overlay.
        /// </summary>
        private void cBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string text = (string)(e.AddedItems[0] as ComboBoxItem).Content;
            switch (text)
            {
                case "kein":
                    DaxAlternation = 1;
                    DaxAlternateGraph.Children.Clear();
                    break;
                case "1/2 jährlich":
                    DaxAlternation = 6;
                    break;
                case "1/4 jährlich":
                    DaxAlternation = 3;
                    break;
                case "jährlich":
                    DaxAlternation = 12;
                    break;
            }
            // Any choice other than "kein" redraws the sampled overlay with the new step.
            if (DaxAlternation != 1)
            {
                DrawAlternateGraph();
            }
        }

        /// <summary>
        /// Draws every series again through every DaxAlternation-th point only; step 12 keeps
        /// indices 0, 12 and 24. The polylines are green, 80 % opaque, not hit-testable, and
        /// replace the previous ones. FirstDate is reset from the first sampled point, so the x
        /// positions match the main lines.
        /// </summary>
        private void DrawAlternateGraph()
        {
            DaxAlternateGraph.Children.Clear();
            bool flag = false;
            foreach (LineAreaChartItem item in LineChartModel.LineList)
            {
                PointCollection pointCollection = new PointCollection();
                int datenIndex = 0;
                foreach (LineAreaChartData data in item.DataList)
                {
                    if (datenIndex % DaxAlternation == 0)
                    {
                        DateTime x = data.X;
                        if (!flag)
                        {
                            flag = true;
                            FirstDate = x;
                        }
                        double val = (x - FirstDate).TotalDays;
                        double val2 = ChartLeft + val * Pixel_Pro_X;
                        pointCollection.Add(new Point(val2, GraphY - (data.Value - LineChartModel.Minimum) * OffsetFactor));
                    }
                    datenIndex++;
                }
                Path path = Graphics.DrawObject(new FiPoPen(null, Colors.Green, 2.0), pointCollection, null);
                path.IsHitTestVisible = false;
                path.Opacity = 0.8;
                DaxAlternateGraph.Children.Add(path);
            }
        }

        /// <summary>
        /// Builds the Dax control panel. It contains a switch bound to the view model that shows or
        /// hides the whole overlay, two bound date boxes that move the handles, a sampling combo
        /// box, and labels bound to result paths built from DaxBindingString. Any earlier panel is
        /// removed first. The switch is added to Target, not to DaxPoints, so collapsing the
        /// overlay does not hide it.
        /// </summary>
        private void InitControlWindow(Color background)
        {
            // Shared by both date boxes: the first change event from either box is skipped, and
            // every later one calls RefreshDaxPoints.
            bool ersteAenderungUebersprungen = false;
            if (DaxControlCenter != null)
            {
                DaxPoints.Children.Remove(DaxControlCenter);
            }
            DaxControlCenter = new Border
            {
                CornerRadius = new CornerRadius(3.0),
                BorderThickness = new Thickness(2.0),
                Padding = new Thickness(4.0),
                BorderBrush = new SolidColorBrush(DaxSelectedColor),
                Background = new SolidColorBrush(background),
                Margin = new Thickness(ChartLeft + 10.0, ChartTop + 125.0, 0.0, 0.0),
                Width = 320.0
            };
            DaxPoints.Children.Add(DaxControlCenter);

            fpSwitch switcher = new fpSwitch();
            switcher.FalseValue = "Wertentwicklung einblenden";
            switcher.TrueValue = "Wertentwicklung ausblenden";
            switcher.Margin = new Thickness(ChartLeft + 10.0, ChartTop + 80.0, 0.0, 0.0);
            switcher.Width = 180.0;
            switcher.Height = 24.0;
            switcher.SetBinding(fpSwitch.ValueProperty, new Binding("Rechner.Eingaben.WertzuwachsAnzeigen")
            {
                Mode = BindingMode.TwoWay,
                BindsDirectlyToSource = true
            });
            switcher.UpdateText();
            // Initial overlay visibility follows the switch's bound value.
            if (switcher.Value)
            {
                DaxPoints.Visibility = Visibility.Visible;
            }
            else
            {
                DaxPoints.Visibility = Visibility.Collapsed;
            }
            // On toggle the overlay visibility follows the switch. With both handles present,
            // their heights are converted back to values and sent to the model with both dates,
            // using the negated event argument as the visibility flag.
            switcher.onChangeValue += delegate (bool e)
            {
                if (switcher.Value)
                {
                    DaxPoints.Visibility = Visibility.Visible;
                }
                else
                {
                    DaxPoints.Visibility = Visibility.Collapsed;
                }

                if (!(Point1 == null))
                {
                    if (!(Point2 == null))
                    {
                        double punkt1Y = Point1.Margin.Top + HalfDaxPointWidth;
                        double punkt2Y = Point2.Margin.Top + HalfDaxPointWidth;
                        // Pixel to value: ChartHeight + ChartTop is ChartBottom, so a height 100
                        // px above it at 0.25 px per unit gives 400.
                        double valueY = (ChartHeight + ChartTop - punkt1Y) / OffsetFactor;
                        double valueY2 = (ChartHeight + ChartTop - punkt2Y) / OffsetFactor;
                        LineChartModel.SetDaxValue(dateBox1.Value, dateBox2.Value, valueY, valueY2, !e,
                            DaxAlternation);
                    }
                }
            };

            Target.Children.Add(switcher);

            fpCombobox fpCombobox = new fpCombobox();
            fpCombobox.HorizontalAlignment = HorizontalAlignment.Left;
            fpCombobox.Width = 100.0;

            fpCombobox.Items.Add(new fpComboBoxItem
            {
                Content = "kein"
            });
            fpCombobox.Items.Add(new fpComboBoxItem
            {
                Content = "1/4 jährlich"
            });
            fpCombobox.Items.Add(new fpComboBoxItem
            {
                Content = "1/2 jährlich"
            });
            fpCombobox.Items.Add(new fpComboBoxItem
            {
                Content = "jährlich"
            });
            // The first item is selected before the handler is attached, so this selection does
            // not reach cBox_SelectionChanged.
            fpCombobox.SelectedItem = fpCombobox.Items[0];
            fpCombobox.SelectionChanged += cBox_SelectionChanged;

            dateBox1 = ErzeugeDatumShortBox();
            dateBox1.SetBinding(fpDatumBox.ValueProperty, new Binding("Rechner.Eingaben.von")
            {
                Mode = BindingMode.TwoWay,
                BindsDirectlyToSource = true
            });
            dateBox1.Margin = new Thickness(2.0, 2.0, 0.0, 2.0);
            dateBox1.Width = 60.0;
            dateBox1.MaxValue = DaxMaxValue;
            dateBox1.MinValue = DaxMinValue;
            dateBox1.onChangeValue += delegate
            {
                if (ersteAenderungUebersprungen)
                {
                    RefreshDaxPoints();
                }
                ersteAenderungUebersprungen = true;
            };

            dateBox2 = new fpDatumShortBox
            {
                MaxValue = DaxMaxValue,
                MinValue = DaxMinValue
            };

            dateBox2.SetBinding(fpDatumBox.ValueProperty, new Binding("Rechner.Eingaben.bis")
            {
                Mode = BindingMode.TwoWay
            });
            dateBox2.Margin = new Thickness(2.0, 2.0, 0.0, 2.0);
            dateBox2.Width = 60.0;
            dateBox2.onChangeValue += delegate
            {
                if (ersteAenderungUebersprungen)
                {
                    RefreshDaxPoints();
                }
                ersteAenderungUebersprungen = true;
            };

            // Result paths are built from DaxBindingString; "Gold" gives
            // "Rechner.Ergebnisse.Gold.AnlageWert".
            string anlageWertPfad = "Rechner.Ergebnisse." + LineChartModel.DaxBindingString + ".AnlageWert";
            string endWertPfad = "Rechner.Ergebnisse." + LineChartModel.DaxBindingString + ".EndWert";
            string effektivzinsPfad = "Rechner.Ergebnisse." + LineChartModel.DaxBindingString + ".Effektivzins";
            string wertzuwachsPfad = "Rechner.Ergebnisse." + LineChartModel.DaxBindingString + ".RelativerWertzuwachs";
            string volatilitaetPfad = "Rechner.Ergebnisse." + LineChartModel.DaxBindingString + ".Volatilitaet";
            string anlagedauerPfad = "Rechner.Ergebnisse.Anlagedauer";

            fpLabel anlageWertLabel = new fpLabel();
            // Start and end values show two decimals and a per-ounce unit for "Gold", and whole
            // numbers with a points unit otherwise.
            if (LineChartModel.DaxBindingString == "Gold")
            {
                anlageWertLabel.SetBinding(fpLabel.TextProperty, new Binding(anlageWertPfad)
                {
                    StringFormat = "{0:N2} Euro/Unze"
                });
            }
            else
            {
                anlageWertLabel.SetBinding(fpLabel.TextProperty, new Binding(anlageWertPfad)
                {
                    StringFormat = "{0:N0} Punkte"
                });
            }
            anlageWertLabel.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            anlageWertLabel.StringFormat = eStringFormat.Standard2;
            fpLabel endWertLabel = new fpLabel();
            if (LineChartModel.DaxBindingString == "Gold")
            {
                endWertLabel.SetBinding(fpLabel.TextProperty, new Binding(endWertPfad)
                {
                    StringFormat = "{0:N2} Euro/Unze"
                });
            }
            else
            {
                endWertLabel.SetBinding(fpLabel.TextProperty, new Binding(endWertPfad)
                {
                    StringFormat = "{0:N0} Punkte"
                });
            }
            endWertLabel.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            fpLabel effektivzinsLabel = new fpLabel();
            effektivzinsLabel.SetBinding(fpLabel.TextProperty, new Binding(effektivzinsPfad));
            effektivzinsLabel.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            effektivzinsLabel.StringFormat = eStringFormat.Standard1;
            fpLabel effektivzinsTitel = new fpLabel();
            effektivzinsTitel.Text = "Durchschnittliche Wertentwicklung p. a.: ";
            effektivzinsTitel.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            fpLabel ueberschriftLabel = new fpLabel();
            ueberschriftLabel.Text = "Wertentwicklung p. a. ermitteln:";
            ueberschriftLabel.FontWeight = FontWeights.Bold;
            ueberschriftLabel.Margin = new Thickness(0.0, 2.0, 0.0, 4.0);
            fpLabel wertzuwachsTitel = new fpLabel();
            wertzuwachsTitel.Text = "Wertentwicklung kumuliert: ";
            wertzuwachsTitel.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            fpLabel wertzuwachsLabel = new fpLabel();
            wertzuwachsLabel.SetBinding(fpLabel.TextProperty, new Binding(wertzuwachsPfad));
            wertzuwachsLabel.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            wertzuwachsLabel.StringFormat = eStringFormat.Standard1;
            fpLabel anlagedauerLabel = new fpLabel();
            anlagedauerLabel.SetBinding(fpLabel.TextProperty, new Binding(anlagedauerPfad));
            anlagedauerLabel.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            fpLabel wertebereichTitel = new fpLabel();
            wertebereichTitel.Text = "zusätzlichen Wertebereich anzeigen: ";
            wertebereichTitel.Margin = new Thickness(0.0, 2.0, 0.0, 5.0);
            fpLabel volatilitaetTitel = new fpLabel();
            volatilitaetTitel.Text = "Volatilität: ";
            volatilitaetTitel.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            fpLabel volatilitaetLabel = new fpLabel();
            volatilitaetLabel.SetBinding(fpLabel.TextProperty, new Binding(volatilitaetPfad));
            volatilitaetLabel.Margin = new Thickness(0.0, 2.0, 0.0, 2.0);
            volatilitaetLabel.StringFormat = eStringFormat.Standard1;
            ControlPoint1 = GetDaxPoint(DaxPoint1);
            ControlPoint2 = GetDaxPoint(DaxPoint2);
            StackPanel wertebereichZeile = new StackPanel();
            wertebereichZeile.Orientation = Orientation.Horizontal;
            StackPanel ueberschriftZeile = new StackPanel();
            ueberschriftZeile.Orientation = Orientation.Horizontal;
            StackPanel vonZeile = new StackPanel();
            vonZeile.Orientation = Orientation.Horizontal;
            StackPanel bisZeile = new StackPanel();
            bisZeile.Orientation = Orientation.Horizontal;
            StackPanel effektivzinsZeile = new StackPanel();
            effektivzinsZeile.Orientation = Orientation.Horizontal;
            StackPanel wertzuwachsZeile = new StackPanel();
            wertzuwachsZeile.Orientation = Orientation.Horizontal;
            StackPanel volatilitaetZeile = new StackPanel();
            volatilitaetZeile.Orientation = Orientation.Horizontal;
            // Only for "DAX" does the sampling row get its title and combo box; for other bindings
            // the row is added empty.
            if (LineChartModel.DaxBindingString == "DAX")
            {
                wertebereichZeile.Children.Add(wertebereichTitel);
                wertebereichZeile.Children.Add(fpCombobox);
            }
            ueberschriftZeile.Children.Add(ueberschriftLabel);
            // Each date row starts with the swatch in its handle's color.
            vonZeile.Children.Add(ControlPoint1);
            bisZeile.Children.Add(ControlPoint2);
            vonZeile.Children.Add(dateBox1);
            vonZeile.Children.Add(anlageWertLabel);
            bisZeile.Children.Add(dateBox2);
            bisZeile.Children.Add(endWertLabel);
            bisZeile.Children.Add(anlagedauerLabel);
            effektivzinsZeile.Children.Add(effektivzinsTitel);
            effektivzinsZeile.Children.Add(effektivzinsLabel);
            wertzuwachsZeile.Children.Add(wertzuwachsTitel);
            wertzuwachsZeile.Children.Add(wertzuwachsLabel);
            volatilitaetZeile.Children.Add(volatilitaetTitel);
            volatilitaetZeile.Children.Add(volatilitaetLabel);
            StackPanel steuerfeld = new StackPanel();
            steuerfeld.Children.Add(ueberschriftZeile);
            steuerfeld.Children.Add(wertebereichZeile);
            steuerfeld.Children.Add(vonZeile);
            steuerfeld.Children.Add(bisZeile);
            steuerfeld.Children.Add(effektivzinsZeile);
            steuerfeld.Children.Add(wertzuwachsZeile);
            steuerfeld.Children.Add(volatilitaetZeile);
            DaxControlCenter.Child = steuerfeld;
            if (LineChartModel.DaxBindingString == "DAX")
            {
                InitTexte();
            }
        }

        private static fpDatumShortBox ErzeugeDatumShortBox()
        {
            return new fpDatumShortBox();
        }

        /// <summary>
        /// Adds fixed captions to Target at absolute pixel margins; they do not follow the chart
        /// size.
        /// </summary>
        private void InitTexte()
        {
            TextBlock krisenUeberschrift = new TextBlock();
            krisenUeberschrift.Text = "Die Krisencrashs der letzten 30 Jahre";
            krisenUeberschrift.FontWeight = FontWeights.Bold;
            krisenUeberschrift.FontSize = 16.0;
            krisenUeberschrift.Margin = new Thickness(73.0, 346.0, 0.0, 0.0);
            Target.Children.Add(krisenUeberschrift);
            TextBlock daxUeberschrift = new TextBlock();
            daxUeberschrift.Text = "DAX Performanceindex / Basis: 31.12.1987 = 1.000 DAX-Punkte";
            daxUeberschrift.FontWeight = FontWeights.Bold;
            daxUeberschrift.FontSize = 16.0;
            daxUeberschrift.Margin = new Thickness(276.0, 41.0, 0.0, 0.0);
            Target.Children.Add(daxUeberschrift);
            TextBlock dividendenHinweis = new TextBlock();
            dividendenHinweis.Text = "(mit Berücksichtigung von Dividendenzahlungen und Bezugsrechtserlösen)";
            dividendenHinweis.FontWeight = FontWeights.Bold;
            dividendenHinweis.FontSize = 14.0;
            dividendenHinweis.Margin = new Thickness(276.0, 66.0, 0.0, 0.0);
            Target.Children.Add(dividendenHinweis);
        }

        /// <summary>
        /// Places a warning icon for each model DaxToolTip at its date and value, shifted by the
        /// entry's Xdiff and Ydiff. All icons share one 420 px tooltip border: hovering an icon
        /// swaps in that icon's text panel and shows the border at the pointer.
        /// </summary>
        private void InitDaxToolTips()
        {
            Border tooltip = new Border
            {
                CornerRadius = new CornerRadius(3.0),
                Background = new SolidColorBrush(Color.FromArgb(byte.MaxValue, 20, 128, 20)),
                BorderBrush = new SolidColorBrush(Colors.Black),
                BorderThickness = new Thickness(1.0),
                Visibility = Visibility.Collapsed,
                IsHitTestVisible = false,
                Width = 420.0,
                Padding = new Thickness(2.0)
            };
            foreach (DaxToolTip daxToolTip in LineChartModel.DaxToolTips)
            {
                Image image = new Image();
                image.Source = new BitmapImage(new Uri("/Bilder/pro_colored/ausrufezeichen.png", UriKind.Relative));
                double symbolX = (daxToolTip.xDate - FirstDate).TotalDays * Pixel_Pro_X + ChartLeft - (double)daxToolTip.Xdiff;
                // Icon height uses the month's value from GetValueFromDateTime; a month with no
                // data yields 0, which puts the icon Ydiff above ChartBottom.
                double symbolY = ChartBottom - GetValueFromDateTime(daxToolTip.xDate) * OffsetFactor - (double)daxToolTip.Ydiff;
                image.Margin = new Thickness(symbolX, symbolY, 0.0, 0.0);
                image.Width = 20.0;
                image.Height = 20.0;
                StackPanel panel = new StackPanel();
                TextBlock textBlock = new TextBlock();
                textBlock.Foreground = new SolidColorBrush(Colors.White);
                textBlock.IsHitTestVisible = false;
                textBlock.FontSize = 11.0;
                textBlock.FontWeight = FontWeights.Bold;
                textBlock.TextWrapping = TextWrapping.Wrap;
                textBlock.Text = daxToolTip.Titel;
                TextBlock textBlock2 = new TextBlock();
                textBlock2.FontSize = 11.0;
                textBlock2.Foreground = new SolidColorBrush(Colors.White);
                textBlock2.IsHitTestVisible = false;
                textBlock2.TextWrapping = TextWrapping.Wrap;
                textBlock2.Text = daxToolTip.Content;
                panel.Children.Add(textBlock);
                panel.Children.Add(textBlock2);
                image.MouseEnter += delegate (object s, MouseEventArgs e)
                {
                    tooltip.Child = panel;
                    double mausX = e.GetPosition(Target).X;
                    double mausY = e.GetPosition(Target).Y;
                    // The tooltip flips to the left of the pointer when its width would pass 15 px
                    // beyond the plot's right edge.
                    if (mausX < ChartWidth + ChartLeft + 15.0 - tooltip.Width)
                    {
                        tooltip.Margin = new Thickness(mausX, mausY, 0.0, 0.0);
                    }
                    else
                    {
                        tooltip.Margin = new Thickness(mausX - tooltip.Width, mausY, 0.0, 0.0);
                    }
                    tooltip.Visibility = Visibility.Visible;
                };
                image.MouseLeave += delegate
                {
                    tooltip.Visibility = Visibility.Collapsed;
                };
                ToolTipLayer.Children.Add(image);
            }
            // The tooltip is added after the icons, so it is drawn above them.
            ToolTipLayer.Children.Add(tooltip);
        }

        /// <summary>
        /// Moves the handles to the two date boxes' dates. Each date becomes a whole-day offset
        /// from FirstDate and that month's value; for example, 365 days at 0.2 px per day puts the
        /// handle's offset point 73 px right of ChartLeft. The connector, the shaded range and the
        /// model are then updated in that order.
        /// </summary>
        private void RefreshDaxPoints()
        {
            double valueFromDateTime = GetValueFromDateTime(dateBox1.Value);
            double val = (dateBox1.Value - FirstDate).Days;
            double valueFromDateTime2 = GetValueFromDateTime(dateBox2.Value);
            double val2 = (dateBox2.Value - FirstDate).Days;
            double punkt1X = ChartLeft + Convert.ToInt32(val) * Pixel_Pro_X - HalfDaxPointWidth;
            double punkt1Y = ChartBottom - valueFromDateTime * OffsetFactor - HalfDaxPointWidth;
            double punkt2X = ChartLeft + Convert.ToInt32(val2) * Pixel_Pro_X - HalfDaxPointWidth;
            double punkt2Y = ChartBottom - valueFromDateTime2 * OffsetFactor - HalfDaxPointWidth;
            ChangeDaxPointPosition(punkt1X, punkt1Y, punkt2X, punkt2Y);
            ChangeDaxLinePosition(punkt1X + 15.0, punkt1Y + 15.0, punkt2X + 15.0, punkt2Y + 15.0);
            BuildDaxArea(val, val2);
            RefreshViewModel();
        }

        /// <summary>
        /// Reads both handles back into dates and values. X becomes a day offset from the first
        /// point of the first series, snapped to data dates; y becomes (ChartBottom - y) /
        /// OffsetFactor. The earlier date is sent first with its own value, together with the
        /// overlay visibility and the sampling step.
        /// </summary>
        private void RefreshViewModel()
        {
            if (Point1 == null || Point2 == null)
            {
                return;
            }
            double punkt1X = Point1.Margin.Left + HalfDaxPointWidth;
            double punkt1Y = Point1.Margin.Top + HalfDaxPointWidth;
            double punkt2X = Point2.Margin.Left + HalfDaxPointWidth;
            double punkt2Y = Point2.Margin.Top + HalfDaxPointWidth;
            double tage1 = (punkt1X - ChartLeft) / Pixel_Pro_X;
            double tage2 = (punkt2X - ChartLeft) / Pixel_Pro_X;
            DateTime x = LineChartModel.LineList[0].DataList[0].X;
            DateTime exactDateTimeFromDateTime = GetExactDateTimeFromDateTime(x.AddDays(tage1));
            DateTime exactDateTimeFromDateTime2 = GetExactDateTimeFromDateTime(x.AddDays(tage2));
            DateTime minValue = GetExactDateTimeFromDateTime(exactDateTimeFromDateTime);
            DateTime maxValue = GetExactDateTimeFromDateTime(exactDateTimeFromDateTime2);

            double valueY3 = (ChartHeight + ChartTop - punkt1Y) / OffsetFactor;
            double valueY4 = (ChartHeight + ChartTop - punkt2Y) / OffsetFactor;

            bool visible = false;
            if (DaxPoints.Visibility == Visibility.Visible)
            {
                visible = true;
            }

            if (minValue < maxValue)
            {
                LineChartModel.SetDaxValue(minValue, maxValue, valueY3, valueY4, visible, DaxAlternation);
            }
            else
            {
                LineChartModel.SetDaxValue(maxValue, minValue, valueY4, valueY3, visible, DaxAlternation);
            }
        }

        /// <summary>
        /// Finds a value by date. With the default -1 it returns the first point, searching series
        /// in list order, that has the same year and month; with a series index, the day must match
        /// as well. It returns 0 when nothing matches, which callers cannot tell apart from a real
        /// zero.
        /// </summary>
        private double GetValueFromDateTime(DateTime st, int dataListCount = -1)
        {
            if (dataListCount == -1)
            {
                foreach (LineAreaChartItem item in LineChartModel.LineList)
                {
                    foreach (LineAreaChartData data in item.DataList)
                    {
                        if (st.Year == data.X.Year)
                        {
                            if (st.Month == data.X.Month)
                            {
                                return data.Value;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (LineAreaChartData data2 in LineChartModel.LineList[dataListCount].DataList)
                {
                    if (st.Year == data2.X.Year)
                    {
                        if (st.Month == data2.X.Month)
                        {
                            if (st.Day == data2.X.Day)
                            {
                                return data2.Value;
                            }
                        }
                    }
                }
            }
            return 0.0;
        }

        /// <summary>
        /// Snaps a date to a data date. With -1, each series' points of the same year are scanned:
        /// the first one seen is the fallback, a same-month point returns at once, and for months
        /// after June later points keep replacing the fallback. With quarterly points in January,
        /// April, July and October, May gives January and August gives October. DateTime.MinValue
        /// means no series has a point in that year.
        /// </summary>
        private DateTime GetExactDateTimeFromDateTime(DateTime st, int dataListCount = -1)
        {
            DateTime result = DateTime.MinValue;
            if (dataListCount == -1)
            {
                foreach (LineAreaChartItem item in LineChartModel.LineList)
                {
                    foreach (LineAreaChartData item2 in item.DataList.Where(m => m.X.Year == st.Year).ToList())
                    {
                        if (result == DateTime.MinValue)
                        {
                            result = item2.X;
                        }
                        if (st.Month == item2.X.Month)
                        {
                            result = item2.X;
                            return result;
                        }
                        if (st.Month > 6)
                        {
                            result = item2.X;
                        }
                    }
                }
            }
            else
            {
                // With a series index, the result starts at that series' first point, follows its
                // points in the requested year and returns at a month match; it ends on the year's
                // last point, or on the first point when the year has none.
                foreach (LineAreaChartData data in LineChartModel.LineList[dataListCount].DataList)
                {
                    if (result == DateTime.MinValue)
                    {
                        result = data.X;
                    }
                    if (!(st.Year == data.X.Year))
                    {
                        continue;
                    }
                    result = data.X;
                    if (st.Month == data.X.Month)
                    {
                        return result;
                    }
                }
            }
            return result;
        }

        #region "CostA"
        /// <summary>
        /// Reads the first five borders in DaxPoints, converts each centre height to a value as
        /// (GraphY - centre) / OffsetFactor, and hands the values to SetCostAValue. At least five
        /// borders must be there, in the order they were created.
        /// </summary>
        private void RefreshCostAViewModel()
        {
            double p1 = (GraphY - ((DaxPoints.Children[0] as Border).Margin.Top + (DaxPoints.Children[0] as Border).Height / 2.0)) / OffsetFactor;
            double p2 = (GraphY - ((DaxPoints.Children[1] as Border).Margin.Top + (DaxPoints.Children[1] as Border).Height / 2.0)) / OffsetFactor;
            double p3 = (GraphY - ((DaxPoints.Children[2] as Border).Margin.Top + (DaxPoints.Children[2] as Border).Height / 2.0)) / OffsetFactor;
            double p4 = (GraphY - ((DaxPoints.Children[3] as Border).Margin.Top + (DaxPoints.Children[3] as Border).Height / 2.0)) / OffsetFactor;
            double p5 = (GraphY - ((DaxPoints.Children[4] as Border).Margin.Top + (DaxPoints.Children[4] as Border).Height / 2.0)) / OffsetFactor;
            LineChartModel.SetCostAValue(p1, p2, p3, p4, p5);
        }

        /// <summary>
        /// Adds a CostA line with a hover tooltip. On a day axis with ZusatzDax the pointer snaps
        /// to the month's data value; otherwise the value is read from the pointer height plus
        /// Minimum. The tooltip stays right of the pointer unless it would pass the plot's right
        /// edge.
        /// </summary>
        private void DrawDynamicLine(Path path, Brush brush)
        {
            base.ChartTarget.Children.Add(path);
            path.MouseLeftButtonUp += delegate (object s, MouseButtonEventArgs p)
            {
                double mausX = p.GetPosition(base.Target).X;
                double mausY = p.GetPosition(base.Target).Y;
            };
            path.MouseEnter += delegate (object s, MouseEventArgs p)
            {
                ChartToolTip.Visibility = Visibility.Visible;
                ToolTipEllipse.Visibility = Visibility.Visible;
            };
            path.MouseLeave += delegate (object s, MouseEventArgs p)
            {
                ChartToolTip.Visibility = Visibility.Collapsed;
                ToolTipEllipse.Visibility = Visibility.Collapsed;
            };
            path.MouseMove += delegate (object s, MouseEventArgs p)
            {
                if (ChartToolTip.Visibility == Visibility.Visible)
                {
                    double mausX = p.GetPosition(base.Target).X;
                    double mausY = p.GetPosition(base.Target).Y;
                    if (mausX - ChartLeft < 1.0 || mausX > ChartLeft + ChartWidth)
                    {
                        return;
                    }
                    double tageAbErstemDatum = (mausX - base.ChartLeft) / Pixel_Pro_X;
                    // Pointer height to value: (ChartBottom - y) / OffsetFactor, with Minimum
                    // added later for display.
                    double wertAmZeiger = (base.ChartHeight + base.ChartTop - mausY) / OffsetFactor;
                    if (ChartType == "date")
                    {
                        if (LineChartModel.ZusatzDax)
                        {
                            // The pointer date is reduced to the first of its month before
                            // snapping, so the month lookup is used.
                            DateTime st = new DateTime(FirstDate.AddDays(tageAbErstemDatum).Year, FirstDate.AddDays(tageAbErstemDatum).Month, 1);
                            double valueFromDateTime = GetValueFromDateTime(st);
                            DateTime exactDateTimeFromDateTime = GetExactDateTimeFromDateTime(st);
                            if (exactDateTimeFromDateTime != DateTime.MinValue)
                            {
                                ChartToolTip.setToolTip(new KeyValuePair<string, string>("Datum: " + exactDateTimeFromDateTime.ToString("MM.yyyy"), "Betrag: " + string.Format(LineChartModel.TooltipFormat, valueFromDateTime)), brush, "");
                                ToolTipEllipse.Margin = new Thickness(ChartLeft + Convert.ToInt32(tageAbErstemDatum) * Pixel_Pro_X - ToolTipEllipse.Width / 2.0, ChartBottom - valueFromDateTime * OffsetFactor - ToolTipEllipse.Height / 2.0, 0.0, 0.0);
                            }
                        }
                        else
                        {
                            ChartToolTip.setToolTip(new KeyValuePair<string, string>("Datum: " + FirstDate.AddDays(tageAbErstemDatum).ToShortDateString(), "Betrag: " + string.Format(LineChartModel.TooltipFormat, wertAmZeiger + LineChartModel.Minimum)), brush, "");
                            ToolTipEllipse.Margin = new Thickness(ChartLeft + Convert.ToInt32(tageAbErstemDatum) * Pixel_Pro_X - ToolTipEllipse.Width / 2.0, ChartBottom - wertAmZeiger * OffsetFactor - ToolTipEllipse.Height / 2.0, 0.0, 0.0);
                        }
                    }
                    else if (ChartType == "double")
                    {
                        double top2 = ChartBottom - wertAmZeiger * OffsetFactor - ToolTipEllipse.Height / 2.0;
                        ChartToolTip.setToolTip(new KeyValuePair<string, string>("Betrag: " + string.Format(LineChartModel.TooltipFormat, wertAmZeiger + LineChartModel.Minimum), ""), brush, "");
                        ToolTipEllipse.Margin = new Thickness(mausX, top2, 0.0, 0.0);
                    }
                    if (mausX < ChartWidth + ChartLeft + 15.0 - ChartToolTip.ActualWidth)
                    {
                        ChartToolTip.Margin = new Thickness(mausX + 15.0, mausY + 5.0, 0.0, 0.0);
                    }
                    else
                    {
                        ChartToolTip.Margin = new Thickness(mausX - ChartToolTip.ActualWidth - 15.0, mausY + 5.0, 0.0, 0.0);
                    }
                }
            };
        }

        /// <summary>
        /// Enlarges the point 1.5 times around its centre and shows its current value, (GraphY -
        /// centre) / OffsetFactor, next to it.
        /// </summary>
        private void CA_PointEnter(Border source)
        {
            ScaleTransform scaleTransform = new ScaleTransform();
            scaleTransform.ScaleX = 1.5;
            scaleTransform.ScaleY = 1.5;
            scaleTransform.CenterX = source.Width / 2.0;
            scaleTransform.CenterY = source.Height / 2.0;
            source.RenderTransform = scaleTransform;
            double value = (GraphY - source.Margin.Top - source.Height / 2.0) / OffsetFactor;
            ChartToolTip.Visibility = Visibility.Visible;
            ChartToolTip.setToolTip(string.Format(FormatHelper.GetFormat(eStringFormat.Standard3), value), source.Background, "");
            ChartToolTip.Margin = new Thickness(source.Margin.Left + 10.0, source.Margin.Top + 10.0, 0.0, 0.0);
        }

        private void CA_PointLeave(Border source)
        {
            ScaleTransform scaleTransform = new ScaleTransform();
            scaleTransform.ScaleX = 1.0;
            scaleTransform.ScaleY = 1.0;
            source.RenderTransform = scaleTransform;
            ChartToolTip.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Pressing captures the mouse and sets both drag flags that CA_PointMove checks.
        /// </summary>
        private void CA_PointDown(Border source)
        {
            ChartToolTip.Visibility = Visibility.Visible;
            source.CaptureMouse();
            CostAPointHit = true;
            IsMouseCaptured = true;
        }

        /// <summary>
        /// Release clears the flags and writes all five point values to the model.
        /// </summary>
        private void CA_PointUp(Border source)
        {
            source.ReleaseMouseCapture();
            CostAPointHit = false;
            ChartToolTip.Visibility = Visibility.Collapsed;
            RefreshCostAViewModel();
            IsMouseCaptured = false;
        }

        /// <summary>
        /// Drags a CostA point vertically only. Y is clamped to the plot top and to a minimum value
        /// of 25; the point in CostAPoints at the border's Tag index gets the new y, and the line
        /// is redrawn. Example: GraphY 310 and OffsetFactor 1, dragging to y 300 reads 10, which is
        /// below 25, so y becomes 285.
        /// </summary>
        private void CA_PointMove(Border source, double YPos)
        {
            if (!CostAPointHit)
            {
                return;
            }
            if (IsMouseCaptured)
            {
                double y = YPos;
                if (y < ChartTop)
                {
                    y = ChartTop;
                }
                double wert = (GraphY - y) / OffsetFactor;
                double val = 0.0;
                if (wert < 25.0)
                {
                    val = 25.0;
                    y = GraphY - 25.0 * OffsetFactor;
                }
                else
                {
                    val = wert;
                }
                int index = (int)source.Tag;
                Point item = CostAPoints[index];
                CostAPoints.RemoveAt(index);
                CostAPoints.Insert(index, new Point(item.X, y));
                source.Margin = new Thickness(item.X - source.Width / 2.0, y - source.Height / 2.0, 0.0, 0.0);
                ClearChart();
                DrawDynamicLine(Graphics.DrawObject(new FiPoPen(null, CostAPen.PenBrush, CostAPen.PenThickness), CostAPoints, null), CostAPen.PenBrush);
                ChartToolTip.setToolTip(string.Format(FormatHelper.GetFormat(eStringFormat.Standard3), val), source.Background, "");
                ChartToolTip.Margin = new Thickness(source.Margin.Left + 10.0, source.Margin.Top + 10.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Creates an 8 px yellow draggable point centred on (x, y). Its Tag holds the data index
        /// that CA_PointMove uses to find its entry in CostAPoints.
        /// </summary>
        private Border GetCostAPoint(double x, double y, int index)
        {
            Border point = new Border
            {
                CornerRadius = new CornerRadius(HalfDaxPointWidth),
                Tag = index,
                BorderThickness = new Thickness(1.0),
                BorderBrush = new SolidColorBrush(Colors.Black),
                Width = 8.0,
                Height = 8.0,
                Cursor = Cursors.Hand,
                Background = Brushes.Yellow
            };
            point.Margin = new Thickness(x - point.Width * 0.5, y - point.Height * 0.5, 0.0, 0.0);
            point.MouseEnter += delegate (object s, MouseEventArgs e)
            {
                CA_PointEnter(point);
            };
            point.MouseLeave += delegate (object s, MouseEventArgs e)
            {
                CA_PointLeave(point);
            };
            point.MouseLeftButtonDown += delegate (object s, MouseButtonEventArgs e)
            {
                CA_PointDown(point);
            };
            point.MouseLeftButtonUp += delegate (object s, MouseButtonEventArgs e)
            {
                CA_PointUp(point);
            };
            point.MouseMove += delegate (object s, MouseEventArgs e)
            {
                CA_PointMove(point, e.GetPosition(base.Target).Y);
            };
            point.TouchDown += delegate (object s, System.Windows.Input.TouchEventArgs e)
            {
                CA_PointEnter(point);
                CA_PointDown(point);
                (s as Border).CaptureTouch(e.TouchDevice);
                e.Handled = true;
            };
            point.TouchUp += delegate (object s, System.Windows.Input.TouchEventArgs e)
            {
                CA_PointUp(point);
                CA_PointLeave(point);
                (s as Border).ReleaseTouchCapture(e.TouchDevice);
                e.Handled = true;
            };
            point.TouchMove += delegate (object s, System.Windows.Input.TouchEventArgs e)
            {
                CA_PointMove(s as Border, e.GetTouchPoint(base.Target).Position.Y);
            };
            return point;
        }

        /// <summary>
        /// Returns half the measured width of the last X2 label of the last series, plus 30 px.
        /// </summary>
        private double GetChartLeft()
        {
            int index = LineChartModel.LineList.Count - 1;
            int index2 = LineChartModel.LineList[index].DataList.Count - 1;
            return ChartHelper.GetStringWidth(LineChartModel.LineList[index].DataList[index2].X2) / 2.0 + 30.0;
        }

        /// <summary>
        /// Adds an area path with a hover tooltip and an optional fade-in. On a day axis every area
        /// series is searched for a point within 10 days of the pointer date; on an index axis the
        /// pointer is rounded to an index. Inner loops stop at their match but the outer loop
        /// continues, so a later area series can overwrite the tooltip.
        /// </summary>
        private void DrawArea(Path path, Brush brush)
        {
            ChartTarget.Children.Add(path);
            path.MouseEnter += delegate (object s, MouseEventArgs p)
            {
                ChartToolTip.Visibility = Visibility.Visible;
                ToolTipEllipse.Visibility = Visibility.Visible;
            };
            path.MouseLeave += delegate (object s, MouseEventArgs p)
            {
                ChartToolTip.Visibility = Visibility.Collapsed;
                ToolTipEllipse.Visibility = Visibility.Collapsed;
            };
            path.MouseMove += delegate (object s, MouseEventArgs p)
            {
                if (ChartToolTip.Visibility == Visibility.Visible)
                {
                    double mausX = p.GetPosition(Target).X;
                    double mausY = p.GetPosition(Target).Y;
                    double position = (mausX - ChartLeft) / Pixel_Pro_X;
                    if (ChartType == "date")
                    {
                        double extremwert = 0.0;
                        for (int i = 0; i < LineChartModel.LineList.Count; i++)
                        {
                            LineAreaChartItem lineAreaChartItem = LineChartModel.LineList[i];
                            if (!lineAreaChartItem.Area)
                            {
                                continue;
                            }
                            for (int j = 0; j < lineAreaChartItem.DataList.Count; j++)
                            {
                                LineAreaChartData lineAreaChartData = lineAreaChartItem.DataList[j];
                                DateTime t = lineAreaChartData.X.AddDays(-10.0);
                                DateTime t2 = lineAreaChartData.X.AddDays(10.0);
                                DateTime dateTime = FirstDate.AddDays(position);
                                // extremwert starts at 0. A negative value replaces the shown one
                                // when it is not above the current extreme; any other value
                                // replaces it when it is not below it.
                                if (lineAreaChartData.Value < 0.0)
                                {
                                    if (dateTime > t && dateTime < t2 && lineAreaChartData.Value <= extremwert)
                                    {
                                        extremwert = lineAreaChartData.Value;
                                        ToolTipEllipse.Margin = new Thickness(ChartLeft + Convert.ToInt32(position) * Pixel_Pro_X - ToolTipEllipse.Width / 2.0, GraphY - lineAreaChartData.Value * OffsetFactor - ToolTipEllipse.Height / 2.0, 0.0, 0.0);
                                        ChartToolTip.setToolTip(new KeyValuePair<string, string>("Datum: " + FirstDate.AddDays(position).ToShortDateString(), "Wert: " + string.Format(LineChartModel.TooltipFormat, lineAreaChartData.Value)), brush, "");
                                        break;
                                    }
                                }
                                else if (dateTime > t && dateTime < t2 && lineAreaChartData.Value >= extremwert)
                                {
                                    extremwert = lineAreaChartData.Value;
                                    ToolTipEllipse.Margin = new Thickness(ChartLeft + Convert.ToInt32(position) * Pixel_Pro_X - ToolTipEllipse.Width / 2.0, GraphY - lineAreaChartData.Value * OffsetFactor - ToolTipEllipse.Height / 2.0, 0.0, 0.0);
                                    ChartToolTip.setToolTip(new KeyValuePair<string, string>("Datum: " + FirstDate.AddDays(position).ToShortDateString(), "Wert: " + string.Format(LineChartModel.TooltipFormat, lineAreaChartData.Value)), brush, "");
                                    break;
                                }
                            }
                        }
                    }
                    else if (ChartType == "double")
                    {
                        for (int k = 0; k < LineChartModel.LineList.Count; k++)
                        {
                            LineAreaChartItem lineAreaChartItem2 = LineChartModel.LineList[k];
                            if (!lineAreaChartItem2.Area)
                            {
                                continue;
                            }
                            for (int l = 0; l < lineAreaChartItem2.DataList.Count; l++)
                            {
                                LineAreaChartData lineAreaChartData2 = lineAreaChartItem2.DataList[l];
                                // Convert.ToInt32 rounds halves to even, so 2.5 steps gives index
                                // 2 and 3.5 gives 4.
                                if (l == Convert.ToInt32(position))
                                {
                                    ToolTipEllipse.Margin = new Thickness(ChartLeft + Convert.ToInt32(position) * Pixel_Pro_X - ToolTipEllipse.Width / 2.0, ChartBottom - lineAreaChartData2.Value * OffsetFactor - ToolTipEllipse.Height / 2.0, 0.0, 0.0);
                                    if (lineAreaChartData2.ToolTip != null)
                                    {
                                        ChartToolTip.setToolTip(new KeyValuePair<string, string>(lineAreaChartData2.ToolTip, "Wert: " + string.Format(LineChartModel.TooltipFormat, lineAreaChartData2.Value)), brush, "");
                                        break;
                                    }
                                    ChartToolTip.setToolTip(new KeyValuePair<string, string>("Wert: " + string.Format(LineChartModel.TooltipFormat, lineAreaChartData2.Value), ""), brush, "");
                                    break;
                                }
                            }
                        }
                    }
                    if (mausX < ChartWidth + ChartLeft + 15.0 - ChartToolTip.ActualWidth)
                    {
                        ChartToolTip.Margin = new Thickness(mausX + 15.0, mausY + 5.0, 0.0, 0.0);
                    }
                    else
                    {
                        ChartToolTip.Margin = new Thickness(mausX - ChartToolTip.ActualWidth - 15.0, mausY + 5.0, 0.0, 0.0);
                    }
                }
            };
            // Animation runs unless UseAnimation is off; with UseAnimationOneTime it is skipped
            // once FirstAnimation is set.
            if (!UseAnimation)
            {
                return;
            }
            if (UseAnimationOneTime)
            {
                if (FirstAnimation)
                {
                    return;
                }
                Animate(path);
            }
            else
            {
                Animate(path);
            }
        }

        /// <summary>
        /// Fades the element in from 0 to 1 and grows its Width from 0 to 1000, each over one
        /// second.
        /// </summary>
        public void Animate(FrameworkElement path)
        {
            DoubleAnimation doubleAnimation = new DoubleAnimation();
            doubleAnimation.To = 1000.0;
            doubleAnimation.From = 0.0;
            doubleAnimation.Duration = new Duration(new TimeSpan(0, 0, 0, 1, 0));
            DoubleAnimation doubleAnimation2 = new DoubleAnimation();
            doubleAnimation2.To = 1.0;
            doubleAnimation2.From = 0.0;
            doubleAnimation2.Duration = new Duration(new TimeSpan(0, 0, 0, 1, 0));
            path.BeginAnimation(UIElement.OpacityProperty, doubleAnimation2);
            path.BeginAnimation(FrameworkElement.WidthProperty, doubleAnimation);
        }

        /// <summary>
        /// Adds an index-axis line whose tooltip shows the value at the nearest index. The label
        /// shows StartJahr plus that index when jahr is true, and a data point's own ToolTip text
        /// replaces the label when the list is given.
        /// </summary>
        private void DrawAnimatedIndexLine(Path path, Brush brush, int LineIndex, bool jahr = true, List<LineAreaChartData> list = null)
        {
            ChartTarget.Children.Add(path);
            path.MouseLeftButtonUp += delegate (object s, MouseButtonEventArgs p)
            {
                double mausX = p.GetPosition(Target).X;
                double mausY = p.GetPosition(Target).Y;
            };
            path.MouseEnter += delegate (object s, MouseEventArgs e)
            {
                ChartToolTip.Visibility = Visibility.Visible;
                ToolTipEllipse.Visibility = Visibility.Visible;
            };
            path.MouseLeave += delegate (object s, MouseEventArgs e)
            {
                ChartToolTip.Visibility = Visibility.Collapsed;
                ToolTipEllipse.Visibility = Visibility.Collapsed;
            };
            // Pixel height of the negative band, taken when the line is drawn; NewFormatedMin -200
            // at 0.25 gives 50. This lifts the ellipse from a ChartBottom-based y to the zero
            // line.
            double diffMinusY = NewFormatedMin * OffsetFactor * -1.0;
            path.MouseMove += delegate (object s, MouseEventArgs e)
            {
                if (ChartToolTip.Visibility == Visibility.Visible)
                {
                    double mausX = e.GetPosition(Target).X;
                    double mausY = e.GetPosition(Target).Y;
                    if (!(mausX - ChartLeft < 1.0) && !(mausX > ChartLeft + ChartWidth))
                    {
                        string str = "";
                        double val = (mausX - ChartLeft) / Pixel_Pro_X;
                        // The pointer snaps to the nearest index, and anzeigeJahr is that index plus
                        // StartJahr. For example, StartJahr 2020 at index 3 gives year 2023.
                        double xx = ChartLeft + Convert.ToInt32(val) * Pixel_Pro_X;
                        double anzeigeJahr = StartJahr + Convert.ToInt32((xx - ChartLeft) / Pixel_Pro_X);
                        double wert = 0.0;
                        int index = Convert.ToInt32(anzeigeJahr) - StartJahr;
                        wert = LineChartModel.LineList[LineIndex].DataList[index].Value;
                        str = "Jahr: " + anzeigeJahr.ToString() + " Wert: " + string.Format(LineChartModel.TooltipFormat, wert);
                        if (!jahr)
                        {
                            str = "Wert: " + string.Format(LineChartModel.TooltipFormat, wert);
                        }
                        if (list != null && index < list.Count && list[index].ToolTip != null)
                        {
                            str = list[index].ToolTip;
                        }
                        ChartToolTip.setToolTip(str, brush, "");
                        double val1 = ChartLeft + index * Pixel_Pro_X - ToolTipEllipse.Width / 2.0;
                        double val2 = ChartBottom - wert * OffsetFactor - ToolTipEllipse.Height / 2.0;
                        ToolTipEllipse.Margin = new Thickness(val1, val2 - diffMinusY, 0.0, 0.0);
                        if (mausX < ChartWidth + ChartLeft + 15.0 - ChartToolTip.ActualWidth)
                        {
                            ChartToolTip.Margin = new Thickness(mausX + 15.0, mausY + 5.0, 0.0, 0.0);
                        }
                        else
                        {
                            ChartToolTip.Margin = new Thickness(mausX - ChartToolTip.ActualWidth - 15.0, mausY + 5.0, 0.0, 0.0);
                        }
                    }
                }
            };
        }
        #endregion "CostA"

        /// <summary>
        /// Hooks the comparison tooltip to the whole ChartTarget: entering shows the tooltip,
        /// leaving hides it, and moving runs VergleichToolTip_MouseMove.
        /// </summary>
        private void SetMouseOverEinkommenSteuer()
        {
            ChartTarget.MouseEnter += delegate
            {
                ChartToolTip.Visibility = Visibility.Visible;
            };
            ChartTarget.MouseLeave += delegate
            {
                ChartToolTip.Visibility = Visibility.Collapsed;
                // Extras holds the vertical connector from VergleichToolTip_MouseMove. It is removed when the pointer
                // leaves the chart.
                this.Extras.Children.Clear();
            };

            ChartTarget.MouseMove += VergleichToolTip_MouseMove;
        }

        /// <summary>
        /// Wires the hover tooltip of a day-axis line. With ZusatzDax it snaps to the month's data.
        /// Otherwise it rounds the pointer date to the nearest month start, snaps within the series
        /// taken from path.Tag, and puts the ellipse on the actual data date, adding the item's
        /// LineHeaderTooltip when that is non-empty.
        /// </summary>
        private void SetMouseOver(FrameworkElement path, Brush brush, LineAreaChartItem item)
        {
            path.MouseLeftButtonUp += delegate (object s, MouseButtonEventArgs e)
            {
                double mausX = e.GetPosition(Target).X;
                double mausY = e.GetPosition(Target).Y;
            };
            path.MouseEnter += delegate (object s, MouseEventArgs e)
            {
                ChartToolTip.Visibility = Visibility.Visible;
                ToolTipEllipse.Visibility = Visibility.Visible;
            };
            path.MouseLeave += delegate (object s, MouseEventArgs e)
            {
                ChartToolTip.Visibility = Visibility.Collapsed;
                ToolTipEllipse.Visibility = Visibility.Collapsed;
            };
            path.MouseMove += delegate (object s, MouseEventArgs e)
            {
                if (ChartToolTip.Visibility == Visibility.Visible)
                {
                    double mausX = e.GetPosition(Target).X;
                    double mausY = e.GetPosition(Target).Y;
                    if (!(mausX - ChartLeft < 1.0) && !(mausX > ChartLeft + ChartWidth + 5.0))
                    {
                        double tageAbErstemDatum = (mausX - ChartLeft) / Pixel_Pro_X;
                        double wertAmZeiger = (GraphY - mausY) / OffsetFactor + LineChartModel.Minimum;
                        int reihenIndex = 0;
                        // Tag, when set, is read as the series index; series 0 is used otherwise.
                        if (path.Tag != null)
                        {
                            reihenIndex = (int)path.Tag;
                        }

                        switch (ChartType)
                        {
                            case "date":
                                {
                                    if (LineChartModel.ZusatzDax)
                                    {
                                        DateTime val3 = FirstDate;

                                        val3 = val3.AddDays(tageAbErstemDatum);
                                        int year = val3.Year;
                                        val3 = FirstDate;
                                        val3 = val3.AddDays(tageAbErstemDatum);
                                        DateTime st = new DateTime(year, val3.Month, 1);
                                        DateTime exactDateTimeFromDateTime = GetExactDateTimeFromDateTime(st);
                                        double valueFromDateTime = GetValueFromDateTime(exactDateTimeFromDateTime);

                                        if (exactDateTimeFromDateTime != DateTime.MinValue)
                                        {
                                            ChartToolTip.setToolTip(new KeyValuePair<string, string>("Datum: " + exactDateTimeFromDateTime.ToString("MM.yyyy"), "Wert: " + string.Format(LineChartModel.TooltipFormat, valueFromDateTime)), brush, "");
                                            ToolTipEllipse.Margin = new Thickness(ChartLeft + Convert.ToInt32(tageAbErstemDatum) * Pixel_Pro_X - ToolTipEllipse.Width / 2.0, ChartBottom - valueFromDateTime * OffsetFactor - ToolTipEllipse.Height / 2.0, 0.0, 0.0);
                                        }
                                    }
                                    else
                                    {
                                        string hdrTip = "";
                                        if (item.LineHeaderTooltip != "")
                                            hdrTip = item.LineHeaderTooltip;

                                        DateTime Value = FirstDate.AddDays(tageAbErstemDatum);
                                        int year = Value.Year;
                                        Value = FirstDate.AddDays(tageAbErstemDatum);
                                        DateTime st = new DateTime(year, Value.Month, 1);
                                        Value = FirstDate.AddDays(tageAbErstemDatum);
                                        // Days after the 15th round up to the next month start;
                                        // day 20 moves to the first of the following month.
                                        if (Value.Day > 15)
                                        {
                                            st = st.AddMonths(1);
                                        }
                                        DateTime exactDateTimeFromDateTime2 = GetExactDateTimeFromDateTime(st, reihenIndex);
                                        TimeSpan val = exactDateTimeFromDateTime2 - FirstDate;
                                        double valueFromDateTime = GetValueFromDateTime(exactDateTimeFromDateTime2, reihenIndex);
                                        double top = GraphY - valueFromDateTime * OffsetFactor - ToolTipEllipse.Height / 2.0;
                                        ChartToolTip.setToolTip(new KeyValuePair<string, string>("Datum: " + exactDateTimeFromDateTime2.ToShortDateString(), "Wert: " + string.Format(LineChartModel.TooltipFormat, valueFromDateTime)), brush, hdrTip);
                                        ToolTipEllipse.Margin = new Thickness(ChartLeft + val.TotalDays * Pixel_Pro_X - ToolTipEllipse.Width / 2.0, top, 0.0, 0.0);
                                    }

                                    break;
                                }
                            case "double":
                                {
                                    double top2 = ChartBottom - wertAmZeiger * OffsetFactor - ToolTipEllipse.Height / 2.0;
                                    ChartToolTip.setToolTip("Wert: " + string.Format(LineChartModel.TooltipFormat, wertAmZeiger + LineChartModel.Minimum), brush, "");
                                    ToolTipEllipse.Margin = new Thickness(mausX, top2, 0.0, 0.0);
                                    break;
                                }
                        }
                        if (mausX < ChartWidth + ChartLeft + 15.0 - ChartToolTip.ActualWidth)
                        {
                            ChartToolTip.Margin = new Thickness(mausX + 15.0, mausY + 5.0, 0.0, 0.0);
                        }
                        else
                        {
                            ChartToolTip.Margin = new Thickness(mausX - ChartToolTip.ActualWidth - 15.0, mausY + 5.0, 0.0, 0.0);
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Adds a day-axis line, its tooltip through SetMouseOver, and the same optional fade-in as
        /// DrawArea.
        /// </summary>
        private void DrawAnimatedLine(Path path, Brush brush, LineAreaChartItem item)
        {
            ChartTarget.Children.Add(path);
            SetMouseOver(path, brush, item);
            if (!UseAnimation)
            {
                return;
            }
            if (UseAnimationOneTime)
            {
                if (FirstAnimation)
                {
                    return;
                }
                Animate(path);
            }
            else
            {
                Animate(path);
            }
        }

        #region "GetVerticalOffset"
        /// <summary>
        /// Scans every value once: the largest positive value goes to bigValuePlus and the largest
        /// negative magnitude to bigValueMinus. Values -50, 20 and 80 give 80 and 50 and return 80.
        /// When no value is positive it returns 0 if any value is negative and 100 otherwise, so an
        /// all-zero or empty chart still gets a range.
        /// </summary>
        private double GetBigValue()
        {
            double result = 0.0;
            bigValueMinus = 0.0;
            for (int i = 0; i < LineChartModel.LineList.Count; i++)
            {
                for (int j = 0; j < LineChartModel.LineList[i].DataList.Count; j++)
                {
                    if (LineChartModel.LineList[i].DataList[j].Value < 0.0)
                    {
                        if (LineChartModel.LineList[i].DataList[j].Value * -1.0 > bigValueMinus)
                        {
                            bigValueMinus = LineChartModel.LineList[i].DataList[j].Value * -1.0;
                        }
                    }
                    if (LineChartModel.LineList[i].DataList[j].Value > result)
                    {
                        result = LineChartModel.LineList[i].DataList[j].Value;
                    }
                }
            }
            bigValuePlus = result;
            if (result != 0.0)
            {
                return result;
            }
            if (bigValueMinus > 0.0)
            {
                return 0.0;
            }
            return 100.0;
        }

        /// <summary>
        /// Day count between the earliest first point and the latest point of all non-empty series,
        /// from ChartHelper.TageExakt. DrawDateChart divides ChartWidth by it.
        /// </summary>
        private int GetVerticalOffsetDate()
        {
            DateTime date = new DateTime(9998, 1, 1);
            DateTime date2 = new DateTime(1, 1, 1);
            foreach (LineAreaChartItem item in LineChartModel.LineList)
            {
                if (item.DataList.Count > 0)
                {
                    if (date > item.DataList[0].X)
                    {
                        date = item.DataList[0].X;
                    }
                    foreach (LineAreaChartData data in item.DataList)
                    {
                        if (date2 < data.X)
                        {
                            date2 = data.X;
                        }
                    }
                }
            }
            return ChartHelper.TageExakt(date, date2);
        }

        /// <summary>
        /// Number of index steps: the longest series' point count minus 1, but at least 1. For
        /// example, 11 points give 10, and a single point gives 1, so ChartWidth is never divided
        /// by 0.
        /// </summary>
        private int GetVerticalOffsetDouble()
        {
            int result = 0;
            foreach (LineAreaChartItem item in LineChartModel.LineList)
            {
                if (item.DataList.Count > result)
                {
                    result = item.DataList.Count;
                }
            }
            if (result > 1)
            {
                return result - 1;
            }

            return 1;
        }
        #endregion "GetVerticalOffset"

        #region "MouseMove Graphs ToolTip"

        /// <summary>
        /// Builds the combined tooltip for Umlauf charts. The pointer date becomes a month index
        /// counted from the first point of the first series, the ellipse moves to that month of the
        /// first series, and a panel lists that month's rows. Past the last data point it returns
        /// before moving the ellipse; on the last point it moves the ellipse but leaves the tooltip
        /// content unchanged.
        /// </summary>
        private void UmlaufToolTip_MouseMove(object sender, MouseEventArgs e)
        {
            if (LineChartModel.LineList.Count == 0)
            {
                return;
            }
            double mausX = e.GetPosition(Target).X;
            double mausY = e.GetPosition(Target).Y;
            if (!(mausX < 0.0))
            {
                double tageAbErstemDatum = (mausX - ChartLeft) / Pixel_Pro_X;
                int month = LineChartModel.LineList[0].DataList[0].X.Month;
                int year = LineChartModel.LineList[0].DataList[0].X.Year;
                DateTime dateTime = FirstDate.AddDays(tageAbErstemDatum);
                int monatsDifferenz = dateTime.Month - month;
                // Example: a first point in month 3 and a pointer date in month 5 of the next year
                // give 12 + 2 = 14.
                int monthIndex = (dateTime.Year - year) * 12 + monatsDifferenz;
                if (monthIndex >= LineChartModel.LineList[0].DataList.Count)
                {
                    return;
                }

                ToolTipEllipse.Margin = new Thickness(ChartLeft + tageAbErstemDatum * Pixel_Pro_X - ToolTipEllipse.Width / 2.0, GraphY - LineChartModel.LineList[0].DataList[monthIndex].Value * OffsetFactor - ToolTipEllipse.Height / 2.0, 0.0, 0.0);
                if (monthIndex >= LineChartModel.LineList[0].DataList.Count - 1)
                {
                    return;
                }
                StackPanel stackPanel = new StackPanel();
                stackPanel.HorizontalAlignment = HorizontalAlignment.Right;

                fpLabel fpLabel = new fpLabel();
                fpLabel.FontWeight = FontWeights.Bold;
                fpLabel.Text = "Stand: " + string.Format(FormatHelper.GetFormat(eStringFormat.Standard5), LineChartModel.LineList[0].DataList[monthIndex].X);
                stackPanel.Children.Add(fpLabel);
                Separator separator = new Separator();
                stackPanel.Children.Add(separator);
                // In Umlauf mode the first series is the reference. The other rows are found by
                // title prefix, and a series not found leaves its rows out.
                if (LineChartModel.ZusatzUmlauf)
                {
                    LineAreaChartItem lineAreaChartItem = LineChartModel.LineList[0];
                    LineAreaChartItem lineAreaChartItem2 = null;
                    LineAreaChartItem lineAreaChartItem3 = null;
                    LineAreaChartItem lineAreaChartItem4 = null;
                    for (int i = 1; i < LineChartModel.LineList.Count; i++)
                    {
                        if (LineChartModel.LineList[i].LineTitle.StartsWith("Garantiezins"))
                        {
                            lineAreaChartItem2 = LineChartModel.LineList[i];
                        }
                        if (LineChartModel.LineList[i].LineTitle.StartsWith("Garantieniveau"))
                        {
                            lineAreaChartItem3 = LineChartModel.LineList[i];
                        }
                        if (LineChartModel.LineList[i].LineTitle.StartsWith("Inflationsrate"))
                        {
                            lineAreaChartItem4 = LineChartModel.LineList[i];
                        }
                    }
                    double val = lineAreaChartItem.DataList[monthIndex].Value;
                    double val2 = 0.0;
                    double val3 = 0.0;
                    double val5 = 0.0;
                    double val7 = 0.0;
                    double val8 = 0.0;
                    BuildToolTipRow(stackPanel, val, "Umlaufrendite", Brushes.Red, Brushes.Black, area: true);
                    if (lineAreaChartItem2 != null)
                    {
                        val2 = lineAreaChartItem2.DataList[monthIndex].Value;
                        BuildToolTipRow(stackPanel, val2, "Garantiezins", lineAreaChartItem2.LinePen.PenBrush, Brushes.Black, area: false);
                    }
                    if (lineAreaChartItem3 != null)
                    {
                        val3 = lineAreaChartItem3.DataList[monthIndex].Value;
                        if (val3 > 0.0)
                        {
                            BuildToolTipRow(stackPanel, val3, lineAreaChartItem3.LineTitle, lineAreaChartItem3.LinePen.PenBrush, Brushes.Black, area: false);
                        }
                    }
                    // The difference row uses the Garantieniveau value when it is non-zero, and
                    // the Garantiezins value otherwise. A negative result gets red text and the
                    // other label.
                    if (lineAreaChartItem2 != null || lineAreaChartItem3 != null)
                    {
                        if (val3 == 0.0)
                        {
                            val8 = val - val2;
                        }
                        else
                        {
                            val8 = val - val3;
                        }
                        if (val8 >= 0.0)
                        {
                            BuildToolTipRow(stackPanel, val8, "Renditeüberschuss", Brushes.Transparent, Brushes.Black, area: false);
                        }
                        else
                        {
                            BuildToolTipRow(stackPanel, val8, "Rendite-Lücke", Brushes.Transparent, Brushes.Red, area: false);
                        }
                    }
                    if (lineAreaChartItem4 != null)
                    {
                        stackPanel.Children.Add(new Canvas
                        {
                            Width = 200.0,
                            Height = 1.0,
                            Background = Brushes.Gray
                        });
                        val5 = lineAreaChartItem4.DataList[monthIndex].Value;
                        BuildToolTipRow(stackPanel, val5, lineAreaChartItem4.LineTitle, lineAreaChartItem4.LinePen.PenBrush, Brushes.Black, area: false);
                        // The last row is the reference value minus the Inflationsrate value.
                        val7 = val - val5;
                        BuildToolTipRow(stackPanel, val7, "Realzins", Brushes.Transparent, Brushes.Black, area: false);
                    }
                }
                else
                {
                    // Without Umlauf mode there is one row per series. A series too short for the
                    // month ends the method unless IgnorNull is set, and zero values are left out
                    // for IgnorNull series.
                    for (int j = 0; j < LineChartModel.LineList.Count; j++)
                    {
                        if (LineChartModel.LineList[j].DataList.Count <= monthIndex)
                        {
                            if (!LineChartModel.LineList[j].IgnorNull)
                            {
                                return;
                            }
                        }
                        if (monthIndex >= 0)
                        {
                            double wert = LineChartModel.LineList[j].DataList[monthIndex].Value;
                            if (!(wert == 0.0 && LineChartModel.LineList[j].IgnorNull))
                            {
                                StackPanel stackPanel2 = new StackPanel();
                                stackPanel2.HorizontalAlignment = HorizontalAlignment.Right;
                                stackPanel2.VerticalAlignment = VerticalAlignment.Center;
                                stackPanel2.Orientation = Orientation.Horizontal;
                                stackPanel2.Margin = new Thickness(0.0, 3.0, 0.0, 3.0);
                                Canvas canvas = new Canvas();
                                canvas.Background = LineChartModel.LineList[j].LinePen.PenBrush;
                                canvas.Width = 10.0;
                                if (LineChartModel.LineList[j].Area)
                                {
                                    canvas.Height = 10.0;
                                }
                                else
                                {
                                    canvas.Height = 4.0;
                                }
                                string text = LineChartModel.LineList[j].LineTitle;
                                fpLabel fpLabel2 = new fpLabel();
                                fpLabel2.Text = text;
                                fpLabel2.FontSize = 11.0;
                                fpLabel2.Width = 130.0;
                                fpLabel2.TextAlignment = TextAlignment.Left;
                                Brush foreground2 = Brushes.DarkBlue;
                                fpLabel fpLabel3 = new fpLabel();
                                fpLabel3.Text = string.Format(LineChartModel.TooltipFormat, wert);
                                fpLabel3.FontWeight = FontWeights.Bold;
                                fpLabel3.Foreground = foreground2;
                                fpLabel3.Width = 50.0;
                                fpLabel3.FontSize = 11.0;
                                fpLabel3.TextAlignment = TextAlignment.Right;
                                stackPanel.Children.Add(stackPanel2);
                                stackPanel2.Children.Add(canvas);
                                stackPanel2.Children.Add(fpLabel2);
                                stackPanel2.Children.Add(fpLabel3);
                            }
                        }
                    }
                }

                ChartToolTip.setToolTip(stackPanel, new SolidColorBrush(Colors.White), "");
                double toolTipX = 0.0;
                double toolTipY = 0.0;
                // The tooltip goes 10 px right of and below the pointer, or to its left near the
                // right edge. It is raised 80 px when the pointer is within 80 px of ChartHeight.
                if (mausX < ChartWidth + ChartLeft - ChartToolTip.ActualWidth)
                {
                    toolTipX = mausX + 10.0;
                    toolTipY = mausY + 10.0;
                }
                else
                {
                    toolTipX = mausX - ChartToolTip.ActualWidth - 2.0;
                    toolTipY = mausY + 10.0;
                }
                if (mausY > ChartHeight - 80.0)
                {
                    toolTipY -= 80.0;
                }
                ChartToolTip.Margin = new Thickness(toolTipX, toolTipY, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Compares the first two series at the index nearest the pointer. A vertical connector
        /// joins their values, with a gradient from the higher series' color to the other. The
        /// tooltip shows the ToolTipListe entry for that index, or a fallback with a year label and
        /// the first series' value less Minimum. At least two series are needed, and an index
        /// outside either series ends the handler.
        /// </summary>
        private void VergleichToolTip_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTipEllipse.Visibility = Visibility.Collapsed;
            ChartToolTip.Visibility = Visibility.Visible;
            double mausX = e.GetPosition(Target).X;
            double mausY = e.GetPosition(Target).Y;
            double position = (mausX - ChartLeft) / Pixel_Pro_X;
            int index = Convert.ToInt32(position);
            if (index < 0 || index >= LineChartModel.LineList[0].DataList.Count || index >= LineChartModel.LineList[1].DataList.Count)
            {
                return;
            }
            double linieX = ChartLeft + Convert.ToInt32(position) * Pixel_Pro_X;
            double wertErste = LineChartModel.LineList[0].DataList[index].Value - Minimum;
            double wertZweite = LineChartModel.LineList[1].DataList[index].Value - Minimum;
            double yErste = ChartBottom - wertErste * OffsetFactor;
            double yZweite = ChartBottom - wertZweite * OffsetFactor;
            // Both series pens must use SolidColorBrush, because the gradient colors are read from
            // them.
            Color color = (LineChartModel.LineList[0].LinePen.PenBrush as SolidColorBrush).Color;
            Color color2 = (LineChartModel.LineList[1].LinePen.PenBrush as SolidColorBrush).Color;
            FiPoPen pen;
            if (wertErste > wertZweite)
            {
                pen = new FiPoPen(ColorHelp.getLinearGradientBrush(color, color2, false, false), 2.0);
            }
            else
            {
                pen = new FiPoPen(ColorHelp.getLinearGradientBrush(color2, color, false, false), 2.0);
            }
            // Only one connector exists at a time; Extras is cleared before each new one is added.
            Extras.Children.Clear();
            Path path = Graphics.DrawLine(pen, new Point(linieX, yErste), new Point(linieX, yZweite));
            path.IsHitTestVisible = false;
            Extras.Children.Add(path);
            if (LineChartModel.ToolTipListe != null)
            {
                string text = LineChartModel.ToolTipListe[index];
                ChartToolTip.setToolTip(text, new SolidColorBrush(Colors.LightBlue), "");
            }
            else
            {
                if (mausX - ChartLeft < 1.0 || mausX > ChartLeft + ChartWidth + 5.0)
                {
                    return;
                }

                // The fallback year label adds the index to a constant.
                double jahr = 1958 + index;
                string text = "Jahr : " + jahr.ToString() + "\n";
                string text2 = "Beitragszahler : " + wertErste.ToString("#,##0") + "\n";

                ChartToolTip.setToolTip(text + text2, new SolidColorBrush(Colors.LightBlue), "");
            }

            if (mausX < ChartWidth + ChartLeft + 15.0 - ChartToolTip.ActualWidth)
            {
                ChartToolTip.Margin = new Thickness(mausX + 15.0, mausY + 5.0, 0.0, 0.0);
            }
            else
            {
                ChartToolTip.Margin = new Thickness(mausX - ChartToolTip.ActualWidth - 15.0, mausY + 5.0, 0.0, 0.0);
            }
        }
        #endregion "MouseMove Graphs ToolTip"
    }
}
