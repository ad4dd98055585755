namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Objekt mit der EU -/BU Rechner Hilfe.
    /// </summary>
    public sealed class HilfeEUBU
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="HilfeEUBU"/> Klasse.
        /// </summary>
        public HilfeEUBU()
        {
            //// da nichts benoetigt wird, hier auch nichts hinterlegt
        }

        /// <summary>
        /// Gibt details zur Versicherungsdauer zurück.
        /// </summary>
        public string Versicherungsdauer => @"<p>Tragen Sie hier die Versicherungsdauer ein.</p>";

        /// <summary>
        /// Gibt details zur Leistungsdauer zurück.
        /// </summary>
        public string Leistungsdauer => @"<p>Tragen Sie hier die Leistungsdauer ein, diese kann länger als die Versicherungsdauer sein. </p>";

        /// <summary>
        /// Gibt details zu den Leistungen bei einem Arbeits-/Wegeunfall in der BUV zurück.
        /// </summary>
        public string LeistungenArbeitswegeUnfall => @"<p>Erklärung: Setzt aufgrund der Schwere der Gesundheitsschädigung eine daraus resultierende Berufsunfähigkeit voraus und dient der Simulation der Leistung beim Sachverhalt Arbeits-/Wegeunfall im Rechner Versorgungsstatus.</p>";

        /// <summary>
        /// Gibt details zu den Leistungen bei einem Freizeitunfall in der BUV zurück.
        /// </summary>
        public string LeistungenFreizeitUnfall => @"<p>Erklärung: Setzt aufgrund der Schwere der Gesundheitsschädigung eine daraus resultierende Berufsunfähigkeit voraus und dient der Simulation der Leistung beim Sachverhalt Freizeitunfall im Rechner Versorgungsstatus.</p>";

        /// <summary>
        /// Gib Hilfstext zum KV Beitrag ohne BU zurück.
        /// </summary>
        public string HinweisKVOhneBU => "<p>Tragen Sie hier einen abweichenden Krankenversicherungsstand zur Simulation ein, wenn Ihr Kunde oder Ihre Kundin zwar berufs-/erwerbsunfähig ist, aber keine gesetzliche Leistung erhält.</p>" +
                                        "<p>Bei bestehenden BU/EU-Verträgen, werden die Beitrage zur KV aus diesen finanziert.</p>";
    }
}
