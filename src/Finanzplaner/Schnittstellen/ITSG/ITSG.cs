/*
 * Lazily builds one shared ITSGData from an XML resource embedded in the executing assembly and
 * hands that same object to every caller. The resource text is read as UTF-8, passed through two
 * XMlWriterReader helper calls, wrapped in a MyXmlReader and then read into the new object under
 * the "/ITSG" path.
 */
using System.Text;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using MiddlewareModel.Allgemein;

using Finanzplaner.Allgemein;
using System.Reflection;


namespace Finanzplaner.Schnittstellen.ITSG
{
    public class ITSG : ViewModelBase
    {
        /// <summary>
        /// Shared by all ITSG instances; stays null until Instance is first read.
        /// </summary>
        private static ITSGData _instance;

        public ITSG()
        {
        }


        public static ITSGData Instance
        {
            get
            {
                if(_instance == null)
                {
                    Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
                    string path = "Finanzplaner.Schnittstellen.ITSG.itsg_4_fp.xml";
                    string dataxml = ResourceHelper.GetStringFromResource(assem, path, Encoding.UTF8);

                    XMlWriterReader xml = new XMlWriterReader();

                    dataxml = xml.xml_test_helper_workaround(dataxml, "Lalmdadu!", "ELEMENT");
                    dataxml = xml.xml_test_helper(dataxml, "Lalmdadu!", "ELEMENT");

                    MyXmlReader vnReader = new MyXmlReader(dataxml);

                    _instance = new ITSGData();
                    // Replaces the 23 set by the ITSGData constructor before the XML is read.
                    _instance.lala = 11;
                    xml.ReadProperties(vnReader, _instance, "/ITSG", true);
                }

                return _instance;
            }
        }
    }
}
