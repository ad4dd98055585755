/*
 * Property types, the deprecated counterpart of eImmobilieObjektart3P; only keineAngabe has an
 * explicit 0, and every later member takes the previous number plus one.
 */
using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// eImmobilieObjektart3P repeats these members in the same order with the same numbers, 0 to
    /// 14, and adds Wohn_und_Geschaeftshaus as 15, so a value converts to the newer enum by its
    /// number.
    /// </summary>
    [Obsolete("Bitte verwenden Sie stattdessen den Enum eImmobilieObjektart3P.")]
    public enum eImmobilie3P
    {
        [StringValue("keine Angabe")]
        keineAngabe = 0,
        /// <summary>
        /// Numbers here are implicit, so inserting a member would shift the number of every member
        /// after it.
        /// </summary>
        [StringValue("Doppelhaus")]
        Doppelhaus,
        [StringValue("Doppelhaushälfte")]
        Doppelhaushälfte,
        [StringValue("Eigentumswohnung")]
        Eigentumswohnung,
        [StringValue("Einliegerwohnung")]
        Einliegerwohnung,
        [StringValue("Einfamilienhaus")]
        Einfamilienhaus,
        [StringValue("EFH mit Einliegerwohnung")]
        EFH_mit_Einliegerwohnung,
        [StringValue("Gewerbeeinheit")]
        Gewerbeeinheit,
        [StringValue("Grundstück")]
        Grundstueck,
        [StringValue("Mehrfamilienhaus")]
        Mehrfamilienhaus,
        [StringValue("Mietwohnung")]
        Mietwohnung,
        [StringValue("Reihenmittelhaus")]
        Reihenmittelhaus,
        [StringValue("Reihenendhaus")]
        Reihenendhaus,
        [StringValue("Sonstiges")]
        Sonstiges,
        [StringValue("Zweifamilienhaus")]
        Zweifamilienhaus
    }
}
