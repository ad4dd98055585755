using Finanzplaner.EvtatorService;
using Finanzplaner.Schnittstellen.Freischaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Online activation against the local stand-in of the licence server, which always refuses.
    /// </summary>
    public class OnlineFreischaltungTests
    {
        [Fact]
        public void LizenzserverLehntAbUndFreischaltungBleibtAus()
        {
            using (new EvtatorUmgebung())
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
        }
    }
}
