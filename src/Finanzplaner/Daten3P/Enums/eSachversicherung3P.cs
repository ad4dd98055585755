/*
 * Kinds of property and liability insurance, each with an explicit number from 0 to 32 with no
 * gaps and a German label from the StringValue attribute. The order runs from liability covers (0
 * to 12) through building and contents, construction, valuables and travel (25 to 28) to legal
 * protection and animal covers. Vermoegensschadenhaftpflicht (15) and ReiseHaftpflicht (28) are
 * liability covers placed outside the first block.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eSachversicherung3P
    {
        [StringValue("Privathaftpflicht")]
        PrivatHaftpflicht = 0,
        [StringValue("Tierhalterhaftpflicht")]
        TierhalterHaftpflicht = 1,
        [StringValue("Betreiberhaftpflicht")]
        Betreiberhaftpflicht = 2,
        [StringValue("Jagdhaftpflicht")]
        JagdHaftpflicht = 3,
        [StringValue("Bauherrenhaftpflicht")]
        BauherrenHP = 4,
        [StringValue("Gewässerschadenhaftpflicht")]
        GewaesserschadenHaftpflicht = 5,
        [StringValue("Haus- und Grundbesitzerhaftpflicht")]
        HausGrundHP = 6,
        [StringValue("Berufshaftpflicht")]
        BerufHP = 7,
        [StringValue("Diensthaftpflicht")]
        DienstHP = 8,
        [StringValue("Gewerbliche Haftpflicht")]
        GewerbeHP = 9,
        [StringValue("KFZ-Haftpflicht")]
        KFZHP = 10,
        [StringValue("Wassersporthaftpflicht")]
        Wassersporthaftpflicht = 11,
        [StringValue("Luftfahrthaftpflicht")]
        Luftfahrthaftpflicht = 12,
        [StringValue("Wohngebäudeversicherung")]
        Wohngebaeudeversicherung = 13,
        [StringValue("Hausratversicherung")]
        Hausrat = 14,
        [StringValue("Vermögensschadenhaftpflicht")]
        Vermoegensschadenhaftpflicht = 15,
        /// <summary>
        /// The ampersand in the label is plain text in a C# string and needs no escaping; the
        /// member name spells it as DundO.
        /// </summary>
        [StringValue("D&O-Versicherung")]
        DundO_Versicherung = 16,
        [StringValue("Bauleistungsversicherung")]
        Bauleistungsversicherung = 17,
        [StringValue("Feuerrohbauversicherung")]
        Feuerrohbauversicherung = 18,
        [StringValue("Elementarschadenversicherung")]
        Elementar = 19,
        [StringValue("Glasbruchversicherung")]
        Glasbruch = 20,
        [StringValue("Elektronik")]
        Elektronik = 21,
        [StringValue("Inhaltsversicherung")]
        Inhalt = 22,
        [StringValue("Sammlungen/Antiquitäten")]
        Sammlungen = 23,
        [StringValue("Oldtimer")]
        Oldtimer = 24,
        [StringValue("Auslandsreise-Unfall")]
        AuslandsUnfall = 25,
        /// <summary>
        /// Reiserücktritt and Reisegepäck keep the umlaut in the member name, unlike names such as
        /// Vermoegensschadenhaftpflicht, so code that matches members by name must use that
        /// spelling.
        /// </summary>
        [StringValue("Reiserücktritt")]
        Reiserücktritt = 26,
        [StringValue("Reisegepäck")]
        Reisegepäck = 27,
        [StringValue("Reisehaftpflicht")]
        ReiseHaftpflicht = 28,
        [StringValue("Rechtsschutzversicherung")]
        Rechtsschutzversicherung = 29,
        [StringValue("Tierkrankenversicherung")]
        TierKV = 30,
        [StringValue("Tierlebensversicherung")]
        TierLeben = 31,
        /// <summary>
        /// Catch-all with the highest number, 32; a new kind placed before it still needs its own
        /// explicit number.
        /// </summary>
        [StringValue("Sonstige Sachversicherung")]
        SonstigeSachversicherung =32
    }
}
