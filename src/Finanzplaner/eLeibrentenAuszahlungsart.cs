/*
 * Three payout forms, each tagged with a text through StringValueAttribute. LebenslangeRente is
 * value 0, so it is the default.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    // Auszahlung der Rente
    public enum eLeibrentenAuszahlungsart
    {
        [StringValueAttribute("Lebenslange Rente")] LebenslangeRente,
        [StringValueAttribute("sofort beginnende Leibrente")] sofortbeginnendeLeibrente,
        [StringValueAttribute("aufgeschobene zeitlich befristete Leibrente")] aufgeschobeneLeibrente
    }
}
