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
        private static string Suche(Update update)
        {
            string ergebnis = null;
            var fertig = new ManualResetEventSlim();
            update.OnUpdateAvailible += (s, e) => { ergebnis = "Update"; fertig.Set(); };
            update.OnNoUpdateAvailible += (s, e) => { ergebnis = "Kein Update"; fertig.Set(); };
            update.OnTimeout += (s, e) => { ergebnis = "Keine Antwort"; fertig.Set(); };
            update.TriggerUpdateSearch(false);
            Assert.True(fertig.Wait(TimeSpan.FromSeconds(60)));
            return ergebnis;
        }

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
                int major = UpdateSingelton.majorversion, minor = UpdateSingelton.minorversion, rev = UpdateSingelton.Rev;
                XmlData xmldata = UpdateSingelton.xmldata;
                try
                {
                    // As App's constructor; the search on the singleton's Update shows that the
                    // built version passes its check, the other two each run on an Update of their own.
                    UpdateSingelton.xmldata = new XmlData();
                    UpdateSingelton.majorversion = version.Major;
                    UpdateSingelton.minorversion = version.Minor;
                    UpdateSingelton.Rev = version.Build;
                    Assert.Equal("Keine Antwort", Suche(UpdateSingelton.Instance.Update));

                    File.WriteAllText(Path.Combine(ordner, "Setup_" + version.Major + "." + version.Minor + "." + version.Build + ".exe"), "setup");
                    Assert.Equal("Kein Update", Suche(new Update(version.Major, version.Minor, version.Build, UpdateSingelton.xmldata)));

                    File.WriteAllText(Path.Combine(ordner, "Setup_" + version.Major + "." + (version.Minor + 1) + ".1.exe"), "setup");
                    Assert.Equal("Update", Suche(new Update(version.Major, version.Minor, version.Build, UpdateSingelton.xmldata)));
                }
                finally
                {
                    Update.UpdateScriptUrl = url;
                    UpdateSingelton.majorversion = major;
                    UpdateSingelton.minorversion = minor;
                    UpdateSingelton.Rev = rev;
                    UpdateSingelton.xmldata = xmldata;
                    Directory.Delete(ordner, true);
                }
            }
        }
    }
}
