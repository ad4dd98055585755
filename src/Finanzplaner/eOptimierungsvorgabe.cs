/*
 * Lists the eOptimierungsvorgabe targets with texts. Luecke is value 0, so it is the default, and
 * KapitalkontoAm85 is 5.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eOptimierungsvorgabe
    {
        [StringValueAttribute("Versorgungslücke")] Luecke,
        [StringValueAttribute("Max. Netto-Beitrag")] NettoBeitrag,
        [StringValueAttribute("Max. Brutto-Beitrag")] BruttoBeitrag,
        [StringValueAttribute("Netto-Rente")] NettoRente,
        [StringValueAttribute("Brutto-Rente")] BruttoRente,
        [StringValueAttribute("Kapitalkonto mit 85")] KapitalkontoAm85
    }
}
