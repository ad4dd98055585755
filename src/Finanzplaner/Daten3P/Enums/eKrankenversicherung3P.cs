/*
 * Health insurance status of a person, numbered 0 to 8 without gaps: statutory, voluntary and
 * private cover plus special forms such as free medical care.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eKrankenversicherung3P
    {
        [StringValue("Gesetzlich Pflichtversichert")]
        Pflicht = 0,

        [StringValue("Freiwillig gesetzlich")]
        Freiwillig = 1,

        [StringValue("Privat versichert")]
        Privat = 2,

        [StringValue("Selbst Pflichtversichert")]
        SelbstPflichtversichert = 3,
        
        [StringValue("Freie Heilfürsorge")]
        FreieHeilfuersorge = 4,
        
        [StringValue("Beihilfe mit PKV")]
        BeihilfeMitPKV = 5,
        
        [StringValue("gesetzlich beitragsfr. (Familien-)Mitversicherung")]
        FamilienMitversicherung = 6,
        
        [StringValue("keine Krankenversicherung")]
        KeineKrankenversicherung = 7,
        
        /// <summary>
        /// No answer (8) is kept apart from KeineKrankenversicherung (7), which states that the
        /// person has no cover.
        /// </summary>
        [StringValue("keine Angabe")]
        KeineAngabe = 8
    }
}
