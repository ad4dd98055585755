using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Erstattungssatz einer Krankenkasse für die Umlageversicherung (U1/U2): Art der Umlage,
    /// Beitragssatz und Erstattungssatz in Prozent.
    /// </summary>
    public class KVErstattung : ViewModelBase
    {
        [XMLParser(0, 1)]
        public string Krankenkasse { get; set; }

        [XMLParser(0, 1)]
        public string Art { get; set; }

        [XMLParser(0, 1)]
        public double Beitragssatz { get; set; }

        [XMLParser(0, 1)]
        public double Erstattungssatz { get; set; }
    }
}
