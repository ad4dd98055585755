using System.IO;
using System.Linq;
using System.Xml.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.WPF.Common.Mailer;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// A support request goes to the Evtator service as a ticket (CreateZendeskTicket). A file
    /// that does not exist, as lizenz.ini in a first session, is named in the body and not
    /// attached. (supportmailer.Senden itself does not run under Mono: its
    /// DotNetVersion.GetVersionFromRegistry opens the registry with OpenRemoteBaseKey.)
    /// </summary>
    public class SupportTicketTests
    {
        [Fact]
        public void TicketKommtMitAnhangUndDienstNamenAn()
        {
            using (var umgebung = new EvtatorUmgebung())
            {
                string anhang = Path.Combine(umgebung.SetupOrdner, "fall.fppx");
                byte[] inhalt = { 1, 2, 3, 250, 0, 7 };
                File.WriteAllBytes(anhang, inhalt);
                var m = new mailer("Betreff", "Zeile 1\r\nZeile 2");
                m.AddAttachment(anhang);
                string lizenzIni = Path.Combine(umgebung.SetupOrdner, "lizenz.ini");
                m.AddAttachment(lizenzIni);

                m.TrySendToZendesk(eSupportMailType.FrageBerechnung, "berater@example.org", "Erika", "Muster",
                    new HubSpotDto { Produktnummer = "4711" });

                string ticket = Directory.GetDirectories(Path.Combine(umgebung.DatenOrdner, "tickets")).Single();
                Assert.Equal(inhalt, File.ReadAllBytes(Path.Combine(ticket, "fall.fppx")));
                Assert.False(File.Exists(Path.Combine(ticket, "lizenz.ini")));
                XElement request = XElement.Load(Path.Combine(ticket, "tickets.xml"));
                string Wert(string name) => request.Elements().Single(e => e.Name.LocalName == name).Value;
                Assert.Equal("frage_berechnung", Wert("SupportType"));
                Assert.Equal("Frage Berechnung Finanzplaner Software", Wert("Subject"));
                Assert.Equal("Zeile 1<br>Zeile 2Folgende Datei konnte nicht angehangen werden, da sie nicht existiert:<br>\\t" + lizenzIni + "<br>", Wert("Content"));
                Assert.Equal("4711", Wert("Produktnummer"));
            }
        }
    }
}
