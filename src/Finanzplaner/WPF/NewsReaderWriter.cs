/*
 * Saves and loads the properties of a News object as XML under the "/News" path of the news file,
 * and both methods return without effect when the write-access check on that file fails.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.WPF;

public sealed class NewsReaderWriter
{
    #region Constructors

    public NewsReaderWriter()
    {
    }

    #endregion Constructors

    #region Public Methods

    public void WriteNews(News n)
    {
        XmlFiles f = new(false);
        if (!XMlWriterReader.HasAccessToWrite(f.NewsFilename, true))
        {
            return;
        }
        MyXmlWriter xml = new("News");
        new XMlWriterReader().WriteProperties(xml, n, "/News");
        xml.write();
        MyXmlReader.string_to_file(xml.xml_string, f.NewsFilename);
    }

    public void ReadNews(News n)
    {
        XmlFiles f = new(false);
        // Any exception while reading is swallowed, so n may be left unchanged or only partly
        // filled.
        try
        {
            // Reading also needs write access, so a read-only news file leaves n untouched.
            if (!XMlWriterReader.HasAccessToWrite(f.NewsFilename, true))
            {
                return;
            }
            MyXmlReader r = new(MyXmlReader.file_to_string(f.NewsFilename));
            new XMlWriterReader().ReadProperties(r, n, "/News", true);
        }
        catch
        {
        }
    }

    #endregion Public Methods
}
