/*
 * Lists pension and retirement-saving product kinds, each with a German label in StringValue.
 * Labels often differ from member names; for example, UKasse shows as "Unterstützungskasse".
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eAltersvorsorge3P
    {
        /// <summary>
        /// BasisRente is 0 and there is no "keine Angabe" entry, so an unset value reads as
        /// Basisrente.
        /// </summary>
        [StringValue("Basisrente")]
        BasisRente,

        [StringValue("DV §3.63 EStG (ab 2005)")]
        DirektversicherungNach363,

        /// <summary>
        /// The two §40b members (2 and 3) differ only in the AG/AN part of their names and labels.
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
        /// PrivateRentenversicherung (14) carries the "Kapitalgebunden" label; the fondsgebunden
        /// variant is a separate member (15).
        /// </summary>
        [StringValue("Private Rentenversicherung (Kapitalgebunden)")]
        PrivateRentenversicherung,

        [StringValue("Private Rentenversicherung (fondsgebunden)")]
        PrivateRentenversicherungFondsgebunden,

        [StringValue("Private Rentenversicherung (fondsgebunden) mit Kapitalwahlrecht")]
        PrivateRentenversicherungFondsgebundenKW,

        /// <summary>
        /// Last member, 17; members appended after it leave every existing number unchanged.
        /// </summary>
        [StringValue("Private Rentenversicherung (Kapitalgebunden) mit Kapitalwahlrecht")]
        PrivateRentenversicherungKW

    }
}
