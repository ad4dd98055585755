/*
 * Provides the German help text for the sale date of an asset as one constant HTML string.
 */
namespace Finanzplaner.Rechner {
    public sealed class HilfeVermoegenswerte {

        public HilfeVermoegenswerte() {
        }

        public string Verkaufszeitpunkt {
            get {
                // Two cases are described: with a sale date, the value is projected up to that
                // date; without one, it is projected to the end of life.
                return "<p>Tragen Sie hier den Verkaufszeitpunkt für den Vermögenswert ein. Wird eine Wertsteigerung unterstellt ist der vorgegebene Wert bis zu diesem Zeitpunkt hochgerechnet. Der Verkaufserlös wird im Kapitalkonto der Ruhestandsplanung verwendet.</p><p>Ist kein Verkaufszeitpunkt festgelegt wird die Wertentwicklung bis zum Lebensende fortgeschrieben. In der Privatbilanz kann die Wertentwicklung nachvollzogen werden.</p>";
            }
        }
    }
}
