using Steuerelemente.Graphics;
using System.Collections.Generic;

namespace Steuerelemente
{
    /// <summary>
    /// Common data of every chart model: the title, the fonts for title, axis labels and legend,
    /// and the legend entries the chart draws.
    /// </summary>
    public abstract class ChartModel
    {
        protected ChartModel()
        {
            ChartTitel = "";
            Legends = new List<ChartLegend>();
        }

        public string ChartTitel { get; set; }

        /// <summary>
        /// Font of the chart title.
        /// </summary>
        public FiPoFont TitelFont { get; set; }

        /// <summary>
        /// Font of the value axis labels.
        /// </summary>
        public FiPoFont Font { get; set; }

        /// <summary>
        /// Font of the category axis labels and of the legend.
        /// </summary>
        public FiPoFont LegendFont { get; set; }

        public List<ChartLegend> Legends { get; set; }
    }
}
