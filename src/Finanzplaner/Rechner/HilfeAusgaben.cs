namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Objekt mit der Hilfe zu Einnahmen und Ausgaben.
    /// </summary>
    public sealed class HilfeAusgaben
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="HilfeAusgaben"/> Klasse.
        /// </summary>
        public HilfeAusgaben()
        {
            //// da nichts benoetigt wird, hier auch nichts hinterlegt
        }

        /// <summary>
        /// Gets the Ausgaben text.
        /// </summary>
        public string Ausgaben =>
          "<p>Erfassen Sie hier alle monatlichen Ausgaben des Haushalts.</p><p>Achtung: Die angegebenen Werte in der Spalte \"Vorschläge\" sind lediglich eine Hilfestellung und stellen keinen Wert für die Einnahmen-/ Ausgabenliste dar. Sofern kein Wert in der Spalte \"Eingabe\" erfasst ist, wird im Ausdruck und weiteren Berechnungen der Wert \"0,00 €\" berücksichtigt.</p>";

        /// <summary>
        /// Gets the Einnahmen text.
        /// </summary>
        public string Einnahmen =>
          "<p>Erfassen Sie hier alle monatlichen Einnahmen des Haushalts.</p><p>Achtung: Die angegebenen Werte in der Spalte \"Vorschläge\" sind lediglich eine Hilfestellung und stellen keinen Wert für die Einnahmen -/ Ausgabenliste dar.Sofern kein Wert in der Spalte \"Eingabe\" erfasst ist, wird im Ausdruck und weiteren Berechnungen der Wert \"0,00 €\" berücksichtigt.</p>";
    }
}
