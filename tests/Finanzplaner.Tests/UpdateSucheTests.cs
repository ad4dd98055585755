using System;
using System.IO;
using System.Threading;
using Finanzplaner.Data;
using Finanzplaner.Stubs.Update;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The update search (Update.TriggerUpdateSearch, as the menu's "Update suchen" starts it)
    /// against the update server stand-in on 127.0.0.1; the statistics it sends on creation go
    /// to the Evtator stand-in. Program version 9.11, revision 345.
    /// </summary>
    public class UpdateSucheTests
    {
        private static string Suche(string setupOrdner)
        {
            string url = Update.UpdateScriptUrl;
            using (new EvtatorUmgebung())
            using (var server = new UpdateServerStandIn(EvtatorUmgebung.FreierPort(), setupOrdner))
            {
                server.Start();
                Update.UpdateScriptUrl = server.UpdateScriptUrl;
                try
                {
                    string ergebnis = null;
                    var fertig = new ManualResetEventSlim();
                    Update update = new Update(9, 11, 345, new XmlData());
                    update.OnUpdateAvailible += (s, e) => { ergebnis = "Update"; fertig.Set(); };
                    update.OnNoUpdateAvailible += (s, e) => { ergebnis = "Kein Update"; fertig.Set(); };
                    update.OnTimeout += (s, e) => { ergebnis = "Keine Antwort"; fertig.Set(); };
                    update.TriggerUpdateSearch(false);
                    Assert.True(fertig.Wait(TimeSpan.FromSeconds(60)));
                    return ergebnis;
                }
                finally
                {
                    Update.UpdateScriptUrl = url;
                }
            }
        }

        [Fact]
        public void NeueresSetupWirdGemeldetSonstKeines()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "fp-update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ordner);
            try
            {
                Assert.Equal("Keine Antwort", Suche(ordner));

                File.WriteAllText(Path.Combine(ordner, "Setup_9.11.345.exe"), "setup");
                Assert.Equal("Kein Update", Suche(ordner));

                File.WriteAllText(Path.Combine(ordner, "Setup_9.12.2.exe"), "setup");
                Assert.Equal("Update", Suche(ordner));
            }
            finally
            {
                Directory.Delete(ordner, true);
            }
        }
    }
}
