namespace Steuerelemente
{
    /// <summary>
    /// Value axis range of a chart as ChartHelper.GetMinMax works it out: Max above and Min below
    /// the zero line, split into segments of one common step, MaxSegementCount of them above and
    /// MinSegementCount below zero. Max = MaxSegementCount * step and Min = -MinSegementCount * step,
    /// so every grid segment has the same pixel height.
    /// </summary>
    public sealed class ChartHelperResult
    {
        public double Max { get; set; }

        public double Min { get; set; }

        public int MaxSegementCount { get; set; }

        public int MinSegementCount { get; set; }
    }
}
