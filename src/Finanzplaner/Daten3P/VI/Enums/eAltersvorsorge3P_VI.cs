/*
 * Retirement provision product types: basic pension, occupational schemes, Riester and private
 * life and pension policies, each with a German text. BasisRente is 0 and there is no undefined
 * member, so an unset value counts as Basisrente.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Enums
{
    public enum eAltersvorsorge3P_VI
    {
        [StringValue("Basisrente")]
        BasisRente,
        [StringValue("DV §3.63 EStG (ab 2005)")]
        DirektversicherungNach363,
        /// <summary>
        /// The two §40b variants share one text prefix and differ only in who bears PSt., AG or AN.
        /// </summary>
        [StringValue("DV §40b EStG (bis 2004, AG trägt PSt.)")]
        DirektversicherungNach40B_AG_PSt,
        [StringValue("DV §40b EStG (bis 2004, AN trägt PSt.)")]
        DirektversicherungNach40B_AN_PSt,
        [StringValue("Direktzusage")]
        Direktzusage,
        [StringValue("Pensionsfonds")]
        Pensionsfonds,
        [StringValue("Pensionskasse")]
        Pensionskasse,
        [StringValue("Pensionszusage")]
        Pensionszusage,
        [StringValue("Unterstützungskasse")]
        UKasse,
        [StringValue("Firmenrente (arbeitgeberfinanziert)")]
        FirmenrenteArbeitgeberfinanziert,
        [StringValue("Riesterrente (betrieblich)")]
        RiesterRenteBetrieblich,
        [StringValue("Riesterrente (privat)")]
        RiesterRentePrivat,
        [StringValue("Lebensversicherung (Fondsgebunden)")]
        LebensversicherungFondsgebunden,
        [StringValue("Lebensversicherung (Kapitalgebunden)")]
        LebensversicherungKapitalgebunden,
        /// <summary>
        /// PrivateRentenversicherung carries the capital-linked text though its name omits it; the
        /// KW suffix on it and on the fund-linked member adds "mit Kapitalwahlrecht".
        /// </summary>
        [StringValue("Private Rentenversicherung (Kapitalgebunden)")]
        PrivateRentenversicherung,
        [StringValue("Private Rentenversicherung (fondsgebunden)")]
        PrivateRentenversicherungFondsgebunden,
        [StringValue("Private Rentenversicherung (fondsgebunden) mit Kapitalwahlrecht")]
        PrivateRentenversicherungFondsgebundenKW,
        [StringValue("Private Rentenversicherung (Kapitalgebunden) mit Kapitalwahlrecht")]
        PrivateRentenversicherungKW
    }
}
