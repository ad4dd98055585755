/*
 * Lists the eKontoinhaber choices with texts through StringValueAttribute. undefiniert is value 0,
 * so an unset field reads as undefiniert.
 */
using Finanzplaner.Allgemein;



namespace Finanzplaner
{
    public enum eKontoinhaber
    {
        [StringValueAttribute("undefiniert")] undefiniert,
        [StringValueAttribute("Kunde")] Kunde,
        [StringValueAttribute("Partner")] Partner,
        [StringValueAttribute("Beide")] Beide,
        [StringValueAttribute("Firma")] Firma
    }
}
