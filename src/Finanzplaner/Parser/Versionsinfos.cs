using System;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Parser
{
    /// <summary>
    /// Versionsangaben der Finanzplanerdaten: mit welcher Programmversion, wann, von wem und auf
    /// welchem Betriebssystem sie geschrieben wurden.
    /// </summary>
    public sealed class Versionsinfos
    {
        [XMLParser(0, 1, "")]
        public string Version { get; set; }

        [XMLParser(0, 1, "")]
        public DateTime Datum { get; set; }

        [XMLParser(0, 1, "")]
        public string Username { get; set; }

        [XMLParser(0, 1, "")]
        public string OSType { get; set; }

        [XMLParser(0, 1, "")]
        public string Programmm { get; set; }
    }
}
