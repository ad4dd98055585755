/*
 * Lists the German federal states with their labels. Values 0 to 16 are set explicitly, and
 * BadenWuerttemberg is 0, so it is what an unset field of this type holds.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eBundesland3P_V3
    {
        [StringValue("Baden-Württemberg")] BadenWuerttemberg = 0,
        [StringValue("Bayern")] Bayern = 1,
        /// <summary>
        /// Berlin has two members, Ost and West, so there are 17 values for 16 states. Code that
        /// maps states to values has to handle both.
        /// </summary>
        [StringValue("Berlin (Ost)")] BerlinOst = 2,
        [StringValue("Berlin (West)")] BerlinWest = 3,
        [StringValue("Brandenburg")] Brandenburg = 4,
        [StringValue("Bremen")] Bremen = 5,
        [StringValue("Hamburg")] Hamburg = 6,
        [StringValue("Hessen")] Hessen = 7,
        [StringValue("Mecklenburg-Vorpommern")] MecklenburgVorpommern = 8,
        [StringValue("Niedersachsen")] Niedersachsen = 9,
        [StringValue("Nordrhein-Westfalen")] NordrheinWestfalen = 10,
        [StringValue("Rheinland-Pfalz")] RheinlandPfalz = 11,
        [StringValue("Saarland")] Saarland = 12,
        [StringValue("Sachsen")] Sachsen = 13,
        [StringValue("Sachsen-Anhalt")] SachsenAnhalt = 14,
        [StringValue("Schleswig-Holstein")] SchleswigHolstein = 15,
        [StringValue("Thüringen")] Thueringen = 16
    }
}
