namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Klasse erweitert EntryBase um einen Balkenwert, den Text im Balken und ob der Wert über dem
    /// Balken steht.
    /// </summary>
    public class BarEntry : EntryBase
    {
        public double Value;

        public string TextinBalken = "";

        /// <summary>
        /// Der Wert wird als Text über dem Balken gezeigt.
        /// </summary>
        public bool TextTop;

        /// <summary>
        /// Beschriftung oben und unten im Balken, wie sie das BU-Schema und der Druck des
        /// Lebensarbeitseinkommens zeigen.
        /// </summary>
        public string BarTopText = "";

        public string BarBottomText = "";

        public BarEntry(double value)
            : base(eValueType.DoubleValue)
        {
            this.Value = value;
            // Like LineEntry, a bar of exactly 0.0 counts as empty.
            this.IsEmptyFunc = () => this.Value == 0.0;
        }

        public BarEntry(double value, string textinBalken, string toolTipText, bool textTop = false)
            : this(value)
        {
            this.TextinBalken = textinBalken;
            this.ToolTipText = toolTipText;
            this.TextTop = textTop;
        }
    }
}
