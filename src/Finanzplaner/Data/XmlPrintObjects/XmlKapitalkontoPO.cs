/*
 * Reads and writes the print options of kapitalkonto_print_object below
 * "/Optionen/DRUCK/KAPITALKONTO" through XmlPrintObjectBase. It adds one element,
 * BERECHNUNGSMODUS, converted to and from text by KapitalkontoBerechnungsmodusConverter.
 */
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;

namespace Finanzplaner.Data.XmlPrintObjects
{
    /// <summary>
    /// Klasse für normale Druckoptionen die nur aus xml-Sicht eine gewisse Ausnahmen aufweisen
    /// </summary>
    public sealed class XmlKapitalkontoPO
        : XmlPrintObjectBase<Finanzplaner.PDFGenerator.kapitalkonto_print_object>
    {
        public XmlKapitalkontoPO():
            base("KAPITALKONTO")
        {

        }

        public override void UpdateFromXmlParser(MyXmlReader r, bool setAllTrueIfEmpty)
        {
            base.UpdateFromXmlParser(r, setAllTrueIfEmpty);
            r.base_path = BasePath;

            // This must follow the base call, which replaces _inner_object with a fresh instance.
            // The base path is reset first so the key is not looked up inside the last option
            // group.
            _inner_object._berechnungmodus = KapitalkontoBerechnungsmodusConverter.Convert( r.get_value("BERECHNUNGSMODUS") );
        }

        public override void WriteToXmlWriter(MyXmlWriter w)
        {
            base.WriteToXmlWriter(w);
            w.SetBasePath(BasePath);
            // Written after the option entries, with the base path reset to BasePath, so it sits
            // next to them.
            w.add_element("BERECHNUNGSMODUS", KapitalkontoBerechnungsmodusConverter.Convert( _inner_object._berechnungmodus));
        }
    }
}
