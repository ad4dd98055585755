/*
 * Holds the German help texts for the address fields as constant HTML strings behind
 * parameterless, stateless getters.
 */
namespace Finanzplaner.Rechner {
    public sealed class HilfeTexteKontaktdaten {

        public HilfeTexteKontaktdaten() {
        }

        public string Strasse {
            get {
                return "<p>Tragen Sie hier Straße und Hausnummer ein.</p>";
            }
        }

        public string PLZ {
            get {
                // The text promises that a town can be typed by hand when none is found for the
                // postcode.
                return "<p>Tragen Sie hier die Postleitzahl ein. Wenn zu der Postleitzahl kein Ort ermittelt werden kann, können Sie diesen manuell erfassen.</p>";
            }
        }

        public string Land {
            get {
                // The abbreviation list mixes lower- and upper-case codes, and the text does not
                // say whether input is matched case-insensitively.
                return "<p>Tragen Sie hier das Land ein. Dabei können folgenden Abkürzungen verwendet werden: <ul><li><b>d, de:</b> Deutschland</li><li><b>ch:</b> Schweiz</li><li><b>at:</b> Österreich</li><li><b>l, lux:</b> Luxemburg</li><li><b>B:</b> Belgien</li><li><b>Nl:</b> Niederlande</li><li><b>Dk:</b> Dänemark</li><li><b>Cz:</b> Tschechische Republik</li><li><b>F:</b> Frankreich</li><li><b>E:</b> Spanien</li><li><b>Gb:</b> Großbritannien</li><li><b>N:</b> Norwegen</li><li><b>Pl:</b> Polen</li><li><b>Ro:</b> Rumänien</li></ul></p>";
            }
        }
    }
}
