/*
 * Holds German HTML help texts for the cost-entry screen of the cost calculator. Each property
 * getter returns a fixed verbatim string with no state or input. Several texts explain a
 * calculation with a worked example.
 */
using System;

namespace Finanzplaner.Rechner
{
    public sealed class HilfeKostenRechnerKostenerfassung
    {
        #region construction

        public HilfeKostenRechnerKostenerfassung() { }

        #endregion construction

        #region public properties

        public String HinweisGesamtLaufzeit
        {
            get
            {
                // A cost whose rate changes partway through, such as gamma costs changing after 20
                // years, needs two separate entries, each limited to its own period.
                return @"<p>Hier können Sie festlegen, ob die gewählten Kosten über die gesamte Laufzeit oder zeitlich begrenzt berücksichtigt werden sollen. Ändert sich zum Beispiel die Höhe der laufenden Kosten auf das gebildete Kapital (Gamma-Kosten) nach 20 Jahren, so sind zwei Einträge erforderlich.</p>";
            }
        }

        public String HinweisVerrechnung
        {
            get
            {
                // Contrasts two ways of applying a 5 % share to 100 €. Adding it on top gives 100
                // × 5 % = 5 €. Taking it as already included gives 100 − 100 / 1.05 = 100 − 95.24
                // = 4.76 €, which is 5 % of 95.24 €.
                return @"<p>Hier können Sie angeben, ob der Kostenanteil enthalten ist oder ob der Anteil vom Beitrag berechnet werden soll.<br /><br /><b>Beispiel</b><br />100 €, 5 % Verwaltungskosten<br />100 € x 5 % -> 5 €<br /><br />Oder Variante 2 (enthalten in)<br />100 € -100 € / (1 + 5 %) = 100 € -95,24 € = 4,76 €<br />4,76 € sind dann 5 % von 95,24 € und ergeben zusammen 100 €.</p>";
            }
        }

        public String HinweisSteigerung
        {
            get
            {
                // Describes a yearly linear change, negative for a decrease. For example, 120 €
                // falling to 80 € over 10 years gives (120 − 80) / 10 = 4 € per year. The 'von'
                // and 'bis' fields must also be filled in for the term to count.
                return @"<p>Hier können Sie eine lineare Steigerung / Minderung (-) der Kosten pro Jahr erfassen.<br /><br />Beispiel:<br />Verwaltungskosten von 120,00 € p. a. fallen in 10 Jahren auf 80 €, so müssen Sie hier folgenden Wert erfassen.<br />(120 € - 80,00 €) / 10 Jahre = 4,00 € /Jahr </br>Achtung: Damit die Laufzeit richtig erfasst wird, müssen auch die Felder 'von' und 'bis' ausgefüllt sein.</p>";
            }
        }

        #endregion public properties
    }
}
