/*
 * Kinds of insured object or risk, from vehicles and animals to buildings, tanks, solar plants,
 * activities and construction. The first four members share names and numbers 0 to 3 with
 * eArtFahrzeug3P_VI, but Hund (4) precedes Pferd (5) here while eArtTier3P_VI puts Pferd first.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eVersichertesRisiko3P_V3
    {
        [StringValue("KFZ")]
        KFZ,
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug,
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug,
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug,
        [StringValue("Hund")]
        Hund,
        [StringValue("Pferd")]
        Pferd,
        [StringValue("Immobilie")]
        Immobilie,
        [StringValue("Wohnung")]
        Wohnung,
        [StringValue("Öltank")]
        Oeltank,
        [StringValue("Photovoltaikanlage")]
        Photovoltaikanlage,
        [StringValue("Besondere Tätigkeit")]
        BesondereTaetigkeit,
        [StringValue("Bau/Sanierung")]
        BauSanierung,
        [StringValue("Haus und Grund")]
        HausUndGrund

    }
}
