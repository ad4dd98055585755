/*
 * Three eRVAnteilSelbstaendiger choices with texts. halberRegelsatz is 0, so it is the default.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eRVAnteilSelbstaendiger
    {
        [StringValueAttribute("halber Regelsatz")] halberRegelsatz,
        [StringValueAttribute("voller Regelsatz")] vollerRegelsatz,
        [StringValueAttribute("Einkommensabhängig")] Einkommensabhaengig
    }
}
