using System;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Klasse erweitert EntryBase um einen Datums-Wert.
    /// </summary>
    public class XAxisDateEntry : EntryBase
    {
        /// <summary>
        /// Der Datums-Wert für diese Instanz.
        /// </summary>
        public DateTime Value;

        public XAxisDateEntry(DateTime value)
            : base(eValueType.DateValue)
        {
            this.Value = value;
            // Only the unset date counts as empty.
            this.IsEmptyFunc = () => this.Value == default(DateTime);
        }
    }
}
