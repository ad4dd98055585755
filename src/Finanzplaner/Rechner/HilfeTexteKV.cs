namespace Finanzplaner.Rechner {
    /// <summary>
    /// Gruppe der Hilfetexte für die Eingaben zu Krankenversicherung, erreichbar über HilfeTexte; noch liest
    /// keine Maske einen Text dieser Gruppe.
    /// </summary>
    public sealed class HilfeTexteKV {

        public HilfeTexteKV() {
        }
    }
}
