using Steuerelemente.Graphics;
using System.Collections.Generic;

namespace Steuerelemente
{
    /// <summary>
    /// One column of a column chart: its label under the axis and the segments stacked in it.
    /// </summary>
    public sealed class ColumnAreaChartItem
    {
        public ColumnAreaChartItem(string str, FiPoFont font)
        {
            Str = str;
            Font = font;
            DataItems = new List<ColumnAreaChartData>();
        }

        public void Add(ColumnAreaChartData data)
        {
            DataItems.Add(data);
        }

        /// <summary>
        /// Label under the column (a year, a product name).
        /// </summary>
        public string Str { get; set; }

        /// <summary>
        /// Font of the column total written above the stack.
        /// </summary>
        public FiPoFont Font { get; set; }

        public List<ColumnAreaChartData> DataItems { get; set; }
    }
}
