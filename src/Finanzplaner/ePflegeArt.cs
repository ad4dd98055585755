/*
 * Three ePflegeArt choices with texts. The two ambulant kinds are 0 and 1, and stationaer is 2.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum ePflegeArt
    {
        [StringValueAttribute("ambulant Pflegedienst")] ambulantPflegedienst,
        [StringValueAttribute("ambulant Laienpflege")] ambulantLaienpflege,
        [StringValueAttribute("stationär")] stationaer
    }
}
