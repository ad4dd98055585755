using Steuerelemente.Graphics;
using System.Collections.Generic;

namespace Steuerelemente
{
    /// <summary>
    /// Data model for a column chart: the columns with their stacked segments, the legend, the
    /// formats of axis and segment labels and the switches for the special overlays.
    /// </summary>
    public sealed class ColumnAreaChartModel : ChartModel
    {
        /// <summary>
        /// titelFont draws the title, xAchseFont the column labels and legend, yAchseFont the value
        /// axis; graphFormat formats the axis labels, columnFormat the values on the segments and
        /// zeigeGesSumme writes each column's total above it.
        /// </summary>
        public ColumnAreaChartModel(List<ColumnAreaChartItem> items, List<ColumnAreaChartLegend> legends, FiPoFont titelFont, FiPoFont xAchseFont, FiPoFont yAchseFont, string graphFormat, string columnFormat, bool zeigeGesSumme)
        {
            ColumnAreaChartItems = items;
            ColumnAreaChartLegends = legends;
            TitelFont = titelFont;
            LegendFont = xAchseFont;
            Font = yAchseFont;
            GraphFormat = graphFormat;
            ColumnFormat = columnFormat;
            ZeigeGesSumme = zeigeGesSumme;
            // -1 marks that no column is selected.
            SelectedJahr = -1;
        }

        /// <summary>
        /// A chart without legend.
        /// </summary>
        public ColumnAreaChartModel(List<ColumnAreaChartItem> items, FiPoFont titelFont, FiPoFont xAchseFont, FiPoFont yAchseFont, string graphFormat, string columnFormat, bool zeigeGesSumme)
            : this(items, new List<ColumnAreaChartLegend>(), titelFont, xAchseFont, yAchseFont, graphFormat, columnFormat, zeigeGesSumme)
        {
        }

        /// <summary>
        /// Whole numbers on the axis, euro amounts on the segments, no totals.
        /// </summary>
        public ColumnAreaChartModel(List<ColumnAreaChartItem> items, List<ColumnAreaChartLegend> legends, FiPoFont titelFont, FiPoFont xAchseFont, FiPoFont yAchseFont)
            : this(items, legends, titelFont, xAchseFont, yAchseFont, "{0:#,0}", "{0:#,0} €", false)
        {
        }

        public List<ColumnAreaChartItem> ColumnAreaChartItems { get; set; }

        public List<ColumnAreaChartLegend> ColumnAreaChartLegends { get; set; }

        public string GraphFormat { get; set; }

        public string ColumnFormat { get; set; }

        public bool ZeigeGesSumme { get; set; }

        public bool HideColumnText { get; set; }

        /// <summary>
        /// Draws a line at the height of the first column's value across the chart.
        /// </summary>
        public bool Historisch { get; set; }

        public bool RuhestandNetto { get; set; }

        public bool Basisrente { get; set; }

        public bool ShowEuro { get; set; }

        /// <summary>
        /// 0-based index of the highlighted column; below 0 or int.MaxValue highlights none.
        /// </summary>
        public int SelectedJahr { get; set; }
    }
}
