/*
 * Kinds of personal insurance, such as disability, accident, life, care and health cover. Each
 * member has an explicit number from 0 to 19 with no gaps and a German label from the StringValue
 * attribute.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum ePersonenversicherung3P
    {
        [StringValue("Erwerbsunfähigkeit (EU)")]
        Erwerbsunfaehigkeit = 0,

        [StringValue("Berufsunfähigkeitsversicherung (BU)")]
        Berufsunfaehigkeit = 1,

        [StringValue("Unfallversicherung")]
        Unfallversicherung = 2,

        [StringValue("Risikolebensversicherung")]
        RisikoLebensversicherung = 3,

        /// <summary>
        /// Members 4 to 7 are four separate care-related kinds. Pflegetagegeldversicherung (11) is
        /// one more care kind, placed further down.
        /// </summary>
        [StringValue("Pflege-Bahr-Rente")]
        Pflege_BahrRente = 4,
        
        [StringValue("Pflegerentenversicherung")]
        Pflege_Rentenversicherung = 5,
        
        [StringValue("Pflegepflichtversicherung")]
        Pflegepflichtversicherung = 6,
        
        [StringValue("Pflegekostenversicherung")]
        Pflegekostenversicherung = 7,
        
        [StringValue("Krankenversicherung (privat)")]
        KrankenversicherungPrivat = 8,
        
        [StringValue("Krankenzusatzversicherung")]
        Krankenzusatzversicherung = 9,
        
        /// <summary>
        /// The label contains soft hyphens (U+00AD). These are invisible break hints that let the
        /// long word wrap at the marked points, so the stored text is longer than what shows and
        /// differs from the word typed without them.
        /// </summary>
        [StringValue("Kinder\u00ADinvaliditäts\u00ADversicherung")]
        KinderInvaliditaet = 10,
        
        [StringValue("Pflegetagegeldversicherung")]
        Pflegetagegeldversicherung = 11,
        
        [StringValue("Multi-Risk-Police")]
        MultiRiskPolice = 12,
        
        [StringValue("Grundfähigkeitsversicherung")]
        Grundfaehigkeit = 13,
        
        [StringValue("Funktionsinvaliditätsversicherung")]
        funktionelleInvaliditaetsversicherung = 14,
        
        [StringValue("Auslandsreise-Kranken")]
        Auslandsreise = 15,
        
        [StringValue("Dread-Disease")]
        DreadDisease = 16,
        
        [StringValue("Insassenunfall")]
        Insassen = 17,
        
        [StringValue("Sterbegeldversicherung")]
        Sterbegeld= 18,

        /// <summary>
        /// Catch-all with the highest number, 19, set explicitly like all others, so a new member
        /// needs its own number.
        /// </summary>
        [StringValue("Sonstige Personenversicherung")]
        SonstigePersonenversicherung= 19
    }
}
