using System.Collections.Generic;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// One series of a ColumnAreaChart3DModel: its colour and one value per category.
    /// </summary>
    public sealed class ColumnAreaChart3DItem
    {
        public ColumnAreaChart3DItem(List<ColumnAreaChart3dDData> data, Color color)
        {
            Data = data ?? new List<ColumnAreaChart3dDData>();
            Color = color;
        }

        public List<ColumnAreaChart3dDData> Data { get; set; }

        public Color Color { get; set; }
    }
}
