using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Der Laufzustand eines Berechnungslaufs der Finanzanalyse (Norm), den Berechnen per ref
    /// durch alle Finanzthemen reicht: A hält fest, ob im Haushalt eine besondere Tätigkeit
    /// oder ein Ehrenamt mit Haftungsrisiko angegeben ist; Angehakt die schon bearbeiteten
    /// Finanzthemen in ihrer Reihenfolge.
    /// </summary>
    public sealed class LHB
    {
        public LHB()
        {
            Angehakt = new List<eFinanzthemaNorm>();
        }

        public bool A { get; set; }
        public List<eFinanzthemaNorm> Angehakt { get; set; }
    }
}
