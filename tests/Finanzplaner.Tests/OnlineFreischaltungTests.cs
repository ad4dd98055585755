using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Finanzplaner.Allgemein.Update;
using Finanzplaner.EvtatorService;
using Finanzplaner.Schnittstellen.Freischaltung;
using Finanzplaner.Stubs.Evtator;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Online activation against the local stand-in of the licence server, which always refuses.
    /// </summary>
    public class OnlineFreischaltungTests
    {
        internal static int FreierPort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void LizenzserverLehntAbUndFreischaltungBleibtAus()
        {
            string ordner = Path.Combine(Path.GetTempPath(), "fp-evtator-" + Guid.NewGuid().ToString("N"));
            var umgebung = global::Settings.Settings.ProductionEnvironment;
            string url = EvtatorConnector.LocalServiceUrl;
            using (var standIn = new EvtatorStandIn(FreierPort(), ordner, ordner))
            {
                standIn.Start();
                global::Settings.Settings.ProductionEnvironment = global::Settings.eProductionEnvironment.LocalWithDevDB;
                EvtatorConnector.LocalServiceUrl = standIn.ServiceUrl;
                try
                {
                    bool freigeschaltet = false;
                    eGetFPOfflineAccessError? fehler = null;
                    string text = null;
                    var freischaltung = new OnlineFreischaltung("berater@example.org", "geheim", null, null,
                        () => freigeschaltet = true, (e, s) => { fehler = e; text = s; }, null, null);

                    freischaltung.GetFPOfflineAccess();

                    Assert.False(freigeschaltet);
                    // The server's own refusal, not a failed connection (ExceptionBeimAbfrageDerDaten).
                    Assert.Equal(eGetFPOfflineAccessError.InvalidCredentials, fehler);
                    Assert.False(string.IsNullOrEmpty(text));
                }
                finally
                {
                    global::Settings.Settings.ProductionEnvironment = umgebung;
                    EvtatorConnector.LocalServiceUrl = url;
                }
            }
        }
    }
}
