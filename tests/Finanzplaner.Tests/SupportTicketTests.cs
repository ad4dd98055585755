using System.IO;
using System.Linq;
using System.Xml.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.WPF.Common.Mailer;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// A support request goes to the Evtator service as a ticket (CreateZendeskTicket).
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

                m.TrySendToZendesk(eSupportMailType.FrageBerechnung, "berater@example.org", "Erika", "Muster",
                    new HubSpotDto { Produktnummer = "4711" });

                string ticket = Directory.GetDirectories(Path.Combine(umgebung.DatenOrdner, "tickets")).Single();
                Assert.Equal(inhalt, File.ReadAllBytes(Path.Combine(ticket, "fall.fppx")));
                XElement request = XElement.Load(Path.Combine(ticket, "tickets.xml"));
                string Wert(string name) => request.Elements().Single(e => e.Name.LocalName == name).Value;
                Assert.Equal("frage_berechnung", Wert("SupportType"));
                Assert.Equal("Frage Berechnung Finanzplaner Software", Wert("Subject"));
                Assert.Equal("Zeile 1<br>Zeile 2", Wert("Content"));
                Assert.Equal("4711", Wert("Produktnummer"));
            }
        }
    }
}
