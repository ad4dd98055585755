/*
 * Lists the kinds of object or activity a contract can insure. Each kind carries a German label
 * through StringValue, and the numbers run from 0 to 13 without gaps.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVersichertesRisiko
    { 
        /// <summary>
        /// KFZ is 0, which makes it the enum's default, so an unset field reads as KFZ and not as
        /// KeinVersichertesRisikoGegeben (13).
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
        HausUndGrund = 12,
        [StringValue("kein versichertes Risiko gegeben")]
        KeinVersichertesRisikoGegeben = 13
    }
}
