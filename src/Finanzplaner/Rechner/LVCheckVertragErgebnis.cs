/*
 * Holds the results of one contract analysis as a tree of detail objects. The constructor fills
 * every member, so nothing starts as null. DeepCopy rebuilds the tree member by member, so a copy
 * shares no detail or variant object with its source.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnisse der LV-/RV-Analyse eines Vertrags (Vorsorge.LVCheckErgebnisse): Rückkaufswert vor
    /// und nach Steuern und bis zu vier Varianten.
    /// </summary>
    public sealed class LVCheckVertragErgebnis
    {
        public LVCheckVertragErgebnis()
        {
            RKW = new LVCheckErgebnisseDetails();
            RKWNachSteuern = new LVCheckErgebnisseDetails();
            Variante1 = new LVCheckVertragErgebnisVariante();
            Variante2 = new LVCheckVertragErgebnisVariante();
            Variante3 = new LVCheckVertragErgebnisVariante();
            Variante4 = new LVCheckVertragErgebnisVariante();
            // Starts at one variant, within the summary's range of 1 to 4. All four variant
            // objects exist whatever this count is.
            AnzahlEingaben = 1;
        }

        /// <summary>Zahl der berechneten Varianten (1 bis 4).</summary>
        public int AnzahlEingaben { get; set; }
        public LVCheckErgebnisseDetails RKW { get; set; }
        public LVCheckErgebnisseDetails RKWNachSteuern { get; set; }
        public LVCheckVertragErgebnisVariante Variante1 { get; set; }
        public LVCheckVertragErgebnisVariante Variante2 { get; set; }
        public LVCheckVertragErgebnisVariante Variante3 { get; set; }
        public LVCheckVertragErgebnisVariante Variante4 { get; set; }

        /// <summary>
        /// Copies the count by value and clones each detail and variant through its own DeepCopy.
        /// Every member must therefore be non-null when this is called.
        /// </summary>
        public LVCheckVertragErgebnis DeepCopy()
        {
            return new LVCheckVertragErgebnis
            {
                AnzahlEingaben = AnzahlEingaben,
                RKW = RKW.DeepCopy(),
                RKWNachSteuern = RKWNachSteuern.DeepCopy(),
                Variante1 = Variante1.DeepCopy(),
                Variante2 = Variante2.DeepCopy(),
                Variante3 = Variante3.DeepCopy(),
                Variante4 = Variante4.DeepCopy()
            };
        }
    }
}
