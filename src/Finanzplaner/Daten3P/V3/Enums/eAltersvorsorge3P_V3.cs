/*
 * Lists the kinds of retirement-provision contract, each with the German label held in
 * StringValue. Values run from 0 to 17 without gaps and are set explicitly, so reordering the
 * lines changes no member's number.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eAltersvorsorge3P_V3
    {
        [StringValue("Basisrente")]
        BasisRente = 0,
        [StringValue("DV §3.63 EStG (ab 2005)")]
        DirektversicherungNach363 = 1,
        /// <summary>
        /// The two §40b kinds, 2 and 3, share the same legal basis and differ only in the party
        /// that the bracketed label names, AG or AN.
        /// </summary>
        [StringValue("DV §40b EStG (bis 2004, AG trägt PSt.)")]
        DirektversicherungNach40B_AG_PSt = 2,
        [StringValue("DV §40b EStG (bis 2004, AN trägt PSt.)")]
        DirektversicherungNach40B_AN_PSt = 3,
        [StringValue("Direktzusage")]
        Direktzusage = 4,
        [StringValue("Pensionsfonds")]
        Pensionsfonds = 5,
        [StringValue("Pensionskasse")]
        Pensionskasse = 6,
        [StringValue("Pensionszusage")]
        Pensionszusage = 7,
        [StringValue("Unterstützungskasse")]
        UKasse = 8,
        [StringValue("Firmenrente (arbeitgeberfinanziert)")]
        FirmenrenteArbeitgeberfinanziert = 9,
        [StringValue("Riesterrente (betrieblich)")]
        RiesterRenteBetrieblich = 10,
        [StringValue("Riesterrente (privat)")]
        RiesterRentePrivat = 11,
        [StringValue("Lebensversicherung (Fondsgebunden)")]
        LebensversicherungFondsgebunden = 12,
        [StringValue("Lebensversicherung (Kapitalgebunden)")]
        LebensversicherungKapitalgebunden = 13,
        [StringValue("Private Rentenversicherung (Kapitalgebunden)")]
        PrivateRentenversicherung = 14,
        [StringValue("Private Rentenversicherung (fondsgebunden)")]
        PrivateRentenversicherungFondsgebunden = 15,
        /// <summary>
        /// The KW members, 16 and 17, are the "mit Kapitalwahlrecht" variants of 15 and 14. Note
        /// that 14 is labelled Kapitalgebunden even though its name leaves that out.
        /// </summary>
        [StringValue("Private Rentenversicherung (fondsgebunden) mit Kapitalwahlrecht")]
        PrivateRentenversicherungFondsgebundenKW = 16,
        [StringValue("Private Rentenversicherung (Kapitalgebunden) mit Kapitalwahlrecht")]
        PrivateRentenversicherungKW = 17
    }
}
