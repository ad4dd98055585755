/*
 * Provides the German help texts for the child data fields as fixed HTML fragments, with one
 * stateless, read-only property per field. The Kinderfreibetrag and Kindschaftsverhaeltnis texts
 * both explain how the child allowance is split under tax-class combination IV / IV, so their
 * wording has to stay consistent.
 */
namespace Finanzplaner.Rechner {
    public sealed class HilfeTexteKinder {

        public HilfeTexteKinder() {
        }

        public string Vorname {
            get {
                return "<p>Tragen Sie hier den Vornamen des Kindes ein.</p>";
            }
        }

        public string Nachname {
            get {
                return "<p>Tragen Sie hier den Nachnamen des Kindes ein.</p>";
            }
        }

        public string Geburtsdatum {
            get {
                // The text names two per-child allowance amounts depending on the year and
                // recommends entering a future birth date for an unborn child, from which date the
                // planning is said to take effect.
                return "<p>Erfassen hier das Geburtsdatum des Kindes. Das Geburtsdatum ist unter anderem wichtig für:<ul><li>den Kinderfreibetrag bzw. Kindergeld und deren Dauer der Berücksichtigung</li><li>die Höhe der Riesterzulage (300 € je Kind ab 2008, vorher 185 €)</li><li>die Dauer der Beiträge von PKV-Beiträgen (sofern PKV-versichert)</li></ul>Es kann sinnvoll sein, ein Geburtsdatum selbst dann zu erfassen, wenn das Kind noch nicht geboren ist. Alle relevanten Informationen werden dann ab diesem Zeitpunkt in der Planung berücksichtigt.</p>";
            }
        }

        public string Kinderfreibetrag {
            get {
                // The text asks married couples with a shared child to enter 0.5 for each person,
                // so 0.5 plus 0.5 gives the 1.0 shown on the payslip.
                return "<p>Legen Sie hier den Kinderfreibetrag (§ 32 Abs. 6 EStG und § 38b EStG) fest.</p><p><b>Achtung:</b><br>Bei der Steuerklassenkombination IV / IV wird der Kinderfreibetrag automatisch halbiert. Tragen Sie bei verheirateten Ehepaaren mit einem gemeinsamen Kind deshalb bei jeder Person 0,5 als Kinderfreibetrag ein. In der Gehaltsabrechnung wird dann der Betrag von 1,0 ausgewiesen.</p>";
            }
        }

        public string KinderfreibetragBisAlter {
            get {
                // The <br> tags put each birth-year band on its own line, with the maximum age
                // falling from 27 through 26 to 25.
                return "<p>Das Alter bis zu dem maximal Kindergeld gezahlt wird beträgt für das Geburtsjahr:<br>bis 1981: 27 Jahre<br>in  1982: 26 Jahre<br>ab  1983: 25 Jahre</p>";
            }
        }

        public string Kindschaftsverhaeltnis {
            get {
                return "<p>Legen Sie hier das Kindschaftsverhältnis fest. Das Kindschaftsverhältnis hat Einfluss auf die Höhe des Kinderfreibetrags in der jeweiligen Steuerklasse (§ 32 Abs. 6 EStG und § 38b EStG) ist.</p><p>Bei der Kombination der Steuerklassen III mit V werden die Kinderfreibeträge immer bei dem Steuerpflichtigen in der Steuerklasse III angerechnet. Haben beide Partner Steuerklasse IV werden die Kinderfreibeträge hälftig auf beide Steuerpflichtige verteilt und  auf der Gehaltsabrechnung voll ausgewiesen. Im Programmablaufplan wird allerdings nur die Hälfte des ausgewiesenen Kinderfreibetrags verrechnet.</p>";
            }
        }
    }
}
