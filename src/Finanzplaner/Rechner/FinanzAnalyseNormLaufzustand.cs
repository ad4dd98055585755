using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Der Laufzustand eines Berechnungslaufs der Finanzanalyse (Norm), den Berechnen per ref
    /// durch alle Finanzthemen reicht: BesondereTaetigkeitOderEhrenamt hält fest, ob im Haushalt eine besondere Tätigkeit
    /// oder ein Ehrenamt mit Haftungsrisiko angegeben ist; Angehakt die schon bearbeiteten
    /// Finanzthemen in ihrer Reihenfolge.
    /// </summary>
    public sealed class FinanzAnalyseNormLaufzustand
    {
        public FinanzAnalyseNormLaufzustand()
        {
            Angehakt = new List<eFinanzthemaNorm>();
        }

        public bool BesondereTaetigkeitOderEhrenamt { get; set; }
        public List<eFinanzthemaNorm> Angehakt { get; set; }
    }
}
