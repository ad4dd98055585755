/*
 * Reads and writes the print options of historischcharts_print_object below
 * "/Optionen/DRUCK/HISTORISCHE_CHARTS", all through XmlPrintObjectBase. After the base call, the
 * reader's base_path and the writer's base path are left at that path, so later relative keys on
 * the same reader or writer resolve there.
 */
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;

namespace Finanzplaner.Data.XmlPrintObjects
{
    /// <summary>
    /// Klasse für normale Druckoptionen die nur aus xml-Sicht eine gewisse Ausnahmen aufweisen
    /// </summary>
    public sealed class XmlHistorischeChartsPO
        : XmlPrintObjectBase<Finanzplaner.PDFGenerator.historischcharts_print_object>
    {
        public XmlHistorischeChartsPO():
            base("HISTORISCHE_CHARTS")
        {

        }

        public override void UpdateFromXmlParser(MyXmlReader r, bool setAllTrueIfEmpty)
        {
            base.UpdateFromXmlParser(r, setAllTrueIfEmpty);
            r.base_path = BasePath;
        }

        public override void WriteToXmlWriter(MyXmlWriter w)
        {
            base.WriteToXmlWriter(w);
            w.SetBasePath(BasePath);
        }
    }
}
