namespace Finanzplaner.Rechner {
    /// <summary>
    /// Gruppe der Hilfetexte für die Eingaben zu Versicherungsverträge, erreichbar über HilfeTexte; noch liest
    /// keine Maske einen Text dieser Gruppe.
    /// </summary>
    public sealed class HilfeVersicherung {

        public HilfeVersicherung() {
        }
    }
}
