/*
 * Sends the current case to Evtatia after a yes/no question. It builds an Evtatia client from the
 * stored user name and password, creates a customer from the case and opens it in the browser.
 */
using Finanzplaner.WPF;
using Evtatia;

namespace Finanzplaner
{
    internal static class EvtaTiaHelper
    {
        internal static void SendToEvtaTia()
        {
            if (!MessageBoxHelper.Question("Wollen Sie ihre Daten an Evtatia senden?", "Evtatia")) return;
            try
            {
                Evtatia.Evtatia verb = new Evtatia.Evtatia(XmlDataWPF.Instance.Einstellungen.Optionen.EvtaTiaBenutzer,
                    XmlDataWPF.Instance.Einstellungen.Optionen.EvtaTiaPW,
                    Evtatia.Evtatia.ProduktSparte.CreateAC()
                    );
                var kunde = verb.ErstelleKundenVonFall(XmlDataWPF.Instance.Eingaben.Fall, false);
                Evtatia.Evtatia.StartBrowser(kunde);
            }
            catch (EvtatiaException ex)
            {
                // Only EvtatiaException is shown to the user; any other exception passes on to the
                // caller.
                MessageBoxHelper.Error("Es ist ein Fehler aufgetreten, wahrscheinlich sind die Kundendaten nicht valide. Meldung: " + ex.Message, "Evtatia Fehler");
                return;
            }
        }
    }
}
