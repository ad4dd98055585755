/*
 * Provides the German help texts for the death-benefit fields of an insurance contract as constant
 * HTML strings. Rendite, Rente and GuthabenRueckgewaehr describe together how a lump sum, possibly
 * increased by the policy balance, is turned into an annuity at the entered net return.
 */
namespace Finanzplaner.Rechner {
    public sealed class HilfeTodesfalleistungen {

        public HilfeTodesfalleistungen() {
        }

        public string Versicherungsbeginn {
            get {
                return "<p>Erfassen Sie hier den Versicherungsbeginn des Vertrags.</p>";
            }
        }

        public string StatischerWert {
            get {
                // The text ties this choice to a table that must be filled when the benefit is not
                // static.
                return "<p>Geben Sie an, ob es sich bei der Todesfallleistung um einen statischen Wert über die Versicherungsdauer handelt, oder ob die Leistung sich im Lauf der Jahre ändert. In diesem Fall muss die Tabelle gefüllt werden.</p>";
            }
        }

        public string Rendite {
            get {
                return "<p>Im Todesfall wird aus der Leistung eine Rente errechnet (Kapitalverrentung), die über den vereinbarten Zeitraum geleistet wird. Geben Sie an mit welcher Nettorendite pro Jahr in diesem Fall gerechnet werden soll. </p>";
            }
        }

        public string Rente {
            get {
                return "<p>Ist eine Todesfallrente vorhanden, können Sie diese hier erfassen.</p>";
            }
        }

        public string GuthabenRueckgewaehr {
            get {
                // The balance paid out is said to be converted into an annuity together with the
                // death benefit, using the return described in Rendite.
                return "<p>Hier können Sie angeben, ob im Todesfall das zum Todeszeitpunkt vorhandene Versicherungsguthaben ausgezahlt wird. Das Guthaben wird dann zusammen mit der Todesfallleistung in eine Rente umgerechnet.</p>";
            }
        }
    }
}
