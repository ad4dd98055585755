namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Klasse erweitert EntryBase um einen Text-Value-Wert.
    /// </summary>
    public class XAxisTextEntry : EntryBase
    {
        /// <summary>
        /// Der Text-Wert für diese Instanz.
        /// </summary>
        public string Value;

        /// <summary>
        /// Konstruktor für ein ValueSequenceEntry mit Text-Wert.
        /// </summary>
        public XAxisTextEntry(string value)
            : base(eValueType.TextValue)
        {
            this.Value = value;
            // Null and "" count as empty. Whitespace-only labels do not.
            this.IsEmptyFunc = () => string.IsNullOrEmpty(this.Value);
        }
    }

}
