using System;
using Steuerelemente;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The value axis of the on-screen charts (ChartHelper): the rounded maximum, the grid
    /// segments and the common range of positive and negative values.
    /// </summary>
    public class ChartAchsenTests
    {
        [Fact]
        public void AxisMaximumRoundsUpToHalfStepsAndSplitsIntoEvenSegments()
        {
            Assert.Equal(1500, ChartHelper.FormatMaxWert(1234), 6);
            Assert.Equal(90, ChartHelper.FormatMaxWert(87), 6);
            // A value on a half step stays, so the horizontal bar chart adds its 10 % headroom.
            Assert.Equal(1000, ChartHelper.FormatMaxWert(1000), 6);
            Assert.Equal(0, ChartHelper.FormatMaxWert(0), 6);

            Assert.Equal(4, ChartHelper.SegemntCount(1000), 6);
            Assert.Equal(6, ChartHelper.SegemntCount(1500), 6);
            Assert.Equal(6, ChartHelper.SegemntCount(6000), 6);
            Assert.Equal(11, ChartHelper.SegemntCount(5500), 6);
        }

        [Fact]
        public void PositiveAndNegativeRangeShareOneStepSoEverySegmentHasTheSameHeight()
        {
            ChartHelperResult r = ChartHelper.GetMinMax(-300, 1234, true);
            // The step comes from 1234 -> 1500 in 6 steps of 250; 1234 then needs five steps
            // and -300 two.
            Assert.Equal(1250, r.Max, 6);
            Assert.Equal(-500, r.Min, 6);
            Assert.Equal(5, r.MaxSegementCount);
            Assert.Equal(2, r.MinSegementCount);
            Assert.Equal((r.Max - r.Min) / (r.MaxSegementCount + r.MinSegementCount), 250, 6);

            // A fixed maximum is kept as given and only split.
            ChartHelperResult fest = ChartHelper.GetMinMax(0, 300, false);
            Assert.Equal(300, fest.Max, 6);
            Assert.Equal(0, fest.MinSegementCount);

            // No values: an empty range, which the charts answer with their message.
            ChartHelperResult leer = ChartHelper.GetMinMax(0, 0, true);
            Assert.Equal(0, leer.Max, 6);
            Assert.Equal(0, leer.Min, 6);
        }

        [Fact]
        public void DaySpanOfTheDateAxisCountsWholeDays()
        {
            Assert.Equal(366, ChartHelper.TageExakt(new DateTime(2024, 1, 1), new DateTime(2025, 1, 1)));
            Assert.Equal(-31, ChartHelper.TageExakt(new DateTime(2024, 2, 1), new DateTime(2024, 1, 1)));
        }
    }
}
