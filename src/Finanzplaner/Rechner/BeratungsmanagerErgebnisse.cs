/*
 * Holds a list of task results that is empty right after construction; the public setter can
 * replace it with any list, including null.
 */
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public sealed class BeratungsmanagerErgebnisse
    {
        private List<BeratungsmanagerAufgabeErgebnis> _aufgaben;

        public BeratungsmanagerErgebnisse()
        {
            Aufgaben = new List<BeratungsmanagerAufgabeErgebnis>();
        }

        public List<BeratungsmanagerAufgabeErgebnis> Aufgaben { get => _aufgaben; set => _aufgaben = value; }
    }
}
