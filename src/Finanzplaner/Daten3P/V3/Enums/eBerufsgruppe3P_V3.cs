/*
 * Lists occupational groups with gendered German labels held in StringValue. Values run from 0 to
 * 37 without gaps, and keineAngabe is 0 and so is the default. Every value is assigned explicitly,
 * so inserting a line does not renumber the others.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eBerufsgruppe3P_V3
    {
        [StringValue("keine Angabe")] keineAngabe = 0,
        [StringValue("Angestellte/-r im öffentlichen Dienst")] AngestellterOeffentlichenDienst = 1,
        [StringValue("Angestellte/-r")] Angestellter = 2,
        [StringValue("Arbeitnehmer/-in (Kammerberuf)")] Arbeitnehmer_Kammerberuf = 3,
        [StringValue("Arbeiter/-in")] Arbeiter = 4,
        [StringValue("Auszubildende/-r")] Auszubildender = 5,
        [StringValue("Beamter/-in")] Beamter = 6,
        [StringValue("Selbstständige/-r")] Selbstaendiger = 7,
        /// <summary>
        /// Several groups come in pairs that differ only in pension-insurance liability, marked
        /// "RV-pfl." or "RV-pflichtig": 7/8, 9/10 and 13/14.
        /// </summary>
        [StringValue("Selbstständige/-r (RV-pfl.)")] Selbstaendiger_RVPflichtig = 8,
        [StringValue("Freiberufler/-in")] Freiberufler = 9,
        [StringValue("Freiberufler/-in (RV-pfl.)")] Freiberufler_RVPflichtig = 10,
        /// <summary>
        /// Gesellschafter and Gesellschafter_mit_bAV are both labelled GGF (SV-frei). They differ
        /// only in the bAV part of the label, 11 without and 12 with.
        /// </summary>
        [StringValue("GGF (SV-frei) ohne bAV")] Gesellschafter = 11,
        [StringValue("GGF (SV-frei) mit bAV")] Gesellschafter_mit_bAV = 12,
        [StringValue("Minijobber/-in")] Minijobber = 13,
        [StringValue("Minijobber/-in (RV-pflichtig)")] MinijobberRVpflichtig = 14,
        [StringValue("Rentner/-in")] Rentner = 15,
        [StringValue("Rentner/-in (erwerbsgemindert)")] Rentner_Erwerbsgemindert = 16,
        [StringValue("Richter/-in")] Richter = 17,
        [StringValue("Staatsanwalt/-anwältin")] Staatsanwalt = 18,
        [StringValue("Pensionär/-in")] Pensionaer = 19,
        [StringValue("Schüler/-in")] Schueler = 20,
        [StringValue("Soldat/-in auf Zeit")] Soldat_auf_Zeit = 21,
        [StringValue("Berufssoldat/-in")] Berufssoldat = 22,
        [StringValue("Vorstand/Vorständin")] Vorstand = 23,
        /// <summary>
        /// Keine means not employed ("nicht Erwerbstätig") and is not a missing value. The missing
        /// value is keineAngabe, 0.
        /// </summary>
        [StringValue("nicht Erwerbstätig")] Keine = 24,
        [StringValue("Privatier/Privatière")] Privatier = 25,
        [StringValue("Student/-in")] Student = 26,
        [StringValue("Bezieher/-in einer BU/EM-Rente")] BezieherEinerBUEM_Rente = 27,
        [StringValue("Bezieher/-in einer Dienstunfähigkeitsrente")] BezieherEinerDienstunfaehigkeitsrente = 28,
        [StringValue("Bundesfreiwilligendienst")] Bundesfreiwilligendienst = 29,
        [StringValue("Bezieher/-in einer Pflegerente")] BezieherEinerPflegerente = 30,
        [StringValue("Hausfrau/Hausmann")] HausfrauHausmann = 31,
        [StringValue("Arbeitslos")] Arbeitslos = 32,
        [StringValue("Bezieher/-in einer Witwen-/Waisenrenten")] BezieherEinerWitwenWaisenrente = 33,
        [StringValue("Bezieher/-in einer weiteren dauerhaften Rente")] BezieherEinerWeiterenDauerhaftenRente = 34,
        [StringValue("Aufsichtsrat/-rätin")] Aufsichtsrat = 35,
        [StringValue("Beirat / Beirätin")] Beirat = 36,
        /// <summary>
        /// C# allows the trailing comma after the last member. The next free value is 38.
        /// </summary>
        [StringValue("Fremd-Geschäftsführer/-in")] Fremdgeschaeftsfuehrer = 37,
    }
}
