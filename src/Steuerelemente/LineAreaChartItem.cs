/*
 * Describes the data for a line or area chart. Each LineAreaChartItem holds one series as a list
 * of LineAreaChartData points, together with its pen and display flags. A series is drawn as a
 * filled area when its pen has a back brush. StringStringDoubleDouble bundles two strings with an
 * X and a Y offset and a horizontal flag.
 */
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;




namespace Steuerelemente
{
    public sealed class LineAreaChartItem
    {
        /// <summary>
        /// Area is switched on only when the pen carries a PenBackBrush. Otherwise it keeps its
        /// default of false, and it can still be set later through the property.
        /// </summary>
        public LineAreaChartItem(FiPoPen pen, string lineHeaderTooltip = "")
        {
            LinePen = pen;
            DataList = new List<LineAreaChartData>();
            if (LinePen.PenBackBrush != null)
                Area = true;
            LineHeaderTooltip = lineHeaderTooltip;
        }

        /// <summary>
        /// Points are appended in call order, and the list is neither sorted nor checked for
        /// duplicates.
        /// </summary>
        public void Add(LineAreaChartData DataItem)
        {
            DataList.Add(DataItem);
        }

        public List<LineAreaChartData> DataList { get; set; }
        public FiPoPen LinePen { get; set; }
        public bool Area { get; set; }
        public bool IgnorNull { get; set; }
        /// <summary>
        /// Soll auch für die Umlaufrendite einberechet      werden             
        /// </summary>
        public bool ZusatzUmlaufrendite { get; set; }
        /// <summary>
        /// Soll auch für CostA einberechet      werden             
        /// </summary>
        public bool ZusatzCostA { get; set; }
        /// <summary>
        /// Stelle horizontale Linie anstatt eines ganzen Graphen da
        /// </summary>
        public bool HorizontalLine { get; set; }
        public string LineHeaderTooltip { get; set; }

        public string LineTitle { get; set; }
    }

    /// <summary>
    /// Each constructor fills either the DateTime X or the string X2, never both. The value-only
    /// constructor and the empty constructor leave X at DateTime.MinValue and X2 at null.
    /// </summary>
    public sealed class LineAreaChartData
    {
        public string X2;
        public DateTime X;
        public double Value;
        public string ToolTip;
        public LineAreaChartData(double value,DateTime x)
        {
            Value = value;
            X = x;
        }
        public LineAreaChartData(double value, DateTime x,string tooltip)
        {
            Value = value;
            X = x;
            ToolTip = tooltip;
        }
        public LineAreaChartData(double value)
        {
            Value = value;
        }
        public LineAreaChartData(double value, string x)
        {
            Value = value;
            X2 = x;
        }
        public LineAreaChartData(double value, string x,string tooltip)
        {
            Value = value;
            X2 = x;
            ToolTip = tooltip;
        }

        public LineAreaChartData()
        {

        }
    }

    public sealed class StringStringDoubleDouble
    {
        public string Text;
        public string Wert;
        public double VersatzX;
        public double VersatzY;
        public bool Hori;
        public StringStringDoubleDouble(string text,string wert,double versatzX,double versatzY,bool hori = false)
        {
            Text = text;
            Wert = wert;
            VersatzX = versatzX;
            VersatzY = versatzY;
            Hori = hori;
        }
    }


}
