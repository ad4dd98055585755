/*
 * Lists the sixteen German federal states plus Bund and Post. Each member is paired through a
 * StringValue attribute with a short lowercase code, such as "by" for Bayern.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner.Allgemein
{
    public enum eAbkuerzungBundesland
    {
        [StringValue("bw")]
        BadenWuerttemberg,
        [StringValue("by")]
        Bayern,
        [StringValue("be")]
        Berlin,
        [StringValue("br")]
        Brandenburg,
        [StringValue("hb")]
        Bremen,
        [StringValue("hh")]
        Hamburg,
        [StringValue("he")]
        Hessen,
        [StringValue("mv")]
        MecklenburgVorpommern,
        [StringValue("ni")]
        Niedersachsen,
        [StringValue("nw")]
        NordrheinWestfalen,
        [StringValue("rp")]
        RheinlandPfalz,
        [StringValue("sl")]
        Saarland,
        [StringValue("sn")]
        Sachsen,
        [StringValue("st")]
        SachsenAnhalt,
        [StringValue("sh")]
        SchleswigHolstein,
        [StringValue("th")]
        Thueringen,
        /// <summary>
        /// Bund and Post carry whole words rather than two-letter codes, so the codes in this enum
        /// are not all the same length.
        /// </summary>
        [StringValue("bund")]
        Bund,
        [StringValue("post")]
        Post
    }
}
