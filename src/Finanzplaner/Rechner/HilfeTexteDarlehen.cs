namespace Finanzplaner.Rechner {
    /// <summary>
    /// Gruppe der Hilfetexte für die Eingaben zu Darlehen und Finanzierungen, erreichbar über HilfeTexte; noch liest
    /// keine Maske einen Text dieser Gruppe.
    /// </summary>
    public sealed class HilfeTexteDarlehen {

        public HilfeTexteDarlehen() {
        }
    }
}
