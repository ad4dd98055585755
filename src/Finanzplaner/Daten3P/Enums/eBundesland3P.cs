/*
 * Lists German federal states, sorted alphabetically by label and numbered 0 to 16;
 * BadenWuerttemberg is 0, so an unset value reads as Baden-Württemberg.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eBundesland3P
    {
        [StringValue("Baden-Württemberg")]
        BadenWuerttemberg,

        [StringValue("Bayern")]
        Bayern,

        /// <summary>
        /// Berlin appears twice, as BerlinOst (2) and BerlinWest (3), so the enum has one more
        /// entry than there are states.
        /// </summary>
        [StringValue("Berlin (Ost)")]
        BerlinOst,

        [StringValue("Berlin (West)")]
        BerlinWest,

        [StringValue("Brandenburg")]
        Brandenburg,

        [StringValue("Bremen")]
        Bremen,

        [StringValue("Hamburg")]
        Hamburg,

        [StringValue("Hessen")]
        Hessen,

        [StringValue("Mecklenburg-Vorpommern")]
        MecklenburgVorpommern,

        [StringValue("Niedersachsen")]
        Niedersachsen,

        [StringValue("Nordrhein-Westfalen")]
        NordrheinWestfalen,

        [StringValue("Rheinland-Pfalz")]
        RheinlandPfalz,

        [StringValue("Saarland")]
        Saarland,

        [StringValue("Sachsen")]
        Sachsen,

        [StringValue("Sachsen-Anhalt")]
        SachsenAnhalt,

        [StringValue("Schleswig-Holstein")]
        SchleswigHolstein,

        [StringValue("Thüringen")]
        Thueringen
    }
}
