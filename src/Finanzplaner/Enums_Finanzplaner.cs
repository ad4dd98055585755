/*
 * Declares the option sets of the Finanzplaner namespace: advice waiver, calculator type,
 * calculation mode, occupational features and groups, civil-servant pay grades, orders, stages and
 * tables, special activities, participation kinds and Bezugsart. Every member has an explicit int
 * value, so reordering or inserting lines never silently renumbers the others. All members except
 * the one in eBesoldungstabellenAllUsedForCodeGen carry a Finanzplaner.Allgemein.StringValue
 * attribute with a German text that often differs from the identifier. The pay-grade types
 * overlap: eBesoldungsgruppenAll holds full labels such as "A 12a", while eBesoldungsordnung and
 * eBesoldungsgruppenShort hold texts that equal the leading and trailing parts of those labels.
 */
namespace Finanzplaner
{
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft Beratungsverzicht verwendet wird.
    /// </summary>
    public enum eBeratungsverzicht
    {
        
        /// <summary>
        /// The value 0 is the default of this type, so an unset field reads as jaMitDoku, not nein.
        /// The two "Ja" members differ only in the documentation clause of their text. nein is the
        /// only member whose text declines advice.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Ja, Dokumentation gewünscht")]
        jaMitDoku = 0,
        
        [Finanzplaner.Allgemein.StringValue("Ja, keine Dokumentation gewünscht")]
        jaOhneDoku = 1,
        
        [Finanzplaner.Allgemein.StringValue("Nein, keine Beratung gewünscht")]
        nein = 2,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft BerechnungsTypMultitool verwendet wird.
    /// </summary>
    public enum eBerechnungsTypMultitool
    {
        
        /// <summary>
        /// Eleven members with consecutive values from 0 to 10. Each names one quantity, and the
        /// attribute text equals the identifier except for Kapitalbedarf and Kapitalentnahme. An
        /// unset value is Ablaufleistung, because 0 is the default.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Ablaufleistung")]
        Ablaufleistung = 0,
        
        [Finanzplaner.Allgemein.StringValue("Rendite")]
        Rendite = 1,
        
        [Finanzplaner.Allgemein.StringValue("Sparrate")]
        Sparrate = 2,
        
        [Finanzplaner.Allgemein.StringValue("Einmalanlage")]
        Einmalanlage = 3,
        
        [Finanzplaner.Allgemein.StringValue("Anspardauer")]
        Anspardauer = 4,
        
        /// <summary>
        /// Unlike most of its siblings, this text adds a parenthetical to the identifier. Code that
        /// compares the attribute text with the identifier will not match here.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Kapitalbedarf (Rentenbarwert)")]
        Kapitalbedarf = 5,
        
        /// <summary>
        /// The identifier says Kapitalentnahme but the attribute text says "Kapitalverrentung".
        /// ToString() yields "Kapitalentnahme", while a lookup through the StringValue attribute
        /// yields "Kapitalverrentung", so the two must not be used interchangeably as keys.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Kapitalverrentung")]
        Kapitalentnahme = 6,
        
        [Finanzplaner.Allgemein.StringValue("Zinsentnahme")]
        Zinsentnahme = 7,
        
        [Finanzplaner.Allgemein.StringValue("Kapitalverlauf")]
        Kapitalverlauf = 8,
        
        [Finanzplaner.Allgemein.StringValue("Inflationsverlust")]
        Inflationsverlust = 9,
        
        [Finanzplaner.Allgemein.StringValue("Inflationsausgleich")]
        Inflationsausgleich = 10,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft Berechnungsmodus verwendet wird.
    /// </summary>
    public enum eBerechnungsmodus
    {
        
        /// <summary>
        /// Values run from 0 to 5, and IstStand, at 0, is the default of an unset field. The member
        /// summaries further down describe only the modes from Alle onward.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Ist-Stand")]
        IstStand = 0,
        
        /// <summary>
        /// The identifier NachAenderung and the text "nach Vorschlägen" share no wording. Searching
        /// for the visible text will not find the member name.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("nach Vorschlägen")]
        NachAenderung = 1,
        
        /// <summary>
        /// Mit allen Verträgen, den bestehenden und den vorgeschlagenen (Druck).
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("alle Verträge")]
        Alle = 2,
        
        /// <summary>
        /// Mit den privaten Verträgen, bestehenden und vorgeschlagenen (Rechner-Ansicht).
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("mit privaten Verträgen")]
        Private = 3,
        
        /// <summary>
        /// Lineare Darstellung (ohne Anpassungen im Zeitverlauf).
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("linear")]
        Linear = 4,
        
        /// <summary>
        /// Für die Auswertung (Prognose mit allen Verträgen).
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Auswertung")]
        Auswertung = 5,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft BeruflicheBesonderheit verwendet wird.
    /// </summary>
    public enum eBeruflicheBesonderheit
    {
        
        /// <summary>
        /// Twelve members with consecutive values from 0 to 11. ohneBesonderheit is 0, so an unset
        /// value means no special feature.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("ohne Besonderheit")]
        ohneBesonderheit = 0,
        
        [Finanzplaner.Allgemein.StringValue("Schichtarbeit")]
        Schichtarbeit = 1,
        
        [Finanzplaner.Allgemein.StringValue("Akkordarbeit")]
        Akkordarbeit = 2,
        
        /// <summary>
        /// The value 3 happens to equal Schichtarbeit | Akkordarbeit (1 | 2), but the type has no
        /// Flags attribute and the values continue sequentially. Bitwise combinations of other
        /// members therefore land on unrelated members: Schichtarbeit | Zeitarbeit is 1 | 4 = 5,
        /// which is Leiharbeit. Only this one combination has its own member.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Akkord- und Schichtarbeit")]
        AkkordarbeitUndSchichtarbeit = 3,
        
        [Finanzplaner.Allgemein.StringValue("Zeitarbeit")]
        Zeitarbeit = 4,
        
        [Finanzplaner.Allgemein.StringValue("Leiharbeit")]
        Leiharbeit = 5,
        
        [Finanzplaner.Allgemein.StringValue("befristet angestellt")]
        befristetAngestellt = 6,
        
        /// <summary>
        /// The identifier uses umlauts, which C# allows, and its text differs from it only in
        /// spacing and case. Code that builds identifiers from such texts has to keep the umlauts.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("geringfügig beschäftigt")]
        geringfügigBeschäftigt = 7,
        
        /// <summary>
        /// The text here names a managing partner as an occupational feature. The separate
        /// occupation members Gesellschafter and Gesellschafter_mit_bAV in eBerufsgruppe carry
        /// different texts ("GGF …"), so the two types do not share a label.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Gesellschaftender Geschäftsführer")]
        GesellschaftenderGeschäftsführer = 8,
        
        [Finanzplaner.Allgemein.StringValue("Berufseinsteiger")]
        Berufseinsteiger = 9,
        
        [Finanzplaner.Allgemein.StringValue("Saisonarbeiter")]
        Saisonarbeiter = 10,
        
        [Finanzplaner.Allgemein.StringValue("Teilzeit")]
        Teilzeit = 11,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft Berufsgruppe verwendet wird.
    /// </summary>
    public enum eBerufsgruppe
    {
        
        /// <summary>
        /// Thirty-eight members with consecutive values from 0 to 37, with keineAngabe at 0 as the
        /// default. keineAngabe ("keine Angabe") is distinct from Keine (26, "nicht Erwerbstätig").
        /// An unset group therefore means no information, not no employment.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("keine Angabe")]
        keineAngabe = 0,
        
        [Finanzplaner.Allgemein.StringValue("Angestellter im öffentlichen Dienst")]
        AngestellterOeffentlichenDienst = 1,
        
        [Finanzplaner.Allgemein.StringValue("Angestellter")]
        Angestellter = 2,
        
        [Finanzplaner.Allgemein.StringValue("Arbeitnehmer (Kammerberuf)")]
        Arbeitnehmer_Kammerberuf = 3,
        
        [Finanzplaner.Allgemein.StringValue("Arbeiter")]
        Arbeiter = 4,
        
        [Finanzplaner.Allgemein.StringValue("Beirat")]
        Beirat = 5,
        
        [Finanzplaner.Allgemein.StringValue("Auszubildender")]
        Auszubildender = 6,
        
        [Finanzplaner.Allgemein.StringValue("Beamter")]
        Beamter = 7,
        
        [Finanzplaner.Allgemein.StringValue("Aufsichtsrat")]
        Aufsichtsrat = 8,
        
        [Finanzplaner.Allgemein.StringValue("Selbstständiger")]
        Selbstaendiger = 9,
        
        /// <summary>
        /// The "RV-pfl." variants sit directly after their base member, one value higher:
        /// Selbstaendiger 9/10, Freiberufler 11/12 and Minijobber 16/17. Adding 1 to the base value
        /// gives the variant, but nothing in the type enforces this pairing.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Selbstständiger (RV-pfl.)")]
        Selbstaendiger_RVPflichtig = 10,
        
        [Finanzplaner.Allgemein.StringValue("Freiberufler")]
        Freiberufler = 11,
        
        [Finanzplaner.Allgemein.StringValue("Freiberufler (RV-pfl.)")]
        Freiberufler_RVPflichtig = 12,
        
        [Finanzplaner.Allgemein.StringValue("Fremd-Geschäftsführer")]
        Fremdgeschaeftsfuehrer = 13,
        
        /// <summary>
        /// The identifier Gesellschafter does not reflect its text "GGF (SV-frei) ohne bAV". The
        /// matching variant with bAV is the next value, 15.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("GGF (SV-frei) ohne bAV")]
        Gesellschafter = 14,
        
        [Finanzplaner.Allgemein.StringValue("GGF (SV-frei) mit bAV")]
        Gesellschafter_mit_bAV = 15,
        
        [Finanzplaner.Allgemein.StringValue("Minijobber")]
        Minijobber = 16,
        
        [Finanzplaner.Allgemein.StringValue("Minijobber (RV-pflichtig)")]
        MinijobberRVpflichtig = 17,
        
        [Finanzplaner.Allgemein.StringValue("Rentner")]
        Rentner = 18,
        
        [Finanzplaner.Allgemein.StringValue("Richter")]
        Richter = 19,
        
        [Finanzplaner.Allgemein.StringValue("Staatsanwalt")]
        Staatsanwalt = 20,
        
        [Finanzplaner.Allgemein.StringValue("Pensionär")]
        Pensionaer = 21,
        
        [Finanzplaner.Allgemein.StringValue("Schüler")]
        Schueler = 22,
        
        [Finanzplaner.Allgemein.StringValue("Soldat auf Zeit")]
        Soldat_auf_Zeit = 23,
        
        [Finanzplaner.Allgemein.StringValue("Berufssoldat")]
        Berufssoldat = 24,
        
        [Finanzplaner.Allgemein.StringValue("Vorstand")]
        Vorstand = 25,
        
        /// <summary>
        /// The identifier Keine carries the text "nicht Erwerbstätig". It is not the "no
        /// information" option, which is keineAngabe at 0.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("nicht Erwerbstätig")]
        Keine = 26,
        
        [Finanzplaner.Allgemein.StringValue("Privatier")]
        Privatier = 27,
        
        [Finanzplaner.Allgemein.StringValue("Student")]
        Student = 28,
        
        [Finanzplaner.Allgemein.StringValue("Bezieher einer BU/EM-Rente")]
        BezieherEinerBUEM_Rente = 29,
        
        [Finanzplaner.Allgemein.StringValue("Bezieher einer Dienstunfähigkeitsrente")]
        BezieherEinerDienstunfaehigkeitsrente = 30,
        
        [Finanzplaner.Allgemein.StringValue("Bundesfreiwilligendienst")]
        Bundesfreiwilligendienst = 31,
        
        [Finanzplaner.Allgemein.StringValue("Bezieher einer Pflegerente")]
        BezieherEinerPflegerenten = 32,
        
        [Finanzplaner.Allgemein.StringValue("Hausfrau/Hausmann")]
        HausfrauHausmann = 33,
        
        [Finanzplaner.Allgemein.StringValue("Arbeitslos")]
        Arbeitslos = 34,
        
        [Finanzplaner.Allgemein.StringValue("Bezieher einer Witwen-/Waisenrente")]
        BezieherEinerWitwenWaisenrente = 35,
        
        [Finanzplaner.Allgemein.StringValue("Bezieher einer weiteren dauerhaften Rente")]
        BezieherEinerWeiterenDauerhaftenRente = 36,

        /// <summary>
        /// Landwirt (landwirtschaftliche Unfall- und Alterssicherung)
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Landwirt")]
        Landwirt = 37,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft Besoldungsgruppe (AlleGruppen) verwendet wird.
    /// </summary>
    public enum eBesoldungsgruppenAll
    {
        
        /// <summary>
        /// Sixty-seven members with values from 0 to 66. Each text is an order prefix, a space and
        /// a grade, e.g. "A 12a" or "AW A 13Z". The prefixes match texts of eBesoldungsordnung and
        /// the grades match texts of eBesoldungsgruppenShort. The default, 0, is A1.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("A 1")]
        A1 = 0,
        
        [Finanzplaner.Allgemein.StringValue("A 2")]
        A2 = 1,
        
        [Finanzplaner.Allgemein.StringValue("A 3")]
        A3 = 2,
        
        [Finanzplaner.Allgemein.StringValue("A 4")]
        A4 = 3,
        
        [Finanzplaner.Allgemein.StringValue("A 5")]
        A5 = 4,
        
        [Finanzplaner.Allgemein.StringValue("A 6")]
        A6 = 5,
        
        [Finanzplaner.Allgemein.StringValue("A 7")]
        A7 = 6,
        
        [Finanzplaner.Allgemein.StringValue("A 8")]
        A8 = 7,
        
        [Finanzplaner.Allgemein.StringValue("A 9")]
        A9 = 8,
        
        [Finanzplaner.Allgemein.StringValue("A 10")]
        A10 = 9,
        
        [Finanzplaner.Allgemein.StringValue("A 11")]
        A11 = 10,
        
        [Finanzplaner.Allgemein.StringValue("A 12")]
        A12 = 11,
        
        [Finanzplaner.Allgemein.StringValue("A 12a")]
        A12a = 12,
        
        [Finanzplaner.Allgemein.StringValue("A 13")]
        A13 = 13,
        
        [Finanzplaner.Allgemein.StringValue("A 13R")]
        A13R = 14,
        
        [Finanzplaner.Allgemein.StringValue("A 14")]
        A14 = 15,
        
        [Finanzplaner.Allgemein.StringValue("A 15")]
        A15 = 16,
        
        [Finanzplaner.Allgemein.StringValue("A 16")]
        A16 = 17,
        
        /// <summary>
        /// The AW block runs from 18 to 35 and mixes "AW A n", "AW R 1" and "AW xD" texts. Its
        /// identifiers drop the spaces, so "AW A 5" becomes AWA5.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("AW A 5")]
        AWA5 = 18,
        
        [Finanzplaner.Allgemein.StringValue("AW A 6")]
        AWA6 = 19,
        
        [Finanzplaner.Allgemein.StringValue("AW A 7")]
        AWA7 = 20,
        
        [Finanzplaner.Allgemein.StringValue("AW A 8")]
        AWA8 = 21,
        
        [Finanzplaner.Allgemein.StringValue("AW A 9")]
        AWA9 = 22,
        
        [Finanzplaner.Allgemein.StringValue("AW A 10")]
        AWA10 = 23,
        
        [Finanzplaner.Allgemein.StringValue("AW A 11")]
        AWA11 = 24,
        
        [Finanzplaner.Allgemein.StringValue("AW A 12")]
        AWA12 = 25,
        
        [Finanzplaner.Allgemein.StringValue("AW A 13")]
        AWA13 = 26,
        
        [Finanzplaner.Allgemein.StringValue("AW A 13Z")]
        AWA13Z = 27,
        
        /// <summary>
        /// AW R 1 takes value 28, between AWA13Z (27) and AWA2 (29). AWA2 to AWA4 (29–31) therefore
        /// follow AWA13 numerically. Comparing values does not order the AW A grades by grade
        /// number, e.g. AWA2 (29) &gt; AWA13 (26).
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("AW R 1")]
        AWR1 = 28,
        
        [Finanzplaner.Allgemein.StringValue("AW A 2")]
        AWA2 = 29,
        
        [Finanzplaner.Allgemein.StringValue("AW A 3")]
        AWA3 = 30,
        
        [Finanzplaner.Allgemein.StringValue("AW A 4")]
        AWA4 = 31,
        
        /// <summary>
        /// These four texts have no number; "AW eD" is the prefix "AW" plus the grade "eD". Their
        /// grade parts appear as eD, mD, gD and hD in eBesoldungsgruppenShort.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("AW eD")]
        AWeD = 32,
        
        [Finanzplaner.Allgemein.StringValue("AW mD")]
        AWmD = 33,
        
        [Finanzplaner.Allgemein.StringValue("AW gD")]
        AWgD = 34,
        
        [Finanzplaner.Allgemein.StringValue("AW hD")]
        AWhD = 35,
        
        [Finanzplaner.Allgemein.StringValue("B 1")]
        B1 = 36,
        
        [Finanzplaner.Allgemein.StringValue("B 2")]
        B2 = 37,
        
        [Finanzplaner.Allgemein.StringValue("B 3")]
        B3 = 38,
        
        [Finanzplaner.Allgemein.StringValue("B 4")]
        B4 = 39,
        
        [Finanzplaner.Allgemein.StringValue("B 5")]
        B5 = 40,
        
        [Finanzplaner.Allgemein.StringValue("B 6")]
        B6 = 41,
        
        [Finanzplaner.Allgemein.StringValue("B 7")]
        B7 = 42,
        
        [Finanzplaner.Allgemein.StringValue("B 8")]
        B8 = 43,
        
        [Finanzplaner.Allgemein.StringValue("B 9")]
        B9 = 44,
        
        [Finanzplaner.Allgemein.StringValue("B 10")]
        B10 = 45,
        
        [Finanzplaner.Allgemein.StringValue("B 11")]
        B11 = 46,
        
        [Finanzplaner.Allgemein.StringValue("C 1")]
        C1 = 47,
        
        [Finanzplaner.Allgemein.StringValue("C 2")]
        C2 = 48,
        
        [Finanzplaner.Allgemein.StringValue("C 3")]
        C3 = 49,
        
        [Finanzplaner.Allgemein.StringValue("C 4")]
        C4 = 50,
        
        [Finanzplaner.Allgemein.StringValue("R 1")]
        R1 = 51,
        
        [Finanzplaner.Allgemein.StringValue("R 2")]
        R2 = 52,
        
        [Finanzplaner.Allgemein.StringValue("R 3")]
        R3 = 53,
        
        [Finanzplaner.Allgemein.StringValue("R 4")]
        R4 = 54,
        
        [Finanzplaner.Allgemein.StringValue("R 5")]
        R5 = 55,
        
        [Finanzplaner.Allgemein.StringValue("R 6")]
        R6 = 56,
        
        [Finanzplaner.Allgemein.StringValue("R 7")]
        R7 = 57,
        
        [Finanzplaner.Allgemein.StringValue("R 8")]
        R8 = 58,
        
        [Finanzplaner.Allgemein.StringValue("R 9")]
        R9 = 59,
        
        [Finanzplaner.Allgemein.StringValue("R 10")]
        R10 = 60,
        
        /// <summary>
        /// The W block alternates plain and L grades: W 1 (61), W L1 (62), W 2 (63), W L2 (64), W 3
        /// (65), W L3 (66). eBesoldungsgruppenShort uses the same interleaving for its first six
        /// members.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("W 1")]
        W1 = 61,
        
        [Finanzplaner.Allgemein.StringValue("W L1")]
        WL1 = 62,
        
        [Finanzplaner.Allgemein.StringValue("W 2")]
        W2 = 63,
        
        [Finanzplaner.Allgemein.StringValue("W L2")]
        WL2 = 64,
        
        [Finanzplaner.Allgemein.StringValue("W 3")]
        W3 = 65,
        
        [Finanzplaner.Allgemein.StringValue("W L3")]
        WL3 = 66,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft Besoldungsgruppe (ShortStrings) verwendet wird.
    /// </summary>
    public enum eBesoldungsgruppenShort
    {
        
        /// <summary>
        /// Each text equals the grade part of labels in eBesoldungsgruppenAll without the order
        /// prefix. For example, "A 12a" ends in "12a" (DUMMY_12a = 15) and "W L2" ends in "L2"
        /// (DUMMY_L2 = 3). Identifiers keep the DUMMY_ prefix, and the values are positions in this
        /// list, not grade numbers: "4" has value 6.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("1")]
        DUMMY_1 = 0,
        
        [Finanzplaner.Allgemein.StringValue("L1")]
        DUMMY_L1 = 1,
        
        [Finanzplaner.Allgemein.StringValue("2")]
        DUMMY_2 = 2,
        
        [Finanzplaner.Allgemein.StringValue("L2")]
        DUMMY_L2 = 3,
        
        [Finanzplaner.Allgemein.StringValue("3")]
        DUMMY_3 = 4,
        
        [Finanzplaner.Allgemein.StringValue("L3")]
        DUMMY_L3 = 5,
        
        [Finanzplaner.Allgemein.StringValue("4")]
        DUMMY_4 = 6,
        
        [Finanzplaner.Allgemein.StringValue("5")]
        DUMMY_5 = 7,
        
        [Finanzplaner.Allgemein.StringValue("6")]
        DUMMY_6 = 8,
        
        [Finanzplaner.Allgemein.StringValue("7")]
        DUMMY_7 = 9,
        
        [Finanzplaner.Allgemein.StringValue("8")]
        DUMMY_8 = 10,
        
        [Finanzplaner.Allgemein.StringValue("9")]
        DUMMY_9 = 11,
        
        [Finanzplaner.Allgemein.StringValue("10")]
        DUMMY_10 = 12,
        
        [Finanzplaner.Allgemein.StringValue("11")]
        DUMMY_11 = 13,
        
        [Finanzplaner.Allgemein.StringValue("12")]
        DUMMY_12 = 14,
        
        [Finanzplaner.Allgemein.StringValue("12a")]
        DUMMY_12a = 15,
        
        [Finanzplaner.Allgemein.StringValue("13")]
        DUMMY_13 = 16,
        
        [Finanzplaner.Allgemein.StringValue("13R")]
        DUMMY_13R = 17,
        
        /// <summary>
        /// "13Z" occurs only as the grade of "AW A 13Z" in eBesoldungsgruppenAll, while "13R"
        /// belongs to "A 13R". These are two distinct members here, next to plain "13".
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("13Z")]
        DUMMY_13Z = 18,
        
        [Finanzplaner.Allgemein.StringValue("14")]
        DUMMY_14 = 19,
        
        [Finanzplaner.Allgemein.StringValue("15")]
        DUMMY_15 = 20,
        
        [Finanzplaner.Allgemein.StringValue("16")]
        DUMMY_16 = 21,
        
        [Finanzplaner.Allgemein.StringValue("eD")]
        DUMMY_eD = 22,
        
        [Finanzplaner.Allgemein.StringValue("mD")]
        DUMMY_mD = 23,
        
        [Finanzplaner.Allgemein.StringValue("gD")]
        DUMMY_gD = 24,
        
        [Finanzplaner.Allgemein.StringValue("hD")]
        DUMMY_hD = 25,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft Besoldungsordnung verwendet wird.
    /// </summary>
    public enum eBesoldungsordnung
    {
        
        /// <summary>
        /// Values 0 to 7 hold the order prefixes that start the labels of eBesoldungsgruppenAll.
        /// The texts overlap as prefixes: "A", "AW" and "AW A" all begin the label "AW A 5", so a
        /// text prefix alone does not single out one member. The default, 0, is A.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("A")]
        A = 0,
        
        [Finanzplaner.Allgemein.StringValue("B")]
        B = 1,
        
        [Finanzplaner.Allgemein.StringValue("C")]
        C = 2,
        
        [Finanzplaner.Allgemein.StringValue("R")]
        R = 3,
        
        [Finanzplaner.Allgemein.StringValue("W")]
        W = 4,
        
        [Finanzplaner.Allgemein.StringValue("AW")]
        AW = 5,
        
        [Finanzplaner.Allgemein.StringValue("AW A")]
        AW_A = 6,
        
        [Finanzplaner.Allgemein.StringValue("AW R")]
        AW_R = 7,

        /// <summary>
        /// Bund, Land_Kommune and Soldat name the employer's pay scale of a civil servant or
        /// soldier (Gehaltsangaben.Besoldungsordnung); the Pensionsrechner opens the pay tables by them.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Bund")]
        Bund = 8,

        /// <summary>
        /// The text uses a slash while the identifier uses an underscore. None of the texts for
        /// values 8 to 10 begins any label in eBesoldungsgruppenAll.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Land/Kommune")]
        Land_Kommune = 9,

        [Finanzplaner.Allgemein.StringValue("Soldat")]
        Soldat = 10,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft Besoldungsstufe verwendet wird.
    /// </summary>
    public enum eBesoldungsstufen
    {
        
        /// <summary>
        /// Values start at 1 and equal the stage number, so casting an int stage of 7 gives Stufe7
        /// directly. The type's default, 0, is no named member. Casting 0 or anything above 15 also
        /// yields an unnamed value without an exception, because C# does not check enum casts.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("1")]
        Stufe1 = 1,
        
        [Finanzplaner.Allgemein.StringValue("2")]
        Stufe2 = 2,
        
        [Finanzplaner.Allgemein.StringValue("3")]
        Stufe3 = 3,
        
        [Finanzplaner.Allgemein.StringValue("4")]
        Stufe4 = 4,
        
        [Finanzplaner.Allgemein.StringValue("5")]
        Stufe5 = 5,
        
        [Finanzplaner.Allgemein.StringValue("6")]
        Stufe6 = 6,
        
        [Finanzplaner.Allgemein.StringValue("7")]
        Stufe7 = 7,
        
        [Finanzplaner.Allgemein.StringValue("8")]
        Stufe8 = 8,
        
        [Finanzplaner.Allgemein.StringValue("9")]
        Stufe9 = 9,
        
        [Finanzplaner.Allgemein.StringValue("10")]
        Stufe10 = 10,
        
        [Finanzplaner.Allgemein.StringValue("11")]
        Stufe11 = 11,
        
        [Finanzplaner.Allgemein.StringValue("12")]
        Stufe12 = 12,
        
        [Finanzplaner.Allgemein.StringValue("13")]
        Stufe13 = 13,
        
        [Finanzplaner.Allgemein.StringValue("14")]
        Stufe14 = 14,
        
        [Finanzplaner.Allgemein.StringValue("15")]
        Stufe15 = 15,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft BesoldungsTabelleAll verwendet wird.
    /// </summary>
    public enum eBesoldungstabellenAll
    {
        
        /// <summary>
        /// Tables are listed newest first, so 0 and the type's default is Tabelle2025, and the
        /// value grows as tables get older. Adding a newer table while keeping this order means
        /// either a value outside the sequence or renumbering every member. Renumbering changes
        /// which member each existing integer maps to.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("2025")]
        Tabelle2025 = 0,
        
        [Finanzplaner.Allgemein.StringValue("2024b")]
        Tabelle2024b = 1,
        
        [Finanzplaner.Allgemein.StringValue("2024a")]
        Tabelle2024a = 2,
        
        [Finanzplaner.Allgemein.StringValue("2024")]
        Tabelle2024 = 3,
        
        /// <summary>
        /// A text is a year with an optional letter suffix. Within one year, lettered tables come
        /// before the plain one and later letters before earlier ones. For example, 2024b = 1,
        /// 2024a = 2 and 2024 = 3, while 2023rw = 4 precedes 2023c = 5.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("2023rw")]
        Tabelle2023rw = 4,
        
        [Finanzplaner.Allgemein.StringValue("2023c")]
        Tabelle2023c = 5,
        
        [Finanzplaner.Allgemein.StringValue("2023b")]
        Tabelle2023b = 6,
        
        [Finanzplaner.Allgemein.StringValue("2023a")]
        Tabelle2023a = 7,
        
        [Finanzplaner.Allgemein.StringValue("2023")]
        Tabelle2023 = 8,
        
        [Finanzplaner.Allgemein.StringValue("2022rw")]
        Tabelle2022rw = 9,
        
        [Finanzplaner.Allgemein.StringValue("2022")]
        Tabelle2022 = 10,
        
        [Finanzplaner.Allgemein.StringValue("2021b")]
        Tabelle2021b = 11,
        
        [Finanzplaner.Allgemein.StringValue("2021a")]
        Tabelle2021a = 12,
        
        [Finanzplaner.Allgemein.StringValue("2021")]
        Tabelle2021 = 13,
        
        [Finanzplaner.Allgemein.StringValue("2020b")]
        Tabelle2020b = 14,
        
        [Finanzplaner.Allgemein.StringValue("2020a")]
        Tabelle2020a = 15,
        
        [Finanzplaner.Allgemein.StringValue("2020")]
        Tabelle2020 = 16,
        
        [Finanzplaner.Allgemein.StringValue("2019b")]
        Tabelle2019b = 17,
        
        [Finanzplaner.Allgemein.StringValue("2019a")]
        Tabelle2019a = 18,
        
        [Finanzplaner.Allgemein.StringValue("2019")]
        Tabelle2019 = 19,
        
        [Finanzplaner.Allgemein.StringValue("2018")]
        Tabelle2018 = 20,
        
        [Finanzplaner.Allgemein.StringValue("2017b")]
        Tabelle2017b = 21,
        
        [Finanzplaner.Allgemein.StringValue("2017a")]
        Tabelle2017a = 22,
        
        [Finanzplaner.Allgemein.StringValue("2017")]
        Tabelle2017 = 23,
        
        [Finanzplaner.Allgemein.StringValue("2016c")]
        Tabelle2016c = 24,
        
        [Finanzplaner.Allgemein.StringValue("2016b")]
        Tabelle2016b = 25,
        
        [Finanzplaner.Allgemein.StringValue("2016a")]
        Tabelle2016a = 26,
        
        [Finanzplaner.Allgemein.StringValue("2016")]
        Tabelle2016 = 27,
        
        [Finanzplaner.Allgemein.StringValue("2015d")]
        Tabelle2015d = 28,
        
        [Finanzplaner.Allgemein.StringValue("2015c")]
        Tabelle2015c = 29,
        
        [Finanzplaner.Allgemein.StringValue("2015b")]
        Tabelle2015b = 30,
        
        [Finanzplaner.Allgemein.StringValue("2015a")]
        Tabelle2015a = 31,
        
        [Finanzplaner.Allgemein.StringValue("2015")]
        Tabelle2015 = 32,
        
        [Finanzplaner.Allgemein.StringValue("2014c")]
        Tabelle2014c = 33,
        
        [Finanzplaner.Allgemein.StringValue("2014b")]
        Tabelle2014b = 34,
        
        [Finanzplaner.Allgemein.StringValue("2014a")]
        Tabelle2014a = 35,
        
        [Finanzplaner.Allgemein.StringValue("2014")]
        Tabelle2014 = 36,
        
        [Finanzplaner.Allgemein.StringValue("2013c")]
        Tabelle2013c = 37,
        
        [Finanzplaner.Allgemein.StringValue("2013b")]
        Tabelle2013b = 38,
        
        [Finanzplaner.Allgemein.StringValue("2013a")]
        Tabelle2013a = 39,
        
        [Finanzplaner.Allgemein.StringValue("2013")]
        Tabelle2013 = 40,
        
        [Finanzplaner.Allgemein.StringValue("2012b")]
        Tabelle2012b = 41,
        
        [Finanzplaner.Allgemein.StringValue("2012a")]
        Tabelle2012a = 42,
        
        [Finanzplaner.Allgemein.StringValue("2012")]
        Tabelle2012 = 43,
        
        [Finanzplaner.Allgemein.StringValue("2011b")]
        Tabelle2011b = 44,
        
        [Finanzplaner.Allgemein.StringValue("2011a")]
        Tabelle2011a = 45,
        
        [Finanzplaner.Allgemein.StringValue("2011")]
        Tabelle2011 = 46,
        
        [Finanzplaner.Allgemein.StringValue("2010b")]
        Tabelle2010b = 47,
        
        [Finanzplaner.Allgemein.StringValue("2010a")]
        Tabelle2010a = 48,
        
        [Finanzplaner.Allgemein.StringValue("2010")]
        Tabelle2010 = 49,
        
        [Finanzplaner.Allgemein.StringValue("2009b")]
        Tabelle2009b = 50,
        
        [Finanzplaner.Allgemein.StringValue("2009a")]
        Tabelle2009a = 51,
        
        [Finanzplaner.Allgemein.StringValue("2009")]
        Tabelle2009 = 52,
        
        [Finanzplaner.Allgemein.StringValue("2008b")]
        Tabelle2008b = 53,
        
        [Finanzplaner.Allgemein.StringValue("2008a")]
        Tabelle2008a = 54,
        
        [Finanzplaner.Allgemein.StringValue("2008")]
        Tabelle2008 = 55,
        
        [Finanzplaner.Allgemein.StringValue("2007")]
        Tabelle2007 = 56,
        
        [Finanzplaner.Allgemein.StringValue("2006")]
        Tabelle2006 = 57,
        
        [Finanzplaner.Allgemein.StringValue("2004b")]
        Tabelle2004b = 58,
        
        [Finanzplaner.Allgemein.StringValue("2004a")]
        Tabelle2004a = 59,
        
        [Finanzplaner.Allgemein.StringValue("2004")]
        Tabelle2004 = 60,
        
        [Finanzplaner.Allgemein.StringValue("2003")]
        Tabelle2003 = 61,
        
        /// <summary>
        /// Tabelle2002 has the highest value, 62, and is the oldest table in the list.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("2002")]
        Tabelle2002 = 62,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft BesoldungsTabelleAll verwendet wird.
    /// </summary>
    public enum eBesoldungstabellenAllUsedForCodeGen
    {
        
        /// <summary>
        /// This is the only member of the type, with value 0, so it is also the default. Unlike
        /// every member of eBesoldungstabellenAll, whose summary text this type shares, it has no
        /// StringValue attribute, so a text lookup on it has no attribute to read.
        /// </summary>
        FirstPlaceToBeReplaced = 0,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft BesondereTaetigkeit verwendet wird.
    /// </summary>
    public enum eBesondereTaetigkeit
    {
        
        /// <summary>
        /// No member stands for "none". The default, 0, is Ehrenamt, so an unset field of this type
        /// reads as Ehrenamt.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("Ehrenamt")]
        Ehrenamt = 0,
        
        [Finanzplaner.Allgemein.StringValue("Betriebsbeauftragter")]
        Betriebsbeauftragter = 1,
        
        [Finanzplaner.Allgemein.StringValue("Angestellter Arzt")]
        AngestellterArzt = 2,
        
        [Finanzplaner.Allgemein.StringValue("Syndikusanwalt")]
        Syndikusanwalt = 3,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft Beteiligungsart verwendet wird.
    /// </summary>
    public enum eBeteiligungsart
    {
        
        /// <summary>
        /// Nine members with values from 0 to 8. keineAngabe at 0 is the default of an unset
        /// participation.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("keine Angabe")]
        keineAngabe = 0,
        
        [Finanzplaner.Allgemein.StringValue("Immobilienbeteiligung")]
        Immobilienbeteiligung = 1,
        
        [Finanzplaner.Allgemein.StringValue("Schiffsbeteiligung")]
        Schiffsbeteiligung = 2,
        
        [Finanzplaner.Allgemein.StringValue("Unternehmensbeteiligung")]
        Unternehmensbeteiligung = 3,
        
        [Finanzplaner.Allgemein.StringValue("Sonstige Beteiligung")]
        SonstigeBeteiligung = 4,
        
        [Finanzplaner.Allgemein.StringValue("Private Equity")]
        PrivateEquity = 5,
        
        [Finanzplaner.Allgemein.StringValue("Containerbeteiligung")]
        Containerbeteiligung = 6,
        
        [Finanzplaner.Allgemein.StringValue("Photovoltaik")]
        Photovoltaik = 7,
        
        [Finanzplaner.Allgemein.StringValue("Windkraft")]
        Windkraft = 8,
    }
    
    /// <summary>
    /// Anonymer Enumerationstyp, der von der Eigenschaft Bezugsart verwendet wird.
    /// </summary>
    public enum eBezugsart
    {
        
        /// <summary>
        /// Most texts equal the identifier. The exceptions are P15, P25 and P30, whose texts
        /// contain a space ("P 15"), and kein, whose text is "nein". Code that matches texts
        /// against identifiers has to allow for both.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("E")]
        E = 0,
        
        [Finanzplaner.Allgemein.StringValue("F")]
        F = 1,
        
        [Finanzplaner.Allgemein.StringValue("L")]
        L = 2,
        
        [Finanzplaner.Allgemein.StringValue("H")]
        H = 3,
        
        [Finanzplaner.Allgemein.StringValue("J")]
        J = 4,
        
        [Finanzplaner.Allgemein.StringValue("P")]
        P = 5,
        
        [Finanzplaner.Allgemein.StringValue("P 15")]
        P15 = 6,
        
        [Finanzplaner.Allgemein.StringValue("P 25")]
        P25 = 7,
        
        [Finanzplaner.Allgemein.StringValue("P 30")]
        P30 = 8,
        
        [Finanzplaner.Allgemein.StringValue("S")]
        S = 9,
        
        /// <summary>
        /// The identifier is kein but the attribute text is "nein". ToString() returns "kein", and
        /// only a read of the StringValue attribute gives "nein".
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("nein")]
        kein = 10,
    }
}
