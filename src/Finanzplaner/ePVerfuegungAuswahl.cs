/*
 * Three ePVerfuegungAuswahl choices with texts. keine is the last member, value 2, not 0.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum ePVerfuegungAuswahl
    {
        [StringValueAttribute("Lebensverlängerung")] Lebensverlängerung,
        [StringValueAttribute("Beschwerdelinderung")] Beschwerdelinderung,
        [StringValueAttribute("keine")] keine
    }
}
