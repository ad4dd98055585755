/*
 * Three eLVAnalyseRentenTyp choices with texts. LeibrenteLebenserwartung is value 0 and Zeitrente
 * is 2.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eLVAnalyseRentenTyp
    {
        [StringValueAttribute("Leibrente (Lebenserwartung)")] LeibrenteLebenserwartung,
        [StringValueAttribute("Leibrente (Vorgabe Dauer)")] LeibrenteDauer,
        [StringValueAttribute("Zeitrente")] Zeitrente
    }
}
