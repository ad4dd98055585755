/*
 * Property types a real estate entry can take, with keineAngabe at 0 for no answer and a German
 * label on each member.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eImmobilieObjektart3P
    {
        [StringValue("keine Angabe")]
        keineAngabe = 0,
        /// <summary>
        /// Numbers are implicit from here on: Doppelhaus is 1 and Zweifamilienhaus is 14, so a new
        /// member belongs at the end, or existing numbers move.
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
        Zweifamilienhaus,
        /// <summary>
        /// Added last as number 15, so the fifteen members above keep the same numbers as in
        /// eImmobilie3P.
        /// </summary>
        [StringValue("Wohn- und Geschäftshaus")]
        Wohn_und_Geschaeftshaus
    }
}
