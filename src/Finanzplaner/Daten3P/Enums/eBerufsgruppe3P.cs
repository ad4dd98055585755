/*
 * Lists occupational groups with German labels in StringValue, numbered 0 to 37 in declaration
 * order; keineAngabe comes first and is the default.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eBerufsgruppe3P
    {
        [StringValue("keine Angabe")]
        keineAngabe,

        [StringValue("Angestellter im öffentlichen Dienst")]
        AngestellterOeffentlichenDienst,

        [StringValue("Angestellter")]
        Angestellter,

        /// <summary>
        /// Underscores in member names do not carry into labels; for example,
        /// Arbeitnehmer_Kammerberuf shows as "Arbeitnehmer (Kammerberuf)".
        /// </summary>
        [StringValue("Arbeitnehmer (Kammerberuf)")]
        Arbeitnehmer_Kammerberuf,

        [StringValue("Arbeiter")]
        Arbeiter,

        [StringValue("Auszubildender")]
        Auszubildender,

        [StringValue("Beamter")]
        Beamter,

        [StringValue("Selbstständiger")]
        Selbstaendiger,

        [StringValue("Selbstständiger (RV-pfl.)")]
        Selbstaendiger_RVPflichtig,

        [StringValue("Freiberufler")]
        Freiberufler,

        [StringValue("Freiberufler (RV-pfl.)")]
        Freiberufler_RVPflichtig,

        /// <summary>
        /// Gesellschafter (11) and Gesellschafter_mit_bAV (12) show as "GGF (SV-frei) ohne bAV" and
        /// "GGF (SV-frei) mit bAV"; the name without a suffix is the "ohne" case.
        /// </summary>
        [StringValue("GGF (SV-frei) ohne bAV")]
        Gesellschafter,

        [StringValue("GGF (SV-frei) mit bAV")]
        Gesellschafter_mit_bAV,

        [StringValue("Minijobber")]
        Minijobber,

        [StringValue("Minijobber (RV-pflichtig)")]
        MinijobberRVpflichtig,

        [StringValue("Rentner")]
        Rentner,

        [StringValue("Rentner (erwerbsgemindert)")]
        Rentner_Erwerbsgemindert,

        [StringValue("Richter")]
        Richter,

        [StringValue("Staatsanwalt")]
        Staatsanwalt,

        [StringValue("Pensionär")]
        Pensionaer,

        [StringValue("Schüler")]
        Schueler,

        [StringValue("Soldat auf Zeit")]
        Soldat_auf_Zeit,

        [StringValue("Berufssoldat")]
        Berufssoldat,

        [StringValue("Vorstand")]
        Vorstand,

        /// <summary>
        /// Keine (24) shows as "nicht Erwerbstätig" and is a different value from keineAngabe (0),
        /// although the names differ only by a suffix.
        /// </summary>
        [StringValue("nicht Erwerbstätig")]
        Keine,

        [StringValue("Privatier")]
        Privatier,

        [StringValue("Student")]
        Student,

        /// <summary>
        /// Pension-recipient entries (27, 28, 30, 33, 34) are mixed with others such as
        /// Bundesfreiwilligendienst (29) and Arbeitslos (32), and Rentner sits at 15, so no
        /// continuous number range selects them.
        /// </summary>
        [StringValue("Bezieher einer BU/EM-Rente")]
        BezieherEinerBUEM_Rente,

        [StringValue("Bezieher einer Dienstunfähigkeitsrente")]
        BezieherEinerDienstunfaehigkeitsrente,

        [StringValue("Bundesfreiwilligendienst")]
        Bundesfreiwilligendienst,

        [StringValue("Bezieher einer Pflegerente")]
        BezieherEinerPflegerente,

        [StringValue("Hausfrau/Hausmann")]
        HausfrauHausmann,

        [StringValue("Arbeitslos")]
        Arbeitslos,

        [StringValue("Bezieher einer Witwen-/Waisenrenten")]
        BezieherEinerWitwenWaisenrente,

        [StringValue("Bezieher einer weiteren dauerhaften Rente")]
        BezieherEinerWeiterenDauerhaftenRente,

        [StringValue("Aufsichtsrat")]
        Aufsichtsrat,

        [StringValue("Beirat")]
        Beirat,

        /// <summary>
        /// Last member, 37; inserting a member earlier in the list shifts every later number.
        /// </summary>
        [StringValue("Fremd-Geschäftsführer")]
        Fremdgeschaeftsfuehrer
    }
}
