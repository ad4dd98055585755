using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ergebnis des Netto-Renten-Rechners: die Jahre ohne die neue Rente, die Auswertung einer Rente
    /// und die Diagrammdaten.
    /// </summary>
    public sealed class NettoRentenRechnerErgebnis
    {
        public List<NettoRentenRechnerErgebnisJahr> JahreOhneNeueRente { get; set; } = new List<NettoRentenRechnerErgebnisJahr>();
        public NettoRentenRechnerErgebnisJahr Auswertung { get; set; } = new NettoRentenRechnerErgebnisJahr();
        public BarChartDescription NettoRentenRechnerDiagrammDaten { get; set; } = new BarChartDescription();
    }
}
