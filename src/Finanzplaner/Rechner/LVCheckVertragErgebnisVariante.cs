/*
 * Holds the payment series of one analysis variant. The constructor gives each series a fresh
 * instance and the description an empty string, so readers need no null checks. DeepCopy returns a
 * copy in which each series is cloned through its own DeepCopy.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnisse einer Variante der LV-/RV-Analyse: die Zahlungsreihen des Vertrags, der
    /// Fortführung und der Beitragsfreistellung, jeweils auch nach Steuern bzw. Inflation.
    /// </summary>
    public sealed class LVCheckVertragErgebnisVariante
    {
        public LVCheckVertragErgebnisVariante()
        {
            // The description starts as empty text, never null, so string operations on a new
            // variant do not fail.
            Beschreibung = string.Empty;
            Vertrag = new LVCheckErgebnisseDetails();
            Fortfuehrung = new LVCheckErgebnisseDetails();
            Beitragsfreistellung = new LVCheckErgebnisseDetails();
            VertragNachSteuern = new LVCheckErgebnisseDetails();
            VertragNachInflation = new LVCheckErgebnisseDetails();
            BeitragsfreistellungNachSteuern = new LVCheckErgebnisseDetails();
            // Each series gets its own instance, so filling one series never alters another.
            BeitragsfreiStellungBenoetigt = new LVCheckErgebnisseDetails();
        }

        public string Beschreibung { get; set; }
        public LVCheckErgebnisseDetails Vertrag { get; set; }
        public LVCheckErgebnisseDetails Fortfuehrung { get; set; }
        public LVCheckErgebnisseDetails Beitragsfreistellung { get; set; }
        public LVCheckErgebnisseDetails VertragNachSteuern { get; set; }
        public LVCheckErgebnisseDetails VertragNachInflation { get; set; }
        public LVCheckErgebnisseDetails BeitragsfreistellungNachSteuern { get; set; }
        /// <summary>Zahlungen, die bei Beitragsfreistellung nötig wären, um das Vertragsziel zu erreichen.</summary>
        public LVCheckErgebnisseDetails BeitragsfreiStellungBenoetigt { get; set; }

        public LVCheckVertragErgebnisVariante DeepCopy()
        {
            // The description string is immutable, so it is shared, while each series is cloned. A
            // series set to null after construction makes this copy throw.
            return new LVCheckVertragErgebnisVariante
            {
                Beschreibung = Beschreibung,
                Vertrag = Vertrag.DeepCopy(),
                Fortfuehrung = Fortfuehrung.DeepCopy(),
                Beitragsfreistellung = Beitragsfreistellung.DeepCopy(),
                VertragNachSteuern = VertragNachSteuern.DeepCopy(),
                VertragNachInflation = VertragNachInflation.DeepCopy(),
                BeitragsfreistellungNachSteuern = BeitragsfreistellungNachSteuern.DeepCopy(),
                BeitragsfreiStellungBenoetigt = BeitragsfreiStellungBenoetigt.DeepCopy()
            };
        }
    }
}
