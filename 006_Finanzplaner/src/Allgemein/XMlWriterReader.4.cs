using Finanzplaner.Data;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// The case file layout: root Finanzplaner with the header /Finanzplaner/General and the case
    /// /Finanzplaner/Fall.
    /// </summary>
    public sealed partial class XMlWriterReader
    {
        /// <summary>
        /// The case of daten as case file XML, with the header of the current file layout.
        /// </summary>
        public string WriteFpkxFileToString(Daten daten)
        {
            MyXmlWriter writer = new MyXmlWriter("Finanzplaner");
            WriteProperties(writer, new General(), "/Finanzplaner/General");
            WriteProperties(writer, daten.Fall, "/Finanzplaner/Fall");
            writer.SetBasePath("/");
            writer.write();
            return RemoveOldAnzahlStuff(writer.xml_string);
        }

        /// <summary>
        /// Reads the case of a case file into daten.Fall and brings a case of an older file layout
        /// up to date. Errors in single values are skipped.
        /// </summary>
        public void ReadFall(Daten daten, MyXmlReader reader)
        {
            ReadProperties(reader, daten.Fall, "/Finanzplaner/Fall", true);
            ConvertAlteEingabeDaten(daten, reader);
        }

        /// <summary>
        /// After the adviser profile is read: its derived values follow the read inputs.
        /// </summary>
        private void A(Vermittler vermittler, MyXmlReader reader)
        {
            vermittler.Update();
        }
    }
}
