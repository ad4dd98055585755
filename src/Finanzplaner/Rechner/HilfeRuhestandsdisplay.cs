/*
 * Exposes German texts for the retirement display as fixed, stateless string properties. The
 * warning is plain text with a CRLF blank line, while the button help is HTML with two paragraphs.
 */
using System;

namespace Finanzplaner.Rechner
{
    public sealed class HilfeRuhestandsdisplay
    {
        #region construction

        public HilfeRuhestandsdisplay() { }

        #endregion construction

        #region public properties

        #region text

        public String WarnungAenderungRuhestandsbeginn
        {
            // Warns that moving the retirement start may change the computed pensions, and asks
            // the user to adjust entitlements to the new date.
            get { return "Sie haben den gewünschten Ruhestandsbeginn verändert. Dies kann Auswirkungen auf die ermittelten Rentenhöhen/Auszahlungen der erfassten Vorsorgen haben.\r\n\r\nBitte prüfen Sie die erfassten Vorsorgen und passen ggf. die Höhe der Rentenanwartschaften auf den neuen Zeitpunkt an.";
            }
        }

        public String BerechnungErstesVollesRentenjahr
        {
            // Doubled quotes inside the verbatim literal produce literal quote marks around the
            // button label. The text says the capital account then starts at the forecast date,
            // credits income above the desired purchasing power, and adds interest yearly in
            // arrears. Because all surpluses are credited, the text warns that unrecorded expenses
            // make the capital need appear too low.
            get { return @"<p>Der Button ""Konto ab dem ersten Jahr berechnen"" sorgt dafür, dass das Kapitalkonto ab dem erfassten Prognosedatum statt dem Ruhestandbeginn berechnet wird. Diese Einstellung führt dazu, dass alle Einnahmen, die über der gewünschten Kaufkraft liegen, dem Konto gutgeschrieben werden. Die Überschüsse werden jährlich nachschüssig verzinst und ebenfalls dem Konto gutgeschrieben.</p><p>Diese Vorgabe sollte nur verwendet werden, wenn sich der Kunde bereits kurz vor dem Ruhestand befindet und z. B. eine Abfindung erhalten hat, und die Frage geklärt werden soll, wie die Zeit bis zum Rentenbezug überbrückt werden kann. Aufgrund er Tatsache, dass alle Überschüsse dem Konto gutgeschrieben werden, führt dies zur Konsequenz, dass nicht erfassten Ausgaben (wie z. B. Ersatzinvestionen) zu einem zu niedrigen Kapitalbedarf führen.</p>"; }
        }

        #endregion text

        #endregion properties
    }
}
