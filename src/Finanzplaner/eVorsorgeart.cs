/*
 * Defines eVorsorgeart as one flat list of pension schemes, insurance policies, investments,
 * accounts, physical assets and further entries. Each member carries a German label through
 * StringValue, the only thing the using directive brings in. No member sets a number, so values
 * run in source order from 0 for Undefiniert to 112 for sonstigeLvVersicherung, and each member's
 * number equals the count of members above it. Label text and member name are independent, so
 * renaming a member leaves both its label and its number unchanged, while reordering shifts the
 * number.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Pension or asset type; values come from declaration order, so adding or moving a member
    /// renumbers all later ones and changes stored numbers.
    /// </summary>
    public enum eVorsorgeart
    { 
        /// <summary>
        /// Undefiniert is 0 and the default; undefiniert further down is a separate member with a
        /// different number, and the two never compare equal.
        /// </summary>
        [StringValue("bitte Vorsorgeart auswählen")]
        Undefiniert,
        /// <summary>
        /// BasisRente gets 1, the first number above the default, so a stored 0 keeps meaning
        /// Undefiniert and never a real pension type.
        /// </summary>
        [StringValue("Basisrente")]
        BasisRente,
        [StringValue("Beamtenpension")]
        Beamtenpension,
        [StringValue("Berufsständische Versorgung")]
        BerufsstaendigeVersorgung,
        /// <summary>
        /// The _alt members keep a separate choice for the taxation rules before 2005, as their
        /// labels state.
        /// </summary>
        [StringValue("Berufsständische Versorgung (alte Besteuerung bis 2004)")]
        BerufsstaendigeVersorgung_alt,
        /// <summary>
        /// Each _alt member directly follows its base member, giving the pairs 3/4 and 5/6; code
        /// that handles both tax variants of one scheme must test both numbers.
        /// </summary>
        [StringValue("Gesetzliche Altersrente")]
        GesetzlicheAltersrente,
        [StringValue("Gesetzliche Altersrente (alte Besteuerung bis 2004)")]
        GesetzlicheAltersrente_alt,
        /// <summary>
        /// The voluntary-contribution variant is its own value 7, not a flag on
        /// GesetzlicheAltersrente (5).
        /// </summary>
        [StringValue("Gesetzliche Altersrente (freiwilliger Beitrag)")]
        GesetzlicheAltersrenteFreiwilligerBeitrag,
        [StringValue("Landwirtschaftliche Alterskasse")]
        LandwirtschaftlicheAlterskasse,
        [StringValue("Knappschaft")]
        Knappschaft,
        [StringValue("Künstlersozialkasse")]
        Kuenstlersozialkasse,
        [StringValue("Seekasse")]
        Seekasse,
        /// <summary>
        /// Direktversicherung members are split by legal basis and who bears flat-rate tax; each is
        /// a distinct value.
        /// </summary>
        [StringValue("DV §3.63 EStG (ab 2005)")] //Direktversicherung#DV
        DirektversicherungNach363,
        /// <summary>
        /// The two §40b members, 13 and 14, differ only in who bears the flat-rate tax according to
        /// their labels, and they follow DirektversicherungNach363 at 12.
        /// </summary>
        [StringValue("DV §40b EStG (bis 2004, AN trägt PSt.)")]
        DirektversicherungNach40B_AN_PSt,
        [StringValue("DV §40b EStG (bis 2004, AG trägt PSt.)")]
        DirektversicherungNach40B_AG_PSt,
        [StringValue("Firmenrente (arbeitgeberfinanziert)")]
        FirmenrenteAbeitgeberfinanziert,
        [StringValue("Pensionszusage")]
        Pensionszusage,
        [StringValue("Direktzusage")]
        Direktzusage,
        [StringValue("Pensionsfonds")]
        Pensionsfonds,
        [StringValue("Pensionskasse")]
        Pensionskasse,
        /// <summary>
        /// RiesterRenteBetrieblich (20) and RiesterRentePrivat (21) are neighbours; code that
        /// treats any Riester contract alike must test both values.
        /// </summary>
        [StringValue("Riesterrente (betrieblich)")]
        RiesterRenteBetrieblich,
        [StringValue("Riesterrente (privat)")]
        RiesterRentePrivat,
        [StringValue("Unterstützungskasse")]
        UKasse,
        [StringValue("Zusatzversorgung Öffentlicher Dienst")]
        ZusatzversorgungOeffentlicherDienst,
        [StringValue("Zusatzversorgung Öffentlicher Dienst (Nachgelagert Besteuert))")]
        ZusatzversorgungOeffentlicherDienstNachgelagerteBesteuerung,
        [StringValue("Lebensversicherung (Kapitalgebunden)")]
        LebensversicherungKapitalgebunden,
        [StringValue("Lebensversicherung (Fondsgebunden)")]
        LebensversicherungFondsgebunden,
        [StringValue("Private Rentenversicherung (Kapitalgebunden)")]
        PrivateRentenversicherung,
        /// <summary>
        /// Each KW member takes the next number after its base member, giving 27/28 and 29/30, and
        /// its label only adds "mit Kapitalwahlrecht".
        /// </summary>
        [StringValue("Private Rentenversicherung (Kapitalgebunden) mit Kapitalwahlrecht")]
        PrivateRentenversicherungKW,
        [StringValue("Private Rentenversicherung (fondsgebunden)")]
        PrivateRentenversicherungFondsgebunden,
        [StringValue("Private Rentenversicherung (fondsgebunden) mit Kapitalwahlrecht")]
        PrivateRentenversicherungFondsgebundenKW,
        [StringValue("Rentenfonds")]
        Rentenfonds,
        [StringValue("Aktienfonds")]
        Aktienfonds,
        [StringValue("Abfindung")]
        Abfindung,
        [StringValue("Erbschaft")]
        Erbschaft,
        [StringValue("Aktien")]
        Aktien,
        [StringValue("Edelmetallfonds")]
        Edelmetallfonds,
        [StringValue("Festgeld")]
        Festgeld,
        [StringValue("Girokonto (Guthabenkonto)")]
        Girokonto,
        [StringValue("Geldmarktfonds")]
        Geldmarktfonds,
        /// <summary>
        /// The enum has no Flags attribute and its values are sequential, so
        /// ImmobilieImmobilienbeteiligung (41) is a choice of its own, not a mix of Immobilie (40)
        /// and Immobilienbeteiligung (42); 40 | 42 would just give 42.
        /// </summary>
        [StringValue("Immobilie")]
        Immobilie,
        [StringValue("Immobilie, Immobilienbeteiligung")]
        ImmobilieImmobilienbeteiligung,
        [StringValue("Immobilienbeteiligung")]
        Immobilienbeteiligung,
        [StringValue("Immobilienfonds (geschlossen)")]
        ImmobilienfondsGeschlossen,
        [StringValue("Immobilienfonds (offen)")]
        ImmobilienfondsOffen,
        [StringValue("Mischfonds")]
        Mischfonds,
        [StringValue("physische Edelmetalle")]
        PhysischeEdelmetalle,
        [StringValue("Private Equity")]
        PrivateEquity,
        [StringValue("Rohstofffonds")]
        Rohstofffonds,
        [StringValue("Rohstoffzertifikat")]
        Rohstoffzertifikat,
        [StringValue("Schiffsbeteiligung")]
        Schiffsbeteiligung,
        [StringValue("Sichteinlagen")]
        Sichteinlagen,
        [StringValue("Staats- / Länderanleihe")]
        StaatsLaenderanleihe,
        [StringValue("Stiftung")]
        Stiftung,
        /// <summary>
        /// Sonstige (54) is neither Sonstiges (73) nor SonstigeGeldanlage (80); the names differ
        /// only by a letter or a suffix, yet each is a separate number.
        /// </summary>
        [StringValue("Sonstige")]
        Sonstige,
        [StringValue("Termingeld")]
        Termingeld,
        [StringValue("Unternehmensanleihe")]
        Unternehmensanleihe,
        [StringValue("Unternehmensbeteiligung")]
        Unternehmensbeteiligung,
        [StringValue("Miet- und Pachteinkünfte")]
        Miet_und_Pachteinkuenfte,
        [StringValue("Vermögensverwaltung")]
        Vermoegensverwaltung,
        [StringValue("Wertpapierdepot")]
        Wertpapierdepot,
        [StringValue("Zertifikat auf Aktien oder Aktienindizes")]
        ZertifikatAufAktienOderAktienindizes,
        [StringValue("Investment Auszahlplan")]
        InvestmentAuszahlplan,
        [StringValue("Bausparvertrag")]
        Bausparvertrag,
        /// <summary>
        /// Sparplan (64) and Fondssparplan (65) sit next to each other but are distinct values, as
        /// is ETF_Sparplan at 93 further down.
        /// </summary>
        [StringValue("Sparplan")]
        Sparplan,
        [StringValue("Fondssparplan")]
        Fondssparplan,
        [StringValue("Sparbuch")]
        Sparbuch,
        [StringValue("Tagesgeld")]
        Tagesgeld, 
        [StringValue("Sonstige Beteiligung")]
        SonstigeBeteiligung,
        /// <summary>
        /// Lower-case undefiniert opens the group of physical assets; it is not the default 0
        /// value.
        /// </summary>
        [StringValue("bitte auswählen")]
        undefiniert,
        /// <summary>
        /// KFZ gets 70, directly after undefiniert at 69.
        /// </summary>
        [StringValue("KFZ")]
        KFZ,
        [StringValue("Kunst")]
        Kunst,
        [StringValue("Schmuck")]
        Schmuck,
        [StringValue("Sonstiges")]
        Sonstiges,
        [StringValue("Wasserfahrzeug")]
        Wasserfahrzeug,
        [StringValue("Luftfahrzeug")]
        Luftfahrzeug,
        [StringValue("Pferd")]
        Pferd,
        [StringValue("Hund")]
        Hund,
        [StringValue("Sonstiges Landfahrzeug")]
        SonstigesLandfahrzeug,
        /// <summary>
        /// Sammlungen is 79, the last entry between undefiniert and SonstigeGeldanlage (80).
        /// </summary>
        [StringValue("Sammlung (en)")]
        Sammlungen,
        /// <summary>
        /// SonstigeGeldanlage closes the original members; new members go after the last one,
        /// which keeps all existing numbers unchanged.
        /// </summary>
        [StringValue("Sonstige Geldanlage")]
        SonstigeGeldanlage,
        // Appended in session 3 for the names other screens use and no member above means (the
        // names that do have one point at it). Appended only, so stored numbers keep their meaning.
        [StringValue("Private Rente (UFA)")]
        PrivateRenteUfa,
        /// <summary>
        /// The three private pension entries take 81, 82 and 83 in the order Ufa, GF, NonUfa.
        /// </summary>
        [StringValue("Private Rente (GF)")]
        PrivateRenteGF,
        [StringValue("Private Rente (Non-UFA)")]
        PrivateRenteNonUfa,
        [StringValue("Investmentfonds")]
        Investmentfonds,
        [StringValue("Risikolebensversicherung")]
        Risikolebensversicherung,
        [StringValue("Altersvorsorgevertrag")]
        Altersvorsorgevertrag,
        /// <summary>
        /// FondsgebundeneRentenversicherung (87) and PrivateRentenversicherungFondsgebunden (29)
        /// are separate values that never compare equal, so code treating them alike must test
        /// both.
        /// </summary>
        [StringValue("Fondsgebundene Rentenversicherung")]
        FondsgebundeneRentenversicherung,
        [StringValue("Berufsunfähigkeitsrente")]
        Berufsunfaehigkeitsrente,
        [StringValue("Rücklage")]
        Ruecklage,
        [StringValue("Kapitalanlage")]
        Kapitalanlage,
        [StringValue("Geschlossener Fonds")]
        Geschlossener_Fonds,
        [StringValue("Dividendenausschüttung")]
        Dividendenausschuettung,
        [StringValue("ETF-Sparplan")]
        ETF_Sparplan,
        [StringValue("ETF-Fonds")]
        ETF_Fonds,
        [StringValue("Wertsicherung")]
        Wertsicherung,
        [StringValue("Einzelventures")]
        Einzelventures,
        /// <summary>
        /// Anwaltliche_Beratung through Steuerliche_Beratung take 97 to 99, and the three makler
        /// entries take 100 to 102.
        /// </summary>
        [StringValue("Anwaltliche Beratung")]
        Anwaltliche_Beratung,
        [StringValue("Ärztliche Beratung")]
        Arztliche_Beratung,
        [StringValue("Steuerliche Beratung")]
        Steuerliche_Beratung,
        [StringValue("Immobilienmakler")]
        Immobilienmakler,
        [StringValue("Versicherungsmakler")]
        Versicherungsmakler,
        [StringValue("Finanzmakler")]
        Finanzmakler,
        [StringValue("Nah- und haushaltsnahe Dienstleistungen")]
        NahUndHaushaltsnahe_Dienstleistungen,
        [StringValue("Einzelunternehmen")]
        Einzelunternehmen,
        [StringValue("Weiteres")]
        Weiteres,
        /// <summary>
        /// bAVeSA is 106; the next three members, 107 to 109, carry labels for Basis-Basis, a total
        /// of all provisions and non-subsidised provision.
        /// </summary>
        [StringValue("bAV (eSA)")]
        bAVeSA,
        [StringValue("Basis-Basis")]
        BasisBasis,
        [StringValue("Vorsorgen gesamt")]
        VorsorgenGesamt,
        [StringValue("Vorsorge nicht gefördert")]
        VorsorgeNichtGefordert,
        [StringValue("Versorgung bei BU / Unfalltod (BBV)")]
        versorgungbeiBUUnfalltodBBV,
        [StringValue("Vermögenswirksame Leistungen")]
        VermoegenswirksameLeistungen,
        /// <summary>
        /// sonstigeLvVersicherung is 112, the highest value, so a member appended after it would
        /// get 113. Casting an int outside 0 to 112 to eVorsorgeart still succeeds without an
        /// exception and yields an unnamed value, for which Enum.IsDefined returns false.
        /// </summary>
        [StringValue("sonstige LV-Versicherung")]
        sonstigeLvVersicherung
    }
}
