using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Der Kasten einer Säule des Vorsorge-Diagramms: das Thema mit seinen Unterpunkten und darunter
    /// die kleinen Kästen der Vorsorgedokumente, die es regeln.
    /// </summary>
    public class KastenMitte
    {
        public string Headline { get; set; } = "";

        public List<string> Unterpunkte { get; set; } = new List<string>();

        public List<KleinerKasten> KleinerKaesten { get; set; } = new List<KleinerKasten>();
    }
}
