/*
 * Supplementary pension funds a person can belong to, numbered explicitly from keine = 0 to
 * selbstDefiniert = 14, each with its German label.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eZusatzversorgung
    {
        /// <summary>
        /// keine is 0, so it is the value of an unset field.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("keine")]
        keine = 0,
        [Finanzplaner.Allgemein.StringValue("BVK deutscher Bühnen")]
        BVK_deutscher_Buehnen = 1,
        /// <summary>
        /// BVK_BayerischeVersorgungskammer (2) and BVK_BayerischeVersorgungskammerII (3) are
        /// separate members; their labels differ only in the trailing (I) and (II).
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("BVK Bayerische Versorgungsk. (I)")]
        BVK_BayerischeVersorgungskammer = 2,
        [Finanzplaner.Allgemein.StringValue("BVK Bayerische Versorgungsk. (II)")]
        BVK_BayerischeVersorgungskammerII = 3,
        [Finanzplaner.Allgemein.StringValue("EZVK ev. Zusatzversorgungskasse")]
        EV_Zusatzversorgungskasse = 4,
        [Finanzplaner.Allgemein.StringValue("KVK Kurhessen-Waldeck")]
        KVK_KurhessenWaldeck = 5,
        [Finanzplaner.Allgemein.StringValue("KZVK Baden")]
        KZVK_Baden = 6,
        [Finanzplaner.Allgemein.StringValue("ZVK Baden-Württemberg")]
        ZVK_BadenWuertenBerg = 7,
        [Finanzplaner.Allgemein.StringValue("ZVK Wiesbaden")]
        ZVK_Wiesbaden = 8,
        [Finanzplaner.Allgemein.StringValue("ZVK Thüringen")]
        ZVK_Thueringen = 9,
        [Finanzplaner.Allgemein.StringValue("ZVK Darmstadt")]
        ZVK_Darmstadt = 10,
        /// <summary>
        /// VBLWest (11) and VBLOst (12) are two separate members.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("VBL (West)")]
        VBLWest = 11,
        [Finanzplaner.Allgemein.StringValue("VBL (Ost)")]
        VBLOst = 12,
        [Finanzplaner.Allgemein.StringValue("SOKA-BAU")]
        SOKA_BAU = 13,
        /// <summary>
        /// selbstDefiniert is 14, the highest value; because the numbers are explicit, it keeps
        /// that value even if the members are reordered.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("selbst definiert")]
        selbstDefiniert = 14
    }
}
