using System;
using System.IO;
using System.Threading;
using Finanzplaner.Data;
using Finanzplaner.Stubs.Update;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The update search as the menu's "Update suchen" starts it (UpdateSingelton.Instance.Update,
    /// TriggerUpdateSearch(false)), with the built program's version handed to UpdateSingelton as
    /// App's constructor does, against the update server stand-in on 127.0.0.1; the statistics
    /// the Update sends on creation go to the Evtator stand-in.
    /// </summary>
    public class UpdateSucheTests
    {
        [Fact]
        public void NeueresSetupWirdGemeldetSonstKeines()
        {
            Version version = typeof(UpdateSingelton).Assembly.GetName().Version;
            string ordner = Path.Combine(Path.GetTempPath(), "fp-update-" + Guid.NewGuid().ToString("N"));
            string url = Update.UpdateScriptUrl;
            using (new EvtatorUmgebung())
            using (var server = new UpdateServerStandIn(EvtatorUmgebung.FreierPort(), ordner))
            {
                server.Start();
                Update.UpdateScriptUrl = server.UpdateScriptUrl;
                try
                {
                    // As App's constructor.
                    UpdateSingelton.xmldata = new XmlData();
                    UpdateSingelton.majorversion = version.Major;
                    UpdateSingelton.minorversion = version.Minor;
                    UpdateSingelton.Rev = version.Build;
                    Update update = UpdateSingelton.Instance.Update;

                    string ergebnis = null;
                    var fertig = new AutoResetEvent(false);
                    update.OnUpdateAvailible += (s, e) => { ergebnis = "Update"; fertig.Set(); };
                    update.OnNoUpdateAvailible += (s, e) => { ergebnis = "Kein Update"; fertig.Set(); };
                    update.OnTimeout += (s, e) => { ergebnis = "Keine Antwort"; fertig.Set(); };
                    string Suche()
                    {
                        update.TriggerUpdateSearch(false);
                        Assert.True(fertig.WaitOne(TimeSpan.FromSeconds(60)));
                        // The search ends at the first answer; the other client (system proxy)
                        // answers the same search a moment later.
                        Thread.Sleep(2000);
                        return ergebnis;
                    }

                    Assert.Equal("Keine Antwort", Suche());

                    File.WriteAllText(Path.Combine(ordner, "Setup_" + version.Major + "." + version.Minor + "." + version.Build + ".exe"), "setup");
                    Assert.Equal("Kein Update", Suche());

                    File.WriteAllText(Path.Combine(ordner, "Setup_" + version.Major + "." + (version.Minor + 1) + ".1.exe"), "setup");
                    Assert.Equal("Update", Suche());
                }
                finally
                {
                    Update.UpdateScriptUrl = url;
                    Directory.Delete(ordner, true);
                }
            }
        }
    }
}
