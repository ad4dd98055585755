/*
 * Draws a horizontal stacked bar chart: each model item becomes one row, and its data values sit
 * end to end as rectangles whose widths scale with their values. Draw fixes the plot area, finds
 * the largest row total, rounds it into an axis maximum and derives OffsetFactor in pixels per
 * unit. It then calls DrawGraph for the background, grid, axes and labels before drawing the bars.
 * That order is required because DrawGraph sets VerticalCount, which the bar rows divide by. Bars
 * get tooltip handlers unless the model's Basisrente flag is set.
 */
using Finanzplaner.WPF;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Steuerelemente
{
  internal sealed class HorizontalColumnAreaChart : Chart
  {
    private double balkenWidth = 1;
    private ColumnAreaChartModel ColumnChartModel => (ChartModel as ColumnAreaChartModel);
    public double BalkenWidth
    {
      get
      {
        return balkenWidth;
      }
      set
      {
        balkenWidth = value;
      }
    }

    public HorizontalColumnAreaChart()
    {
      DefaultStyleKey = typeof(HorizontalColumnAreaChart);
    }

    // Überschriebene Methoden -----------------

    protected override void Draw()
    {
      base.Draw();

      ChartWidth = Width - ChartLeft - ChartRight;
      ChartTop = 0;
      // The plot uses the top 70 percent of the height and the rest holds the axis ticks and
      // labels; for Height 300, ChartBottom and ChartHeight both come out as 210.
      ChartBottom = (Height / 100) * 70;
      ChartHeight = Height - (Height - ChartBottom) - ChartTop;

      if ( ColumnChartModel != null )
      {
        if ( ColumnChartModel.ColumnAreaChartItems.Count > 0 )
        {
          List<ColumnAreaChartItem> columnAreaChartItems = ColumnChartModel.ColumnAreaChartItems;
          // 82 percent of one item's share of the width; for ChartWidth 500 and 5 items that is
          // 100 / 100 * 82 = 82.
          BalkenWidth = (ChartWidth / columnAreaChartItems.Count) / 100 * 82;

          double biggestValue = GetBiggestValue();

          // GetBiggestValue sums only finite input to a finite total, so infinity means an
          // infinite value or an overflowing sum.
          if ( double.IsInfinity(biggestValue) )
          {
            WriteMessage(ErrorKeineGueltigenDaten);
            return;
          }

          double maxValue = ChartHelper.FormatMaxWert(biggestValue);
          // When the rounded maximum equals the largest total, 10 percent headroom is added so the
          // longest bar stops short of the right edge; 1000 becomes 1100.
          if ( biggestValue == maxValue )
            maxValue += (maxValue / 100) * 10;

          // For ChartWidth 500 and maxValue 1100, each unit is about 0.4545 pixels.
          OffsetFactor = ChartWidth / maxValue;

          DrawGraph(maxValue);

          for ( int i = 0; i < columnAreaChartItems.Count; i++ )
          {
            int dataItemCount = columnAreaChartItems[i].DataItems.Count;

            ColumnAreaChartItem columnAreaChartItem = columnAreaChartItems[i];

            double actualWidth = 0;

            for ( int j = 0; j < dataItemCount; j++ )
            {
              // DrawLine items are not part of the stacked bar, matching GetBiggestValue.
              if ( columnAreaChartItem.DataItems[j].DrawLine )
                continue;

              double value = columnAreaChartItem.DataItems[j].Value;

              // Negative values are drawn with zero width, so they never shift the following
              // segments left; GetBiggestValue skips them the same way.
              if ( value < 0 )
                value = 0;

              double height = value * OffsetFactor;

              // Segments start one pixel right of the axis and each one begins where the previous
              // ended; at factor 0.5, values 100 and 200 give x = ChartLeft+1 with width 50, then
              // x = ChartLeft+51 with width 100.
              double x2 = ChartLeft + 1 + actualWidth;
              // Each row band is ChartHeight / VerticalCount high and the bar is inset 10 pixels
              // at top and bottom; with 210 and 3 rows, row 1 has y = 80 and height 50.
              double y = ChartTop + 10 + (i * (ChartHeight / VerticalCount));
              double height2 = (ChartHeight / VerticalCount) - (20);
              double width = height;

              DrawAnimatedRectangle(columnAreaChartItem.DataItems[j].Pen, x2, y, width, height2, columnAreaChartItem.DataItems[j].ToolTip, columnAreaChartItem.DataItems[j].Font.FoForeground);

              actualWidth += height;
            }

          }
        }
      }
    }

    private void DrawGraph(double maxValue)
    {
      double nbrSegemnts = ColumnChartModel.ColumnAreaChartItems.Count;
      VerticalCount = nbrSegemnts;

      // The axis is split into as many value segments as ChartHelper.SegemntCount returns, each
      // worth maxValue / maxSegemnt.
      double maxSegemnt = ChartHelper.SegemntCount(maxValue);
      double segemntWidth = ChartWidth / maxSegemnt;
      double segemntHeight = ChartHeight / nbrSegemnts;

      DrawToScreen(Graphics.DrawRectangle(new FiPoPen(new SolidColorBrush(FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.ConvertStringToColor("#e3e3e3")), Colors.Transparent, 0), ChartLeft, ChartTop, ChartWidth, ChartHeight));
      // Every row band gets a gray gridline along its top and a black tick crossing the vertical
      // axis.
      for ( int i = 0; i < nbrSegemnts; i++ )
      {
        DrawToScreen(Graphics.DrawLine(GrayPen, ChartLeft, ChartTop + (segemntHeight * i), ChartLeft + ChartWidth, ChartTop + (segemntHeight * i)));
        DrawToScreen(Graphics.DrawLine(BlackPen, ChartLeft - 5, ChartTop + (segemntHeight * i), ChartLeft + 5, ChartTop + (segemntHeight * i)));
      }

      DrawToScreen(Graphics.DrawLine(BlackPen, ChartLeft, ChartTop, ChartLeft, ChartBottom + 5));
      // The extra 0.5 puts the one-pixel axis line on a pixel center so it renders sharp.
      DrawToScreen(Graphics.DrawLine(BlackPen, ChartLeft - 5, ChartBottom + 0.5, ChartLeft + ChartWidth, ChartBottom + 0.5));

      for ( int i = 0; i < maxSegemnt; i++ )
      {
        double x2 = ChartLeft + ( ( i + 1 ) * segemntWidth );
        DrawToScreen(Graphics.DrawLine(BlackPen, x2, ChartBottom + 0.5, x2, ChartBottom + 5));
      }

      DrawToScreen(Graphics.DrawLine(GrayPen, ChartLeft + ChartWidth, ChartTop, ChartLeft + ChartWidth, ChartBottom));

      double segemntValue = maxValue / maxSegemnt;

      // Labels are centered under each tick, 15 pixels below the axis, and show i times the
      // segment value formatted by GraphFormat.
      for ( int i = 1; i < maxSegemnt + 1; i++ )
      {
        DrawToScreen(Graphics.DrawString(string.Format(ColumnChartModel.GraphFormat, i * segemntValue).ToString(), ColumnChartModel.Font, ChartLeft + ( segemntWidth * i ), ChartBottom + 15, DrawStringPositionH.Center, DrawStringPositionV.Center));
      }

      DrawToScreen(Graphics.DrawString(string.Format(ColumnChartModel.GraphFormat, 0), ColumnChartModel.Font, ChartLeft, ChartBottom + 15, DrawStringPositionH.Center, DrawStringPositionV.Center));

    }

    private double GetBiggestValue()
    {
      double biggestValue = 0;

      foreach ( ColumnAreaChartItem columnAreaChartItem in ColumnChartModel.ColumnAreaChartItems )
      {
        double actualValue = 0;

        foreach ( ColumnAreaChartData data in columnAreaChartItem.DataItems )
        {
          // Only positive values without DrawLine count, the same set the drawing loop turns into
          // segments.
          if ( data.Value > 0 && !data.DrawLine )
            actualValue += data.Value;
        }

        if ( actualValue > biggestValue )
          biggestValue = actualValue;
      }

      return biggestValue;
    }

    /// <summary>
    /// Adds the rectangle straight to ChartTarget and hooks its tooltip; a tooltip object that is
    /// not a string shows as empty text.
    /// </summary>
    private void DrawAnimatedRectangle(FiPoPen pen, double x, double y, double width, double height, object toolTipObject, Brush foreground = null)
    {
      string toolTip = "";
      if ( toolTipObject is string )
      {
        toolTip = toolTipObject as string;
      }

      Shape s = Graphics.DrawRectangle(pen, x, y, width, height);
      ChartTarget.Children.Add(s);

      if ( !ColumnChartModel.Basisrente )
      {
        s.MouseEnter += delegate (object ss, MouseEventArgs e)
        {
          ChartToolTip.Visibility = Visibility.Visible;
        };
        s.MouseLeave += delegate (object ss, MouseEventArgs e)
        {
          ChartToolTip.Visibility = Visibility.Hidden;
        };
        s.MouseMove += delegate (object ss, MouseEventArgs e)
        {
          double xx = e.GetPosition(Target).X;
          double yy = e.GetPosition(Target).Y;

          // The tooltip content is refreshed on every move while it is visible, using the bar's
          // fill and foreground.
          if ( ChartToolTip.Visibility == Visibility.Visible )
          {
            if ( foreground != null )
            {
              if ( foreground is SolidColorBrush )
              {
                // A transparent foreground is handled like a missing one and passes an empty
                // string.
                if ( ( foreground as SolidColorBrush ).Color == Colors.Transparent )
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

            // The tooltip flips to the left of the cursor when placing it to the right would run
            // past the chart's right edge plus 15 pixels.
            if ( xx < ChartWidth + ChartLeft + 15 - ChartToolTip.ActualWidth )
              ChartToolTip.Margin = new Thickness(xx + 10, yy + 10, 0, 0);
            else
              ChartToolTip.Margin = new Thickness(xx - ChartToolTip.ActualWidth - 5, yy + 10, 0, 0);

          }
        };
      }
    }
  }
}
