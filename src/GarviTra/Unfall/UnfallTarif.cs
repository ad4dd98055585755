/*
 * Holds the entries of one tariff as a flat list of rows. Each row is a free-text value, an
 * optional number and an eJaNeinTeilweise value, kept in three settable properties. For each row,
 * a read-only Zeile property packs the row's fixed German label from its Beschreibung property,
 * followed by those three values, into one tuple built afresh on every read. Five
 * Ueberschrift…Zeile strings sit between the labels and split the rows into sections, and the
 * value properties are declared in the same order as the labels. The class declares no methods, so
 * values may be set in any order and each tuple reflects the latest assignments.
 */
namespace GarviTra.Unfall;

/// <summary>
/// Every row uses the same five members: String, Double and JNT properties, a Zeile getter and a
/// Beschreibung label. Adding a row means adding all five. The Zeile getter names the other four
/// explicitly, so leaving one out stops compilation rather than failing at run time. The value
/// block above and the label block below may appear in either order, since C# properties can refer
/// to members declared later in the class.
/// </summary>
public class UnfallTarif : TarifBase {
    /// <summary>
    /// Free text of the first row. With no initializer it stays null until assigned, so a Zeile
    /// read before then carries null as its second element, and any caller that formats the tuple
    /// must allow for that.
    /// </summary>
    public string AnrechnungDerMitwirkungVonKrankheitenGebrechenBeiUnfaellenString { get; set; }
    /// <summary>
    /// Nullable so that a row can hold no number at all. Null passes into the Zeile tuple as null
    /// and is not turned into 0, so a value deliberately set to 0 and an unset value stay
    /// distinguishable.
    /// </summary>
    public double? AnrechnungDerMitwirkungVonKrankheitenGebrechenBeiUnfaellenDouble { get; set; }
    /// <summary>
    /// Without an initializer this starts at the default value of eJaNeinTeilweise. Nothing in the
    /// class keeps it in step with the String or Double of the same row, because all three are
    /// written independently by callers.
    /// </summary>
    public eJaNeinTeilweise AnrechnungDerMitwirkungVonKrankheitenGebrechenBeiUnfaellenJNT { get; set; }
    /// <summary>
    /// Builds a new value tuple from the label and the three current values, in the order label,
    /// text, number, JNT. The elements are unnamed, so callers reach them as Item1 to Item4 or by
    /// deconstruction. Item1 and Item2 are both strings, so swapping them in this getter would
    /// still compile and would only show in the output. Example: with the text set to "s" and the
    /// number to 0.5, a read gives (the label text, "s", 0.5, the current JNT value).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) AnrechnungDerMitwirkungVonKrankheitenGebrechenBeiUnfaellenZeile { get => (AnrechnungDerMitwirkungVonKrankheitenGebrechenBeiUnfaellenBeschreibung, AnrechnungDerMitwirkungVonKrankheitenGebrechenBeiUnfaellenString, AnrechnungDerMitwirkungVonKrankheitenGebrechenBeiUnfaellenDouble, AnrechnungDerMitwirkungVonKrankheitenGebrechenBeiUnfaellenJNT); }
    /// <summary>
    /// GrundsummeString and GrundsummeDouble are never derived from each other here. Code that
    /// needs the amount as a number must read GrundsummeDouble and cannot expect parsing
    /// GrundsummeString to match it.
    /// </summary>
    public string GrundsummeString { get; set; }
    public double? GrundsummeDouble { get; set; }
    public eJaNeinTeilweise GrundsummeJNT { get; set; }
    /// <summary>
    /// Example: after GrundsummeString = "100.000" and GrundsummeDouble = 100000, a read yields
    /// ("Grundsumme", "100.000", 100000, GrundsummeJNT). The value tuple is a copy, so a later
    /// change to GrundsummeDouble shows in the next read but not in a tuple a caller already holds.
    /// Changing Item3 of a held tuple likewise leaves the property untouched.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) GrundsummeZeile { get => (GrundsummeBeschreibung, GrundsummeString, GrundsummeDouble, GrundsummeJNT); }
    /// <summary>
    /// A row's values are stored apart from its label. Editing the literal behind
    /// ArbeitslosigkeitBeschreibung therefore changes every future ArbeitslosigkeitZeile without
    /// touching any stored text, number or JNT value.
    /// </summary>
    public string ArbeitslosigkeitString { get; set; }
    public double? ArbeitslosigkeitDouble { get; set; }
    public eJaNeinTeilweise ArbeitslosigkeitJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ArbeitslosigkeitZeile { get => (ArbeitslosigkeitBeschreibung, ArbeitslosigkeitString, ArbeitslosigkeitDouble, ArbeitslosigkeitJNT); }
    /// <summary>
    /// The two rows starting here have similar names but fully separate properties. Setting a value
    /// in one never changes the other, and no property here combines them.
    /// </summary>
    public string BeitragsfreierEinschlussVonNeugeborenenString { get; set; }
    public double? BeitragsfreierEinschlussVonNeugeborenenDouble { get; set; }
    public eJaNeinTeilweise BeitragsfreierEinschlussVonNeugeborenenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BeitragsfreierEinschlussVonNeugeborenenZeile { get => (BeitragsfreierEinschlussVonNeugeborenenBeschreibung, BeitragsfreierEinschlussVonNeugeborenenString, BeitragsfreierEinschlussVonNeugeborenenDouble, BeitragsfreierEinschlussVonNeugeborenenJNT); }
    public string BeitragsfreistellungDerKinderunfallBeiTodDesVNString { get; set; }
    public double? BeitragsfreistellungDerKinderunfallBeiTodDesVNDouble { get; set; }
    public eJaNeinTeilweise BeitragsfreistellungDerKinderunfallBeiTodDesVNJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BeitragsfreistellungDerKinderunfallBeiTodDesVNZeile { get => (BeitragsfreistellungDerKinderunfallBeiTodDesVNBeschreibung, BeitragsfreistellungDerKinderunfallBeiTodDesVNString, BeitragsfreistellungDerKinderunfallBeiTodDesVNDouble, BeitragsfreistellungDerKinderunfallBeiTodDesVNJNT); }
    /// <summary>
    /// The rows from here through ZahnersatzInfolgeUnfall follow the labels under
    /// Ueberschrift1Zeile one for one. Moving a value block without moving its label breaks that
    /// match silently, since nothing in the code compares the two orders.
    /// </summary>
    public string EigenbewegungString { get; set; }
    public double? EigenbewegungDouble { get; set; }
    public eJaNeinTeilweise EigenbewegungJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) EigenbewegungZeile { get => (EigenbewegungBeschreibung, EigenbewegungString, EigenbewegungDouble, EigenbewegungJNT); }
    public string ErhoehteKraftanstrengungString { get; set; }
    public double? ErhoehteKraftanstrengungDouble { get; set; }
    public eJaNeinTeilweise ErhoehteKraftanstrengungJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ErhoehteKraftanstrengungZeile { get => (ErhoehteKraftanstrengungBeschreibung, ErhoehteKraftanstrengungString, ErhoehteKraftanstrengungDouble, ErhoehteKraftanstrengungJNT); }
    public string ErfrierenString { get; set; }
    public double? ErfrierenDouble { get; set; }
    public eJaNeinTeilweise ErfrierenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ErfrierenZeile { get => (ErfrierenBeschreibung, ErfrierenString, ErfrierenDouble, ErfrierenJNT); }
    public string ErtrinkenErstickenString { get; set; }
    public double? ErtrinkenErstickenDouble { get; set; }
    public eJaNeinTeilweise ErtrinkenErstickenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ErtrinkenErstickenZeile { get => (ErtrinkenErstickenBeschreibung, ErtrinkenErstickenString, ErtrinkenErstickenDouble, ErtrinkenErstickenJNT); }
    /// <summary>
    /// Like every row, this one has no validation. A negative or fractional number, or a text
    /// contradicting the number, is stored and returned in the tuple exactly as set.
    /// </summary>
    public string FristverlaengerungBeiInvaliditaetsanspruechenString { get; set; }
    public double? FristverlaengerungBeiInvaliditaetsanspruechenDouble { get; set; }
    public eJaNeinTeilweise FristverlaengerungBeiInvaliditaetsanspruechenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) FristverlaengerungBeiInvaliditaetsanspruechenZeile { get => (FristverlaengerungBeiInvaliditaetsanspruechenBeschreibung, FristverlaengerungBeiInvaliditaetsanspruechenString, FristverlaengerungBeiInvaliditaetsanspruechenDouble, FristverlaengerungBeiInvaliditaetsanspruechenJNT); }
    /// <summary>
    /// The condition stated in this row's label is not enforced. These three properties are set
    /// independently of the KrankenhaustagegeldFallsBeantragt properties further down, and reading
    /// GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdZeile never consults that row.
    /// </summary>
    public string GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdString { get; set; }
    public double? GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdDouble { get; set; }
    public eJaNeinTeilweise GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdZeile { get => (GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdBeschreibung, GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdString, GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdDouble, GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdJNT); }
    public string GaseDaempfeString { get; set; }
    public double? GaseDaempfeDouble { get; set; }
    public eJaNeinTeilweise GaseDaempfeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) GaseDaempfeZeile { get => (GaseDaempfeBeschreibung, GaseDaempfeString, GaseDaempfeDouble, GaseDaempfeJNT); }
    public string NahrungsmittelvergiftungenString { get; set; }
    public double? NahrungsmittelvergiftungenDouble { get; set; }
    public eJaNeinTeilweise NahrungsmittelvergiftungenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) NahrungsmittelvergiftungenZeile { get => (NahrungsmittelvergiftungenBeschreibung, NahrungsmittelvergiftungenString, NahrungsmittelvergiftungenDouble, NahrungsmittelvergiftungenJNT); }
    public string HerzinfarktSchlaganfallString { get; set; }
    public double? HerzinfarktSchlaganfallDouble { get; set; }
    public eJaNeinTeilweise HerzinfarktSchlaganfallJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) HerzinfarktSchlaganfallZeile { get => (HerzinfarktSchlaganfallBeschreibung, HerzinfarktSchlaganfallString, HerzinfarktSchlaganfallDouble, HerzinfarktSchlaganfallJNT); }
    /// <summary>
    /// InfektionskrankheitenSchaedenDurchSchutzimpfungen, the next row, is separate from this one
    /// even though its name starts with the same word. Any lookup by name prefix would match both
    /// rows and must compare full names.
    /// </summary>
    public string InfektionskrankheitenString { get; set; }
    public double? InfektionskrankheitenDouble { get; set; }
    public eJaNeinTeilweise InfektionskrankheitenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) InfektionskrankheitenZeile { get => (InfektionskrankheitenBeschreibung, InfektionskrankheitenString, InfektionskrankheitenDouble, InfektionskrankheitenJNT); }
    public string InfektionskrankheitenSchaedenDurchSchutzimpfungenString { get; set; }
    public double? InfektionskrankheitenSchaedenDurchSchutzimpfungenDouble { get; set; }
    public eJaNeinTeilweise InfektionskrankheitenSchaedenDurchSchutzimpfungenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) InfektionskrankheitenSchaedenDurchSchutzimpfungenZeile { get => (InfektionskrankheitenSchaedenDurchSchutzimpfungenBeschreibung, InfektionskrankheitenSchaedenDurchSchutzimpfungenString, InfektionskrankheitenSchaedenDurchSchutzimpfungenDouble, InfektionskrankheitenSchaedenDurchSchutzimpfungenJNT); }
    public string InsektensticheString { get; set; }
    public double? InsektensticheDouble { get; set; }
    public eJaNeinTeilweise InsektensticheJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) InsektensticheZeile { get => (InsektensticheBeschreibung, InsektensticheString, InsektensticheDouble, InsektensticheJNT); }
    public string InnereUnruhenPassivesKriegsrisikoString { get; set; }
    public double? InnereUnruhenPassivesKriegsrisikoDouble { get; set; }
    public eJaNeinTeilweise InnereUnruhenPassivesKriegsrisikoJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) InnereUnruhenPassivesKriegsrisikoZeile { get => (InnereUnruhenPassivesKriegsrisikoBeschreibung, InnereUnruhenPassivesKriegsrisikoString, InnereUnruhenPassivesKriegsrisikoDouble, InnereUnruhenPassivesKriegsrisikoJNT); }
    /// <summary>
    /// The row only stores what the tariff states for this entry. No property or getter in the
    /// class reacts to its values or changes other rows because of them.
    /// </summary>
    public string LeistungsverbesserungenGeltenZukuenftigAutomatischString { get; set; }
    public double? LeistungsverbesserungenGeltenZukuenftigAutomatischDouble { get; set; }
    public eJaNeinTeilweise LeistungsverbesserungenGeltenZukuenftigAutomatischJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) LeistungsverbesserungenGeltenZukuenftigAutomatischZeile { get => (LeistungsverbesserungenGeltenZukuenftigAutomatischBeschreibung, LeistungsverbesserungenGeltenZukuenftigAutomatischString, LeistungsverbesserungenGeltenZukuenftigAutomatischDouble, LeistungsverbesserungenGeltenZukuenftigAutomatischJNT); }
    public string TerroranschlaegeString { get; set; }
    public double? TerroranschlaegeDouble { get; set; }
    public eJaNeinTeilweise TerroranschlaegeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) TerroranschlaegeZeile { get => (TerroranschlaegeBeschreibung, TerroranschlaegeString, TerroranschlaegeDouble, TerroranschlaegeJNT); }
    /// <summary>
    /// This label is the only one ending in a colon. The colon reaches the Zeile tuple unchanged,
    /// so any code that adds its own separator after each label would show two separators here.
    /// </summary>
    public string KapitalzahlungBeiUnfallBisAlterString { get; set; }
    public double? KapitalzahlungBeiUnfallBisAlterDouble { get; set; }
    public eJaNeinTeilweise KapitalzahlungBeiUnfallBisAlterJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) KapitalzahlungBeiUnfallBisAlterZeile { get => (KapitalzahlungBeiUnfallBisAlterBeschreibung, KapitalzahlungBeiUnfallBisAlterString, KapitalzahlungBeiUnfallBisAlterDouble, KapitalzahlungBeiUnfallBisAlterJNT); }
    /// <summary>
    /// Three Krankenhaustagegeld rows follow one another, each with its own text, number and JNT. A
    /// value entered for one is not copied to the others, and reading one tuple never reads the
    /// neighbouring rows.
    /// </summary>
    public string KrankenhaustagegeldFallsBeantragtString { get; set; }
    public double? KrankenhaustagegeldFallsBeantragtDouble { get; set; }
    public eJaNeinTeilweise KrankenhaustagegeldFallsBeantragtJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) KrankenhaustagegeldFallsBeantragtZeile { get => (KrankenhaustagegeldFallsBeantragtBeschreibung, KrankenhaustagegeldFallsBeantragtString, KrankenhaustagegeldFallsBeantragtDouble, KrankenhaustagegeldFallsBeantragtJNT); }
    public string KrankenhaustagegeldImAuslandString { get; set; }
    public double? KrankenhaustagegeldImAuslandDouble { get; set; }
    public eJaNeinTeilweise KrankenhaustagegeldImAuslandJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) KrankenhaustagegeldImAuslandZeile { get => (KrankenhaustagegeldImAuslandBeschreibung, KrankenhaustagegeldImAuslandString, KrankenhaustagegeldImAuslandDouble, KrankenhaustagegeldImAuslandJNT); }
    public string KrankenhaustagegeldBeiAmbulantenOperationenString { get; set; }
    public double? KrankenhaustagegeldBeiAmbulantenOperationenDouble { get; set; }
    public eJaNeinTeilweise KrankenhaustagegeldBeiAmbulantenOperationenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) KrankenhaustagegeldBeiAmbulantenOperationenZeile { get => (KrankenhaustagegeldBeiAmbulantenOperationenBeschreibung, KrankenhaustagegeldBeiAmbulantenOperationenString, KrankenhaustagegeldBeiAmbulantenOperationenDouble, KrankenhaustagegeldBeiAmbulantenOperationenJNT); }
    /// <summary>
    /// The shared stem in these four names is a convention only, and the getter lists each property
    /// by name. Renaming one of them must be carried into the getter, or the getter will no longer
    /// compile.
    /// </summary>
    public string KostenFuerUebernachtungErziehungsberechtigterImKrankenhausBeiKinderunfallRoomingInString { get; set; }
    public double? KostenFuerUebernachtungErziehungsberechtigterImKrankenhausBeiKinderunfallRoomingInDouble { get; set; }
    public eJaNeinTeilweise KostenFuerUebernachtungErziehungsberechtigterImKrankenhausBeiKinderunfallRoomingInJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) KostenFuerUebernachtungErziehungsberechtigterImKrankenhausBeiKinderunfallRoomingInZeile { get => (KostenFuerUebernachtungErziehungsberechtigterImKrankenhausBeiKinderunfallRoomingInBeschreibung, KostenFuerUebernachtungErziehungsberechtigterImKrankenhausBeiKinderunfallRoomingInString, KostenFuerUebernachtungErziehungsberechtigterImKrankenhausBeiKinderunfallRoomingInDouble, KostenFuerUebernachtungErziehungsberechtigterImKrankenhausBeiKinderunfallRoomingInJNT); }
    public string RettungVonMenschenlebenUndSachenString { get; set; }
    public double? RettungVonMenschenlebenUndSachenDouble { get; set; }
    public eJaNeinTeilweise RettungVonMenschenlebenUndSachenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) RettungVonMenschenlebenUndSachenZeile { get => (RettungVonMenschenlebenUndSachenBeschreibung, RettungVonMenschenlebenUndSachenString, RettungVonMenschenlebenUndSachenDouble, RettungVonMenschenlebenUndSachenJNT); }
    /// <summary>
    /// As with the other rows, an unset row and a row whose three values were set to null, null and
    /// the default JNT look the same in the tuple. The class keeps no separate flag for "never
    /// filled".
    /// </summary>
    public string SofortleistungBeiSchwerstverletzungenString { get; set; }
    public double? SofortleistungBeiSchwerstverletzungenDouble { get; set; }
    public eJaNeinTeilweise SofortleistungBeiSchwerstverletzungenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) SofortleistungBeiSchwerstverletzungenZeile { get => (SofortleistungBeiSchwerstverletzungenBeschreibung, SofortleistungBeiSchwerstverletzungenString, SofortleistungBeiSchwerstverletzungenDouble, SofortleistungBeiSchwerstverletzungenJNT); }
    public string SportveranstaltungenMitErzielungVonHoechstgeschwindigkeitenZBGoKartString { get; set; }
    public double? SportveranstaltungenMitErzielungVonHoechstgeschwindigkeitenZBGoKartDouble { get; set; }
    public eJaNeinTeilweise SportveranstaltungenMitErzielungVonHoechstgeschwindigkeitenZBGoKartJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) SportveranstaltungenMitErzielungVonHoechstgeschwindigkeitenZBGoKartZeile { get => (SportveranstaltungenMitErzielungVonHoechstgeschwindigkeitenZBGoKartBeschreibung, SportveranstaltungenMitErzielungVonHoechstgeschwindigkeitenZBGoKartString, SportveranstaltungenMitErzielungVonHoechstgeschwindigkeitenZBGoKartDouble, SportveranstaltungenMitErzielungVonHoechstgeschwindigkeitenZBGoKartJNT); }
    public string StrahlenschaedenString { get; set; }
    public double? StrahlenschaedenDouble { get; set; }
    public eJaNeinTeilweise StrahlenschaedenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) StrahlenschaedenZeile { get => (StrahlenschaedenBeschreibung, StrahlenschaedenString, StrahlenschaedenDouble, StrahlenschaedenJNT); }
    public string TauchtypischeGesundheitsschaedigungenString { get; set; }
    public double? TauchtypischeGesundheitsschaedigungenDouble { get; set; }
    public eJaNeinTeilweise TauchtypischeGesundheitsschaedigungenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) TauchtypischeGesundheitsschaedigungenZeile { get => (TauchtypischeGesundheitsschaedigungenBeschreibung, TauchtypischeGesundheitsschaedigungenString, TauchtypischeGesundheitsschaedigungenDouble, TauchtypischeGesundheitsschaedigungenJNT); }
    /// <summary>
    /// This row and the next both concern the Unfallrente, one for its starting threshold and one
    /// for its duration. They are stored separately, and no check ties the threshold's number to
    /// the duration's number.
    /// </summary>
    public string UnfallrenteAbWelchemInvaliditaetsgradString { get; set; }
    public double? UnfallrenteAbWelchemInvaliditaetsgradDouble { get; set; }
    public eJaNeinTeilweise UnfallrenteAbWelchemInvaliditaetsgradJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) UnfallrenteAbWelchemInvaliditaetsgradZeile { get => (UnfallrenteAbWelchemInvaliditaetsgradBeschreibung, UnfallrenteAbWelchemInvaliditaetsgradString, UnfallrenteAbWelchemInvaliditaetsgradDouble, UnfallrenteAbWelchemInvaliditaetsgradJNT); }
    public string UnfallrenteWirdWieLangeGezahltString { get; set; }
    public double? UnfallrenteWirdWieLangeGezahltDouble { get; set; }
    public eJaNeinTeilweise UnfallrenteWirdWieLangeGezahltJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) UnfallrenteWirdWieLangeGezahltZeile { get => (UnfallrenteWirdWieLangeGezahltBeschreibung, UnfallrenteWirdWieLangeGezahltString, UnfallrenteWirdWieLangeGezahltDouble, UnfallrenteWirdWieLangeGezahltJNT); }
    /// <summary>
    /// This row is independent of the per-organ rows in the Gliedertaxe section and of
    /// MehrleistungGegenueberStandardGliedertaxe. Setting it neither fills nor checks any of their
    /// values.
    /// </summary>
    public string VerbesserteGliedertaxeString { get; set; }
    public double? VerbesserteGliedertaxeDouble { get; set; }
    public eJaNeinTeilweise VerbesserteGliedertaxeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) VerbesserteGliedertaxeZeile { get => (VerbesserteGliedertaxeBeschreibung, VerbesserteGliedertaxeString, VerbesserteGliedertaxeDouble, VerbesserteGliedertaxeJNT); }
    public string VergiftungBeiKindernString { get; set; }
    public double? VergiftungBeiKindernDouble { get; set; }
    public eJaNeinTeilweise VergiftungBeiKindernJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) VergiftungBeiKindernZeile { get => (VergiftungBeiKindernBeschreibung, VergiftungBeiKindernString, VergiftungBeiKindernDouble, VergiftungBeiKindernJNT); }
    /// <summary>
    /// This is the last row under Ueberschrift1Zeile. Its label,
    /// ZahnersatzInfolgeUnfallBeschreibung, is the last one before Ueberschrift2Zeile in the label
    /// block.
    /// </summary>
    public string ZahnersatzInfolgeUnfallString { get; set; }
    public double? ZahnersatzInfolgeUnfallDouble { get; set; }
    public eJaNeinTeilweise ZahnersatzInfolgeUnfallJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ZahnersatzInfolgeUnfallZeile { get => (ZahnersatzInfolgeUnfallBeschreibung, ZahnersatzInfolgeUnfallString, ZahnersatzInfolgeUnfallDouble, ZahnersatzInfolgeUnfallJNT); }
    /// <summary>
    /// This is the first of the eight rows under Ueberschrift2Zeile, which run up to
    /// UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeit. They follow the labels declared
    /// between that heading and Ueberschrift3Zeile, in the same order.
    /// </summary>
    public string BergungskostenString { get; set; }
    public double? BergungskostenDouble { get; set; }
    public eJaNeinTeilweise BergungskostenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BergungskostenZeile { get => (BergungskostenBeschreibung, BergungskostenString, BergungskostenDouble, BergungskostenJNT); }
    public string HaushaltshilfeString { get; set; }
    public double? HaushaltshilfeDouble { get; set; }
    public eJaNeinTeilweise HaushaltshilfeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) HaushaltshilfeZeile { get => (HaushaltshilfeBeschreibung, HaushaltshilfeString, HaushaltshilfeDouble, HaushaltshilfeJNT); }
    public string KosmetischeOperationenString { get; set; }
    public double? KosmetischeOperationenDouble { get; set; }
    public eJaNeinTeilweise KosmetischeOperationenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) KosmetischeOperationenZeile { get => (KosmetischeOperationenBeschreibung, KosmetischeOperationenString, KosmetischeOperationenDouble, KosmetischeOperationenJNT); }
    public string KurkostenbeihilfeString { get; set; }
    public double? KurkostenbeihilfeDouble { get; set; }
    public eJaNeinTeilweise KurkostenbeihilfeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) KurkostenbeihilfeZeile { get => (KurkostenbeihilfeBeschreibung, KurkostenbeihilfeString, KurkostenbeihilfeDouble, KurkostenbeihilfeJNT); }
    public string PflegegeldString { get; set; }
    public double? PflegegeldDouble { get; set; }
    public eJaNeinTeilweise PflegegeldJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) PflegegeldZeile { get => (PflegegeldBeschreibung, PflegegeldString, PflegegeldDouble, PflegegeldJNT); }
    /// <summary>
    /// A comma in the label does not split this into two rows. The whole label is one Beschreibung
    /// string and becomes Item1 of a single tuple.
    /// </summary>
    public string BehinderungsbedingteMehrkostenTeilweiseAuchFuerRollstuhlBeinprothesenString { get; set; }
    public double? BehinderungsbedingteMehrkostenTeilweiseAuchFuerRollstuhlBeinprothesenDouble { get; set; }
    public eJaNeinTeilweise BehinderungsbedingteMehrkostenTeilweiseAuchFuerRollstuhlBeinprothesenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BehinderungsbedingteMehrkostenTeilweiseAuchFuerRollstuhlBeinprothesenZeile { get => (BehinderungsbedingteMehrkostenTeilweiseAuchFuerRollstuhlBeinprothesenBeschreibung, BehinderungsbedingteMehrkostenTeilweiseAuchFuerRollstuhlBeinprothesenString, BehinderungsbedingteMehrkostenTeilweiseAuchFuerRollstuhlBeinprothesenDouble, BehinderungsbedingteMehrkostenTeilweiseAuchFuerRollstuhlBeinprothesenJNT); }
    public string ReiserueckholkostenString { get; set; }
    public double? ReiserueckholkostenDouble { get; set; }
    public eJaNeinTeilweise ReiserueckholkostenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ReiserueckholkostenZeile { get => (ReiserueckholkostenBeschreibung, ReiserueckholkostenString, ReiserueckholkostenDouble, ReiserueckholkostenJNT); }
    public string UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitString { get; set; }
    public double? UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitDouble { get; set; }
    public eJaNeinTeilweise UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitZeile { get => (UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitBeschreibung, UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitString, UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitDouble, UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitJNT); }
    /// <summary>
    /// This is the first of the five rows under Ueberschrift3Zeile, ending with
    /// SpezielleKindervorsorge. They follow the labels between that heading and Ueberschrift4Zeile.
    /// </summary>
    public string KnochenbruchAlsSofortEinmalleistungString { get; set; }
    public double? KnochenbruchAlsSofortEinmalleistungDouble { get; set; }
    public eJaNeinTeilweise KnochenbruchAlsSofortEinmalleistungJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) KnochenbruchAlsSofortEinmalleistungZeile { get => (KnochenbruchAlsSofortEinmalleistungBeschreibung, KnochenbruchAlsSofortEinmalleistungString, KnochenbruchAlsSofortEinmalleistungDouble, KnochenbruchAlsSofortEinmalleistungJNT); }
    public string KrebserkrankungString { get; set; }
    public double? KrebserkrankungDouble { get; set; }
    public eJaNeinTeilweise KrebserkrankungJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) KrebserkrankungZeile { get => (KrebserkrankungBeschreibung, KrebserkrankungString, KrebserkrankungDouble, KrebserkrankungJNT); }
    /// <summary>
    /// This row is stored apart from KrebserkrankungZeile just above it. No getter folds one row
    /// into the other, so callers that want both must read both tuples.
    /// </summary>
    public string WeitereSchwereKrankheitenString { get; set; }
    public double? WeitereSchwereKrankheitenDouble { get; set; }
    public eJaNeinTeilweise WeitereSchwereKrankheitenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) WeitereSchwereKrankheitenZeile { get => (WeitereSchwereKrankheitenBeschreibung, WeitereSchwereKrankheitenString, WeitereSchwereKrankheitenDouble, WeitereSchwereKrankheitenJNT); }
    public string AssistanceLeistungenString { get; set; }
    public double? AssistanceLeistungenDouble { get; set; }
    public eJaNeinTeilweise AssistanceLeistungenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) AssistanceLeistungenZeile { get => (AssistanceLeistungenBeschreibung, AssistanceLeistungenString, AssistanceLeistungenDouble, AssistanceLeistungenJNT); }
    public string SpezielleKindervorsorgeString { get; set; }
    public double? SpezielleKindervorsorgeDouble { get; set; }
    public eJaNeinTeilweise SpezielleKindervorsorgeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) SpezielleKindervorsorgeZeile { get => (SpezielleKindervorsorgeBeschreibung, SpezielleKindervorsorgeString, SpezielleKindervorsorgeDouble, SpezielleKindervorsorgeJNT); }
    /// <summary>
    /// This is the first of the three rows under Ueberschrift4Zeile. Although it looks meant for
    /// notes, it still carries the same Double and JNT properties as every row, and they keep their
    /// defaults unless set.
    /// </summary>
    public string BesonderheitenHinweiseString { get; set; }
    public double? BesonderheitenHinweiseDouble { get; set; }
    public eJaNeinTeilweise BesonderheitenHinweiseJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BesonderheitenHinweiseZeile { get => (BesonderheitenHinweiseBeschreibung, BesonderheitenHinweiseString, BesonderheitenHinweiseDouble, BesonderheitenHinweiseJNT); }
    /// <summary>
    /// The two Leistungsgarantie rows that start here are separate entries with separate values.
    /// Their names differ only after "Gegenueber", so code that matches on names must compare the
    /// full name.
    /// </summary>
    public string LeistungsgarantieGegenueberMusterbedingungenDesGDVString { get; set; }
    public double? LeistungsgarantieGegenueberMusterbedingungenDesGDVDouble { get; set; }
    public eJaNeinTeilweise LeistungsgarantieGegenueberMusterbedingungenDesGDVJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) LeistungsgarantieGegenueberMusterbedingungenDesGDVZeile { get => (LeistungsgarantieGegenueberMusterbedingungenDesGDVBeschreibung, LeistungsgarantieGegenueberMusterbedingungenDesGDVString, LeistungsgarantieGegenueberMusterbedingungenDesGDVDouble, LeistungsgarantieGegenueberMusterbedingungenDesGDVJNT); }
    public string LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieString { get; set; }
    public double? LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieDouble { get; set; }
    public eJaNeinTeilweise LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieZeile { get => (LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieBeschreibung, LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieString, LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieDouble, LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieJNT); }
    /// <summary>
    /// This starts the rows under Ueberschrift5Zeile, whose heading text says the values are in
    /// percent. The Double is stored as given, and nothing converts between 50 and 0.5, so everyone
    /// writing these rows must use one scale.
    /// </summary>
    public string ArmImSchultergelenkString { get; set; }
    public double? ArmImSchultergelenkDouble { get; set; }
    public eJaNeinTeilweise ArmImSchultergelenkJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ArmImSchultergelenkZeile { get => (ArmImSchultergelenkBeschreibung, ArmImSchultergelenkString, ArmImSchultergelenkDouble, ArmImSchultergelenkJNT); }
    public string ArmOberhalbEllenbogenString { get; set; }
    public double? ArmOberhalbEllenbogenDouble { get; set; }
    public eJaNeinTeilweise ArmOberhalbEllenbogenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ArmOberhalbEllenbogenZeile { get => (ArmOberhalbEllenbogenBeschreibung, ArmOberhalbEllenbogenString, ArmOberhalbEllenbogenDouble, ArmOberhalbEllenbogenJNT); }
    public string ArmUnterhalbEllenbogenString { get; set; }
    public double? ArmUnterhalbEllenbogenDouble { get; set; }
    public eJaNeinTeilweise ArmUnterhalbEllenbogenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ArmUnterhalbEllenbogenZeile { get => (ArmUnterhalbEllenbogenBeschreibung, ArmUnterhalbEllenbogenString, ArmUnterhalbEllenbogenDouble, ArmUnterhalbEllenbogenJNT); }
    /// <summary>
    /// The Hand row is stored independently of the arm rows above it. Nothing checks that the Hand
    /// percentage stays at or below ArmUnterhalbEllenbogenDouble.
    /// </summary>
    public string HandString { get; set; }
    public double? HandDouble { get; set; }
    public eJaNeinTeilweise HandJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) HandZeile { get => (HandBeschreibung, HandString, HandDouble, HandJNT); }
    public string DaumenString { get; set; }
    public double? DaumenDouble { get; set; }
    public eJaNeinTeilweise DaumenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) DaumenZeile { get => (DaumenBeschreibung, DaumenString, DaumenDouble, DaumenJNT); }
    public string ZeigefingerString { get; set; }
    public double? ZeigefingerDouble { get; set; }
    public eJaNeinTeilweise ZeigefingerJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ZeigefingerZeile { get => (ZeigefingerBeschreibung, ZeigefingerString, ZeigefingerDouble, ZeigefingerJNT); }
    /// <summary>
    /// This single row covers every finger other than the thumb and the index finger. The class has
    /// no further per-finger rows beyond Daumen, Zeigefinger and this one.
    /// </summary>
    public string AndererFingerString { get; set; }
    public double? AndererFingerDouble { get; set; }
    public eJaNeinTeilweise AndererFingerJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) AndererFingerZeile { get => (AndererFingerBeschreibung, AndererFingerString, AndererFingerDouble, AndererFingerJNT); }
    /// <summary>
    /// AlleFingerEinerHand is a row of its own and is not computed from the Daumen, Zeigefinger and
    /// AndererFinger values. If those three change, this value stays as it was last set.
    /// </summary>
    public string AlleFingerEinerHandString { get; set; }
    public double? AlleFingerEinerHandDouble { get; set; }
    public eJaNeinTeilweise AlleFingerEinerHandJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) AlleFingerEinerHandZeile { get => (AlleFingerEinerHandBeschreibung, AlleFingerEinerHandString, AlleFingerEinerHandDouble, AlleFingerEinerHandJNT); }
    /// <summary>
    /// The four Bein rows that start here each hold their own value for a different cut-off point.
    /// No ordering between them is enforced, so a lower cut-off may hold a higher percentage than a
    /// higher one.
    /// </summary>
    public string BeinUeberMitteOberschenkelString { get; set; }
    public double? BeinUeberMitteOberschenkelDouble { get; set; }
    public eJaNeinTeilweise BeinUeberMitteOberschenkelJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BeinUeberMitteOberschenkelZeile { get => (BeinUeberMitteOberschenkelBeschreibung, BeinUeberMitteOberschenkelString, BeinUeberMitteOberschenkelDouble, BeinUeberMitteOberschenkelJNT); }
    public string BeinBisMitteOberschenkelString { get; set; }
    public double? BeinBisMitteOberschenkelDouble { get; set; }
    public eJaNeinTeilweise BeinBisMitteOberschenkelJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BeinBisMitteOberschenkelZeile { get => (BeinBisMitteOberschenkelBeschreibung, BeinBisMitteOberschenkelString, BeinBisMitteOberschenkelDouble, BeinBisMitteOberschenkelJNT); }
    public string BeinUnterhalbKnieString { get; set; }
    public double? BeinUnterhalbKnieDouble { get; set; }
    public eJaNeinTeilweise BeinUnterhalbKnieJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BeinUnterhalbKnieZeile { get => (BeinUnterhalbKnieBeschreibung, BeinUnterhalbKnieString, BeinUnterhalbKnieDouble, BeinUnterhalbKnieJNT); }
    public string BeinBisMitteUnterschenkelString { get; set; }
    public double? BeinBisMitteUnterschenkelDouble { get; set; }
    public eJaNeinTeilweise BeinBisMitteUnterschenkelJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BeinBisMitteUnterschenkelZeile { get => (BeinBisMitteUnterschenkelBeschreibung, BeinBisMitteUnterschenkelString, BeinBisMitteUnterschenkelDouble, BeinBisMitteUnterschenkelJNT); }
    /// <summary>
    /// Like the other rows in this section, the foot and toe rows are independent, and a missing
    /// value stays null in the tuple. A caller summing percentages must decide how to treat null,
    /// since the class offers no sum.
    /// </summary>
    public string FussImFussgelenkString { get; set; }
    public double? FussImFussgelenkDouble { get; set; }
    public eJaNeinTeilweise FussImFussgelenkJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) FussImFussgelenkZeile { get => (FussImFussgelenkBeschreibung, FussImFussgelenkString, FussImFussgelenkDouble, FussImFussgelenkJNT); }
    public string GrosseZeheString { get; set; }
    public double? GrosseZeheDouble { get; set; }
    public eJaNeinTeilweise GrosseZeheJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) GrosseZeheZeile { get => (GrosseZeheBeschreibung, GrosseZeheString, GrosseZeheDouble, GrosseZeheJNT); }
    public string AndereZeheString { get; set; }
    public double? AndereZeheDouble { get; set; }
    public eJaNeinTeilweise AndereZeheJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) AndereZeheZeile { get => (AndereZeheBeschreibung, AndereZeheString, AndereZeheDouble, AndereZeheJNT); }
    /// <summary>
    /// The one-eye and both-eyes rows are separate. The both-eyes value is not derived by doubling
    /// the one-eye value, so setting SehkraftAufEinemAugeDouble to 50 leaves
    /// SehkraftAufBeidenAugenDouble unchanged.
    /// </summary>
    public string SehkraftAufEinemAugeString { get; set; }
    public double? SehkraftAufEinemAugeDouble { get; set; }
    public eJaNeinTeilweise SehkraftAufEinemAugeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) SehkraftAufEinemAugeZeile { get => (SehkraftAufEinemAugeBeschreibung, SehkraftAufEinemAugeString, SehkraftAufEinemAugeDouble, SehkraftAufEinemAugeJNT); }
    public string SehkraftAufBeidenAugenString { get; set; }
    public double? SehkraftAufBeidenAugenDouble { get; set; }
    public eJaNeinTeilweise SehkraftAufBeidenAugenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) SehkraftAufBeidenAugenZeile { get => (SehkraftAufBeidenAugenBeschreibung, SehkraftAufBeidenAugenString, SehkraftAufBeidenAugenDouble, SehkraftAufBeidenAugenJNT); }
    /// <summary>
    /// The same pairing holds for hearing: GehoerAufBeidenOhren is stored on its own and is not
    /// computed from GehoerAufEinemOhr.
    /// </summary>
    public string GehoerAufEinemOhrString { get; set; }
    public double? GehoerAufEinemOhrDouble { get; set; }
    public eJaNeinTeilweise GehoerAufEinemOhrJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) GehoerAufEinemOhrZeile { get => (GehoerAufEinemOhrBeschreibung, GehoerAufEinemOhrString, GehoerAufEinemOhrDouble, GehoerAufEinemOhrJNT); }
    public string GehoerAufBeidenOhrenString { get; set; }
    public double? GehoerAufBeidenOhrenDouble { get; set; }
    public eJaNeinTeilweise GehoerAufBeidenOhrenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) GehoerAufBeidenOhrenZeile { get => (GehoerAufBeidenOhrenBeschreibung, GehoerAufBeidenOhrenString, GehoerAufBeidenOhrenDouble, GehoerAufBeidenOhrenJNT); }
    public string GeruchssinnString { get; set; }
    public double? GeruchssinnDouble { get; set; }
    public eJaNeinTeilweise GeruchssinnJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) GeruchssinnZeile { get => (GeruchssinnBeschreibung, GeruchssinnString, GeruchssinnDouble, GeruchssinnJNT); }
    public string GeschmackssinnString { get; set; }
    public double? GeschmackssinnDouble { get; set; }
    public eJaNeinTeilweise GeschmackssinnJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) GeschmackssinnZeile { get => (GeschmackssinnBeschreibung, GeschmackssinnString, GeschmackssinnDouble, GeschmackssinnJNT); }
    public string StimmeString { get; set; }
    public double? StimmeDouble { get; set; }
    public eJaNeinTeilweise StimmeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) StimmeZeile { get => (StimmeBeschreibung, StimmeString, StimmeDouble, StimmeJNT); }
    /// <summary>
    /// NiereDouble and BeideNierenDouble are independent values. Neither is checked against the
    /// other or derived from it.
    /// </summary>
    public string NiereString { get; set; }
    public double? NiereDouble { get; set; }
    public eJaNeinTeilweise NiereJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) NiereZeile { get => (NiereBeschreibung, NiereString, NiereDouble, NiereJNT); }
    public string BeideNierenString { get; set; }
    public double? BeideNierenDouble { get; set; }
    public eJaNeinTeilweise BeideNierenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BeideNierenZeile { get => (BeideNierenBeschreibung, BeideNierenString, BeideNierenDouble, BeideNierenJNT); }
    public string MilzString { get; set; }
    public double? MilzDouble { get; set; }
    public eJaNeinTeilweise MilzJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) MilzZeile { get => (MilzBeschreibung, MilzString, MilzDouble, MilzJNT); }
    /// <summary>
    /// This closes the Ueberschrift5Zeile section even though it is not a single organ. Its value
    /// is entered directly, not computed from the rows above, so it can disagree with them.
    /// </summary>
    public string MehrleistungGegenueberStandardGliedertaxeString { get; set; }
    public double? MehrleistungGegenueberStandardGliedertaxeDouble { get; set; }
    public eJaNeinTeilweise MehrleistungGegenueberStandardGliedertaxeJNT { get; set; }
    /// <summary>
    /// This is the last tuple getter. Its label,
    /// MehrleistungGegenueberStandardGliedertaxeBeschreibung, is also the last property of the
    /// class.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) MehrleistungGegenueberStandardGliedertaxeZeile { get => (MehrleistungGegenueberStandardGliedertaxeBeschreibung, MehrleistungGegenueberStandardGliedertaxeString, MehrleistungGegenueberStandardGliedertaxeDouble, MehrleistungGegenueberStandardGliedertaxeJNT); }
    /// <summary>
    /// The heading strings are plain strings despite their Zeile suffix and have no String, Double
    /// or JNT siblings. Code that expects every …Zeile member to be the four-element tuple must
    /// handle these five separately. Each one is declared just before the labels of its section.
    /// </summary>
    public string Ueberschrift1Zeile { get; } = "Leistungen alphabetisch geordnet";
    /// <summary>
    /// The get-only labels are filled by initializers, which in C# run before the TarifBase
    /// constructor, so they are set even while a base constructor runs. Only this class's own
    /// constructors could assign them again; other code can only read them. String literals are
    /// interned, so all instances share the same label strings.
    /// </summary>
    public string AnrechnungDerMitwirkungVonKrankheitenGebrechenBeiUnfaellenBeschreibung { get; } = "Anrechnung der Mitwirkung von Krankheiten/Gebrechen bei Unfällen";
    public string GrundsummeBeschreibung { get; } = "Grundsumme";
    public string ArbeitslosigkeitBeschreibung { get; } = "Arbeitslosigkeit";
    public string BeitragsfreierEinschlussVonNeugeborenenBeschreibung { get; } = "Beitragsfreier Einschluss von Neugeborenen";
    public string BeitragsfreistellungDerKinderunfallBeiTodDesVNBeschreibung { get; } = "Beitragsfreistellung der Kinderunfall bei Tod des VN";
    public string EigenbewegungBeschreibung { get; } = "Eigenbewegung";
    public string ErhoehteKraftanstrengungBeschreibung { get; } = "Erhöhte Kraftanstrengung";
    public string ErfrierenBeschreibung { get; } = "Erfrieren";
    public string ErtrinkenErstickenBeschreibung { get; } = "Ertrinken/Ersticken";
    public string FristverlaengerungBeiInvaliditaetsanspruechenBeschreibung { get; } = "Fristverlängerung bei Invaliditätsansprüchen";
    public string GenesungsgeldNurVersichertWennKrankenhaustagegeldGezahltWirdBeschreibung { get; } = "Genesungsgeld (nur versichert wenn Krankenhaustagegeld gezahlt wird)";
    public string GaseDaempfeBeschreibung { get; } = "Gase / Dämpfe";
    public string NahrungsmittelvergiftungenBeschreibung { get; } = "Nahrungsmittelvergiftungen";
    public string HerzinfarktSchlaganfallBeschreibung { get; } = "Herzinfarkt/Schlaganfall";
    public string InfektionskrankheitenBeschreibung { get; } = "Infektionskrankheiten";
    public string InfektionskrankheitenSchaedenDurchSchutzimpfungenBeschreibung { get; } = "Infektionskrankheiten (Schäden durch Schutzimpfungen)";
    public string InsektensticheBeschreibung { get; } = "Insektenstiche";
    public string InnereUnruhenPassivesKriegsrisikoBeschreibung { get; } = "Innere Unruhen / passives Kriegsrisiko";
    public string LeistungsverbesserungenGeltenZukuenftigAutomatischBeschreibung { get; } = "Leistungsverbesserungen gelten zukünftig automatisch";
    public string TerroranschlaegeBeschreibung { get; } = "Terroranschläge";
    /// <summary>
    /// The trailing colon belongs to the literal itself. Deleting it changes the first tuple
    /// element for every instance and touches no stored value.
    /// </summary>
    public string KapitalzahlungBeiUnfallBisAlterBeschreibung { get; } = "Kapitalzahlung bei Unfall bis Alter:";
    public string KrankenhaustagegeldFallsBeantragtBeschreibung { get; } = "Krankenhaustagegeld (falls beantragt)";
    public string KrankenhaustagegeldImAuslandBeschreibung { get; } = "Krankenhaustagegeld im Ausland";
    public string KrankenhaustagegeldBeiAmbulantenOperationenBeschreibung { get; } = "Krankenhaustagegeld bei ambulanten Operationen";
    public string KostenFuerUebernachtungErziehungsberechtigterImKrankenhausBeiKinderunfallRoomingInBeschreibung { get; } = "Kosten für Übernachtung Erziehungsberechtigter im Krankenhaus bei Kinderunfall (Rooming In)";
    public string RettungVonMenschenlebenUndSachenBeschreibung { get; } = "Rettung von Menschenleben und Sachen";
    public string SofortleistungBeiSchwerstverletzungenBeschreibung { get; } = "Sofortleistung bei Schwerstverletzungen";
    public string SportveranstaltungenMitErzielungVonHoechstgeschwindigkeitenZBGoKartBeschreibung { get; } = "Sportveranstaltungen mit Erzielung von Höchstgeschwindigkeiten (z .B. Go-Kart)";
    public string StrahlenschaedenBeschreibung { get; } = "Strahlenschäden";
    public string TauchtypischeGesundheitsschaedigungenBeschreibung { get; } = "Tauchtypische Gesundheitsschädigungen";
    public string UnfallrenteAbWelchemInvaliditaetsgradBeschreibung { get; } = "Unfallrente ab welchem Invaliditätsgrad";
    public string UnfallrenteWirdWieLangeGezahltBeschreibung { get; } = "Unfallrente wird wie lange gezahlt";
    public string VerbesserteGliedertaxeBeschreibung { get; } = "Verbesserte Gliedertaxe";
    public string VergiftungBeiKindernBeschreibung { get; } = "Vergiftung bei Kindern";
    public string ZahnersatzInfolgeUnfallBeschreibung { get; } = "Zahnersatz infolge Unfall";
    /// <summary>
    /// This heading begins the second section of the label block. The eight labels from
    /// BergungskostenBeschreibung to
    /// UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitBeschreibung belong to it.
    /// </summary>
    public string Ueberschrift2Zeile { get; } = "Beitragsfreie Einschlüsse";
    public string BergungskostenBeschreibung { get; } = "Bergungskosten";
    public string HaushaltshilfeBeschreibung { get; } = "Haushaltshilfe";
    public string KosmetischeOperationenBeschreibung { get; } = "Kosmetische Operationen";
    public string KurkostenbeihilfeBeschreibung { get; } = "Kurkostenbeihilfe";
    public string PflegegeldBeschreibung { get; } = "Pflegegeld";
    public string BehinderungsbedingteMehrkostenTeilweiseAuchFuerRollstuhlBeinprothesenBeschreibung { get; } = "Behinderungsbedingte Mehrkosten, teilweise auch für Rollstuhl, Beinprothesen";
    public string ReiserueckholkostenBeschreibung { get; } = "Reiserückholkosten";
    public string UmschulungsmassnahmenFuerUnfallbedingteBerufsunfaehigkeitBeschreibung { get; } = "Umschulungsmaßnahmen für unfallbedingte Berufsunfähigkeit";
    /// <summary>
    /// This heading opens the third section. It is followed by five labels, from
    /// KnochenbruchAlsSofortEinmalleistungBeschreibung to SpezielleKindervorsorgeBeschreibung.
    /// </summary>
    public string Ueberschrift3Zeile { get; } = "Zusätzliche Einschlüsse";
    public string KnochenbruchAlsSofortEinmalleistungBeschreibung { get; } = "Knochenbruch als Sofort Einmalleistung";
    public string KrebserkrankungBeschreibung { get; } = "Krebserkrankung";
    public string WeitereSchwereKrankheitenBeschreibung { get; } = "Weitere Schwere Krankheiten";
    public string AssistanceLeistungenBeschreibung { get; } = "Assistance Leistungen";
    public string SpezielleKindervorsorgeBeschreibung { get; } = "Spezielle Kindervorsorge";
    /// <summary>
    /// This heading opens the fourth section, which holds the three labels from
    /// BesonderheitenHinweiseBeschreibung to
    /// LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieBeschreibung.
    /// </summary>
    public string Ueberschrift4Zeile { get; } = "Sonstige";
    public string BesonderheitenHinweiseBeschreibung { get; } = "Besonderheiten, Hinweise";
    public string LeistungsgarantieGegenueberMusterbedingungenDesGDVBeschreibung { get; } = "Leistungsgarantie gegenüber Musterbedingungen des GDV";
    public string LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieBeschreibung { get; } = "Leistungsgarantie gegenüber Arbeitskreis Vermittlerrichtlinie";
    /// <summary>
    /// This heading opens the last section. Its own text is the only place that states the percent
    /// unit for the Double values of the rows from ArmImSchultergelenk to
    /// MehrleistungGegenueberStandardGliedertaxe.
    /// </summary>
    public string Ueberschrift5Zeile { get; } = "Gliedertaxe bei Verlust von Organen in %";
    public string ArmImSchultergelenkBeschreibung { get; } = "Arm im Schultergelenk";
    public string ArmOberhalbEllenbogenBeschreibung { get; } = "Arm oberhalb Ellenbogen";
    public string ArmUnterhalbEllenbogenBeschreibung { get; } = "Arm unterhalb Ellenbogen";
    public string HandBeschreibung { get; } = "Hand";
    public string DaumenBeschreibung { get; } = "Daumen";
    public string ZeigefingerBeschreibung { get; } = "Zeigefinger";
    /// <summary>
    /// Labels are passed on exactly as written, including a lowercase first letter. The tuple adds
    /// no change of case, trimming or other formatting.
    /// </summary>
    public string AndererFingerBeschreibung { get; } = "anderer Finger";
    public string AlleFingerEinerHandBeschreibung { get; } = "alle Finger einer Hand";
    public string BeinUeberMitteOberschenkelBeschreibung { get; } = "Bein über Mitte Oberschenkel";
    public string BeinBisMitteOberschenkelBeschreibung { get; } = "Bein bis Mitte Oberschenkel";
    public string BeinUnterhalbKnieBeschreibung { get; } = "Bein unterhalb Knie";
    public string BeinBisMitteUnterschenkelBeschreibung { get; } = "Bein bis Mitte Unterschenkel";
    public string FussImFussgelenkBeschreibung { get; } = "Fuß im Fußgelenk";
    public string GrosseZeheBeschreibung { get; } = "grosse Zehe";
    public string AndereZeheBeschreibung { get; } = "andere Zehe";
    public string SehkraftAufEinemAugeBeschreibung { get; } = "Sehkraft auf einem Auge";
    public string SehkraftAufBeidenAugenBeschreibung { get; } = "Sehkraft auf beiden Augen";
    public string GehoerAufEinemOhrBeschreibung { get; } = "Gehör auf einem Ohr";
    public string GehoerAufBeidenOhrenBeschreibung { get; } = "Gehör auf beiden Ohren";
    public string GeruchssinnBeschreibung { get; } = "Geruchssinn";
    public string GeschmackssinnBeschreibung { get; } = "Geschmackssinn";
    public string StimmeBeschreibung { get; } = "Stimme";
    public string NiereBeschreibung { get; } = "Niere";
    public string BeideNierenBeschreibung { get; } = "beide Nieren";
    public string MilzBeschreibung { get; } = "Milz";
    /// <summary>
    /// This is the last label and the last member. A row added after Milz would also need its value
    /// block placed after MilzZeile to keep the two orders matching.
    /// </summary>
    public string MehrleistungGegenueberStandardGliedertaxeBeschreibung { get; } = "Mehrleistung gegenüber Standard Gliedertaxe";
}
