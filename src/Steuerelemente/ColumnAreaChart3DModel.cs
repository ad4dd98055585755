using System.Collections.Generic;

namespace Steuerelemente
{
    /// <summary>
    /// Data of a grouped 3D column chart: one item per series (its colour and one value per
    /// category), the category labels in TextItems, and the legend and title of ChartModel.
    /// Chart2GUIHelper.GetColumnAreaChart3DModel fills it from a BarChartDescription.
    /// </summary>
    public sealed class ColumnAreaChart3DModel : ChartModel
    {
        public ColumnAreaChart3DModel()
        {
            Items = new List<ColumnAreaChart3DItem>();
            TextItems = new List<string>();
        }

        public List<ColumnAreaChart3DItem> Items { get; set; }

        /// <summary>
        /// Label of each category, in the order of the values in every item's Data.
        /// </summary>
        public List<string> TextItems { get; set; }
    }
}
