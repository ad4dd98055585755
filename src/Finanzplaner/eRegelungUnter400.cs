/*
 * Three choices, with keiner at 0 under the text "keine", then Minijobregelung (1) and Gleitzone
 * (2).
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eRegelungUnter400
    {
        [StringValue("keine")]
        keiner,
        [StringValue("Minijobregelung")]
        Minijobregelung,
        [StringValue("Gleitzonenregelung")]
        Gleitzone
    }
}
