namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Todesfallleistung eines Vertrags des Verstorbenen: die Auszahlung (Kapital) und die
    /// monatliche Entnahme, die sie (verrentet) oder die vereinbarte Todesfallrente ergibt.
    /// </summary>
    public sealed class TodesfallLeistungenHelperResultEintrag
    {
        public string Beschreibung { get; set; }

        /// <summary>Einmalige Auszahlung im Todesfall (garantiert plus Überschuss).</summary>
        public double Auszahlung { get; set; }

        /// <summary>Monatliche Entnahme aus der Auszahlung bzw. monatliche Todesfallrente.</summary>
        public double Entnahme { get; set; }
    }
}
