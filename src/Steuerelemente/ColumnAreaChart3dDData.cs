namespace Steuerelemente
{
    /// <summary>
    /// One value of a 3D column series and the tooltip shown for it.
    /// </summary>
    public sealed class ColumnAreaChart3dDData
    {
        public ColumnAreaChart3dDData(double value, string toolTip)
        {
            Value = value;
            ToolTip = toolTip;
        }

        public double Value { get; set; }

        public string ToolTip { get; set; }
    }
}
