/*
 * Two ePflegeKostenversicherungTyp choices with texts. verbleibendeLuecke is 0 and so the default.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum ePflegeKostenversicherungTyp
    {
        [StringValueAttribute("verbleibende Lücke")] verbleibendeLuecke,
        [StringValueAttribute("gesetzliche Leistung")] gesetzlicheLeistung
    }
}
