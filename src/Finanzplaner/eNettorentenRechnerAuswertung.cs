/*
 * Three eNettorentenRechnerAuswertung views with texts: Monatswerte is 0, Jahreswerte is 1 and
 * Summe is 2.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eNettorentenRechnerAuswertung
    {
        [StringValueAttribute("Monatswerte")] Monatswerte,
        [StringValueAttribute("Jahreswerte")] Jahreswerte,
        [StringValueAttribute("Summe")] Summe
    }
}
