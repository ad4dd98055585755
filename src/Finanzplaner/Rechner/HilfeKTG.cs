/*
 * Supplies fixed German help texts for the KTG calculator as read-only string properties, each
 * returning a literal HTML paragraph. The class holds no state, so a new instance from the empty
 * constructor serves every text, in any order.
 */
using System;

namespace Finanzplaner.Rechner
{
    public sealed class HilfeKTG
    {
        #region construction

        public HilfeKTG() { }

        #endregion construction

        #region public properties

        public String RelevantesBruttoNetto
        {
            get
            {
                // Says that bAV and ZVK payments are left out of the adjusted notional gross and
                // net income, and that the user may enter their own values if the computed ones
                // differ.
                return @"<p>Für den Fall, dass im Rahmen der Gehaltsabrechnung bAVs oder ZVKs enthalten sind, wird das bereinigte fiktive Brutto-/Nettoeinkommen ohne diese Zahlungen ermittelt. Sollten die berechneten Werte abweichen, können hier selbst ermittelte Werte für die Berechnung vorgegeben werden.</p>";
            }
        }

        public String LohnfortzahlungsdauerVorgeben
        {
            get { return @"<p>Sie haben hier die Möglichkeit eine abweichende Lohnfortzahlungsdauer zu erfassen.</p>"; }
        }

        public String Einmalzahlungen
        {
            // Asks for one-off payments that carry contributions, limited to the last 12 months.
            get { return @"<p>Erfassen Sie hier beitragspflichtige Einmalzahlungen der letzten 12 Monate (Weihnachtsgeld, Urlaubsgeld, ...).</p>"; }
        }

        public String VersorgungswerkBeitrag
        {
            // Lets the user enter a different pension-fund contribution, for example one the
            // fund's statutes set for incapacity to work.
            get { return @"<p>Sofern in der Berechnung ein abweichender Beitrag für das Versorgungswerk berücksichtigt werden soll, können Sie dies hier hinterlegen. Dies kann z. B. der Fall sein, wenn in der Satzung des Versorgungswerks für den Fall der Arbeitsunfähigkeit ein abweichender Beitrag definiert ist.</p>"; }
        }

        #endregion public properties
    }
}
