/*
 * Lists the kinds of liability, property, travel, legal, animal, accident and motor insurance,
 * each member paired with a German text through StringValue. No member has an explicit number, so
 * the compiler numbers them 0 to 33 in declaration order: PrivatHaftpflicht is 0 and KFZ is 33.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eSachversicherung3P_V3
    {
        /// <summary>
        /// Reordering or inserting members shifts every later number, so any value kept as an
        /// integer would come back as a different kind of insurance; new members belong at the end.
        /// </summary>
        [StringValue("Privathaftpflicht")]
        PrivatHaftpflicht,
        [StringValue("Tierhalterhaftpflicht")]
        TierhalterHaftpflicht,
        [StringValue("Betreiberhaftpflicht")]
        Betreiberhaftpflicht,
         [StringValue("Jagdhaftpflicht")]
        JagdHaftpflicht,
        [StringValue("Bauherrenhaftpflicht")]
        BauherrenHP,
        [StringValue("Gewässerschadenhaftpflicht")]
        GewaesserschadenHaftpflicht,
        [StringValue("Haus- und Grundbesitzerhaftpflicht")]
        HausGrundHP,
        [StringValue("Berufshaftpflicht")]
        BerufHP,
        [StringValue("Diensthaftpflicht")]
        DienstHP,
        [StringValue("Gewerbliche Haftpflicht")]
        GewerbeHP,
        [StringValue("Wassersporthaftpflicht")]
        Wassersporthaftpflicht,
        [StringValue("Luftfahrthaftpflicht")]
        Luftfahrthaftpflicht,
        [StringValue("Wohngebäudeversicherung")]
        Wohngebaeudeversicherung,
        [StringValue("Hausratversicherung")]
        Hausrat,
        [StringValue("Vermögensschadenhaftpflicht")]
        Vermoegensschadenhaftpflicht,
        /// <summary>
        /// The name spells the ampersand as DundO because &amp; cannot appear in a C# identifier,
        /// while the text keeps "D&amp;O".
        /// </summary>
        [StringValue("D&O-Versicherung")]
        DundO_Versicherung,
        [StringValue("Bauleistungsversicherung")]
        Bauleistungsversicherung,
        [StringValue("Feuerrohbauversicherung")]
        Feuerrohbauversicherung,
        [StringValue("Elementarschadenversicherung")]
        Elementar,
        [StringValue("Glasbruchversicherung")]
        Glasbruch,
        [StringValue("Elektronik")]
        Elektronik,
        [StringValue("Inhaltsversicherung")]
        Inhalt,
        [StringValue("Sammlungen/Antiquitäten")]
        Sammlungen,
        [StringValue("Oldtimer")]
        Oldtimer,
        [StringValue("Auslandsreise-Unfall")]
        AuslandsUnfall,
        [StringValue("Reiserücktritt")]
        Reiserücktritt,
        [StringValue("Reisegepäck")]
        Reisegepäck,
        [StringValue("Reisehaftpflicht")]
        ReiseHaftpflicht,
        [StringValue("Rechtsschutzversicherung")]
        Rechtsschutzversicherung,
        [StringValue("Tierkrankenversicherung")]
        TierKV,
        [StringValue("Tierlebensversicherung")]
        TierLeben,
        [StringValue("Unfallversicherung")]
        Unfallversicherung,
        [StringValue("Sonstige Sachversicherung")]
        SonstigeSachversicherung, 
        /// <summary>
        /// KFZ comes after the catch-all SonstigeSachversicherung (32) and holds 33, so the
        /// catch-all is not the highest value.
        /// </summary>
        [StringValue("KFZ-Versicherung")] 
        KFZ 
    }
}
