/*
 * Three ratings, each with a StringValue text that FastStringEnumHelper.stringValueOf returns.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.SharedEnums.Enums
{
    public enum eErfassungsstreckenRating
    {
        [StringValue("schlecht")]
        schlecht = 0,
        [StringValue("gut")]
        gut = 1,
        [StringValue("sehr gut")]
        sehrGut = 2
    }
}
