namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Klasse erweitert EntryBase um einen Double-Value-Wert.
    /// </summary>
    public class LineEntry : EntryBase
    {
        /// <summary>
        /// Der Double-Wert für diese Instanz.
        /// </summary>
        public double Value;

        /// <summary>
        /// Konstruktor für ein ValueSequenceEntry mit Double-Wert.
        /// </summary>
        public LineEntry(double value)
            : base(eValueType.DoubleValue)
        {
            this.Value = value;
            // An entry counts as empty only when its value is exactly 0.0. A real zero data point
            // is therefore treated like a missing one, while negative values and NaN are not
            // empty.
            this.IsEmptyFunc = () => this.Value == 0.0;
        }
    }

}
