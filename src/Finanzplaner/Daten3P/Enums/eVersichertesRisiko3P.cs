/*
 * Insured objects a contract can refer to: vehicles (0 to 3), animals (4, 5), buildings and
 * installations (6 to 9), and activities or building work (10 to 12).
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eVersichertesRisiko3P
    {
        /// <summary>
        /// Names are shared with eVermoegenswert3P, but numbers are not: KFZ is 0 in both, while
        /// Hund is 4 here and 7 there, so values must be mapped by name, not by number.
        /// </summary>
        [StringValue("KFZ")]
        KFZ = 0,
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug = 1,
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug = 2,
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug = 3,
        [StringValue("Hund")]
        Hund = 4,
        [StringValue("Pferd")]
        Pferd = 5,
        [StringValue("Immobilie")]
        Immobilie = 6,
        [StringValue("Wohnung")]
        Wohnung = 7,
        [StringValue("Öltank")]
        Oeltank = 8,
        [StringValue("Photovoltaikanlage")]
        Photovoltaikanlage = 9,
        [StringValue("Besondere Tätigkeit")]

        BesondereTaetigkeit = 10,
        [StringValue("Bau/Sanierung")]
        BauSanierung = 11,
        [StringValue("Haus und Grund")]
        HausUndGrund = 12
    }
}
