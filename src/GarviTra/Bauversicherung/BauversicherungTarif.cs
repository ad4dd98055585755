/*
 * Holds one tariff's values as twenty-four parallel groups, each pairing a free-text value, an
 * optional number and an eJaNeinTeilweise setting with a fixed label. Each group's Zeile property
 * assembles those four pieces, label first, into a fresh tuple on every read, so callers can treat
 * the groups as uniform rows. The labels sit in get-only properties at the end of the class, and
 * each Zeile getter takes its first item from the matching one. Nothing here validates the values
 * or converts between a group's text and its number; the class only stores them on top of
 * TarifBase.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GarviTra.Bauversicherung {
  /// <summary>
  /// Each group's three settable properties are independent of one another: setting the number
  /// leaves the text and the setting untouched, so code filling a row must assign all three if they
  /// are meant to agree.
  /// </summary>
  public class BauversicherungTarif : TarifBase {
    /// <summary>
    /// Text stays null until assigned, and the Zeile tuple passes that null through unchanged
    /// rather than substituting an empty string.
    /// </summary>
    public string SelbstbeteiligungString { get; set; }
    /// <summary>
    /// Nullable so a group can have no number; nothing rejects negative, NaN or infinite values,
    /// which reach the row as assigned.
    /// </summary>
    public double? SelbstbeteiligungDouble { get; set; }
    public eJaNeinTeilweise SelbstbeteiligungJNT { get; set; }
    /// <summary>
    /// Built anew on each read from the current values, so the tuple is a snapshot: changing its
    /// items alters only the copy, never this object. Items are unnamed, so callers use Item1
    /// (label) to Item4 (setting) or deconstruct, as in var (label, text, number, setting) =
    /// SelbstbeteiligungZeile. With SelbstbeteiligungString set to "x" and SelbstbeteiligungDouble
    /// to 250, the getter yields ("Selbstbeteiligung", "x", 250, current SelbstbeteiligungJNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) SelbstbeteiligungZeile { get => (SelbstbeteiligungBeschreibung, SelbstbeteiligungString, SelbstbeteiligungDouble, SelbstbeteiligungJNT); }

    public string BrandBlitzschlagExplosionString { get; set; }
    /// <summary>
    /// Stored apart from the text, so a row can hold a figure and a wording at the same time.
    /// </summary>
    public double? BrandBlitzschlagExplosionDouble { get; set; }
    public eJaNeinTeilweise BrandBlitzschlagExplosionJNT { get; set; }
    /// <summary>
    /// Every Zeile shares this shape and item order, so code reading rows by ItemN works for any
    /// group; reordering the items in one getter would misalign that group alone.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) BrandBlitzschlagExplosionZeile { get => (BrandBlitzschlagExplosionBeschreibung, BrandBlitzschlagExplosionString, BrandBlitzschlagExplosionDouble, BrandBlitzschlagExplosionJNT); }

    public string MitversicherungVonAltbautenGegenEinsturzString { get; set; }
    public double? MitversicherungVonAltbautenGegenEinsturzDouble { get; set; }
    public eJaNeinTeilweise MitversicherungVonAltbautenGegenEinsturzJNT { get; set; }
    /// <summary>
    /// The getter names its label and fields directly, so renaming a group's property without
    /// updating this line fails to compile instead of pairing the wrong values.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) MitversicherungVonAltbautenGegenEinsturzZeile { get => (MitversicherungVonAltbautenGegenEinsturzBeschreibung, MitversicherungVonAltbautenGegenEinsturzString, MitversicherungVonAltbautenGegenEinsturzDouble, MitversicherungVonAltbautenGegenEinsturzJNT); }

    public string UnvorhergeseheneSchaedenString { get; set; }
    /// <summary>
    /// No default is assigned, so until set the number is null and the row's third item is null
    /// too.
    /// </summary>
    public double? UnvorhergeseheneSchaedenDouble { get; set; }
    public eJaNeinTeilweise UnvorhergeseheneSchaedenJNT { get; set; }
    /// <summary>
    /// Only the label half is fixed per instance; the other three items reflect whatever was last
    /// assigned, so two reads around a setter call can differ.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) UnvorhergeseheneSchaedenZeile { get => (UnvorhergeseheneSchaedenBeschreibung, UnvorhergeseheneSchaedenString, UnvorhergeseheneSchaedenDouble, UnvorhergeseheneSchaedenJNT); }

    public string AggressivesGrundwasserObliegenheitenBeachtenString { get; set; }
    public double? AggressivesGrundwasserObliegenheitenBeachtenDouble { get; set; }
    public eJaNeinTeilweise AggressivesGrundwasserObliegenheitenBeachtenJNT { get; set; }
    /// <summary>
    /// Read-only expression body: there is no setter, so assigning a tuple here is a compile error;
    /// update the three backing properties instead.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) AggressivesGrundwasserObliegenheitenBeachtenZeile { get => (AggressivesGrundwasserObliegenheitenBeachtenBeschreibung, AggressivesGrundwasserObliegenheitenBeachtenString, AggressivesGrundwasserObliegenheitenBeachtenDouble, AggressivesGrundwasserObliegenheitenBeachtenJNT); }

    public string UndichtigkeitUndWasserdurchlaessigkeitKeineEntschaedigungBeiMangelDerBauleistungString { get; set; }
    public double? UndichtigkeitUndWasserdurchlaessigkeitKeineEntschaedigungBeiMangelDerBauleistungDouble { get; set; }
    public eJaNeinTeilweise UndichtigkeitUndWasserdurchlaessigkeitKeineEntschaedigungBeiMangelDerBauleistungJNT { get; set; }
    /// <summary>
    /// The identifier only approximates the label; the text placed in the row comes from the
    /// Beschreibung initializer further down, not from this name.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) UndichtigkeitUndWasserdurchlaessigkeitKeineEntschaedigungBeiMangelDerBauleistungZeile { get => (UndichtigkeitUndWasserdurchlaessigkeitKeineEntschaedigungBeiMangelDerBauleistungBeschreibung, UndichtigkeitUndWasserdurchlaessigkeitKeineEntschaedigungBeiMangelDerBauleistungString, UndichtigkeitUndWasserdurchlaessigkeitKeineEntschaedigungBeiMangelDerBauleistungDouble, UndichtigkeitUndWasserdurchlaessigkeitKeineEntschaedigungBeiMangelDerBauleistungJNT); }

    public string SchaedenDurchBergbaugebieteVoraussetzungBerechtigungsscheinString { get; set; }
    /// <summary>
    /// A null here stays null in the row rather than becoming 0, so sums over rows need to skip or
    /// default missing numbers.
    /// </summary>
    public double? SchaedenDurchBergbaugebieteVoraussetzungBerechtigungsscheinDouble { get; set; }
    public eJaNeinTeilweise SchaedenDurchBergbaugebieteVoraussetzungBerechtigungsscheinJNT { get; set; }
    /// <summary>
    /// The getter has no side effects, so reading it repeatedly without assignments in between
    /// returns tuples that compare equal item by item.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) SchaedenDurchBergbaugebieteVoraussetzungBerechtigungsscheinZeile { get => (SchaedenDurchBergbaugebieteVoraussetzungBerechtigungsscheinBeschreibung, SchaedenDurchBergbaugebieteVoraussetzungBerechtigungsscheinString, SchaedenDurchBergbaugebieteVoraussetzungBerechtigungsscheinDouble, SchaedenDurchBergbaugebieteVoraussetzungBerechtigungsscheinJNT); }

    public string GefahrDesAufschwimmensString { get; set; }
    public double? GefahrDesAufschwimmensDouble { get; set; }
    public eJaNeinTeilweise GefahrDesAufschwimmensJNT { get; set; }
    /// <summary>
    /// With Json.NET's default settings a serialized instance also writes this getter-only
    /// property, as an object with fields Item1 to Item4, alongside the separate properties it
    /// repeats.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) GefahrDesAufschwimmensZeile { get => (GefahrDesAufschwimmensBeschreibung, GefahrDesAufschwimmensString, GefahrDesAufschwimmensDouble, GefahrDesAufschwimmensJNT); }

    public string BaustellenImBereichVonGewaessernOderInBereichenInDenenDasGrundwasserBeeinflusstWirdString { get; set; }
    public double? BaustellenImBereichVonGewaessernOderInBereichenInDenenDasGrundwasserBeeinflusstWirdDouble { get; set; }
    public eJaNeinTeilweise BaustellenImBereichVonGewaessernOderInBereichenInDenenDasGrundwasserBeeinflusstWirdJNT { get; set; }
    /// <summary>
    /// ValueTuple is a struct, so building this row copies four values, two of them string
    /// references, without allocating the tuple on the heap.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) BaustellenImBereichVonGewaessernOderInBereichenInDenenDasGrundwasserBeeinflusstWirdZeile { get => (BaustellenImBereichVonGewaessernOderInBereichenInDenenDasGrundwasserBeeinflusstWirdBeschreibung, BaustellenImBereichVonGewaessernOderInBereichenInDenenDasGrundwasserBeeinflusstWirdString, BaustellenImBereichVonGewaessernOderInBereichenInDenenDasGrundwasserBeeinflusstWirdDouble, BaustellenImBereichVonGewaessernOderInBereichenInDenenDasGrundwasserBeeinflusstWirdJNT); }

    public string AussergewoehnlichesHochwasserString { get; set; }
    public double? AussergewoehnlichesHochwasserDouble { get; set; }
    public eJaNeinTeilweise AussergewoehnlichesHochwasserJNT { get; set; }
    /// <summary>
    /// The row carries the text exactly as stored; no trimming or formatting happens between the
    /// property and the tuple.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) AussergewoehnlichesHochwasserZeile { get => (AussergewoehnlichesHochwasserBeschreibung, AussergewoehnlichesHochwasserString, AussergewoehnlichesHochwasserDouble, AussergewoehnlichesHochwasserJNT); }

    public string SchaedenDurchSturmUndLeitungswasserAnFertigGestelltenTeilenVonBauwerkenString { get; set; }
    public double? SchaedenDurchSturmUndLeitungswasserAnFertigGestelltenTeilenVonBauwerkenDouble { get; set; }
    public eJaNeinTeilweise SchaedenDurchSturmUndLeitungswasserAnFertigGestelltenTeilenVonBauwerkenJNT { get; set; }
    /// <summary>
    /// Two tariffs with the same label, text, number and setting yield rows that compare equal,
    /// since ValueTuple equality compares item by item.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) SchaedenDurchSturmUndLeitungswasserAnFertigGestelltenTeilenVonBauwerkenZeile { get => (SchaedenDurchSturmUndLeitungswasserAnFertigGestelltenTeilenVonBauwerkenBeschreibung, SchaedenDurchSturmUndLeitungswasserAnFertigGestelltenTeilenVonBauwerkenString, SchaedenDurchSturmUndLeitungswasserAnFertigGestelltenTeilenVonBauwerkenDouble, SchaedenDurchSturmUndLeitungswasserAnFertigGestelltenTeilenVonBauwerkenJNT); }

    public string GlasbruchString { get; set; }
    public double? GlasbruchDouble { get; set; }
    public eJaNeinTeilweise GlasbruchJNT { get; set; }
    /// <summary>
    /// After GlasbruchDouble = 500 and GlasbruchString = "bis 500", this returns ("Glasbruch", "bis
    /// 500", 500, GlasbruchJNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) GlasbruchZeile { get => (GlasbruchBeschreibung, GlasbruchString, GlasbruchDouble, GlasbruchJNT); }

    public string DiebstahlschaedenString { get; set; }
    public double? DiebstahlschaedenDouble { get; set; }
    public eJaNeinTeilweise DiebstahlschaedenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) DiebstahlschaedenZeile { get => (DiebstahlschaedenBeschreibung, DiebstahlschaedenString, DiebstahlschaedenDouble, DiebstahlschaedenJNT); }

    public string BaugrundUndBodenmassenString { get; set; }
    public double? BaugrundUndBodenmassenDouble { get; set; }
    public eJaNeinTeilweise BaugrundUndBodenmassenJNT { get; set; }
    /// <summary>
    /// The setting item is copied as stored; the getter does not derive it from whether text or
    /// number is present.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) BaugrundUndBodenmassenZeile { get => (BaugrundUndBodenmassenBeschreibung, BaugrundUndBodenmassenString, BaugrundUndBodenmassenDouble, BaugrundUndBodenmassenJNT); }

    public string SchadensuchkostenString { get; set; }
    public double? SchadensuchkostenDouble { get; set; }
    public eJaNeinTeilweise SchadensuchkostenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) SchadensuchkostenZeile { get => (SchadensuchkostenBeschreibung, SchadensuchkostenString, SchadensuchkostenDouble, SchadensuchkostenJNT); }

    public string ZusaetzlicheAufraeumungskostenString { get; set; }
    public double? ZusaetzlicheAufraeumungskostenDouble { get; set; }
    public eJaNeinTeilweise ZusaetzlicheAufraeumungskostenJNT { get; set; }
    /// <summary>
    /// The label is an instance property, so the row reads it through the object just like the
    /// three value properties.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) ZusaetzlicheAufraeumungskostenZeile { get => (ZusaetzlicheAufraeumungskostenBeschreibung, ZusaetzlicheAufraeumungskostenString, ZusaetzlicheAufraeumungskostenDouble, ZusaetzlicheAufraeumungskostenJNT); }

    public string KostenFuerPfahlBrunnenUndSenkkastenGruendungenSowieBaugrubenumschliessungGrundwasserabsenkungUndWasserhaltungString { get; set; }
    public double? KostenFuerPfahlBrunnenUndSenkkastenGruendungenSowieBaugrubenumschliessungGrundwasserabsenkungUndWasserhaltungDouble { get; set; }
    public eJaNeinTeilweise KostenFuerPfahlBrunnenUndSenkkastenGruendungenSowieBaugrubenumschliessungGrundwasserabsenkungUndWasserhaltungJNT { get; set; }
    /// <summary>
    /// The longest group follows the same four-item pattern; only the identifiers differ, so edits
    /// here must keep all four names in step.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) KostenFuerPfahlBrunnenUndSenkkastenGruendungenSowieBaugrubenumschliessungGrundwasserabsenkungUndWasserhaltungZeile { get => (KostenFuerPfahlBrunnenUndSenkkastenGruendungenSowieBaugrubenumschliessungGrundwasserabsenkungUndWasserhaltungBeschreibung, KostenFuerPfahlBrunnenUndSenkkastenGruendungenSowieBaugrubenumschliessungGrundwasserabsenkungUndWasserhaltungString, KostenFuerPfahlBrunnenUndSenkkastenGruendungenSowieBaugrubenumschliessungGrundwasserabsenkungUndWasserhaltungDouble, KostenFuerPfahlBrunnenUndSenkkastenGruendungenSowieBaugrubenumschliessungGrundwasserabsenkungUndWasserhaltungJNT); }

    public string MehrkostenFuerEilUndExpressfrachtenString { get; set; }
    public double? MehrkostenFuerEilUndExpressfrachtenDouble { get; set; }
    public eJaNeinTeilweise MehrkostenFuerEilUndExpressfrachtenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) MehrkostenFuerEilUndExpressfrachtenZeile { get => (MehrkostenFuerEilUndExpressfrachtenBeschreibung, MehrkostenFuerEilUndExpressfrachtenString, MehrkostenFuerEilUndExpressfrachtenDouble, MehrkostenFuerEilUndExpressfrachtenJNT); }

    public string MehrkostenFuerUeberstundenSonntagsFeiertagsUndNachtarbeitenString { get; set; }
    public double? MehrkostenFuerUeberstundenSonntagsFeiertagsUndNachtarbeitenDouble { get; set; }
    public eJaNeinTeilweise MehrkostenFuerUeberstundenSonntagsFeiertagsUndNachtarbeitenJNT { get; set; }
    /// <summary>
    /// Text and number may contradict each other; the row passes both through and leaves any choice
    /// between them to the reader.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) MehrkostenFuerUeberstundenSonntagsFeiertagsUndNachtarbeitenZeile { get => (MehrkostenFuerUeberstundenSonntagsFeiertagsUndNachtarbeitenBeschreibung, MehrkostenFuerUeberstundenSonntagsFeiertagsUndNachtarbeitenString, MehrkostenFuerUeberstundenSonntagsFeiertagsUndNachtarbeitenDouble, MehrkostenFuerUeberstundenSonntagsFeiertagsUndNachtarbeitenJNT); }

    public string VerzichtAufRueckgriffGegenVersicherteUnternehmerString { get; set; }
    public double? VerzichtAufRueckgriffGegenVersicherteUnternehmerDouble { get; set; }
    public eJaNeinTeilweise VerzichtAufRueckgriffGegenVersicherteUnternehmerJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) VerzichtAufRueckgriffGegenVersicherteUnternehmerZeile { get => (VerzichtAufRueckgriffGegenVersicherteUnternehmerBeschreibung, VerzichtAufRueckgriffGegenVersicherteUnternehmerString, VerzichtAufRueckgriffGegenVersicherteUnternehmerDouble, VerzichtAufRueckgriffGegenVersicherteUnternehmerJNT); }

    public string TransportVersicherterSachenZwBaustelleUndZurLagerungVonBaumaterialBenutzenGrundstueckenString { get; set; }
    public double? TransportVersicherterSachenZwBaustelleUndZurLagerungVonBaumaterialBenutzenGrundstueckenDouble { get; set; }
    public eJaNeinTeilweise TransportVersicherterSachenZwBaustelleUndZurLagerungVonBaumaterialBenutzenGrundstueckenJNT { get; set; }
    /// <summary>
    /// Label and name differ in wording here as well; keep the row's first item tied to the
    /// Beschreibung property rather than building text from the identifier.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) TransportVersicherterSachenZwBaustelleUndZurLagerungVonBaumaterialBenutzenGrundstueckenZeile { get => (TransportVersicherterSachenZwBaustelleUndZurLagerungVonBaumaterialBenutzenGrundstueckenBeschreibung, TransportVersicherterSachenZwBaustelleUndZurLagerungVonBaumaterialBenutzenGrundstueckenString, TransportVersicherterSachenZwBaustelleUndZurLagerungVonBaumaterialBenutzenGrundstueckenDouble, TransportVersicherterSachenZwBaustelleUndZurLagerungVonBaumaterialBenutzenGrundstueckenJNT); }

    public string HilfsbautenUndHilfsstoffeString { get; set; }
    public double? HilfsbautenUndHilfsstoffeDouble { get; set; }
    public eJaNeinTeilweise HilfsbautenUndHilfsstoffeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) HilfsbautenUndHilfsstoffeZeile { get => (HilfsbautenUndHilfsstoffeBeschreibung, HilfsbautenUndHilfsstoffeString, HilfsbautenUndHilfsstoffeDouble, HilfsbautenUndHilfsstoffeJNT); }

    public string InnereUnruhenString { get; set; }
    public double? InnereUnruhenDouble { get; set; }
    public eJaNeinTeilweise InnereUnruhenJNT { get; set; }
    /// <summary>
    /// Nothing orders the groups at run time; a consumer wanting rows in declaration order has to
    /// list the Zeile properties itself.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) InnereUnruhenZeile { get => (InnereUnruhenBeschreibung, InnereUnruhenString, InnereUnruhenDouble, InnereUnruhenJNT); }

    public string StreikAussperrungString { get; set; }
    public double? StreikAussperrungDouble { get; set; }
    public eJaNeinTeilweise StreikAussperrungJNT { get; set; }
    /// <summary>
    /// Last row: built the same way, and like every other Zeile it can only be read, never written.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) StreikAussperrungZeile { get => (StreikAussperrungBeschreibung, StreikAussperrungString, StreikAussperrungDouble, StreikAussperrungJNT); }

    /// <summary>
    /// Get-only with an initializer, so each instance starts with this text and no setter can
    /// replace it; Json.NET by default skips non-writable properties when reading, leaving this
    /// value in place.
    /// </summary>
    public string SelbstbeteiligungBeschreibung { get; } = "Selbstbeteiligung";
    /// <summary>
    /// Labels may contain commas, as here with two, so a consumer splitting joined rows on commas
    /// would break this label into three parts.
    /// </summary>
    public string BrandBlitzschlagExplosionBeschreibung { get; } = "Brand, Blitzschlag, Explosion";
    public string MitversicherungVonAltbautenGegenEinsturzBeschreibung { get; } = "Mitversicherung von Altbauten gegen Einsturz";
    /// <summary>
    /// Labels include umlauts and ß, so any output of rows needs an encoding such as UTF-8 that can
    /// hold them.
    /// </summary>
    public string UnvorhergeseheneSchaedenBeschreibung { get; } = "Unvorhergesehene Schäden";
    public string AggressivesGrundwasserObliegenheitenBeachtenBeschreibung { get; } = "Aggressives Grundwasser (Obliegenheiten beachten)";
    public string UndichtigkeitUndWasserdurchlaessigkeitKeineEntschaedigungBeiMangelDerBauleistungBeschreibung { get; } = "Undichtigkeit und Wasserdurchlässigkeit (keine Entschädigung bei Mangel der Bauleistung)";
    public string SchaedenDurchBergbaugebieteVoraussetzungBerechtigungsscheinBeschreibung { get; } = "Schäden durch Bergbaugebiete (Voraussetzung Berechtigungsschein)";
    public string GefahrDesAufschwimmensBeschreibung { get; } = "Gefahr des Aufschwimmens";
    public string BaustellenImBereichVonGewaessernOderInBereichenInDenenDasGrundwasserBeeinflusstWirdBeschreibung { get; } = "Baustellen im Bereich von Gewässern oder in Bereichen, in denen das Grundwasser beeinflusst wird";
    public string AussergewoehnlichesHochwasserBeschreibung { get; } = "Aussergewöhnliches Hochwasser";
    public string SchaedenDurchSturmUndLeitungswasserAnFertigGestelltenTeilenVonBauwerkenBeschreibung { get; } = "Schäden durch Sturm und Leitungswasser an fertig gestellten Teilen von Bauwerken";
    public string GlasbruchBeschreibung { get; } = "Glasbruch";
    public string DiebstahlschaedenBeschreibung { get; } = "Diebstahlschäden";
    public string BaugrundUndBodenmassenBeschreibung { get; } = "Baugrund und Bodenmassen";
    public string SchadensuchkostenBeschreibung { get; } = "Schadensuchkosten";
    public string ZusaetzlicheAufraeumungskostenBeschreibung { get; } = "Zusätzliche Aufräumungskosten";
    /// <summary>
    /// Longest label; any fixed-width layout of rows must allow for its length or wrap it.
    /// </summary>
    public string KostenFuerPfahlBrunnenUndSenkkastenGruendungenSowieBaugrubenumschliessungGrundwasserabsenkungUndWasserhaltungBeschreibung { get; } = "Kosten für Pfahl-, Brunnen- und Senkkasten-Gründungen sowie Baugrubenumschließung, Grundwasserabsenkung und Wasserhaltung";
    public string MehrkostenFuerEilUndExpressfrachtenBeschreibung { get; } = "Mehrkosten für Eil- und Expressfrachten";
    public string MehrkostenFuerUeberstundenSonntagsFeiertagsUndNachtarbeitenBeschreibung { get; } = "Mehrkosten für Überstunden, Sonntags,- Feiertags- und Nachtarbeiten";
    public string VerzichtAufRueckgriffGegenVersicherteUnternehmerBeschreibung { get; } = "Verzicht auf Rückgriff gegen versicherte Unternehmer";
    /// <summary>
    /// The label is used verbatim, abbreviation included; the row neither expands nor reformats it.
    /// </summary>
    public string TransportVersicherterSachenZwBaustelleUndZurLagerungVonBaumaterialBenutzenGrundstueckenBeschreibung { get; } = "Transport versicherter Sachen zw. Baustelle und zur Lagerung von Baumaterial benutzen Grundstücken";
    public string HilfsbautenUndHilfsstoffeBeschreibung { get; } = "Hilfsbauten und Hilfsstoffe";
    public string InnereUnruhenBeschreibung { get; } = "Innere Unruhen";
    /// <summary>
    /// Last of twenty-four labels; a new group needs text, number, setting and Zeile properties
    /// above plus a matching label here, since no member lists the groups automatically.
    /// </summary>
    public string StreikAussperrungBeschreibung { get; } = "Streik, Aussperrung";
  }
}
