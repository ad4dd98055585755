using Finanzplaner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The licence state the start-up (App) and MainWindow.CheckRegStatus rest on.
    /// </summary>
    [Collection("Programmedition")]
    public class RegistrierungTests
    {
        [Fact]
        public void AbgelehnteOnlineFreischaltungLaesstProgrammUnregistriert()
        {
            var reg = new Registrierung();
            reg.OnlineBenutzername = "berater@example.org";
            reg.OnlinePasswort = "geheim";

            // App.xaml.cs writes this code when the licence server refuses the login.
            reg.Freischaltcode = "xyzXYZQWERTY";

            Assert.False(reg.Aktiv);
            Assert.False(reg.Registrierungsstatus);
            Assert.Contains("Unregistriert", reg.AktivText);
        }

        [Fact]
        public void UnregistriertOeffnetNurDieFreienRechner()
        {
            var reg = new Registrierung();

            // MainWindow.CheckRegStatus: a registered user may open every tool, any other only
            // the free tools (VVM.is_free_tool); the rest shows the registration instead.
            Assert.False(reg.Aktiv);
            Assert.True(reg.Aktiv || Finanzplaner.WPF.VVM.is_free_tool(eRechner.Finanzierungsrechner));
            Assert.True(reg.Aktiv || Finanzplaner.WPF.VVM.is_free_tool(eRechner.BevoelkerungsPyramide));
            Assert.False(reg.Aktiv || Finanzplaner.WPF.VVM.is_free_tool(eRechner.Gehaltsrechner));
            Assert.False(reg.Aktiv || Finanzplaner.WPF.VVM.is_free_tool(eRechner.RechnerUmlaufrendite));
        }

        [Fact]
        public void ErsterStartLaeuftMitEinemNutzerUndEinerInstanz()
        {
            var reg = new Registrierung();

            // App exits when the running sessions exceed this number, so a first start needs 1.
            Assert.True(reg.AnzahlGleichzeitigerNutzer >= 1);
            Assert.True(Registrierung.UpdateSingleInstanceMutex());
            Assert.True(Registrierung.UpdateSingleInstanceMutex());
        }

        [Fact]
        public void EditionAusDerRegistrierungsdateiWirdProgrammEdition()
        {
            eFPVersion vorher = Registrierung.FPVersionStatic;
            try
            {
                var reg = new Registrierung();
                reg.FPVersion = eFPVersion.Basic;
                Assert.Equal(eFPVersion.Basic, Registrierung.FPVersionStatic);
            }
            finally
            {
                Registrierung.FPVersionStatic = vorher;
            }
        }
    }
}
