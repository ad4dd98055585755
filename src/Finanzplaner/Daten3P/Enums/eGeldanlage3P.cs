/*
 * Lists investment and savings product kinds with German labels, numbered 0 to 26 in declaration
 * order. Aktien is 0 and there is no unset entry, so Aktien is the default.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eGeldanlage3P
    {
        [StringValue("Aktien")]
        Aktien,

        [StringValue("Bausparvertrag")]
        Bausparvertrag,

        [StringValue("Festgeld")]
        Festgeld,

        [StringValue("Fondssparplan")]
        Fondssparplan,

        [StringValue("Girokonto")]
        Girokonto,

        [StringValue("Sparbuch")]
        Sparbuch,

        [StringValue("Sparplan")]
        Sparplan,

        [StringValue("Tagesgeld")]
        Tagesgeld,

        /// <summary>
        /// From Rentenfonds (8) on, the order is no longer alphabetical, so sorting by number does
        /// not sort by label.
        /// </summary>
        [StringValue("Rentenfonds")]
        Rentenfonds,

        [StringValue("Rohstofffonds")]
        Rohstofffonds,

        [StringValue("Edelmetallfonds")]
        Edelmetallfonds,

        /// <summary>
        /// PhysischeEdelmetalle (11) is a value separate from Edelmetallfonds (10); only the name
        /// and label tell them apart.
        /// </summary>
        [StringValue("physische Edelmetalle")]
        PhysischeEdelmetalle,

        /// <summary>
        /// Closed and open real-estate funds are two values, 12 and 13, told apart by the
        /// Geschlossen/Offen suffix and the bracketed label.
        /// </summary>
        [StringValue("Immobilienfonds (geschlossen)")]
        ImmobilienfondsGeschlossen,

        [StringValue("Immobilienfonds (offen)")]
        ImmobilienfondsOffen,

        [StringValue("Investment Auszahlplan")]
        InvestmentAuszahlplan,

        [StringValue("Aktienfonds")]
        Aktienfonds,

        [StringValue("Mischfonds")]
        Mischfonds,

        [StringValue("Rohstoffzertifikat")]
        Rohstoffzertifikat,

        [StringValue("Sichteinlagen")]
        Sichteinlagen,

        [StringValue("Staats- / Länderanleihe")]
        StaatsLaenderanleihe,

        [StringValue("Stiftung")]
        Stiftung,

        [StringValue("Unternehmensanleihe")]
        Unternehmensanleihe,

        [StringValue("Termingeld")]
        Termingeld,

        [StringValue("Geldmarktfonds")]
        Geldmarktfonds,

        [StringValue("Vermögensverwaltung")]
        Vermoegensverwaltung,

        [StringValue("Wertpapierdepot")]
        Wertpapierdepot,

        /// <summary>
        /// Last member, 26; members appended after it leave every existing number unchanged.
        /// </summary>
        [StringValue("Zertifikat auf Aktien oder Aktienindizes")]
        ZertifikatAufAktienOderAktienindizes
    }
}
