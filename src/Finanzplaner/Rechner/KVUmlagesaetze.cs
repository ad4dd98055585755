using System.Collections.Generic;
using Finanzplaner.Schnittstellen.ITSG;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Umlagesätze (U1/U2) aller Krankenkassen für die Übersicht im Gehaltsrechner: Beitrags- und
    /// Erstattungssatz je Kasse und Umlageart aus den ITSG-Daten. Die Liste ist eine Kopie, so dass
    /// die Übersicht sie sortieren kann, ohne die ITSG-Daten umzuordnen.
    /// </summary>
    public sealed class KVUmlagesaetze
    {
        public KVUmlagesaetze()
        {
            ErstattungsSeatze = new List<KVErstattung>(ITSG.Instance.Liste);
        }

        public List<KVErstattung> ErstattungsSeatze { get; private set; }
    }
}
