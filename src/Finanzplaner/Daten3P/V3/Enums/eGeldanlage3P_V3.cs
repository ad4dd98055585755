/*
 * Lists kinds of money investment with German labels held in StringValue. Values 0 to 28 are
 * assigned explicitly without gaps. Aktien is 0, so an unset field reads as shares rather than as
 * no entry.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eGeldanlage3P_V3
    {
        [StringValue("Aktien")] Aktien = 0,
        [StringValue("Bausparvertrag")] Bausparvertrag = 1,
        [StringValue("Festgeld")] Festgeld = 2,
        [StringValue("Fondssparplan")] Fondssparplan = 3,
        [StringValue("Girokonto")] Girokonto = 4,
        [StringValue("Sparbuch")] Sparbuch = 5,
        [StringValue("Sparplan")] Sparplan = 6,
        [StringValue("Tagesgeld")] Tagesgeld = 7,
        /// <summary>
        /// From Rentenfonds (8) on, the order leaves the alphabetical run of 0 to 7, so label order
        /// cannot be inferred from the numbers.
        /// </summary>
        [StringValue("Rentenfonds")] Rentenfonds = 8,
        [StringValue("Rohstofffonds")] Rohstofffonds = 9,
        [StringValue("Edelmetallfonds")] Edelmetallfonds = 10,
        /// <summary>
        /// PhysischeEdelmetalle (11) is a separate value from Edelmetallfonds (10): metal held
        /// directly versus a fund.
        /// </summary>
        [StringValue("physische Edelmetalle")] PhysischeEdelmetalle = 11,
        [StringValue("Immobilienfonds (geschlossen)")] ImmobilienfondsGeschlossen = 12,
        [StringValue("Immobilienfonds (offen)")] ImmobilienfondsOffen = 13,
        [StringValue("Investment Auszahlplan")] InvestmentAuszahlplan = 14,
        [StringValue("Aktienfonds")] Aktienfonds = 15,
        [StringValue("Mischfonds")] Mischfonds = 16,
        [StringValue("Rohstoffzertifikat")] Rohstoffzertifikat = 17,
        [StringValue("Sichteinlagen")] Sichteinlagen = 18,
        [StringValue("Staats- / Länderanleihe")] StaatsLaenderanleihe = 19,
        [StringValue("Stiftung")] Stiftung = 20,
        [StringValue("Unternehmensanleihe")] Unternehmensanleihe = 21,
        [StringValue("Termingeld")] Termingeld = 22,
        [StringValue("Geldmarktfonds")] Geldmarktfonds = 23,
        [StringValue("Vermögensverwaltung")] Vermoegensverwaltung = 24,
        [StringValue("Wertpapierdepot")] Wertpapierdepot = 25,
        [StringValue("Zertifikat auf Aktien oder Aktienindizes")] ZertifikatAufAktienOderAktienindizes = 26,
        /// <summary>
        /// SonstigeGeldanlage and SonstigesKonto, 27 and 28, are the catch-all values for
        /// investments and accounts not listed above.
        /// </summary>
        [StringValue("sonstige Geldanlage")] SonstigeGeldanlage = 27,
        [StringValue("sonstiges Konto")] SonstigesKonto = 28
    }
}
