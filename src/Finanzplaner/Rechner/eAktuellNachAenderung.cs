using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ob eine Lohnoptimierung schon zur aktuellen Vereinbarung gehört oder erst mit der Änderung
    /// (Nachtrag zum Arbeitsvertrag) eingeführt wird. Der Druck des Gehaltsrechners baut für jede
    /// der beiden Gruppen einen eigenen Nachtrag.
    /// </summary>
    public enum eAktuellNachAenderung
    {
        [StringValue("nach Änderung")] nach_aenderung,
        [StringValue("aktuell")] aktuell
    }
}
