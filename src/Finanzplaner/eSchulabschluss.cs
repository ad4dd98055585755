/*
 * School and degree levels in fifteen members, each labelled through StringValue and grouped in a
 * region named for Berufsunfähigkeitsversicherung.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    # region "Berufsunfähigkeitsversicherung: eSchulabschluss."

    /// <summary>
    /// Values run from 0 (keineAngabe) to 14 (Promotion) in declaration order, so a degree inserted
    /// mid-list renumbers every member below it, and any numeric comparison follows this order.
    /// </summary>
    public enum eSchulabschluss
    {
        /// <summary>
        /// keineAngabe (0) is kept apart from keinAbschluss (1), so an unanswered field and "kein
        /// Abschluss" stay distinguishable.
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe,
        [StringValue("kein Abschluss")]
        keinAbschluss,
        [StringValue("Hauptschulabschluss")]
        Hauptschulabschluss,
        [StringValue("Qualifizierter Hauptschulabschluss")]
        QualifizierterHauptschulabschluss,
        [StringValue("Realschulabschluss")]
        Realschulabschluss,
        [StringValue("Fachabitur")]
        Fachabitur,
        [StringValue("Abitur")]
        Abitur,
        [StringValue("Bachelor (Fachhochschule)")]
        BachelorFachhochschule,
        [StringValue("Bachelor (Universität)")]
        BachelorUni,
        [StringValue("Master (Fachhochschule)")]
        MasterFachhochschule,
        [StringValue("Master (Universität)")]
        MasterUni,
        [StringValue("Diplom (Universität)")]
        Diplom,
        [StringValue("Diplom, Magister")]
        DiplomMagister,
        [StringValue("Staatsexamen (Universität)")]
        Staatsexamen,
        [StringValue("Promotion")]
        Promotion


    }
    #endregion


}
