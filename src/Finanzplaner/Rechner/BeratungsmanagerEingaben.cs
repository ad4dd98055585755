using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Eingaben des Beratungsmanagers: die Beratungsthemen mit ihren Aufgaben. Beratungsmanager
    /// speichert und lädt sie unter "/Beratungsmanager/Eingaben".
    /// </summary>
    public sealed class BeratungsmanagerEingaben : ViewModelBase
    {
        public BeratungsmanagerEingaben()
        {
            Themen = new FpList<BeratungsmanagerThema>();
        }

        [XMLParser(0, 1, "")]
        public FpList<BeratungsmanagerThema> Themen { get; set; }

        /// <summary>Entfernt alle Themen samt ihren Aufgaben.</summary>
        public void Clear()
        {
            Themen.Clear();
        }
    }
}
