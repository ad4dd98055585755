using Finanzplaner.Data;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Takes the print and layout options of the old (VB6) program, XmlFiles.OptionsFilename_VB6,
    /// into the options. A tag that is missing keeps the current value.
    /// </summary>
    public static class XmlAltOptionenParser
    {
        public static void ReadVB6OptionsFile(Options optionen)
        {
            XmlFiles files = new XmlFiles();
            MyXmlReader reader = new MyXmlReader(MyXmlReader.file_to_string(files.OptionsFilename_VB6));

            reader.base_path = "/OPTIONEN/AUSDRUCK";
            reader.get_value_Action("KOPFZEILE", (string v) => optionen.Kopfzeile = v);
            reader.get_value_Action("FUSSZEILE", (string v) => optionen.Fusszeile = v);
            reader.get_value_Action("LOGODRUCKEN", (string v) => optionen.LogoDrucken = v == "True");
            reader.get_value_Action("OPTIMIERTER_AUSDRUCK", (string v) => optionen.OptAusdruck = v == "True");

            reader.base_path = "/OPTIONEN/LAYOUT";
            reader.get_value_Action("LOGO", (string v) => optionen.LogoPath = v);
            reader.get_value_Action("LOGORAHMEN", (string v) => optionen.LogoRahmen = v == "True");
        }
    }
}
