using System;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// Notifications the retirement display sends after its contracts were changed in place
    /// (dragged, edited, activated, removed): TriggerFileChanged marks the open case as changed,
    /// TriggerRuhestandsdisplay asks the display's view model to recalculate and redraw. Plus the
    /// date helpers the display uses.
    /// </summary>
    internal static class WPFHelper
    {
        /// <summary>Raised when the open case was changed from the display.</summary>
        internal static event Action FallGeaendert;

        /// <summary>Raised when the retirement display must be recalculated and redrawn.</summary>
        internal static event Action RuhestandsdisplayAktualisieren;

        internal static void TriggerFileChanged()
        {
            FallGeaendert?.Invoke();
        }

        internal static void TriggerRuhestandsdisplay()
        {
            RuhestandsdisplayAktualisieren?.Invoke();
        }

        /// <summary>
        /// The new calculation after a contract of the display was edited in its dialog and a new
        /// investment check was made for it: the case of the contract (an Ausgabe or a Vorsorge, as
        /// typ says) is recalculated, its proposals as far as alternativen lets them in.
        /// </summary>
        internal static void NeueInvestitionsrechnungNachDialog(object eintrag, eZahlungstyp typ, eMaximale_Alternativenzahl alternativen)
        {
            Fall fall = null;
            if (typ == eZahlungstyp.Ausgabe && eintrag is Ausgabe ausgabe)
            {
                fall = ausgabe.Fall;
            }
            else if (typ == eZahlungstyp.Vorsorge && eintrag is Vorsorge vorsorge)
            {
                vorsorge.Update();
                fall = vorsorge.Fall;
            }
            if (fall == null)
            {
                throw new ArgumentException("Der Eintrag ist keine " + typ + " eines Falls.", nameof(eintrag));
            }
            Berechnungsfunktionen.Nachberechnen(fall, true, alternativen != eMaximale_Alternativenzahl.Keine_Berücksichtigung);
        }

        internal static bool IsLeapYear(this DateTime datum)
        {
            return DateTime.IsLeapYear(datum.Year);
        }

        /// <summary>The short date pattern of the given format, e.g. "01/15/2030" for the invariant culture.</summary>
        internal static string ToShortDateString(this DateTime datum, IFormatProvider format)
        {
            return datum.ToString("d", format);
        }
    }
}
