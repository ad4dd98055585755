using System;
using System.IO;
using System.Linq;
using System.Text;
using Finanzplaner.WPF.Common;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The FAQ window's data: the help pages of the Hilfe folder beside the program.
    /// </summary>
    public class FaqTests
    {
        [Fact]
        public void HelpPageGivesTitleCalculatorAndASearchTextIndependentOfCaseAndLineBreaks()
        {
            // The folder as the program names it: "Hilfe" appended to the base directory.
            string ordner = AppDomain.CurrentDomain.BaseDirectory + "Hilfe";
            bool vorhanden = Directory.Exists(ordner);
            Directory.CreateDirectory(ordner);
            string datei = Path.Combine(ordner, "faq_test_zinseszins.html");
            File.WriteAllText(datei, "<html><head><title>Zinseszins</title></head><body><p><b>Rechner:</b> Multitool</p><p>Wie   wird der\r\nZins BERECHNET?</p></body></html>", Encoding.Default);
            // A page whose calculator paragraph is empty is read too.
            string ohneRechner = Path.Combine(ordner, "faq_test_ohne_rechner.html");
            File.WriteAllText(ohneRechner, "<html><head><title>Sparplan</title></head><body><p><b>Rechner:</b></p><p>Text</p></body></html>", Encoding.Default);
            try
            {
                FAQKomplett faq = new FAQKomplett();
                faq.Einlesen();

                FAQEintrag eintrag = faq.Eintraege.Single(e => Path.GetFileName(e.Dateiname) == "faq_test_zinseszins.html");
                Assert.Equal("Zinseszins", eintrag.Titel);
                Assert.Equal("Multitool", eintrag.Rechner);
                Assert.Contains("wie wird der zins berechnet?", eintrag.InhaltPlain);
                Assert.Equal("Sparplan", faq.Eintraege.Single(e => Path.GetFileName(e.Dateiname) == "faq_test_ohne_rechner.html").Titel);
            }
            finally
            {
                File.Delete(datei);
                File.Delete(ohneRechner);
                if (!vorhanden)
                    Directory.Delete(ordner);
            }
        }
    }
}
