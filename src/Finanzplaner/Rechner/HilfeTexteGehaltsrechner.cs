namespace Finanzplaner.Rechner {
    /// <summary>
    /// Gruppe der Hilfetexte für die Eingaben zu Gehaltsrechner (Gehaltsangaben, Lohnsteuer, Sozialversicherung), erreichbar über HilfeTexte; noch liest
    /// keine Maske einen Text dieser Gruppe.
    /// </summary>
    public sealed class HilfeTexteGehaltsrechner {

        public HilfeTexteGehaltsrechner() {
        }
    }
}
