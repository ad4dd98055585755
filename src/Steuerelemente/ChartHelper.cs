using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Axis arithmetic shared by the charts: a rounded axis maximum, the number of grid segments
    /// for it, a common range for positive and negative values, day spans and text widths.
    /// </summary>
    public static class ChartHelper
    {
        /// <summary>
        /// Rounds a positive value up to the next multiple of half its power of ten, e.g. 1234 to
        /// 1500, 87 to 90 and 0.42 to 0.45. A value that already is such a multiple stays, e.g.
        /// 1000. Zero, negative and non-finite values come back unchanged.
        /// </summary>
        public static double FormatMaxWert(double wert)
        {
            if (wert <= 0 || double.IsNaN(wert) || double.IsInfinity(wert))
                return wert;

            double step = HalbeZehnerpotenz(wert);
            // The small tolerance keeps 1000.0000001 (a rounding remainder) at 1000.
            return Math.Ceiling(wert / step - 1e-9) * step;
        }

        /// <summary>
        /// Number of grid segments for an axis maximum: the maximum counted in halves of its power
        /// of ten (2 to 20), doubled up to 10 when there are 5 or fewer, halved when there are more
        /// than 10 and the count is even. 1000 gives 4 segments of 250, 1500 gives 6 of 250, 6000
        /// gives 6 of 1000, 5500 gives 11 of 500. Zero or less gives 1.
        /// </summary>
        public static double SegemntCount(double maxWert)
        {
            if (maxWert <= 0 || double.IsNaN(maxWert) || double.IsInfinity(maxWert))
                return 1;

            int anzahl = (int)Math.Round(maxWert / HalbeZehnerpotenz(maxWert));
            if (anzahl < 1)
                anzahl = 1;
            if (anzahl <= 5)
                return anzahl * 2;
            if (anzahl > 10 && anzahl % 2 == 0)
                return anzahl / 2;
            return anzahl;
        }

        /// <summary>
        /// Common axis range for values from min (zero or negative) to max (zero or positive). The
        /// step comes from the larger of the two magnitudes; both sides are then extended to whole
        /// steps. With cutBeforeFormat the larger side is first rounded by FormatMaxWert; without
        /// it a given maximum is kept as it is and only split into segments. Both zero gives an
        /// empty range (0, 0, no segments).
        /// </summary>
        public static ChartHelperResult GetMinMax(double min, double max, bool cutBeforeFormat)
        {
            ChartHelperResult result = new ChartHelperResult();
            if (max < 0)
                max = 0;
            if (min > 0)
                min = 0;

            double groesster = Math.Max(max, -min);
            if (groesster <= 0 || double.IsNaN(groesster) || double.IsInfinity(groesster))
                return result;

            double step;
            if (cutBeforeFormat || max <= 0)
            {
                double formatiert = FormatMaxWert(groesster);
                step = formatiert / SegemntCount(formatiert);
            }
            else
            {
                step = max / SegemntCount(FormatMaxWert(max));
            }

            result.MaxSegementCount = (int)Math.Ceiling(max / step - 1e-9);
            result.MinSegementCount = (int)Math.Ceiling(-min / step - 1e-9);
            result.Max = cutBeforeFormat || max <= 0 ? result.MaxSegementCount * step : max;
            result.Min = -result.MinSegementCount * step;
            return result;
        }

        /// <summary>
        /// Whole days from von to bis; negative when bis lies before von.
        /// </summary>
        public static int TageExakt(DateTime von, DateTime bis)
        {
            return (int)Math.Round((bis.Date - von.Date).TotalDays);
        }

        /// <summary>
        /// Width in pixels of a text in the charts' label font (Verdana 10).
        /// </summary>
        public static double GetStringWidth(string text)
        {
            FormattedText formattedText = new FormattedText(text ?? "", CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface("Verdana"), 10, Brushes.Black);
            return formattedText.WidthIncludingTrailingWhitespace;
        }

        private static double HalbeZehnerpotenz(double wert)
        {
            return Math.Pow(10, Math.Floor(Math.Log10(wert))) / 2;
        }
    }
}
