/*
 * Supplies two fixed help texts, written as HTML, for tooltips about civil servants. Each is a
 * read-only property whose getter joins string literals and returns the result. No state is kept,
 * and the properties can be read in any order.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Klasse, die die Hilfetexte auf der Verwaltungsmitarbeiter-Seite für die
    /// Bemessungsgundlage "Beamte" enthält.
    /// </summary>
    public class HilfeTexteBeamte
    {
        /// <summary>
        /// Hilfstext zu:
        /// Ruhegehaltfähige Zusatzzeiten
        /// </summary>
        /// <value>Der Wert ist der text des Tooltip Hilfetexts.</value>
        public string RuhegehaltsfaehigeZusatzzeiten
        {
            // There is no setter or backing field, so callers cannot change the text, and every
            // read returns the same content.
            get
            {
                // The string is HTML: a paragraph holding an unordered list of five items. The
                // tooltip must render it as markup rather than escape it, or the tags appear as
                // literal text.
                return "<p>Hier können Sie ruhegehaltsfähige Zusatzzeiten erfassen. " +
                       "Diese müssen vor Diensteintritt und nach Vollendung des 17. " +
                       "Lebensjahres (also ab Alter 17) liegen. Zeiten als Angestellter " +
                       "im öffentlichen Dienst, Ausbildungszeiten und Studienzeiten können " +
                       "nur berücksichtigt werden, wenn sie unmittelbar im Zusammenhang mit " +
                       "dem Dienstverhältnis stehen bzw. Voraussetzung für die Einstellung " +
                       "waren. Folgende Zeiten können u. a. relevant sein:" +
                       "<ul>" +
                       "<li>Wehrdienst (WP / Soldaten auf Zeit)</li>" +
                       "<li>Zivildienst</li>" +
                       "<li>Polizei(vollzugs.)dienst</li>" +
                       "<li>Berufsausbildung</li>" +
                       "<li>Fachschul -/ Hochschulausbildung</li>" +
                       "</ul>" +
                       "</p>";
            }
        }

        /// <summary>
        /// Hilfstext zu:
        /// Amtszulagen
        /// </summary>
        /// <value>Der Wert ist der text des Tooltip Hilfetexts.</value>
        public string Amtszulagen
        {
            // This getter works the same way as the one above, with no state and a constant
            // result.
            get
            {
                // The line breaks between literals fall mid-sentence and mid-tag. Edits must keep
                // the spaces at piece ends and the two paragraph tag pairs balanced.
                return "<p>Erfassen Sie hier Amtszulagen und ruhegehaltfähige Stellenzulagen. " +
                       "Eine Stellenzulage ist nur dann ruhegehaltsfähig, wenn dies gesetzlich " +
                       "bestimmt ist. Maßgeblich für die Berechnung des Ruhegehalts ist gemäß § 4 " +
                       "Abs. 3 BeamtVG grundsätzlich das zum Zeitpunkt des Eintritts in den Ruhestand " +
                       "geltende Recht.</p><p>Ruhegehaltfähig sind das Grundgehalt der Besoldungsgruppe " +
                       "und Dienstaltersstufe, in der sich der Beamte zuletzt befunden hat, der Familienzuschlag " +
                       "bis zur Stufe 1 sowie sonstige Dienstbezüge, die im Besoldungsrecht als ruhegehaltfähig " +
                       "bezeichnet sind.</p>";
            }
        }
    }
}
