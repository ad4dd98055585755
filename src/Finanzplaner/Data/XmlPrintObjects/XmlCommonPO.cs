namespace Finanzplaner.Data.XmlPrintObjects
{
    using Finanzplaner.PDFGenerator;

    /// <summary>
    /// Klasse für normale Druckoptionen die nur aus xml-Sicht eine gewisse Ausnahmen aufweisen
    /// </summary>
    public sealed class XmlCommonPO<T>
        : XmlPrintObjectBase<T> where T : class, new()
    {

        /// <summary>
        /// For print objects that need nothing beyond the shared print argument entries.
        /// </summary>
        public XmlCommonPO(string NameRechner)
            : base (NameRechner)
        {

        }
    }
}
