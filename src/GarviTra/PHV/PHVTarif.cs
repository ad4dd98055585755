/*
 * Holds one tariff's values as a fixed set of rows grouped under ten heading strings. Each row has
 * a read-only German label set by its initializer, plus three values the caller sets: free text,
 * an optional number and an eJaNeinTeilweise rating. A matching ...Zeile property packs the label
 * and the three values into a new four-element tuple each time it is read, so a reader can render
 * a whole row from one property. Headings are separate read-only strings. The class checks no
 * values and links a row to a heading only by where the row sits in the source.
 */
using Finanzplaner.SharedEnums;
using Newtonsoft.Json;

namespace GarviTra.PHV;
/// <summary>
/// Adds the row properties to TarifBase; whatever the base type contributes is defined there. No
/// constructor is declared, so a new instance starts with every label at its initializer text,
/// every ...String and ...Double null, and every ...JNT at default(eJaNeinTeilweise).
/// </summary>
public class PHVTarif : TarifBase
{
    /// <summary>
    /// First heading label. It is get-only with an initializer, so its text is fixed when the
    /// object is built, and code that fills the object through setters cannot change it. The rows
    /// declared after it, up to Ueberschrift2Zeile, belong to it only by source order.
    /// </summary>
    public string Ueberschrift1Zeile { get; } = "Versicherungssummen";

    /// <summary>
    /// Row label. It has no setter, so changing the shown wording means editing this initializer;
    /// every later read of PersonenUndSachschaedenZeile then carries the new text as its first
    /// element.
    /// </summary>
    public string PersonenUndSachschaedenBeschreibung { get; } = "Personen- und Sachschäden";
    /// <summary>
    /// Free-text cell of the row. It starts null and can hold wording the number cannot express.
    /// Nothing in this class keeps it consistent with the Double or the JNT value.
    /// </summary>
    public string PersonenUndSachschaedenString { get; set; }
    /// <summary>
    /// Numeric cell. It is nullable so that "no value" (null) stays distinct from 0. There is no
    /// range check, so negative amounts, infinity or NaN are stored exactly as assigned.
    /// </summary>
    public double? PersonenUndSachschaedenDouble { get; set; }
    /// <summary>
    /// Rating cell. An unset property holds default(eJaNeinTeilweise). Because a C# enum accepts
    /// any cast integer, a value with no named member, such as (eJaNeinTeilweise)99, is also stored
    /// without complaint.
    /// </summary>
    public eJaNeinTeilweise PersonenUndSachschaedenJNT { get; set; }
    /// <summary>
    /// Built from the four properties above on every read, so it always reflects their current
    /// values. The result is a copy, so assigning to its elements does not change the row. Example:
    /// with Double = 10000000 and String left null, the tuple is ("Personen- und Sachschäden",
    /// null, 10000000, current JNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) PersonenUndSachschaedenZeile { get => (PersonenUndSachschaedenBeschreibung, PersonenUndSachschaedenString, PersonenUndSachschaedenDouble, PersonenUndSachschaedenJNT); }

    /// <summary>
    /// Label of the second row in this group. Like every row label it is set by its own
    /// initializer, so the text stays fixed for the life of the instance.
    /// </summary>
    public string VermoegensschaedenBeschreibung { get; } = "Vermögensschäden";
    public string VermoegensschaedenString { get; set; }
    public double? VermoegensschaedenDouble { get; set; }
    public eJaNeinTeilweise VermoegensschaedenJNT { get; set; }
    /// <summary>
    /// The tuple elements are unnamed, so readers access them by position: Item1 is the label,
    /// Item2 the text, Item3 the number and Item4 the rating. Reordering the elements in any Zeile
    /// changes what those positions mean for every reader, and the compiler does not catch it while
    /// the types still match.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) VermoegensschaedenZeile { get => (VermoegensschaedenBeschreibung, VermoegensschaedenString, VermoegensschaedenDouble, VermoegensschaedenJNT); }

    /// <summary>
    /// Uses the same five-member pattern as the other rows: label, text, number, rating and tuple,
    /// all sharing the name prefix. Nothing generates or cross-checks these members, so a new row
    /// must declare all five by hand.
    /// </summary>
    public string MietsachschaedenBeschreibung { get; } = "Mietsachschäden";
    /// <summary>
    /// Text and number are set independently. A caller can put a display form here, such as
    /// "500.000 €", while Double holds 500000, and nothing checks that the two agree.
    /// </summary>
    public string MietsachschaedenString { get; set; }
    public double? MietsachschaedenDouble { get; set; }
    public eJaNeinTeilweise MietsachschaedenJNT { get; set; }
    /// <summary>
    /// Example: MietsachschaedenDouble = 500000 and MietsachschaedenString = "500.000 €" give
    /// ("Mietsachschäden", "500.000 €", 500000, current JNT). If only the string is set, Item3 is
    /// null.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) MietsachschaedenZeile { get => (MietsachschaedenBeschreibung, MietsachschaedenString, MietsachschaedenDouble, MietsachschaedenJNT); }

    /// <summary>
    /// Label of the deductible row. It sits in the same group as the insured sums because it is
    /// declared in the same source block, not because of any link in the code.
    /// </summary>
    public string SelbstbeteiligungImSchadenfallBeschreibung { get; } = "Selbstbeteiligung im Schadenfall";
    public string SelbstbeteiligungImSchadenfallString { get; set; }
    /// <summary>
    /// Stored as given. A value such as 150 is not compared with the sums in the other rows, and
    /// nothing in this class treats null here as 0.
    /// </summary>
    public double? SelbstbeteiligungImSchadenfallDouble { get; set; }
    public eJaNeinTeilweise SelbstbeteiligungImSchadenfallJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) SelbstbeteiligungImSchadenfallZeile { get => (SelbstbeteiligungImSchadenfallBeschreibung, SelbstbeteiligungImSchadenfallString, SelbstbeteiligungImSchadenfallDouble, SelbstbeteiligungImSchadenfallJNT); }

    /// <summary>
    /// Every row has the same shape regardless of its label. Where only the rating is filled in,
    /// the Double simply stays null unless something sets it.
    /// </summary>
    public string KuenftigeLeistungsverbesserungenGeltenAutomatischBeschreibung { get; } = "Künftige Leistungsverbesserungen gelten automatisch";
    public string KuenftigeLeistungsverbesserungenGeltenAutomatischString { get; set; }
    public double? KuenftigeLeistungsverbesserungenGeltenAutomatischDouble { get; set; }
    public eJaNeinTeilweise KuenftigeLeistungsverbesserungenGeltenAutomatischJNT { get; set; }
    /// <summary>
    /// Tuple equality on value tuples compares element by element, so two reads of this property
    /// are equal under == or Equals as long as none of the four underlying values changed between
    /// the reads.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) KuenftigeLeistungsverbesserungenGeltenAutomatischZeile { get => (KuenftigeLeistungsverbesserungenGeltenAutomatischBeschreibung, KuenftigeLeistungsverbesserungenGeltenAutomatischString, KuenftigeLeistungsverbesserungenGeltenAutomatischDouble, KuenftigeLeistungsverbesserungenGeltenAutomatischJNT); }

    /// <summary>
    /// Label text for this row. It belongs to the first heading only because it is declared before
    /// Ueberschrift2Zeile.
    /// </summary>
    public string PraemienbefreiungBeiArbeitslosigkeitBeschreibung { get; } = "Prämienbefreiung bei Arbeitslosigkeit";
    public string PraemienbefreiungBeiArbeitslosigkeitString { get; set; }
    public double? PraemienbefreiungBeiArbeitslosigkeitDouble { get; set; }
    public eJaNeinTeilweise PraemienbefreiungBeiArbeitslosigkeitJNT { get; set; }
    /// <summary>
    /// Because the getter builds a new tuple each time, a reference kept from an earlier read does
    /// not show later changes to PraemienbefreiungBeiArbeitslosigkeitString, Double or JNT; read it
    /// again to get current values.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) PraemienbefreiungBeiArbeitslosigkeitZeile { get => (PraemienbefreiungBeiArbeitslosigkeitBeschreibung, PraemienbefreiungBeiArbeitslosigkeitString, PraemienbefreiungBeiArbeitslosigkeitDouble, PraemienbefreiungBeiArbeitslosigkeitJNT); }



    /// <summary>
    /// Second heading. Like every heading it has no String, Double, JNT or Zeile companion, so code
    /// that walks rows through the Zeile properties must read the headings separately.
    /// </summary>
    public string Ueberschrift2Zeile { get; } = "Versicherte Personen";

    /// <summary>
    /// The condition in parentheses is part of the label string, so it appears wherever this
    /// Beschreibung or Item1 of the matching Zeile is shown.
    /// </summary>
    public string EhegatteOderLebenspartnerWennImHaushaltLebendBeschreibung { get; } = "Ehegatte oder Lebenspartner (wenn im Haushalt lebend)";
    /// <summary>
    /// Starts null, and nothing in the class turns null into an empty string. Code that formats the
    /// row must handle a null Item2.
    /// </summary>
    public string EhegatteOderLebenspartnerWennImHaushaltLebendString { get; set; }
    public double? EhegatteOderLebenspartnerWennImHaushaltLebendDouble { get; set; }
    /// <summary>
    /// Set separately from the text and number of this row. Assigning one of the three never
    /// changes the other two.
    /// </summary>
    public eJaNeinTeilweise EhegatteOderLebenspartnerWennImHaushaltLebendJNT { get; set; }
    /// <summary>
    /// Getter only; to write a row back, set EhegatteOderLebenspartnerWennImHaushaltLebendString,
    /// Double and JNT one at a time.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) EhegatteOderLebenspartnerWennImHaushaltLebendZeile { get => (EhegatteOderLebenspartnerWennImHaushaltLebendBeschreibung, EhegatteOderLebenspartnerWennImHaushaltLebendString, EhegatteOderLebenspartnerWennImHaushaltLebendDouble, EhegatteOderLebenspartnerWennImHaushaltLebendJNT); }

    /// <summary>
    /// Property names follow the label text with umlauts spelled out and punctuation dropped. The
    /// label string, not the property name, is what the Zeile exposes as Item1.
    /// </summary>
    public string KinderMinderjaehrigUnverheiratetAuchStiefAdoptivUndPflegekinderBeschreibung { get; } = "Kinder minderjährig, unverheiratet (auch Stief-, Adoptiv- und Pflegekinder)";
    public string KinderMinderjaehrigUnverheiratetAuchStiefAdoptivUndPflegekinderString { get; set; }
    public double? KinderMinderjaehrigUnverheiratetAuchStiefAdoptivUndPflegekinderDouble { get; set; }
    public eJaNeinTeilweise KinderMinderjaehrigUnverheiratetAuchStiefAdoptivUndPflegekinderJNT { get; set; }
    /// <summary>
    /// Example: with String "bis 18", Double null and a rating set, the tuple is ("Kinder
    /// minderjährig, unverheiratet (auch Stief-, Adoptiv- und Pflegekinder)", "bis 18", null,
    /// rating).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) KinderMinderjaehrigUnverheiratetAuchStiefAdoptivUndPflegekinderZeile { get => (KinderMinderjaehrigUnverheiratetAuchStiefAdoptivUndPflegekinderBeschreibung, KinderMinderjaehrigUnverheiratetAuchStiefAdoptivUndPflegekinderString, KinderMinderjaehrigUnverheiratetAuchStiefAdoptivUndPflegekinderDouble, KinderMinderjaehrigUnverheiratetAuchStiefAdoptivUndPflegekinderJNT); }

    /// <summary>
    /// The minor-children row above and this row are separate properties with separate values.
    /// Setting one never fills in the other.
    /// </summary>
    public string KinderVolljaehrigUnverheiratetWaehrendIhrerSchulBerufsausbildungZivilOderGrundwehrdienstBeschreibung { get; } = "Kinder volljährig, unverheiratet, während ihrer Schul-, Berufsausbildung, Zivil oder Grundwehrdienst";
    public string KinderVolljaehrigUnverheiratetWaehrendIhrerSchulBerufsausbildungZivilOderGrundwehrdienstString { get; set; }
    public double? KinderVolljaehrigUnverheiratetWaehrendIhrerSchulBerufsausbildungZivilOderGrundwehrdienstDouble { get; set; }
    public eJaNeinTeilweise KinderVolljaehrigUnverheiratetWaehrendIhrerSchulBerufsausbildungZivilOderGrundwehrdienstJNT { get; set; }
    /// <summary>
    /// Assigning the returned tuple to a local and changing that local's Item3 affects only the
    /// copy; the Double property of this row keeps its value.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) KinderVolljaehrigUnverheiratetWaehrendIhrerSchulBerufsausbildungZivilOderGrundwehrdienstZeile { get => (KinderVolljaehrigUnverheiratetWaehrendIhrerSchulBerufsausbildungZivilOderGrundwehrdienstBeschreibung, KinderVolljaehrigUnverheiratetWaehrendIhrerSchulBerufsausbildungZivilOderGrundwehrdienstString, KinderVolljaehrigUnverheiratetWaehrendIhrerSchulBerufsausbildungZivilOderGrundwehrdienstDouble, KinderVolljaehrigUnverheiratetWaehrendIhrerSchulBerufsausbildungZivilOderGrundwehrdienstJNT); }

    /// <summary>
    /// Label of this row; a fixed initializer like the others in this group.
    /// </summary>
    public string AlleinstehendesElternteilImHaushaltLebendBeschreibung { get; } = "Alleinstehendes Elternteil im Haushalt lebend";
    public string AlleinstehendesElternteilImHaushaltLebendString { get; set; }
    public double? AlleinstehendesElternteilImHaushaltLebendDouble { get; set; }
    public eJaNeinTeilweise AlleinstehendesElternteilImHaushaltLebendJNT { get; set; }
    /// <summary>
    /// Reads the four properties in label, text, number, rating order, the same order every Zeile
    /// in the class uses.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) AlleinstehendesElternteilImHaushaltLebendZeile { get => (AlleinstehendesElternteilImHaushaltLebendBeschreibung, AlleinstehendesElternteilImHaushaltLebendString, AlleinstehendesElternteilImHaushaltLebendDouble, AlleinstehendesElternteilImHaushaltLebendJNT); }

    /// <summary>
    /// The parenthesised note is stored inside the label string itself rather than in a separate
    /// property.
    /// </summary>
    public string HausangestellteImRahmenIhrerTaetigkeitSchaedenAnDrittenBeschreibung { get; } = "Hausangestellte im Rahmen ihrer Tätigkeit, (Schäden an Dritten)";
    public string HausangestellteImRahmenIhrerTaetigkeitSchaedenAnDrittenString { get; set; }
    public double? HausangestellteImRahmenIhrerTaetigkeitSchaedenAnDrittenDouble { get; set; }
    public eJaNeinTeilweise HausangestellteImRahmenIhrerTaetigkeitSchaedenAnDrittenJNT { get; set; }
    /// <summary>
    /// Example: Double = 0 gives Item3 = 0, while an unset Double gives Item3 = null. Code reading
    /// the tuple can tell "explicitly zero" from "not given".
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) HausangestellteImRahmenIhrerTaetigkeitSchaedenAnDrittenZeile { get => (HausangestellteImRahmenIhrerTaetigkeitSchaedenAnDrittenBeschreibung, HausangestellteImRahmenIhrerTaetigkeitSchaedenAnDrittenString, HausangestellteImRahmenIhrerTaetigkeitSchaedenAnDrittenDouble, HausangestellteImRahmenIhrerTaetigkeitSchaedenAnDrittenJNT); }

    /// <summary>
    /// Label of the last row before the third heading. The abbreviation in the text is kept as
    /// written in the string.
    /// </summary>
    public string RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenBeschreibung { get; } = "Regressansprüche von Sozialversicherungsträgern gegenüber dem VN von mitversicherten Personen";
    public string RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenString { get; set; }
    public double? RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenDouble { get; set; }
    public eJaNeinTeilweise RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenJNT { get; set; }
    /// <summary>
    /// Like every Zeile, this property has no backing storage; it only collects the current values
    /// each time it is read.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenZeile { get => (RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenBeschreibung, RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenString, RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenDouble, RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenJNT); }


    /// <summary>
    /// Third heading. It begins the group of rows declared up to Ueberschrift4Zeile.
    /// </summary>
    public string Ueberschrift3Zeile { get; } = "Versicherte Tätigkeiten";

    /// <summary>
    /// The first of two rows with similar labels. Each has its own three value properties, and
    /// nothing relates their ratings or amounts to each other.
    /// </summary>
    public string TagesmutterUnentgeltlicheTaetigkeitBeschreibung { get; } = "Tagesmutter, unentgeltliche Tätigkeit";
    public string TagesmutterUnentgeltlicheTaetigkeitString { get; set; }
    public double? TagesmutterUnentgeltlicheTaetigkeitDouble { get; set; }
    /// <summary>
    /// Any enum value is accepted. Giving this row and the next one contradictory ratings is not
    /// detected anywhere in this class.
    /// </summary>
    public eJaNeinTeilweise TagesmutterUnentgeltlicheTaetigkeitJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) TagesmutterUnentgeltlicheTaetigkeitZeile { get => (TagesmutterUnentgeltlicheTaetigkeitBeschreibung, TagesmutterUnentgeltlicheTaetigkeitString, TagesmutterUnentgeltlicheTaetigkeitDouble, TagesmutterUnentgeltlicheTaetigkeitJNT); }

    /// <summary>
    /// Separate from the unpaid-activity row above. A tariff may fill either row, both rows or
    /// neither.
    /// </summary>
    public string TagesmutterAuchEntgeltlicheTaetigkeitBeschreibung { get; } = "Tagesmutter, auch entgeltliche Tätigkeit";
    public string TagesmutterAuchEntgeltlicheTaetigkeitString { get; set; }
    public double? TagesmutterAuchEntgeltlicheTaetigkeitDouble { get; set; }
    public eJaNeinTeilweise TagesmutterAuchEntgeltlicheTaetigkeitJNT { get; set; }
    /// <summary>
    /// Example: TagesmutterAuchEntgeltlicheTaetigkeitDouble = 3000000 with
    /// TagesmutterUnentgeltlicheTaetigkeitDouble left null gives Item3 = 3000000 here and Item3 =
    /// null in the other row's tuple.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) TagesmutterAuchEntgeltlicheTaetigkeitZeile { get => (TagesmutterAuchEntgeltlicheTaetigkeitBeschreibung, TagesmutterAuchEntgeltlicheTaetigkeitString, TagesmutterAuchEntgeltlicheTaetigkeitDouble, TagesmutterAuchEntgeltlicheTaetigkeitJNT); }

    /// <summary>
    /// Row label. The text ends at the closing quote with no extra qualifier.
    /// </summary>
    public string GefaelligkeitsschaedenBeschreibung { get; } = "Gefälligkeitsschäden";
    public string GefaelligkeitsschaedenString { get; set; }
    public double? GefaelligkeitsschaedenDouble { get; set; }
    /// <summary>
    /// Set independently; a rating can be present while text and number stay null.
    /// </summary>
    public eJaNeinTeilweise GefaelligkeitsschaedenJNT { get; set; }
    /// <summary>
    /// Example: String "bis 50.000 €" and Double 50000 give ("Gefälligkeitsschäden", "bis 50.000
    /// €", 50000, current JNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) GefaelligkeitsschaedenZeile { get => (GefaelligkeitsschaedenBeschreibung, GefaelligkeitsschaedenString, GefaelligkeitsschaedenDouble, GefaelligkeitsschaedenJNT); }

    /// <summary>
    /// The parenthesised note is part of the label string, so a renderer shows it as it stands.
    /// </summary>
    public string FachpraktischerUnterrichtLaborarbeitenBeschreibung { get; } = "Fachpraktischer Unterricht (Laborarbeiten)";
    public string FachpraktischerUnterrichtLaborarbeitenString { get; set; }
    public double? FachpraktischerUnterrichtLaborarbeitenDouble { get; set; }
    /// <summary>
    /// Holds whatever eJaNeinTeilweise value is assigned, including default(eJaNeinTeilweise) when
    /// the property was never set.
    /// </summary>
    public eJaNeinTeilweise FachpraktischerUnterrichtLaborarbeitenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) FachpraktischerUnterrichtLaborarbeitenZeile { get => (FachpraktischerUnterrichtLaborarbeitenBeschreibung, FachpraktischerUnterrichtLaborarbeitenString, FachpraktischerUnterrichtLaborarbeitenDouble, FachpraktischerUnterrichtLaborarbeitenJNT); }

    /// <summary>
    /// Row label. A short one; length differences between labels are not normalised anywhere in
    /// this class.
    /// </summary>
    public string BetriebspraktikaBeschreibung { get; } = "Betriebspraktika";
    public string BetriebspraktikaString { get; set; }
    public double? BetriebspraktikaDouble { get; set; }
    public eJaNeinTeilweise BetriebspraktikaJNT { get; set; }
    /// <summary>
    /// The tuple type is the same for every row, so code written against one Zeile works for all of
    /// them.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) BetriebspraktikaZeile { get => (BetriebspraktikaBeschreibung, BetriebspraktikaString, BetriebspraktikaDouble, BetriebspraktikaJNT); }

    /// <summary>
    /// Last row before the fourth heading. It is grouped with the activities only by its position
    /// in the source.
    /// </summary>
    public string EhrenamtlicheTaetigkeitBeschreibung { get; } = "Ehrenamtliche Tätigkeit";
    public string EhrenamtlicheTaetigkeitString { get; set; }
    public double? EhrenamtlicheTaetigkeitDouble { get; set; }
    public eJaNeinTeilweise EhrenamtlicheTaetigkeitJNT { get; set; }
    /// <summary>
    /// New tuple on each read; caching the result in a caller means later edits to this row are not
    /// seen.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) EhrenamtlicheTaetigkeitZeile { get => (EhrenamtlicheTaetigkeitBeschreibung, EhrenamtlicheTaetigkeitString, EhrenamtlicheTaetigkeitDouble, EhrenamtlicheTaetigkeitJNT); }



    /// <summary>
    /// Fourth heading. The rows that follow, up to Ueberschrift5Zeile, belong to it by source order
    /// alone.
    /// </summary>
    public string Ueberschrift4Zeile { get; } = "Weitere Leistungseinschlüsse";

    /// <summary>
    /// Row label fixed by initializer. The property name spells out the umlaut of the label.
    /// </summary>
    public string DeliktunfaehigeKinderBeschreibung { get; } = "Deliktunfähige Kinder";
    public string DeliktunfaehigeKinderString { get; set; }
    public double? DeliktunfaehigeKinderDouble { get; set; }
    /// <summary>
    /// Stores the rating as assigned; an undefined numeric enum value is kept as it is.
    /// </summary>
    public eJaNeinTeilweise DeliktunfaehigeKinderJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) DeliktunfaehigeKinderZeile { get => (DeliktunfaehigeKinderBeschreibung, DeliktunfaehigeKinderString, DeliktunfaehigeKinderDouble, DeliktunfaehigeKinderJNT); }

    /// <summary>
    /// This row and the legal-protection row below are unrelated in code. Setting this row's rating
    /// does not set or imply anything for the other.
    /// </summary>
    public string AusfalldeckungForderungsausfallBeschreibung { get; } = "Ausfalldeckung (Forderungsausfall)";
    public string AusfalldeckungForderungsausfallString { get; set; }
    public double? AusfalldeckungForderungsausfallDouble { get; set; }
    /// <summary>
    /// Independent of AusfalldeckungForderungsausfallDouble and String; nothing keeps the three in
    /// step.
    /// </summary>
    public eJaNeinTeilweise AusfalldeckungForderungsausfallJNT { get; set; }
    /// <summary>
    /// Example: Double 100000 with rating unset gives Item4 = default(eJaNeinTeilweise), not a
    /// null, because the JNT property is not nullable.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) AusfalldeckungForderungsausfallZeile { get => (AusfalldeckungForderungsausfallBeschreibung, AusfalldeckungForderungsausfallString, AusfalldeckungForderungsausfallDouble, AusfalldeckungForderungsausfallJNT); }

    /// <summary>
    /// A separate row with its own values, even though its label refers to the row above.
    /// </summary>
    public string RechtsschutzZurAusfalldeckungBeschreibung { get; } = "Rechtsschutz zur Ausfalldeckung";
    public string RechtsschutzZurAusfalldeckungString { get; set; }
    public double? RechtsschutzZurAusfalldeckungDouble { get; set; }
    public eJaNeinTeilweise RechtsschutzZurAusfalldeckungJNT { get; set; }
    /// <summary>
    /// Collects the current label, text, number and rating; the label element never changes after
    /// construction.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) RechtsschutzZurAusfalldeckungZeile { get => (RechtsschutzZurAusfalldeckungBeschreibung, RechtsschutzZurAusfalldeckungString, RechtsschutzZurAusfalldeckungDouble, RechtsschutzZurAusfalldeckungJNT); }

    /// <summary>
    /// Last row under the fourth heading, which ends where Ueberschrift5Zeile is declared.
    /// </summary>
    public string GemieteteGelieheneSachenBeschreibung { get; } = "Gemietete, geliehene Sachen";
    public string GemieteteGelieheneSachenString { get; set; }
    public double? GemieteteGelieheneSachenDouble { get; set; }
    public eJaNeinTeilweise GemieteteGelieheneSachenJNT { get; set; }
    /// <summary>
    /// Example: String null, Double 20000 give ("Gemietete, geliehene Sachen", null, 20000, current
    /// JNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) GemieteteGelieheneSachenZeile { get => (GemieteteGelieheneSachenBeschreibung, GemieteteGelieheneSachenString, GemieteteGelieheneSachenDouble, GemieteteGelieheneSachenJNT); }

    /// <summary>
    /// Fifth heading. There is no blank-line gap before it, but grouping works the same way: only
    /// declaration order puts the four rows below under it.
    /// </summary>
    public string Ueberschrift5Zeile { get; } = "Schlüsselverlust";

    /// <summary>
    /// The first of four rows with labels of the same form. Each is a separate set of properties.
    /// </summary>
    public string SchluesselverlustEigenerSchluesselFuerSelbstgenutztesWohneigentumBeschreibung { get; } = "Schlüsselverlust eigener Schlüssel für selbstgenutztes Wohneigentum";
    public string SchluesselverlustEigenerSchluesselFuerSelbstgenutztesWohneigentumString { get; set; }
    /// <summary>
    /// Nullable sum for this row. Null means not set; there is no default amount.
    /// </summary>
    public double? SchluesselverlustEigenerSchluesselFuerSelbstgenutztesWohneigentumDouble { get; set; }
    public eJaNeinTeilweise SchluesselverlustEigenerSchluesselFuerSelbstgenutztesWohneigentumJNT { get; set; }
    /// <summary>
    /// Example: Double 30000 and String "30.000 €" give (label above, "30.000 €", 30000, current
    /// JNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) SchluesselverlustEigenerSchluesselFuerSelbstgenutztesWohneigentumZeile { get => (SchluesselverlustEigenerSchluesselFuerSelbstgenutztesWohneigentumBeschreibung, SchluesselverlustEigenerSchluesselFuerSelbstgenutztesWohneigentumString, SchluesselverlustEigenerSchluesselFuerSelbstgenutztesWohneigentumDouble, SchluesselverlustEigenerSchluesselFuerSelbstgenutztesWohneigentumJNT); }

    /// <summary>
    /// Separate from the row above. The sums of the two rows are stored and read independently.
    /// </summary>
    public string SchluesselverlustFremderPrivaterSchluesselMietwohnungBeschreibung { get; } = "Schlüsselverlust, fremder privater Schlüssel (Mietwohnung)";
    public string SchluesselverlustFremderPrivaterSchluesselMietwohnungString { get; set; }
    public double? SchluesselverlustFremderPrivaterSchluesselMietwohnungDouble { get; set; }
    public eJaNeinTeilweise SchluesselverlustFremderPrivaterSchluesselMietwohnungJNT { get; set; }
    /// <summary>
    /// The tuple is rebuilt from this row's four properties only; it never reads values from the
    /// neighbouring rows.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) SchluesselverlustFremderPrivaterSchluesselMietwohnungZeile { get => (SchluesselverlustFremderPrivaterSchluesselMietwohnungBeschreibung, SchluesselverlustFremderPrivaterSchluesselMietwohnungString, SchluesselverlustFremderPrivaterSchluesselMietwohnungDouble, SchluesselverlustFremderPrivaterSchluesselMietwohnungJNT); }

    /// <summary>
    /// The parenthesised restriction is part of the label text and is not enforced by any logic
    /// here.
    /// </summary>
    public string SchluesselverlustFuerZentraleSchliessanlageKeineEigenschaedenBeschreibung { get; } = "Schlüsselverlust für Zentrale Schließanlage (keine Eigenschäden)";
    public string SchluesselverlustFuerZentraleSchliessanlageKeineEigenschaedenString { get; set; }
    public double? SchluesselverlustFuerZentraleSchliessanlageKeineEigenschaedenDouble { get; set; }
    /// <summary>
    /// Rating for this row; assigning it leaves the text and number of the row unchanged.
    /// </summary>
    public eJaNeinTeilweise SchluesselverlustFuerZentraleSchliessanlageKeineEigenschaedenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) SchluesselverlustFuerZentraleSchliessanlageKeineEigenschaedenZeile { get => (SchluesselverlustFuerZentraleSchliessanlageKeineEigenschaedenBeschreibung, SchluesselverlustFuerZentraleSchliessanlageKeineEigenschaedenString, SchluesselverlustFuerZentraleSchliessanlageKeineEigenschaedenDouble, SchluesselverlustFuerZentraleSchliessanlageKeineEigenschaedenJNT); }

    /// <summary>
    /// Last row under the fifth heading.
    /// </summary>
    public string SchluesselverlustVonFremdenDienstschluesselnBeschreibung { get; } = "Schlüsselverlust von fremden Dienstschlüsseln";
    public string SchluesselverlustVonFremdenDienstschluesselnString { get; set; }
    public double? SchluesselverlustVonFremdenDienstschluesselnDouble { get; set; }
    public eJaNeinTeilweise SchluesselverlustVonFremdenDienstschluesselnJNT { get; set; }
    /// <summary>
    /// Getter only; to change this row, set its String, Double or JNT property directly.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) SchluesselverlustVonFremdenDienstschluesselnZeile { get => (SchluesselverlustVonFremdenDienstschluesselnBeschreibung, SchluesselverlustVonFremdenDienstschluesselnString, SchluesselverlustVonFremdenDienstschluesselnDouble, SchluesselverlustVonFremdenDienstschluesselnJNT); }



    /// <summary>
    /// Sixth heading. It has the single row that follows before Ueberschrift7Zeile.
    /// </summary>
    public string Ueberschrift6Zeile { get; } = "Ausland";

    /// <summary>
    /// The only row in this group. A group with one row needs no special handling, since headings
    /// and rows are plain separate properties.
    /// </summary>
    public string AuslandsaufenthaltBeschreibung { get; } = "Auslandsaufenthalt";
    public string AuslandsaufenthaltString { get; set; }
    public double? AuslandsaufenthaltDouble { get; set; }
    public eJaNeinTeilweise AuslandsaufenthaltJNT { get; set; }
    /// <summary>
    /// Example: String "weltweit, 5 Jahre", Double null give ("Auslandsaufenthalt", "weltweit, 5
    /// Jahre", null, current JNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) AuslandsaufenthaltZeile { get => (AuslandsaufenthaltBeschreibung, AuslandsaufenthaltString, AuslandsaufenthaltDouble, AuslandsaufenthaltJNT); }



    /// <summary>
    /// Seventh heading. It starts the longest run of rows in the class, which continues up to
    /// Ueberschrift8Zeile.
    /// </summary>
    public string Ueberschrift7Zeile { get; } = "Wohnen";

    /// <summary>
    /// Row label; the comma inside it belongs to the string.
    /// </summary>
    public string HaeuslicheAbwaesserSchaedenBeschreibung { get; } = "Häusliche Abwässer, Schäden";
    public string HaeuslicheAbwaesserSchaedenString { get; set; }
    public double? HaeuslicheAbwaesserSchaedenDouble { get; set; }
    public eJaNeinTeilweise HaeuslicheAbwaesserSchaedenJNT { get; set; }
    /// <summary>
    /// Built fresh from the current values, so a change to HaeuslicheAbwaesserSchaedenJNT shows in
    /// the next read of this property.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) HaeuslicheAbwaesserSchaedenZeile { get => (HaeuslicheAbwaesserSchaedenBeschreibung, HaeuslicheAbwaesserSchaedenString, HaeuslicheAbwaesserSchaedenDouble, HaeuslicheAbwaesserSchaedenJNT); }

    /// <summary>
    /// Row label fixed at construction.
    /// </summary>
    public string AllmaehlichkeitsschaedenBeschreibung { get; } = "Allmählichkeitsschäden";
    public string AllmaehlichkeitsschaedenString { get; set; }
    public double? AllmaehlichkeitsschaedenDouble { get; set; }
    /// <summary>
    /// Nothing here derives this rating from the text or number; it is whatever the caller last
    /// assigned.
    /// </summary>
    public eJaNeinTeilweise AllmaehlichkeitsschaedenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) AllmaehlichkeitsschaedenZeile { get => (AllmaehlichkeitsschaedenBeschreibung, AllmaehlichkeitsschaedenString, AllmaehlichkeitsschaedenDouble, AllmaehlichkeitsschaedenJNT); }

    /// <summary>
    /// Row label. The property name drops the umlaut and the spaces of the label.
    /// </summary>
    public string BauherrenhaftpflichtAmHausOderGrundstueckBeschreibung { get; } = "Bauherrenhaftpflicht am Haus oder Grundstück";
    public string BauherrenhaftpflichtAmHausOderGrundstueckString { get; set; }
    /// <summary>
    /// No range check. A limit such as 100000 is stored as is, and so is a negative number.
    /// </summary>
    public double? BauherrenhaftpflichtAmHausOderGrundstueckDouble { get; set; }
    public eJaNeinTeilweise BauherrenhaftpflichtAmHausOderGrundstueckJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) BauherrenhaftpflichtAmHausOderGrundstueckZeile { get => (BauherrenhaftpflichtAmHausOderGrundstueckBeschreibung, BauherrenhaftpflichtAmHausOderGrundstueckString, BauherrenhaftpflichtAmHausOderGrundstueckDouble, BauherrenhaftpflichtAmHausOderGrundstueckJNT); }

    /// <summary>
    /// The first of several rows about owned or rented property. Each row is independent, and no
    /// code checks for overlap among them.
    /// </summary>
    public string EigentumswohnungenInDeutschlandVermietetBeschreibung { get; } = "Eigentumswohnungen in Deutschland, vermietet";
    public string EigentumswohnungenInDeutschlandVermietetString { get; set; }
    public double? EigentumswohnungenInDeutschlandVermietetDouble { get; set; }
    public eJaNeinTeilweise EigentumswohnungenInDeutschlandVermietetJNT { get; set; }
    /// <summary>
    /// Example: EigentumswohnungenInDeutschlandVermietetDouble = 1 with String "1 Wohnung" gives
    /// (label, "1 Wohnung", 1, current JNT); what the number counts is set by the caller, not by
    /// this class.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) EigentumswohnungenInDeutschlandVermietetZeile { get => (EigentumswohnungenInDeutschlandVermietetBeschreibung, EigentumswohnungenInDeutschlandVermietetString, EigentumswohnungenInDeutschlandVermietetDouble, EigentumswohnungenInDeutschlandVermietetJNT); }

    /// <summary>
    /// Separate row. Its values are not derived from the rented-flat row above.
    /// </summary>
    public string EinliegerwohnungVermietetImSelbstbewohntenHausBeschreibung { get; } = "Einliegerwohnung vermietet im selbstbewohnten Haus";
    public string EinliegerwohnungVermietetImSelbstbewohntenHausString { get; set; }
    public double? EinliegerwohnungVermietetImSelbstbewohntenHausDouble { get; set; }
    public eJaNeinTeilweise EinliegerwohnungVermietetImSelbstbewohntenHausJNT { get; set; }
    /// <summary>
    /// Tuple order is label, text, number, rating, as in every other row.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) EinliegerwohnungVermietetImSelbstbewohntenHausZeile { get => (EinliegerwohnungVermietetImSelbstbewohntenHausBeschreibung, EinliegerwohnungVermietetImSelbstbewohntenHausString, EinliegerwohnungVermietetImSelbstbewohntenHausDouble, EinliegerwohnungVermietetImSelbstbewohntenHausJNT); }

    /// <summary>
    /// The first of three rows whose labels differ only in the kind of house. Each has its own
    /// value properties.
    /// </summary>
    public string EinfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtBeschreibung { get; } = "Einfamilienhaus selbstgenutzt, Haus- und Grundbesitzerhaftpflicht";
    public string EinfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtString { get; set; }
    public double? EinfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtDouble { get; set; }
    public eJaNeinTeilweise EinfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtJNT { get; set; }
    /// <summary>
    /// Reflects only the single-family row; the two-family and multi-family rows are read through
    /// their own Zeile properties.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) EinfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtZeile { get => (EinfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtBeschreibung, EinfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtString, EinfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtDouble, EinfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtJNT); }

    /// <summary>
    /// A separate row whose label has the same form as the one before.
    /// </summary>
    public string ZweifamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtBeschreibung { get; } = "Zweifamilienhaus selbstgenutzt, Haus- und Grundbesitzerhaftpflicht";
    public string ZweifamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtString { get; set; }
    public double? ZweifamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtDouble { get; set; }
    public eJaNeinTeilweise ZweifamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtJNT { get; set; }
    /// <summary>
    /// Example: Double null and rating set give (label, String, null, rating); a reader must accept
    /// a null Item3.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) ZweifamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtZeile { get => (ZweifamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtBeschreibung, ZweifamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtString, ZweifamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtDouble, ZweifamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtJNT); }

    /// <summary>
    /// Last of the three house-type rows. Nothing enforces that only one of them is filled in.
    /// </summary>
    public string MehrfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtBeschreibung { get; } = "Mehrfamilienhaus selbstgenutzt, Haus- und Grundbesitzerhaftpflicht";
    public string MehrfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtString { get; set; }
    public double? MehrfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtDouble { get; set; }
    public eJaNeinTeilweise MehrfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtJNT { get; set; }
    /// <summary>
    /// New tuple on each read; no caching.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) MehrfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtZeile { get => (MehrfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtBeschreibung, MehrfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtString, MehrfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtDouble, MehrfamilienhausSelbstgenutztHausUndGrundbesitzerhaftpflichtJNT); }

    /// <summary>
    /// Row label. The slash in it is part of the string.
    /// </summary>
    public string FerienhausWohnungImInlandSelbstgenutztBeschreibung { get; } = "Ferienhaus-/Wohnung im Inland selbstgenutzt";
    public string FerienhausWohnungImInlandSelbstgenutztString { get; set; }
    public double? FerienhausWohnungImInlandSelbstgenutztDouble { get; set; }
    public eJaNeinTeilweise FerienhausWohnungImInlandSelbstgenutztJNT { get; set; }
    /// <summary>
    /// Collects current values; the label element comes from the initializer above.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) FerienhausWohnungImInlandSelbstgenutztZeile { get => (FerienhausWohnungImInlandSelbstgenutztBeschreibung, FerienhausWohnungImInlandSelbstgenutztString, FerienhausWohnungImInlandSelbstgenutztDouble, FerienhausWohnungImInlandSelbstgenutztJNT); }

    /// <summary>
    /// Independent of the self-use row above. Letting and self-use have separate values.
    /// </summary>
    public string VermietungEinesFerienhausesBeschreibung { get; } = "Vermietung eines Ferienhauses";
    public string VermietungEinesFerienhausesString { get; set; }
    public double? VermietungEinesFerienhausesDouble { get; set; }
    public eJaNeinTeilweise VermietungEinesFerienhausesJNT { get; set; }
    /// <summary>
    /// Example: String "bis 10.000 € Mieteinnahmen" and Double 10000 give (label, that text, 10000,
    /// current JNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) VermietungEinesFerienhausesZeile { get => (VermietungEinesFerienhausesBeschreibung, VermietungEinesFerienhausesString, VermietungEinesFerienhausesDouble, VermietungEinesFerienhausesJNT); }

    /// <summary>
    /// Row label. Abbreviations and slashes are kept exactly as written.
    /// </summary>
    public string WohnungFerienwohnungFerienhausImEuropAuslandOhneVermietungBeschreibung { get; } = "Wohnung / Ferienwohnung / Ferienhaus im europ. Ausland ohne Vermietung";
    public string WohnungFerienwohnungFerienhausImEuropAuslandOhneVermietungString { get; set; }
    public double? WohnungFerienwohnungFerienhausImEuropAuslandOhneVermietungDouble { get; set; }
    /// <summary>
    /// Holds the assigned rating; an unset row reads as default(eJaNeinTeilweise).
    /// </summary>
    public eJaNeinTeilweise WohnungFerienwohnungFerienhausImEuropAuslandOhneVermietungJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) WohnungFerienwohnungFerienhausImEuropAuslandOhneVermietungZeile { get => (WohnungFerienwohnungFerienhausImEuropAuslandOhneVermietungBeschreibung, WohnungFerienwohnungFerienhausImEuropAuslandOhneVermietungString, WohnungFerienwohnungFerienhausImEuropAuslandOhneVermietungDouble, WohnungFerienwohnungFerienhausImEuropAuslandOhneVermietungJNT); }

    /// <summary>
    /// Separate from the holiday-home letting row, with its own text, number and rating.
    /// </summary>
    public string VermietungVonFerienzimmernBeschreibung { get; } = "Vermietung von Ferienzimmern";
    public string VermietungVonFerienzimmernString { get; set; }
    public double? VermietungVonFerienzimmernDouble { get; set; }
    public eJaNeinTeilweise VermietungVonFerienzimmernJNT { get; set; }
    /// <summary>
    /// Getter only; reading it has no side effects.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) VermietungVonFerienzimmernZeile { get => (VermietungVonFerienzimmernBeschreibung, VermietungVonFerienzimmernString, VermietungVonFerienzimmernDouble, VermietungVonFerienzimmernJNT); }

    /// <summary>
    /// Row label set by initializer.
    /// </summary>
    public string UnbebauteGrundstueckeBeschreibung { get; } = "Unbebaute Grundstücke";
    public string UnbebauteGrundstueckeString { get; set; }
    public double? UnbebauteGrundstueckeDouble { get; set; }
    /// <summary>
    /// Rating stored as assigned, with no check against the other cells of this row.
    /// </summary>
    public eJaNeinTeilweise UnbebauteGrundstueckeJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) UnbebauteGrundstueckeZeile { get => (UnbebauteGrundstueckeBeschreibung, UnbebauteGrundstueckeString, UnbebauteGrundstueckeDouble, UnbebauteGrundstueckeJNT); }

    /// <summary>
    /// A long label that keeps the spacing of the source text as written. Item1 of the tuple
    /// carries it unchanged.
    /// </summary>
    public string GewaesserschadenhaftpflichtAusserAnlagenZBHeizoeltankZurLagerungVonGewaesserschaedlichenStoffenBeschreibung { get; } = "Gewässerschadenhaftpflicht (außer Anlagen z .B. Heizöltank zur Lagerung von gewässerschädlichen Stoffen)";
    public string GewaesserschadenhaftpflichtAusserAnlagenZBHeizoeltankZurLagerungVonGewaesserschaedlichenStoffenString { get; set; }
    /// <summary>
    /// Nullable amount. Null and 0 remain distinct for readers of the tuple.
    /// </summary>
    public double? GewaesserschadenhaftpflichtAusserAnlagenZBHeizoeltankZurLagerungVonGewaesserschaedlichenStoffenDouble { get; set; }
    public eJaNeinTeilweise GewaesserschadenhaftpflichtAusserAnlagenZBHeizoeltankZurLagerungVonGewaesserschaedlichenStoffenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) GewaesserschadenhaftpflichtAusserAnlagenZBHeizoeltankZurLagerungVonGewaesserschaedlichenStoffenZeile { get => (GewaesserschadenhaftpflichtAusserAnlagenZBHeizoeltankZurLagerungVonGewaesserschaedlichenStoffenBeschreibung, GewaesserschadenhaftpflichtAusserAnlagenZBHeizoeltankZurLagerungVonGewaesserschaedlichenStoffenString, GewaesserschadenhaftpflichtAusserAnlagenZBHeizoeltankZurLagerungVonGewaesserschaedlichenStoffenDouble, GewaesserschadenhaftpflichtAusserAnlagenZBHeizoeltankZurLagerungVonGewaesserschaedlichenStoffenJNT); }

    /// <summary>
    /// The first of three rows about the same kind of tank, each with its own separate values.
    /// </summary>
    public string HeizoeltankOberirdischBeschreibung { get; } = "Heizöltank oberirdisch";
    public string HeizoeltankOberirdischString { get; set; }
    public double? HeizoeltankOberirdischDouble { get; set; }
    public eJaNeinTeilweise HeizoeltankOberirdischJNT { get; set; }
    /// <summary>
    /// Example: Double 5000 and String "bis 5.000 l" give ("Heizöltank oberirdisch", "bis 5.000 l",
    /// 5000, current JNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) HeizoeltankOberirdischZeile { get => (HeizoeltankOberirdischBeschreibung, HeizoeltankOberirdischString, HeizoeltankOberirdischDouble, HeizoeltankOberirdischJNT); }

    /// <summary>
    /// Separate from the above-ground row; setting one leaves the other unchanged.
    /// </summary>
    public string HeizoeltankUnterirdischBeschreibung { get; } = "Heizöltank unterirdisch";
    public string HeizoeltankUnterirdischString { get; set; }
    public double? HeizoeltankUnterirdischDouble { get; set; }
    public eJaNeinTeilweise HeizoeltankUnterirdischJNT { get; set; }
    /// <summary>
    /// Builds its tuple from this row's properties only.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) HeizoeltankUnterirdischZeile { get => (HeizoeltankUnterirdischBeschreibung, HeizoeltankUnterirdischString, HeizoeltankUnterirdischDouble, HeizoeltankUnterirdischJNT); }

    /// <summary>
    /// Row label set by initializer.
    /// </summary>
    public string EigenschaedenDurchHeizoeltankAnUnbeweglichenSachenBeschreibung { get; } = "Eigenschäden durch Heizöltank an unbeweglichen Sachen";
    public string EigenschaedenDurchHeizoeltankAnUnbeweglichenSachenString { get; set; }
    public double? EigenschaedenDurchHeizoeltankAnUnbeweglichenSachenDouble { get; set; }
    /// <summary>
    /// Stored without validation; contradicting the tank rows above is not detected.
    /// </summary>
    public eJaNeinTeilweise EigenschaedenDurchHeizoeltankAnUnbeweglichenSachenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) EigenschaedenDurchHeizoeltankAnUnbeweglichenSachenZeile { get => (EigenschaedenDurchHeizoeltankAnUnbeweglichenSachenBeschreibung, EigenschaedenDurchHeizoeltankAnUnbeweglichenSachenString, EigenschaedenDurchHeizoeltankAnUnbeweglichenSachenDouble, EigenschaedenDurchHeizoeltankAnUnbeweglichenSachenJNT); }

    /// <summary>
    /// Row label, kept exactly as written, including its spacing.
    /// </summary>
    public string GewaesserschadenRisikoKleingebindeZBFarbenBeschreibung { get; } = "Gewässerschaden-Risiko Kleingebinde, z .B. Farben";
    public string GewaesserschadenRisikoKleingebindeZBFarbenString { get; set; }
    public double? GewaesserschadenRisikoKleingebindeZBFarbenDouble { get; set; }
    public eJaNeinTeilweise GewaesserschadenRisikoKleingebindeZBFarbenJNT { get; set; }
    /// <summary>
    /// Copy semantics: changing a local copy of this tuple does not write back to the row.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) GewaesserschadenRisikoKleingebindeZBFarbenZeile { get => (GewaesserschadenRisikoKleingebindeZBFarbenBeschreibung, GewaesserschadenRisikoKleingebindeZBFarbenString, GewaesserschadenRisikoKleingebindeZBFarbenDouble, GewaesserschadenRisikoKleingebindeZBFarbenJNT); }

    /// <summary>
    /// Row label for a single-word entry.
    /// </summary>
    public string PhotovoltaikanlageBeschreibung { get; } = "Photovoltaikanlage";
    public string PhotovoltaikanlageString { get; set; }
    public double? PhotovoltaikanlageDouble { get; set; }
    public eJaNeinTeilweise PhotovoltaikanlageJNT { get; set; }
    /// <summary>
    /// Example: rating set, text and number null give ("Photovoltaikanlage", null, null, rating).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) PhotovoltaikanlageZeile { get => (PhotovoltaikanlageBeschreibung, PhotovoltaikanlageString, PhotovoltaikanlageDouble, PhotovoltaikanlageJNT); }

    /// <summary>
    /// Row label set by initializer.
    /// </summary>
    public string WaffenPrivaterBesitzOhneJagdBeschreibung { get; } = "Waffen, privater Besitz ohne Jagd";
    public string WaffenPrivaterBesitzOhneJagdString { get; set; }
    public double? WaffenPrivaterBesitzOhneJagdDouble { get; set; }
    /// <summary>
    /// Enum value stored as assigned, with no range or membership check.
    /// </summary>
    public eJaNeinTeilweise WaffenPrivaterBesitzOhneJagdJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) WaffenPrivaterBesitzOhneJagdZeile { get => (WaffenPrivaterBesitzOhneJagdBeschreibung, WaffenPrivaterBesitzOhneJagdString, WaffenPrivaterBesitzOhneJagdDouble, WaffenPrivaterBesitzOhneJagdJNT); }

    /// <summary>
    /// Last row under the seventh heading.
    /// </summary>
    public string SchaedenDurchElektronischenDatenaustauschInternetnutzungBeschreibung { get; } = "Schäden durch elektronischen Datenaustausch/Internetnutzung";
    public string SchaedenDurchElektronischenDatenaustauschInternetnutzungString { get; set; }
    public double? SchaedenDurchElektronischenDatenaustauschInternetnutzungDouble { get; set; }
    public eJaNeinTeilweise SchaedenDurchElektronischenDatenaustauschInternetnutzungJNT { get; set; }
    /// <summary>
    /// New tuple per read; reflects current text, number and rating.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) SchaedenDurchElektronischenDatenaustauschInternetnutzungZeile { get => (SchaedenDurchElektronischenDatenaustauschInternetnutzungBeschreibung, SchaedenDurchElektronischenDatenaustauschInternetnutzungString, SchaedenDurchElektronischenDatenaustauschInternetnutzungDouble, SchaedenDurchElektronischenDatenaustauschInternetnutzungJNT); }



    /// <summary>
    /// Eighth heading. Rows up to Ueberschrift9Zeile belong to it by source order.
    /// </summary>
    public string Ueberschrift8Zeile { get; } = "Fortbewegung";

    /// <summary>
    /// The label keeps its spacing and abbreviations exactly as written, and they appear the same
    /// way in Item1.
    /// </summary>
    public string ArbeitsmaschinenZBRasenmaeherUndKrankenfahrstuehleMitUndOhneMotorOhneZulassungspflichtBeschreibung { get; } = "Arbeitsmaschinen (z .B. Rasenmäher) und Krankenfahrstühle mit und ohne  Motor ohne Zulassungspflicht";
    public string ArbeitsmaschinenZBRasenmaeherUndKrankenfahrstuehleMitUndOhneMotorOhneZulassungspflichtString { get; set; }
    /// <summary>
    /// Nullable number, stored with no bound.
    /// </summary>
    public double? ArbeitsmaschinenZBRasenmaeherUndKrankenfahrstuehleMitUndOhneMotorOhneZulassungspflichtDouble { get; set; }
    public eJaNeinTeilweise ArbeitsmaschinenZBRasenmaeherUndKrankenfahrstuehleMitUndOhneMotorOhneZulassungspflichtJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ArbeitsmaschinenZBRasenmaeherUndKrankenfahrstuehleMitUndOhneMotorOhneZulassungspflichtZeile { get => (ArbeitsmaschinenZBRasenmaeherUndKrankenfahrstuehleMitUndOhneMotorOhneZulassungspflichtBeschreibung, ArbeitsmaschinenZBRasenmaeherUndKrankenfahrstuehleMitUndOhneMotorOhneZulassungspflichtString, ArbeitsmaschinenZBRasenmaeherUndKrankenfahrstuehleMitUndOhneMotorOhneZulassungspflichtDouble, ArbeitsmaschinenZBRasenmaeherUndKrankenfahrstuehleMitUndOhneMotorOhneZulassungspflichtJNT); }

    /// <summary>
    /// Row label fixed at construction.
    /// </summary>
    public string FahrraederSchaedenAnDrittenDurchGebrauchBeschreibung { get; } = "Fahrräder, Schäden an Dritten durch Gebrauch";
    public string FahrraederSchaedenAnDrittenDurchGebrauchString { get; set; }
    public double? FahrraederSchaedenAnDrittenDurchGebrauchDouble { get; set; }
    public eJaNeinTeilweise FahrraederSchaedenAnDrittenDurchGebrauchJNT { get; set; }
    /// <summary>
    /// Example: String "mitversichert", Double null give (label, "mitversichert", null, current
    /// JNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) FahrraederSchaedenAnDrittenDurchGebrauchZeile { get => (FahrraederSchaedenAnDrittenDurchGebrauchBeschreibung, FahrraederSchaedenAnDrittenDurchGebrauchString, FahrraederSchaedenAnDrittenDurchGebrauchDouble, FahrraederSchaedenAnDrittenDurchGebrauchJNT); }

    /// <summary>
    /// Separate from the rowing and sailing row below; each boat row has its own values.
    /// </summary>
    public string MotorbooteGeliehenBeschreibung { get; } = "Motorboote geliehen";
    public string MotorbooteGeliehenString { get; set; }
    public double? MotorbooteGeliehenDouble { get; set; }
    public eJaNeinTeilweise MotorbooteGeliehenJNT { get; set; }
    /// <summary>
    /// The tuple is rebuilt from this row's current state on every read.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) MotorbooteGeliehenZeile { get => (MotorbooteGeliehenBeschreibung, MotorbooteGeliehenString, MotorbooteGeliehenDouble, MotorbooteGeliehenJNT); }

    /// <summary>
    /// Row label.
    /// </summary>
    public string ModellfahrzeugeFerngelenkteBeschreibung { get; } = "Modellfahrzeuge, ferngelenkte";
    public string ModellfahrzeugeFerngelenkteString { get; set; }
    public double? ModellfahrzeugeFerngelenkteDouble { get; set; }
    public eJaNeinTeilweise ModellfahrzeugeFerngelenkteJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) ModellfahrzeugeFerngelenkteZeile { get => (ModellfahrzeugeFerngelenkteBeschreibung, ModellfahrzeugeFerngelenkteString, ModellfahrzeugeFerngelenkteDouble, ModellfahrzeugeFerngelenkteJNT); }

    /// <summary>
    /// Separate from the drone row below; no code relates the two.
    /// </summary>
    public string LuftfahrzeugeFlugmodelleDrachenBeschreibung { get; } = "Luftfahrzeuge, Flugmodelle, Drachen";
    public string LuftfahrzeugeFlugmodelleDrachenString { get; set; }
    public double? LuftfahrzeugeFlugmodelleDrachenDouble { get; set; }
    public eJaNeinTeilweise LuftfahrzeugeFlugmodelleDrachenJNT { get; set; }
    /// <summary>
    /// Example: Double 2000000 gives Item3 = 2000000, independent of whatever the drone row holds.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) LuftfahrzeugeFlugmodelleDrachenZeile { get => (LuftfahrzeugeFlugmodelleDrachenBeschreibung, LuftfahrzeugeFlugmodelleDrachenString, LuftfahrzeugeFlugmodelleDrachenDouble, LuftfahrzeugeFlugmodelleDrachenJNT); }

    /// <summary>
    /// Row label set by initializer.
    /// </summary>
    public string DrohnenBeschreibung { get; } = "Drohnen";
    public string DrohnenString { get; set; }
    public double? DrohnenDouble { get; set; }
    /// <summary>
    /// Stored as assigned, including values with no named member.
    /// </summary>
    public eJaNeinTeilweise DrohnenJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) DrohnenZeile { get => (DrohnenBeschreibung, DrohnenString, DrohnenDouble, DrohnenJNT); }

    /// <summary>
    /// Row label; the comma is part of the string.
    /// </summary>
    public string RuderbooteGelieheneSegelbooteBeschreibung { get; } = "Ruderboote, geliehene Segelboote";
    public string RuderbooteGelieheneSegelbooteString { get; set; }
    public double? RuderbooteGelieheneSegelbooteDouble { get; set; }
    public eJaNeinTeilweise RuderbooteGelieheneSegelbooteJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) RuderbooteGelieheneSegelbooteZeile { get => (RuderbooteGelieheneSegelbooteBeschreibung, RuderbooteGelieheneSegelbooteString, RuderbooteGelieheneSegelbooteDouble, RuderbooteGelieheneSegelbooteJNT); }

    /// <summary>
    /// The first of two surfboard rows; the owned and borrowed cases are stored separately.
    /// </summary>
    public string EigeneSurfbretterBeschreibung { get; } = "Eigene Surfbretter";
    public string EigeneSurfbretterString { get; set; }
    public double? EigeneSurfbretterDouble { get; set; }
    public eJaNeinTeilweise EigeneSurfbretterJNT { get; set; }
    /// <summary>
    /// Reflects only the owned-board row.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) EigeneSurfbretterZeile { get => (EigeneSurfbretterBeschreibung, EigeneSurfbretterString, EigeneSurfbretterDouble, EigeneSurfbretterJNT); }

    /// <summary>
    /// Separate from the owned-board row above; its values are never copied from it.
    /// </summary>
    public string GelieheneSurfbretterBeschreibung { get; } = "Geliehene Surfbretter";
    public string GelieheneSurfbretterString { get; set; }
    public double? GelieheneSurfbretterDouble { get; set; }
    public eJaNeinTeilweise GelieheneSurfbretterJNT { get; set; }
    /// <summary>
    /// Example: both surfboard rows rated, only this one with Double 1000, gives Item3 = 1000 here
    /// and null in the owned-board tuple.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) GelieheneSurfbretterZeile { get => (GelieheneSurfbretterBeschreibung, GelieheneSurfbretterString, GelieheneSurfbretterDouble, GelieheneSurfbretterJNT); }

    /// <summary>
    /// Last row under the eighth heading.
    /// </summary>
    public string BeUndEntladeschaedenAnFremdenKfzBeschreibung { get; } = "Be- und Entladeschäden an fremden Kfz";
    public string BeUndEntladeschaedenAnFremdenKfzString { get; set; }
    public double? BeUndEntladeschaedenAnFremdenKfzDouble { get; set; }
    public eJaNeinTeilweise BeUndEntladeschaedenAnFremdenKfzJNT { get; set; }
    /// <summary>
    /// Getter only; write its parts through the three settable properties.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) BeUndEntladeschaedenAnFremdenKfzZeile { get => (BeUndEntladeschaedenAnFremdenKfzBeschreibung, BeUndEntladeschaedenAnFremdenKfzString, BeUndEntladeschaedenAnFremdenKfzDouble, BeUndEntladeschaedenAnFremdenKfzJNT); }



    /// <summary>
    /// Ninth heading. The three rows that follow belong to it by source order.
    /// </summary>
    public string Ueberschrift9Zeile { get; } = "Tiere";

    /// <summary>
    /// The exclusions in parentheses are part of the label text only; nothing in the class enforces
    /// them.
    /// </summary>
    public string HuetenFremderHundeNichtGewerbsmaessigUndKeineKampfhundeBeschreibung { get; } = "Hüten fremder Hunde (nicht gewerbsmäßig und keine Kampfhunde)";
    public string HuetenFremderHundeNichtGewerbsmaessigUndKeineKampfhundeString { get; set; }
    public double? HuetenFremderHundeNichtGewerbsmaessigUndKeineKampfhundeDouble { get; set; }
    public eJaNeinTeilweise HuetenFremderHundeNichtGewerbsmaessigUndKeineKampfhundeJNT { get; set; }
    /// <summary>
    /// New tuple per read; the label element comes from the initializer.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) HuetenFremderHundeNichtGewerbsmaessigUndKeineKampfhundeZeile { get => (HuetenFremderHundeNichtGewerbsmaessigUndKeineKampfhundeBeschreibung, HuetenFremderHundeNichtGewerbsmaessigUndKeineKampfhundeString, HuetenFremderHundeNichtGewerbsmaessigUndKeineKampfhundeDouble, HuetenFremderHundeNichtGewerbsmaessigUndKeineKampfhundeJNT); }

    /// <summary>
    /// The label keeps its spacing as written, including the missing space after a comma.
    /// </summary>
    public string HaustiereZBKatzenVoegelKeineHundePferdeRinderBeschreibung { get; } = "Haustiere z .B. Katzen,Vögel (keine Hunde, Pferde, Rinder)";
    public string HaustiereZBKatzenVoegelKeineHundePferdeRinderString { get; set; }
    public double? HaustiereZBKatzenVoegelKeineHundePferdeRinderDouble { get; set; }
    public eJaNeinTeilweise HaustiereZBKatzenVoegelKeineHundePferdeRinderJNT { get; set; }
    /// <summary>
    /// Example: Double null and String "mitversichert" give (label, "mitversichert", null, current
    /// JNT).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) HaustiereZBKatzenVoegelKeineHundePferdeRinderZeile { get => (HaustiereZBKatzenVoegelKeineHundePferdeRinderBeschreibung, HaustiereZBKatzenVoegelKeineHundePferdeRinderString, HaustiereZBKatzenVoegelKeineHundePferdeRinderDouble, HaustiereZBKatzenVoegelKeineHundePferdeRinderJNT); }

    /// <summary>
    /// Last row under the ninth heading.
    /// </summary>
    public string BenutzungFremderPferdeZuPrivatenZweckenBeschreibung { get; } = "Benutzung fremder Pferde zu privaten Zwecken";
    public string BenutzungFremderPferdeZuPrivatenZweckenString { get; set; }
    public double? BenutzungFremderPferdeZuPrivatenZweckenDouble { get; set; }
    public eJaNeinTeilweise BenutzungFremderPferdeZuPrivatenZweckenJNT { get; set; }
    /// <summary>
    /// Collects the current values of this row only.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) BenutzungFremderPferdeZuPrivatenZweckenZeile { get => (BenutzungFremderPferdeZuPrivatenZweckenBeschreibung, BenutzungFremderPferdeZuPrivatenZweckenString, BenutzungFremderPferdeZuPrivatenZweckenDouble, BenutzungFremderPferdeZuPrivatenZweckenJNT); }



    /// <summary>
    /// Tenth and last heading. The final rows of the class belong to it.
    /// </summary>
    public string Ueberschrift10Zeile { get; } = "Sonstiges";

    /// <summary>
    /// Row label; the abbreviation is kept as written.
    /// </summary>
    public string LeistungsgarantieGegenueberMusterbedingungenDesGDVBeschreibung { get; } = "Leistungsgarantie gegenüber Musterbedingungen des GDV";
    public string LeistungsgarantieGegenueberMusterbedingungenDesGDVString { get; set; }
    public double? LeistungsgarantieGegenueberMusterbedingungenDesGDVDouble { get; set; }
    /// <summary>
    /// Stored as assigned, with no check against the next row's rating.
    /// </summary>
    public eJaNeinTeilweise LeistungsgarantieGegenueberMusterbedingungenDesGDVJNT { get; set; }
    public (string, string, double?, eJaNeinTeilweise) LeistungsgarantieGegenueberMusterbedingungenDesGDVZeile { get => (LeistungsgarantieGegenueberMusterbedingungenDesGDVBeschreibung, LeistungsgarantieGegenueberMusterbedingungenDesGDVString, LeistungsgarantieGegenueberMusterbedingungenDesGDVDouble, LeistungsgarantieGegenueberMusterbedingungenDesGDVJNT); }

    /// <summary>
    /// Separate from the row above, even though the wording is similar.
    /// </summary>
    public string LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieBeschreibung { get; } = "Leistungsgarantie gegenüber Arbeitskreis Vermittlerrichtlinie";
    public string LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieString { get; set; }
    public double? LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieDouble { get; set; }
    public eJaNeinTeilweise LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieJNT { get; set; }
    /// <summary>
    /// Example: rating set, text "ja" and number null give (label, "ja", null, rating).
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieZeile { get => (LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieBeschreibung, LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieString, LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieDouble, LeistungsgarantieGegenueberArbeitskreisVermittlerrichtlinieJNT); }

    /// <summary>
    /// Row label set by initializer.
    /// </summary>
    public string ErweiterteVorsorgeBeschreibung { get; } = "Erweiterte Vorsorge";
    public string ErweiterteVorsorgeString { get; set; }
    public double? ErweiterteVorsorgeDouble { get; set; }
    public eJaNeinTeilweise ErweiterteVorsorgeJNT { get; set; }
    /// <summary>
    /// Built fresh from the current values on each read, like every other Zeile.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) ErweiterteVorsorgeZeile { get => (ErweiterteVorsorgeBeschreibung, ErweiterteVorsorgeString, ErweiterteVorsorgeDouble, ErweiterteVorsorgeJNT); }

    /// <summary>
    /// Last row of the class. A catch-all text can go in
    /// SonstigeEinschluesseUndBesonderheitenString, and nothing limits its length.
    /// </summary>
    public string SonstigeEinschluesseUndBesonderheitenBeschreibung { get; } = "Sonstige Einschlüsse und Besonderheiten";
    public string SonstigeEinschluesseUndBesonderheitenString { get; set; }
    public double? SonstigeEinschluesseUndBesonderheitenDouble { get; set; }
    public eJaNeinTeilweise SonstigeEinschluesseUndBesonderheitenJNT { get; set; }
    /// <summary>
    /// Same tuple shape as every other row, so readers handle this catch-all row like any other.
    /// </summary>
    public (string, string, double?, eJaNeinTeilweise) SonstigeEinschluesseUndBesonderheitenZeile { get => (SonstigeEinschluesseUndBesonderheitenBeschreibung, SonstigeEinschluesseUndBesonderheitenString, SonstigeEinschluesseUndBesonderheitenDouble, SonstigeEinschluesseUndBesonderheitenJNT); }
}
