/*
 * Enumerates insurance lines, each with the German label that StringValue attaches. The values 0
 * to 56 each have one primary member. Aliases follow them and reuse an earlier member's value and
 * label, so the enum has more names than distinct numbers. Each alias is written as the primary
 * name, so renumbering a primary line moves its aliases along with it.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVersicherungssparte
    { 
        /// <summary>
        /// Undefiniert is 0, the default, and holds a prompt label, so an unset line reads as not
        /// yet chosen.
        /// </summary>
        [StringValue("bitte Versicherungssparte auswählen")]
        Undefiniert = 0,
        [StringValue("Privathaftpflicht")]
        PrivatHaftpflicht = 1,
        [StringValue("Tierhalterhaftpflicht")]
        TierhalterHaftpflicht = 2,
        [StringValue("Betreiberhaftpflicht")]
        Betreiberhaftpflicht = 3,
        [StringValue("Jagdhaftpflicht")]
        JagdHaftpflicht = 4,
        [StringValue("Gewässerschadenhaftpflicht")]
        GewaesserschadenHaftplficht = 5,
        [StringValue("Bauherrenhaftpflicht")]
        BauherrenHP = 6,
        [StringValue("Haus- und Grundbesitzerhaftpflicht")]
        HausGrundHP = 7,
        [StringValue("Berufshaftpflicht")]
        BerufHP = 8,
        [StringValue("Diensthaftpflicht")]
        DienstHP = 9,
        [StringValue("Gewerbliche Haftpflicht")]
        GewerbeHP = 10,
        [StringValue("Wassersporthaftpflicht")]
        Wassersporthaftpflicht = 11,
        [StringValue("Luftfahrthaftpflicht")]
        Luftfahrthaftpflicht = 12,
        [StringValue("D&O-Versicherung")]
        DundO_Versicherung = 13,
        [StringValue("Vermögensschadenhaftpflicht")]
        Vermoegensschadenhaftpflicht = 14,
        [StringValue("Bauleistungsversicherung")]
        Bauleistungsversicherung = 15,
        [StringValue("Feuerrohbauversicherung")]
        Feuerrohbauversicherung = 16,
        [StringValue("Berufsunfähigkeitsversicherung (BU)")]
        Berufsunfaehigkeit = 17,
        [StringValue("Erwerbsunfähigkeit (EU)")]
        Erwerbsunfaehigkeit = 18,
        [StringValue("Dread-Disease")]
        DreadDisease = 19,
        [StringValue("Grundfähigkeitsversicherung")]
        Grundfaehigkeit = 20,
        [StringValue("Kinder\u00ADinvaliditäts\u00ADversicherung")]
        KinderInvaliditaet = 21,
        [StringValue("Funktionsinvaliditätsversicherung")]
        funktionelleInvaliditaetsversicherung = 22,
        [StringValue("Unfallversicherung")]
        Unfallversicherung = 23,
        [StringValue("Wohngebäudeversicherung")]
        Wohngebaeudeversicherung = 24,
        [StringValue("Elementarschadenversicherung")]
        Elementar = 25,
        [StringValue("Hausratversicherung")]
        Hausrat = 26,
        [StringValue("Glasbruchversicherung")]
        Glasbruch = 27,
        [StringValue("Elektronik")]
        Elektronik = 28,
        [StringValue("Inhaltsversicherung")]
        Inhalt = 29,
        [StringValue("Sammlungen/Antiquitäten")]
        Sammlungen = 30,
        [StringValue("KFZ-Versicherung")]
        KFZ = 31,
        [StringValue("Oldtimer")]
        Oldtimer = 32,
        [StringValue("Insassenunfall")]
        Insassen = 33,
        [StringValue("Auslandsreise-Kranken")]
        Auslandsreise = 34,
        [StringValue("Auslandsreise-Unfall")]
        AuslandsUnfall = 35,
        /// <summary>
        /// Reiserücktritt and Reisegepäck use umlauts in their identifiers. Most other members here
        /// spell umlauts out as ae or ue.
        /// </summary>
        [StringValue("Reiserücktritt")]
        Reiserücktritt = 36,
        [StringValue("Reisegepäck")]
        Reisegepäck = 37,
        [StringValue("Reisehaftpflicht")]
        ReiseHaftpflicht = 38,
        [StringValue("Rechtsschutzversicherung")]
        Rechtsschutzversicherung = 39,
        [StringValue("Tierkrankenversicherung")]
        TierKV = 40,
        [StringValue("Tierlebensversicherung")]
        TierLeben = 41,
        [StringValue("Multirisk-Police")]
        MultiRiskPolice = 42,
        [StringValue("Krankenzusatzversicherung")]
        Krankenzusatzversicherung = 43,
        [StringValue("Pflegepflichtversicherung")]
        Pflegepflichtversicherung = 44,
        [StringValue("Pflegetagegeldversicherung")]
        Pflegetagegeldversicherung = 45,
        [StringValue("Pflegerentenversicherung")]
        Pflege_Rentenversicherung = 46,
        [StringValue("Pflegekostenversicherung")]
        Pflegekostenversicherung = 47,
        [StringValue("Pflege-Bahr-Rente")]
        Pflege_BahrRente = 48,
        [StringValue("Krankenversicherung (privat)")]
        KrankenversicherungPrivat = 49,
        [StringValue("Risikolebensversicherung")]
        RisikoLebensversicherung = 50,
        [StringValue("Sterbegeldversicherung")]
        Sterbegeld = 51,
        [StringValue("Sonstige Sachversicherung")]
        SonstigeSachversicherung = 52,
        [StringValue("Sonstige Personenversicherung")]
        SonstigePersonenversicherung = 53,
        /// <summary>
        /// This label ends with a space, so an exact match on the text must include it.
        /// </summary>
        [StringValue("Anwartschaftsversicherung ")]
        Anwartschaftsversicherung = 54,
        [StringValue("Krankentagegeldversicherung")]
        Krankentagegeld = 55,
        /// <summary>
        /// SGB_V_Krankenversicherung at 56 is the highest value. A new primary line needs 57 or
        /// above, because any lower number would make it an alias of an existing line.
        /// </summary>
        [StringValue("Gesetzliche Krankenversicherung (SGB V)")]
        SGB_V_Krankenversicherung = 56,

        // The names the short list of proposed new contracts uses for lines above; each carries
        // the text of the line it stands for, so either name shows and converts the same.
        [StringValue("bitte Versicherungssparte auswählen")]
        Allgemein = Undefiniert,
        /// <summary>
        /// Wohngebaeude and Wohngebaeude2 both equal 24, so together with Wohngebaeudeversicherung
        /// three names share that value. For duplicate values, .NET does not define which name
        /// ToString or Enum.GetName returns.
        /// </summary>
        [StringValue("Wohngebäudeversicherung")]
        Wohngebaeude = Wohngebaeudeversicherung,
        [StringValue("Wohngebäudeversicherung")]
        Wohngebaeude2 = Wohngebaeudeversicherung,
        [StringValue("Unfallversicherung")]
        Unfall2 = Unfallversicherung,
        /// <summary>
        /// Krankenhauszusatzversicherung equals 43 and takes the broader Krankenzusatzversicherung
        /// label. Once stored as a number, the two cannot be told apart.
        /// </summary>
        [StringValue("Krankenzusatzversicherung")]
        Krankenhauszusatzversicherung = Krankenzusatzversicherung,
        /// <summary>
        /// Pflege maps to 45, the daily care allowance line, and not to 44 or to 46 through 48.
        /// </summary>
        [StringValue("Pflegetagegeldversicherung")]
        Pflege = Pflegetagegeldversicherung,
        /// <summary>
        /// Parsing "Risikoleben" or "RisikoLebensversicherung" gives the same value, 50.
        /// </summary>
        [StringValue("Risikolebensversicherung")]
        Risikoleben = RisikoLebensversicherung,
        [StringValue("Sonstige Personenversicherung")]
        SonstigeRisikoversicherung = SonstigePersonenversicherung
    }
}
