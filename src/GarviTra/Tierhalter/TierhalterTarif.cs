/*
 * Holds the comparison data for one tariff as a flat set of rows, grouped under five heading
 * strings. Each row has three independent settable values: free text, an optional number and an
 * eJaNeinTeilweise value. It also has a read-only label that is fixed when the object is created.
 * A computed Zeile property joins the label and the three values into one four-element tuple each
 * time it is read, so nothing is cached and a change to any input shows up on the next read.
 * Beyond the inherited TarifBase construction the class runs no logic of its own, so callers may
 * fill and read the values in any order.
 */
namespace GarviTra.Tierhalter
{
    /// <summary>
    /// Adds only row data to TarifBase. Each row follows one naming pattern: a stem followed by
    /// String, Double, JNT, Zeile and Beschreibung. The Zeile getter is the only place those
    /// members meet, so a new row needs all five members with an identical stem, or the tuple will
    /// not compile.
    /// </summary>
    public class TierhalterTarif : TarifBase
    {

        /// <summary>
        /// Free-text form of the row's value. It starts as null, and nothing here checks it against
        /// the Double or JNT of the same row, so the three can disagree. A consumer has to decide
        /// which of them wins.
        /// </summary>
        public string PersonenUndSachschaedenHundString { get; set; }

        /// <summary>
        /// Numeric form of the value. Null means no number was entered, which is not the same as 0.
        /// C# lifted operators return null when either side is null, so if this is null and the
        /// Pferd counterpart holds 3000000, their sum is null, and both &gt; and &lt; between them
        /// are false.
        /// </summary>
        public double? PersonenUndSachschaedenHundDouble { get; set; }

        /// <summary>
        /// Holds the default (zero) member of eJaNeinTeilweise until a caller assigns it. An
        /// untouched row therefore cannot be told apart from a row that was explicitly set to that
        /// member.
        /// </summary>
        public eJaNeinTeilweise PersonenUndSachschaedenHundJNT { get; set; }
        /// <summary>
        /// Builds a new value tuple on every read, with unnamed elements Item1 to Item4 in the
        /// order label, text, number, JNT. Example: with only PersonenUndSachschaedenHundDouble set
        /// to 5000000, the result is ("Personen- und Sachschäden Hund", null, 5000000, default).
        /// Changing the returned copy does not write back to the properties.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) PersonenUndSachschaedenHundZeile
            => (PersonenUndSachschaedenHundBeschreibung, PersonenUndSachschaedenHundString, PersonenUndSachschaedenHundDouble, PersonenUndSachschaedenHundJNT);


        /// <summary>
        /// The text for the Hund row on Vermoegensschaeden. Like every String member, it is stored
        /// as given, with no trimming or parsing. The same amount may therefore appear here as text
        /// and in the Double as a number, and the two are not synchronised.
        /// </summary>
        public string VermoegensschaedenHundString { get; set; }

        public double? VermoegensschaedenHundDouble { get; set; }

        public eJaNeinTeilweise VermoegensschaedenHundJNT { get; set; }
        /// <summary>
        /// Reads VermoegensschaedenHundBeschreibung, which is declared further down. This is legal
        /// because member order in a C# class does not affect lookup. If the label property is
        /// renamed without updating this getter, the build breaks instead of the row quietly losing
        /// its text.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) VermoegensschaedenHundZeile
            => (VermoegensschaedenHundBeschreibung, VermoegensschaedenHundString, VermoegensschaedenHundDouble, VermoegensschaedenHundJNT);



        /// <summary>
        /// The Mietsachschaeden rows are split by immovable and movable objects, and each split has
        /// its own Hund and Pferd variant. This row and the one below are separate sets of members,
        /// so setting one leaves the other at null and default.
        /// </summary>
        public string MietsachschaedenHundAnUnbeweglichenObjektenString { get; set; }

        public double? MietsachschaedenHundAnUnbeweglichenObjektenDouble { get; set; }

        public eJaNeinTeilweise MietsachschaedenHundAnUnbeweglichenObjektenJNT { get; set; }
        /// <summary>
        /// When two Zeile tuples are compared with ==, C# compares them element by element,
        /// starting with the label. This row and its Pferd counterpart therefore never compare
        /// equal, even when their text, number and JNT match.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MietsachschaedenHundAnUnbeweglichenObjektenZeile
            => (MietsachschaedenHundAnUnbeweglichenObjektenBeschreibung, MietsachschaedenHundAnUnbeweglichenObjektenString, MietsachschaedenHundAnUnbeweglichenObjektenDouble, MietsachschaedenHundAnUnbeweglichenObjektenJNT);



        /// <summary>
        /// The movable-objects counterpart of the row above. Its three values start as null, null
        /// and the default eJaNeinTeilweise member, exactly like the row above, until assigned.
        /// </summary>
        public string MietsachschaedenHundAnBeweglichenObjektenString { get; set; }

        public double? MietsachschaedenHundAnBeweglichenObjektenDouble { get; set; }

        public eJaNeinTeilweise MietsachschaedenHundAnBeweglichenObjektenJNT { get; set; }
        /// <summary>
        /// Pairs MietsachschaedenHundAnBeweglichenObjektenBeschreibung with this row's three
        /// values. A consumer that walks rows by hand must list this getter explicitly, because
        /// nothing in the class enumerates the Zeile properties.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MietsachschaedenHundAnBeweglichenObjektenZeile
            => (MietsachschaedenHundAnBeweglichenObjektenBeschreibung, MietsachschaedenHundAnBeweglichenObjektenString, MietsachschaedenHundAnBeweglichenObjektenDouble, MietsachschaedenHundAnBeweglichenObjektenJNT);



        /// <summary>
        /// Text for the Selbstbeteiligung row on the Hund side. Its label covers Personen, Sach and
        /// Vermoegensschaeden together in one row, so there is one value set for all three, not one
        /// per kind.
        /// </summary>
        public string SelbstbeteiligungImSchadenfallHundPersonenSachVermoegensschaedenString { get; set; }

        public double? SelbstbeteiligungImSchadenfallHundPersonenSachVermoegensschaedenDouble { get; set; }

        public eJaNeinTeilweise SelbstbeteiligungImSchadenfallHundPersonenSachVermoegensschaedenJNT { get; set; }
        /// <summary>
        /// Same tuple shape as the other rows, so code that formats a Zeile needs no special case
        /// for this combined row. Only Item1 differs, in its longer, parenthesised label.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) SelbstbeteiligungImSchadenfallHundPersonenSachVermoegensschaedenZeile
            => (SelbstbeteiligungImSchadenfallHundPersonenSachVermoegensschaedenBeschreibung, SelbstbeteiligungImSchadenfallHundPersonenSachVermoegensschaedenString, SelbstbeteiligungImSchadenfallHundPersonenSachVermoegensschaedenDouble, SelbstbeteiligungImSchadenfallHundPersonenSachVermoegensschaedenJNT);



        /// <summary>
        /// The Pferd half of the sums group starts here and mirrors the Hund rows above, stem for
        /// stem, with Pferd in place of Hund. A change to one half's pattern normally needs the
        /// same change in the other.
        /// </summary>
        public string PersonenUndSachschaedenPferdString { get; set; }

        public double? PersonenUndSachschaedenPferdDouble { get; set; }

        public eJaNeinTeilweise PersonenUndSachschaedenPferdJNT { get; set; }
        /// <summary>
        /// Example: with PersonenUndSachschaedenPferdString set to "10 Mio." and
        /// PersonenUndSachschaedenPferdJNT left untouched, this returns ("Personen- und Sachschäden
        /// Pferd", "10 Mio.", null, default). The number stays null because the text is never
        /// parsed.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) PersonenUndSachschaedenPferdZeile
            => (PersonenUndSachschaedenPferdBeschreibung, PersonenUndSachschaedenPferdString, PersonenUndSachschaedenPferdDouble, PersonenUndSachschaedenPferdJNT);



        /// <summary>
        /// Vermoegensschaeden for the Pferd side. It is independent of VermoegensschaedenHund:
        /// setting one leaves the other unchanged.
        /// </summary>
        public string VermoegensschaedenPferdString { get; set; }

        public double? VermoegensschaedenPferdDouble { get; set; }

        public eJaNeinTeilweise VermoegensschaedenPferdJNT { get; set; }
        /// <summary>
        /// Recomputed on each access. A UI that binds to it must re-read it after the three inputs
        /// change, because this class raises no change notification of its own.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) VermoegensschaedenPferdZeile
            => (VermoegensschaedenPferdBeschreibung, VermoegensschaedenPferdString, VermoegensschaedenPferdDouble, VermoegensschaedenPferdJNT);



        /// <summary>
        /// Immovable-objects Mietsachschaeden row for Pferd. Its members carry Pferd between
        /// Mietsachschaeden and AnUnbeweglichenObjekten, in the same position that Hund holds in
        /// the Hund rows.
        /// </summary>
        public string MietsachschaedenPferdAnUnbeweglichenObjektenString { get; set; }

        public double? MietsachschaedenPferdAnUnbeweglichenObjektenDouble { get; set; }

        public eJaNeinTeilweise MietsachschaedenPferdAnUnbeweglichenObjektenJNT { get; set; }
        /// <summary>
        /// Combines the label and the three values in the fixed order label, text, number, JNT. Any
        /// code that deconstructs it as (a, b, c, d) depends on that order staying the same.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MietsachschaedenPferdAnUnbeweglichenObjektenZeile
            => (MietsachschaedenPferdAnUnbeweglichenObjektenBeschreibung, MietsachschaedenPferdAnUnbeweglichenObjektenString, MietsachschaedenPferdAnUnbeweglichenObjektenDouble, MietsachschaedenPferdAnUnbeweglichenObjektenJNT);



        /// <summary>
        /// Movable-objects Mietsachschaeden row for Pferd. It starts empty like the others, and it
        /// is the last Mietsachschaeden row in this group.
        /// </summary>
        public string MietsachschaedenPferdAnBeweglichenObjektenString { get; set; }

        public double? MietsachschaedenPferdAnBeweglichenObjektenDouble { get; set; }

        public eJaNeinTeilweise MietsachschaedenPferdAnBeweglichenObjektenJNT { get; set; }
        /// <summary>
        /// The tuple type (string, string, double?, eJaNeinTeilweise) repeats on every row.
        /// Changing the shape of one Zeile would break any consumer that collects rows of that
        /// shared type together.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MietsachschaedenPferdAnBeweglichenObjektenZeile
            => (MietsachschaedenPferdAnBeweglichenObjektenBeschreibung, MietsachschaedenPferdAnBeweglichenObjektenString, MietsachschaedenPferdAnBeweglichenObjektenDouble, MietsachschaedenPferdAnBeweglichenObjektenJNT);



        /// <summary>
        /// The deductible-style row for the Pferd side, mirroring the Hund row above. Note that the
        /// Pferd label text has no spaces after the slashes, while the Hund label text does.
        /// </summary>
        public string SelbstbeteiligungImSchadenfallPferdPersonenSachVermoegensschaedenString { get; set; }

        public double? SelbstbeteiligungImSchadenfallPferdPersonenSachVermoegensschaedenDouble { get; set; }

        public eJaNeinTeilweise SelbstbeteiligungImSchadenfallPferdPersonenSachVermoegensschaedenJNT { get; set; }
        /// <summary>
        /// Closes the first group of rows. The heading for this group, Ueberschrift1Zeile, is
        /// declared just below as a separate plain string, not as part of any tuple.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) SelbstbeteiligungImSchadenfallPferdPersonenSachVermoegensschaedenZeile
            => (SelbstbeteiligungImSchadenfallPferdPersonenSachVermoegensschaedenBeschreibung, SelbstbeteiligungImSchadenfallPferdPersonenSachVermoegensschaedenString, SelbstbeteiligungImSchadenfallPferdPersonenSachVermoegensschaedenDouble, SelbstbeteiligungImSchadenfallPferdPersonenSachVermoegensschaedenJNT);





        /// <summary>
        /// The heading for the sums group. Unlike the rows, it is a single string with no values,
        /// so code that renders rows and headings together has to tell the two kinds apart by their
        /// type.
        /// </summary>
        public string Ueberschrift1Zeile { get; } = "Versicherungssummen";

        /// <summary>
        /// Labels are getter-only auto-properties with initializers. They are set while the object
        /// is created, before the TarifBase constructor body runs, and after that only the
        /// constructor could change them. Each Zeile reads them when the Zeile is accessed.
        /// </summary>
        public string PersonenUndSachschaedenHundBeschreibung { get; } = "Personen- und Sachschäden Hund";

        public string VermoegensschaedenHundBeschreibung { get; } = "Vermögensschäden Hund";

        /// <summary>
        /// Label text appears to consumers only through Item1 of
        /// MietsachschaedenHundAnUnbeweglichenObjektenZeile. Editing this literal changes the
        /// displayed text without affecting any member name or caller.
        /// </summary>
        public string MietsachschaedenHundAnUnbeweglichenObjektenBeschreibung { get; } = "Mietsachschäden Hund an unbeweglichen Objekten";

        public string MietsachschaedenHundAnBeweglichenObjektenBeschreibung { get; } = "Mietsachschäden Hund an beweglichen Objekten";

        /// <summary>
        /// This label contains slashes and parentheses. Code that writes Item1 into a delimited or
        /// markup format must escape it like any other free text.
        /// </summary>
        public string SelbstbeteiligungImSchadenfallHundPersonenSachVermoegensschaedenBeschreibung { get; } = "Selbstbeteiligung im Schadenfall Hund (Personen/ Sach/ Vermögensschäden)";

        public string PersonenUndSachschaedenPferdBeschreibung { get; } = "Personen- und Sachschäden Pferd";

        public string VermoegensschaedenPferdBeschreibung { get; } = "Vermögensschäden Pferd";

        /// <summary>
        /// The Pferd labels repeat the Hund wording with Pferd swapped in. No code derives one from
        /// the other, so each literal is maintained separately.
        /// </summary>
        public string MietsachschaedenPferdAnUnbeweglichenObjektenBeschreibung { get; } = "Mietsachschäden Pferd an unbeweglichen Objekten";

        public string MietsachschaedenPferdAnBeweglichenObjektenBeschreibung { get; } = "Mietsachschäden Pferd an beweglichen Objekten";

        /// <summary>
        /// The last label of the sums group. Every Zeile in that group reads exactly one of these
        /// labels, and no label is shared between two rows.
        /// </summary>
        public string SelbstbeteiligungImSchadenfallPferdPersonenSachVermoegensschaedenBeschreibung { get; } = "Selbstbeteiligung im Schadenfall Pferd (Personen/Sach/Vermögensschäden)";


















        /// <summary>
        /// Heading for the group of rows on claims against the policyholder. Most of these rows
        /// come in Hund and Pferd pairs; the two rows on riders have only one variant each.
        /// </summary>
        public string Ueberschrift2Zeile { get; } = "Schadensersatz Ansprüche gegen die Versicherungsnehmer";



        /// <summary>
        /// Free text for the spouse-or-registered-partner row on the Hund side. It starts as null,
        /// like every String member here.
        /// </summary>
        public string VomEhepartnereingetragenenLebenspartnerHundString { get; set; }

        public double? VomEhepartnereingetragenenLebenspartnerHundDouble { get; set; }

        public eJaNeinTeilweise VomEhepartnereingetragenenLebenspartnerHundJNT { get; set; }
        /// <summary>
        /// Yields VomEhepartnereingetragenenLebenspartnerHundBeschreibung as Item1. The Pferd
        /// counterpart further down uses a different stem spelling, with "eingetragener", so a text
        /// search for one spelling will not find the other's members.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) VomEhepartnereingetragenenLebenspartnerHundZeile
            => (VomEhepartnereingetragenenLebenspartnerHundBeschreibung, VomEhepartnereingetragenenLebenspartnerHundString, VomEhepartnereingetragenenLebenspartnerHundDouble, VomEhepartnereingetragenenLebenspartnerHundJNT);



        /// <summary>
        /// Pferd variant of the spouse row. Every member of this row shares the "eingetragener"
        /// stem, and its Zeile getter and label property must keep exactly that spelling.
        /// </summary>
        public string VomEhepartnereingetragenerLebenspartnerPferdString { get; set; }

        public double? VomEhepartnereingetragenerLebenspartnerPferdDouble { get; set; }

        public eJaNeinTeilweise VomEhepartnereingetragenerLebenspartnerPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VomEhepartnereingetragenerLebenspartnerPferdZeile
            => (VomEhepartnereingetragenerLebenspartnerPferdBeschreibung, VomEhepartnereingetragenerLebenspartnerPferdString, VomEhepartnereingetragenerLebenspartnerPferdDouble, VomEhepartnereingetragenerLebenspartnerPferdJNT);



        /// <summary>
        /// Row on the partner as keeper, Hund side. Its Double stays null until set, so a consumer
        /// must check HasValue before using .Value, or it will get an InvalidOperationException.
        /// </summary>
        public string VomLebensgefaehrteAlsHalterHundString { get; set; }

        public double? VomLebensgefaehrteAlsHalterHundDouble { get; set; }

        public eJaNeinTeilweise VomLebensgefaehrteAlsHalterHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VomLebensgefaehrteAlsHalterHundZeile
            => (VomLebensgefaehrteAlsHalterHundBeschreibung, VomLebensgefaehrteAlsHalterHundString, VomLebensgefaehrteAlsHalterHundDouble, VomLebensgefaehrteAlsHalterHundJNT);



        /// <summary>
        /// Pferd variant of the row above. Only the suffix differs, and the two rows share no
        /// state.
        /// </summary>
        public string VomLebensgefaehrteAlsHalterPferdString { get; set; }

        public double? VomLebensgefaehrteAlsHalterPferdDouble { get; set; }

        public eJaNeinTeilweise VomLebensgefaehrteAlsHalterPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VomLebensgefaehrteAlsHalterPferdZeile
            => (VomLebensgefaehrteAlsHalterPferdBeschreibung, VomLebensgefaehrteAlsHalterPferdString, VomLebensgefaehrteAlsHalterPferdDouble, VomLebensgefaehrteAlsHalterPferdJNT);



        /// <summary>
        /// Row on unmarried children as keepers, Hund side, stored as three independent values.
        /// </summary>
        public string VonUnverheiratetenKindernAlsHalterHundString { get; set; }

        public double? VonUnverheiratetenKindernAlsHalterHundDouble { get; set; }

        public eJaNeinTeilweise VonUnverheiratetenKindernAlsHalterHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VonUnverheiratetenKindernAlsHalterHundZeile
            => (VonUnverheiratetenKindernAlsHalterHundBeschreibung, VonUnverheiratetenKindernAlsHalterHundString, VonUnverheiratetenKindernAlsHalterHundDouble, VonUnverheiratetenKindernAlsHalterHundJNT);



        /// <summary>
        /// Pferd variant. Its JNT starts at the default member of eJaNeinTeilweise, like all the
        /// JNT properties.
        /// </summary>
        public string VonUnverheiratetenKindernAlsHalterPferdString { get; set; }

        public double? VonUnverheiratetenKindernAlsHalterPferdDouble { get; set; }

        public eJaNeinTeilweise VonUnverheiratetenKindernAlsHalterPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VonUnverheiratetenKindernAlsHalterPferdZeile
            => (VonUnverheiratetenKindernAlsHalterPferdBeschreibung, VonUnverheiratetenKindernAlsHalterPferdString, VonUnverheiratetenKindernAlsHalterPferdDouble, VonUnverheiratetenKindernAlsHalterPferdJNT);



        /// <summary>
        /// Row on family members as keepers, Hund side. Setting the text does not change the JNT,
        /// so a caller that wants a consistent row must set both.
        /// </summary>
        public string VonFamilienangehoerigenAlsHalterHundString { get; set; }

        public double? VonFamilienangehoerigenAlsHalterHundDouble { get; set; }

        public eJaNeinTeilweise VonFamilienangehoerigenAlsHalterHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VonFamilienangehoerigenAlsHalterHundZeile
            => (VonFamilienangehoerigenAlsHalterHundBeschreibung, VonFamilienangehoerigenAlsHalterHundString, VonFamilienangehoerigenAlsHalterHundDouble, VonFamilienangehoerigenAlsHalterHundJNT);



        /// <summary>
        /// Pferd variant of the family-member row.
        /// </summary>
        public string VonFamilienangehoerigenAlsHalterPferdString { get; set; }

        public double? VonFamilienangehoerigenAlsHalterPferdDouble { get; set; }

        public eJaNeinTeilweise VonFamilienangehoerigenAlsHalterPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VonFamilienangehoerigenAlsHalterPferdZeile
            => (VonFamilienangehoerigenAlsHalterPferdBeschreibung, VonFamilienangehoerigenAlsHalterPferdString, VonFamilienangehoerigenAlsHalterPferdDouble, VonFamilienangehoerigenAlsHalterPferdJNT);



        /// <summary>
        /// Row on an outside animal minder of the dog. The stem ends in DesHundes rather than the
        /// Hund suffix used elsewhere, so code that pairs rows by suffix will not match this row
        /// automatically.
        /// </summary>
        public string VomFremdenTierhueterDesHundesString { get; set; }

        public double? VomFremdenTierhueterDesHundesDouble { get; set; }

        public eJaNeinTeilweise VomFremdenTierhueterDesHundesJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VomFremdenTierhueterDesHundesZeile
            => (VomFremdenTierhueterDesHundesBeschreibung, VomFremdenTierhueterDesHundesString, VomFremdenTierhueterDesHundesDouble, VomFremdenTierhueterDesHundesJNT);



        /// <summary>
        /// Pferd counterpart, with the stem ending in DesPferdes. It pairs with the row above only
        /// by meaning, not by a shared name pattern.
        /// </summary>
        public string VomFremdenTierhueterDesPferdesString { get; set; }

        public double? VomFremdenTierhueterDesPferdesDouble { get; set; }

        public eJaNeinTeilweise VomFremdenTierhueterDesPferdesJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VomFremdenTierhueterDesPferdesZeile
            => (VomFremdenTierhueterDesPferdesBeschreibung, VomFremdenTierhueterDesPferdesString, VomFremdenTierhueterDesPferdesDouble, VomFremdenTierhueterDesPferdesJNT);



        /// <summary>
        /// A single row with no Hund or Pferd variant. Code that assumes every stem exists in both
        /// variants would fail to find a counterpart here.
        /// </summary>
        public string VonEinemFremdreiterString { get; set; }

        public double? VonEinemFremdreiterDouble { get; set; }

        public eJaNeinTeilweise VonEinemFremdreiterJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VonEinemFremdreiterZeile
            => (VonEinemFremdreiterBeschreibung, VonEinemFremdreiterString, VonEinemFremdreiterDouble, VonEinemFremdreiterJNT);



        /// <summary>
        /// Another single row without a variant, following VonEinemFremdreiter in this group.
        /// </summary>
        public string VonEinerReitbeteiligungString { get; set; }

        public double? VonEinerReitbeteiligungDouble { get; set; }

        public eJaNeinTeilweise VonEinerReitbeteiligungJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VonEinerReitbeteiligungZeile
            => (VonEinerReitbeteiligungBeschreibung, VonEinerReitbeteiligungString, VonEinerReitbeteiligungDouble, VonEinerReitbeteiligungJNT);



        /// <summary>
        /// The longest stem in the class. All five members, including the Zeile getter and the
        /// label property, use it verbatim, so a rename must change all of them together.
        /// </summary>
        public string RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenHundString { get; set; }

        public double? RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenHundDouble { get; set; }

        public eJaNeinTeilweise RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenHundZeile
            => (RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenHundBeschreibung, RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenHundString, RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenHundDouble, RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenHundJNT);



        public string RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenPferdString { get; set; }

        public double? RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenPferdDouble { get; set; }

        public eJaNeinTeilweise RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenPferdJNT { get; set; }
        /// <summary>
        /// Same tuple shape as the Hund row above. The two differ only in Item1 and in whichever
        /// values a caller has assigned.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenPferdZeile
            => (RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenPferdBeschreibung, RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenPferdString, RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenPferdDouble, RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenPferdJNT);




        /// <summary>
        /// Labels for the claims group, read by the Zeile getters above. As with the first group,
        /// the text is fixed once the object is constructed.
        /// </summary>
        public string VomEhepartnereingetragenenLebenspartnerHundBeschreibung { get; } = "Vom Ehepartner/eingetragenen Lebenspartner (Hund)";

        public string VomEhepartnereingetragenerLebenspartnerPferdBeschreibung { get; } = "Vom Ehepartner/eingetragener Lebenspartner (Pferd)";

        public string VomLebensgefaehrteAlsHalterHundBeschreibung { get; } = "Vom Lebensgefährte als Halter (Hund)";

        public string VomLebensgefaehrteAlsHalterPferdBeschreibung { get; } = "Vom Lebensgefährte als Halter (Pferd)";

        public string VonUnverheiratetenKindernAlsHalterHundBeschreibung { get; } = "Von unverheirateten Kindern als Halter (Hund)";

        public string VonUnverheiratetenKindernAlsHalterPferdBeschreibung { get; } = "Von unverheirateten Kindern als Halter (Pferd)";

        public string VonFamilienangehoerigenAlsHalterHundBeschreibung { get; } = "Von Familienangehörigen als Halter (Hund)";

        public string VonFamilienangehoerigenAlsHalterPferdBeschreibung { get; } = "Von Familienangehörigen als Halter (Pferd)";

        public string VomFremdenTierhueterDesHundesBeschreibung { get; } = "Vom fremden Tierhüter des Hundes";

        public string VomFremdenTierhueterDesPferdesBeschreibung { get; } = "Vom fremden Tierhüter des Pferdes";

        public string VonEinemFremdreiterBeschreibung { get; } = "Von einem Fremdreiter";

        public string VonEinerReitbeteiligungBeschreibung { get; } = "Von einer Reitbeteiligung";

        /// <summary>
        /// Long label. Item1 of the corresponding Zeile carries it unchanged, so any length limit
        /// or wrapping is left to the consumer.
        /// </summary>
        public string RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenHundBeschreibung { get; } = "Regressansprüche von Sozialversicherungsträgern gegenüber dem VN von mitversicherten Personen (Hund)";

        public string RegressanspruecheVonSozialversicherungstraegernGegenueberDemVNVonMitversichertenPersonenPferdBeschreibung { get; } = "Regressansprüche von Sozialversicherungsträgern gegenüber dem VN von mitversicherten Personen (Pferd)";























        /// <summary>
        /// Heading for the group of rows on default coverage. It has two Hund and Pferd pairs below
        /// it.
        /// </summary>
        public string Ueberschrift3Zeile { get; } = "Forderungsausfall Deckung";



        /// <summary>
        /// Free text for Ausfalldeckung, Hund side.
        /// </summary>
        public string AusfalldeckungHundString { get; set; }

        public double? AusfalldeckungHundDouble { get; set; }

        public eJaNeinTeilweise AusfalldeckungHundJNT { get; set; }
        /// <summary>
        /// Example: with AusfalldeckungHundJNT set to a non-default member and nothing else
        /// assigned, this returns ("Ausfalldeckung (Hund)", null, null, that member). The two null
        /// slots mean no text and no number were provided.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) AusfalldeckungHundZeile
            => (AusfalldeckungHundBeschreibung, AusfalldeckungHundString, AusfalldeckungHundDouble, AusfalldeckungHundJNT);



        public string AusfalldeckungPferdString { get; set; }

        public double? AusfalldeckungPferdDouble { get; set; }

        public eJaNeinTeilweise AusfalldeckungPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) AusfalldeckungPferdZeile
            => (AusfalldeckungPferdBeschreibung, AusfalldeckungPferdString, AusfalldeckungPferdDouble, AusfalldeckungPferdJNT);



        /// <summary>
        /// The RS row uses the name "RS" as it stands. It is a separate row from Ausfalldeckung,
        /// with its own three values.
        /// </summary>
        public string RSZurAusfalldeckungHundString { get; set; }

        public double? RSZurAusfalldeckungHundDouble { get; set; }

        public eJaNeinTeilweise RSZurAusfalldeckungHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) RSZurAusfalldeckungHundZeile
            => (RSZurAusfalldeckungHundBeschreibung, RSZurAusfalldeckungHundString, RSZurAusfalldeckungHundDouble, RSZurAusfalldeckungHundJNT);



        public string RSZurAusfalldeckungPferdString { get; set; }

        public double? RSZurAusfalldeckungPferdDouble { get; set; }

        public eJaNeinTeilweise RSZurAusfalldeckungPferdJNT { get; set; }
        /// <summary>
        /// The last Zeile of the default-coverage group. Its label comes from
        /// RSZurAusfalldeckungPferdBeschreibung, just below.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) RSZurAusfalldeckungPferdZeile
            => (RSZurAusfalldeckungPferdBeschreibung, RSZurAusfalldeckungPferdString, RSZurAusfalldeckungPferdDouble, RSZurAusfalldeckungPferdJNT);




        /// <summary>
        /// Labels for the default-coverage group, one for each of its rows.
        /// </summary>
        public string AusfalldeckungHundBeschreibung { get; } = "Ausfalldeckung (Hund)";

        public string AusfalldeckungPferdBeschreibung { get; } = "Ausfalldeckung (Pferd)";

        public string RSZurAusfalldeckungHundBeschreibung { get; } = "RS zur Ausfalldeckung (Hund)";

        public string RSZurAusfalldeckungPferdBeschreibung { get; } = "RS zur Ausfalldeckung (Pferd)";










        /// <summary>
        /// Heading for the insured-activities group, which has the most rows of the five groups.
        /// Several of its rows have no Hund or Pferd variant.
        /// </summary>
        public string Ueberschrift4Zeile { get; } = "versicherte Tätigkeiten";



        /// <summary>
        /// Single row on dog school visits. It has no Pferd counterpart, because the stem names the
        /// activity itself.
        /// </summary>
        public string BesuchHundeschuleString { get; set; }

        public double? BesuchHundeschuleDouble { get; set; }

        public eJaNeinTeilweise BesuchHundeschuleJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) BesuchHundeschuleZeile
            => (BesuchHundeschuleBeschreibung, BesuchHundeschuleString, BesuchHundeschuleDouble, BesuchHundeschuleJNT);



        /// <summary>
        /// Figuranten is a single row, used as it stands. It has the same five-member pattern as
        /// the other rows.
        /// </summary>
        public string FigurantenString { get; set; }

        public double? FigurantenDouble { get; set; }

        public eJaNeinTeilweise FigurantenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) FigurantenZeile
            => (FigurantenBeschreibung, FigurantenString, FigurantenDouble, FigurantenJNT);



        /// <summary>
        /// Therapiehund is a single row, with no Pferd variant.
        /// </summary>
        public string TherapiehundString { get; set; }

        public double? TherapiehundDouble { get; set; }

        public eJaNeinTeilweise TherapiehundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) TherapiehundZeile
            => (TherapiehundBeschreibung, TherapiehundString, TherapiehundDouble, TherapiehundJNT);



        /// <summary>
        /// Hundeschlittenrennen and Pferderennen, just below, are two separate single rows. They
        /// are not a Hund/Pferd pair, because their stems differ.
        /// </summary>
        public string HundeschlittenrennenString { get; set; }

        public double? HundeschlittenrennenDouble { get; set; }

        public eJaNeinTeilweise HundeschlittenrennenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) HundeschlittenrennenZeile
            => (HundeschlittenrennenBeschreibung, HundeschlittenrennenString, HundeschlittenrennenDouble, HundeschlittenrennenJNT);



        public string PferderennenString { get; set; }

        public double? PferderennenDouble { get; set; }

        public eJaNeinTeilweise PferderennenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) PferderennenZeile
            => (PferderennenBeschreibung, PferderennenString, PferderennenDouble, PferderennenJNT);



        /// <summary>
        /// From here the Turniere and Schauvorfuehrungen rows return to the Hund/Pferd suffix
        /// pattern.
        /// </summary>
        public string TurniereHundString { get; set; }

        public double? TurniereHundDouble { get; set; }

        public eJaNeinTeilweise TurniereHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) TurniereHundZeile
            => (TurniereHundBeschreibung, TurniereHundString, TurniereHundDouble, TurniereHundJNT);



        public string TurnierePferdString { get; set; }

        public double? TurnierePferdDouble { get; set; }

        public eJaNeinTeilweise TurnierePferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) TurnierePferdZeile
            => (TurnierePferdBeschreibung, TurnierePferdString, TurnierePferdDouble, TurnierePferdJNT);



        public string SchauvorfuehrungenHundString { get; set; }

        public double? SchauvorfuehrungenHundDouble { get; set; }

        public eJaNeinTeilweise SchauvorfuehrungenHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) SchauvorfuehrungenHundZeile
            => (SchauvorfuehrungenHundBeschreibung, SchauvorfuehrungenHundString, SchauvorfuehrungenHundDouble, SchauvorfuehrungenHundJNT);



        public string SchauvorfuehrungenPferdString { get; set; }

        public double? SchauvorfuehrungenPferdDouble { get; set; }

        public eJaNeinTeilweise SchauvorfuehrungenPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) SchauvorfuehrungenPferdZeile
            => (SchauvorfuehrungenPferdBeschreibung, SchauvorfuehrungenPferdString, SchauvorfuehrungenPferdDouble, SchauvorfuehrungenPferdJNT);



        /// <summary>
        /// Kutschfahrten is a single row without a suffix.
        /// </summary>
        public string KutschfahrtenString { get; set; }

        public double? KutschfahrtenDouble { get; set; }

        public eJaNeinTeilweise KutschfahrtenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) KutschfahrtenZeile
            => (KutschfahrtenBeschreibung, KutschfahrtenString, KutschfahrtenDouble, KutschfahrtenJNT);



        /// <summary>
        /// Side-occupation row, Hund side. Its Double is nullable, so a consumer totalling numbers
        /// across rows must decide how to treat null before adding.
        /// </summary>
        public string NebenberuflicheTaetigkeitenHundString { get; set; }

        public double? NebenberuflicheTaetigkeitenHundDouble { get; set; }

        public eJaNeinTeilweise NebenberuflicheTaetigkeitenHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) NebenberuflicheTaetigkeitenHundZeile
            => (NebenberuflicheTaetigkeitenHundBeschreibung, NebenberuflicheTaetigkeitenHundString, NebenberuflicheTaetigkeitenHundDouble, NebenberuflicheTaetigkeitenHundJNT);



        public string NebenberuflicheTaetigkeitenPferdString { get; set; }

        public double? NebenberuflicheTaetigkeitenPferdDouble { get; set; }

        public eJaNeinTeilweise NebenberuflicheTaetigkeitenPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) NebenberuflicheTaetigkeitenPferdZeile
            => (NebenberuflicheTaetigkeitenPferdBeschreibung, NebenberuflicheTaetigkeitenPferdString, NebenberuflicheTaetigkeitenPferdDouble, NebenberuflicheTaetigkeitenPferdJNT);



        /// <summary>
        /// Stay-abroad row. The Hund and Pferd variants are stored independently.
        /// </summary>
        public string AuslandsaufenthaltHundString { get; set; }

        public double? AuslandsaufenthaltHundDouble { get; set; }

        public eJaNeinTeilweise AuslandsaufenthaltHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) AuslandsaufenthaltHundZeile
            => (AuslandsaufenthaltHundBeschreibung, AuslandsaufenthaltHundString, AuslandsaufenthaltHundDouble, AuslandsaufenthaltHundJNT);



        public string AuslandsaufenthaltPferdString { get; set; }

        public double? AuslandsaufenthaltPferdDouble { get; set; }

        public eJaNeinTeilweise AuslandsaufenthaltPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) AuslandsaufenthaltPferdZeile
            => (AuslandsaufenthaltPferdBeschreibung, AuslandsaufenthaltPferdString, AuslandsaufenthaltPferdDouble, AuslandsaufenthaltPferdJNT);



        /// <summary>
        /// Unwanted-mating row, Hund side. The three values follow the same default rules as every
        /// other row.
        /// </summary>
        public string UngewollterDeckaktHundString { get; set; }

        public double? UngewollterDeckaktHundDouble { get; set; }

        public eJaNeinTeilweise UngewollterDeckaktHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) UngewollterDeckaktHundZeile
            => (UngewollterDeckaktHundBeschreibung, UngewollterDeckaktHundString, UngewollterDeckaktHundDouble, UngewollterDeckaktHundJNT);



        public string UngewollterDeckaktPferdString { get; set; }

        public double? UngewollterDeckaktPferdDouble { get; set; }

        public eJaNeinTeilweise UngewollterDeckaktPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) UngewollterDeckaktPferdZeile
            => (UngewollterDeckaktPferdBeschreibung, UngewollterDeckaktPferdString, UngewollterDeckaktPferdDouble, UngewollterDeckaktPferdJNT);



        /// <summary>
        /// Water-damage row, Hund side. The Pferd variant follows directly below.
        /// </summary>
        public string GewaesserschaedenHundString { get; set; }

        public double? GewaesserschaedenHundDouble { get; set; }

        public eJaNeinTeilweise GewaesserschaedenHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) GewaesserschaedenHundZeile
            => (GewaesserschaedenHundBeschreibung, GewaesserschaedenHundString, GewaesserschaedenHundDouble, GewaesserschaedenHundJNT);



        public string GewaesserschaedenPferdString { get; set; }

        public double? GewaesserschaedenPferdDouble { get; set; }

        public eJaNeinTeilweise GewaesserschaedenPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) GewaesserschaedenPferdZeile
            => (GewaesserschaedenPferdBeschreibung, GewaesserschaedenPferdString, GewaesserschaedenPferdDouble, GewaesserschaedenPferdJNT);



        /// <summary>
        /// Flurschaeden is a single row without a suffix, placed between the water-damage and
        /// animal-waste pairs.
        /// </summary>
        public string FlurschaedenString { get; set; }

        public double? FlurschaedenDouble { get; set; }

        public eJaNeinTeilweise FlurschaedenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) FlurschaedenZeile
            => (FlurschaedenBeschreibung, FlurschaedenString, FlurschaedenDouble, FlurschaedenJNT);



        /// <summary>
        /// Animal-waste row, Hund side. It is the last Hund row of the activities group.
        /// </summary>
        public string TierischeAusscheidungenHundString { get; set; }

        public double? TierischeAusscheidungenHundDouble { get; set; }

        public eJaNeinTeilweise TierischeAusscheidungenHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) TierischeAusscheidungenHundZeile
            => (TierischeAusscheidungenHundBeschreibung, TierischeAusscheidungenHundString, TierischeAusscheidungenHundDouble, TierischeAusscheidungenHundJNT);



        public string TierischeAusscheidungenPferdString { get; set; }

        public double? TierischeAusscheidungenPferdDouble { get; set; }

        public eJaNeinTeilweise TierischeAusscheidungenPferdJNT { get; set; }
        /// <summary>
        /// The final Zeile of the activities group, reading
        /// TierischeAusscheidungenPferdBeschreibung.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) TierischeAusscheidungenPferdZeile
            => (TierischeAusscheidungenPferdBeschreibung, TierischeAusscheidungenPferdString, TierischeAusscheidungenPferdDouble, TierischeAusscheidungenPferdJNT);




        /// <summary>
        /// Labels for the activities group. Single rows have a label without a parenthesised animal
        /// name, while paired rows carry "(Hund)" or "(Pferd)".
        /// </summary>
        public string BesuchHundeschuleBeschreibung { get; } = "Besuch Hundeschule";

        public string FigurantenBeschreibung { get; } = "Figuranten";

        public string TherapiehundBeschreibung { get; } = "Therapiehund";

        public string HundeschlittenrennenBeschreibung { get; } = "Hundeschlittenrennen";

        public string PferderennenBeschreibung { get; } = "Pferderennen";

        public string TurniereHundBeschreibung { get; } = "Turniere (Hund)";

        public string TurnierePferdBeschreibung { get; } = "Turniere (Pferd)";

        public string SchauvorfuehrungenHundBeschreibung { get; } = "Schauvorführungen (Hund)";

        public string SchauvorfuehrungenPferdBeschreibung { get; } = "Schauvorführungen (Pferd)";

        public string KutschfahrtenBeschreibung { get; } = "Kutschfahrten";

        public string NebenberuflicheTaetigkeitenHundBeschreibung { get; } = "Nebenberufliche Tätigkeiten (Hund)";

        public string NebenberuflicheTaetigkeitenPferdBeschreibung { get; } = "Nebenberufliche Tätigkeiten (Pferd)";

        public string AuslandsaufenthaltHundBeschreibung { get; } = "Auslandsaufenthalt (Hund)";

        public string AuslandsaufenthaltPferdBeschreibung { get; } = "Auslandsaufenthalt (Pferd)";

        public string UngewollterDeckaktHundBeschreibung { get; } = "Ungewollter Deckakt (Hund)";

        public string UngewollterDeckaktPferdBeschreibung { get; } = "Ungewollter Deckakt (Pferd)";

        public string GewaesserschaedenHundBeschreibung { get; } = "Gewässerschäden (Hund)";

        public string GewaesserschaedenPferdBeschreibung { get; } = "Gewässerschäden (Pferd)";

        /// <summary>
        /// Flurschaeden's label has no animal name, matching its single-row stem.
        /// </summary>
        public string FlurschaedenBeschreibung { get; } = "Flurschäden";

        public string TierischeAusscheidungenHundBeschreibung { get; } = "Tierische Ausscheidungen (Hund)";

        public string TierischeAusscheidungenPferdBeschreibung { get; } = "Tierische Ausscheidungen (Pferd)";





        /// <summary>
        /// Heading for the remaining group of rows, which closes the list of headings.
        /// </summary>
        public string Ueberschrift5Zeile { get; } = "Sonstige";



        /// <summary>
        /// Welpen is a single row, with JungtiereDesPferdes below as its Pferd-side row under a
        /// different stem.
        /// </summary>
        public string WelpenString { get; set; }

        public double? WelpenDouble { get; set; }

        public eJaNeinTeilweise WelpenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) WelpenZeile
            => (WelpenBeschreibung, WelpenString, WelpenDouble, WelpenJNT);



        public string JungtiereDesPferdesString { get; set; }

        public double? JungtiereDesPferdesDouble { get; set; }

        public eJaNeinTeilweise JungtiereDesPferdesJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) JungtiereDesPferdesZeile
            => (JungtiereDesPferdesBeschreibung, JungtiereDesPferdesString, JungtiereDesPferdesDouble, JungtiereDesPferdesJNT);



        /// <summary>
        /// Vorsorgeversicherung row, Hund side. It starts with null text, a null number and the
        /// default JNT.
        /// </summary>
        public string VorsorgeversicherungHundString { get; set; }

        public double? VorsorgeversicherungHundDouble { get; set; }

        public eJaNeinTeilweise VorsorgeversicherungHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VorsorgeversicherungHundZeile
            => (VorsorgeversicherungHundBeschreibung, VorsorgeversicherungHundString, VorsorgeversicherungHundDouble, VorsorgeversicherungHundJNT);



        public string VorsorgeversicherungPferdString { get; set; }

        public double? VorsorgeversicherungPferdDouble { get; set; }

        public eJaNeinTeilweise VorsorgeversicherungPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) VorsorgeversicherungPferdZeile
            => (VorsorgeversicherungPferdBeschreibung, VorsorgeversicherungPferdString, VorsorgeversicherungPferdDouble, VorsorgeversicherungPferdJNT);



        /// <summary>
        /// Row on future benefit improvements, Hund side. Its three values are independent of each
        /// other.
        /// </summary>
        public string KuenftigeLeistungsverbesserungenHundString { get; set; }

        public double? KuenftigeLeistungsverbesserungenHundDouble { get; set; }

        public eJaNeinTeilweise KuenftigeLeistungsverbesserungenHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) KuenftigeLeistungsverbesserungenHundZeile
            => (KuenftigeLeistungsverbesserungenHundBeschreibung, KuenftigeLeistungsverbesserungenHundString, KuenftigeLeistungsverbesserungenHundDouble, KuenftigeLeistungsverbesserungenHundJNT);



        public string KuenftigeLeistungsverbesserungenPferdString { get; set; }

        public double? KuenftigeLeistungsverbesserungenPferdDouble { get; set; }

        public eJaNeinTeilweise KuenftigeLeistungsverbesserungenPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) KuenftigeLeistungsverbesserungenPferdZeile
            => (KuenftigeLeistungsverbesserungenPferdBeschreibung, KuenftigeLeistungsverbesserungenPferdString, KuenftigeLeistungsverbesserungenPferdDouble, KuenftigeLeistungsverbesserungenPferdJNT);



        /// <summary>
        /// Guarantee row, with GDV kept as it appears in the name. Its Hund and Pferd variants are
        /// separate.
        /// </summary>
        public string LeistungsgarantieGegenueberMusterbedingungenDesGDVHundString { get; set; }

        public double? LeistungsgarantieGegenueberMusterbedingungenDesGDVHundDouble { get; set; }

        public eJaNeinTeilweise LeistungsgarantieGegenueberMusterbedingungenDesGDVHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) LeistungsgarantieGegenueberMusterbedingungenDesGDVHundZeile
            => (LeistungsgarantieGegenueberMusterbedingungenDesGDVHundBeschreibung, LeistungsgarantieGegenueberMusterbedingungenDesGDVHundString, LeistungsgarantieGegenueberMusterbedingungenDesGDVHundDouble, LeistungsgarantieGegenueberMusterbedingungenDesGDVHundJNT);



        public string LeistungsgarantieGegenueberMusterbedingungenDesGDVPferdString { get; set; }

        public double? LeistungsgarantieGegenueberMusterbedingungenDesGDVPferdDouble { get; set; }

        public eJaNeinTeilweise LeistungsgarantieGegenueberMusterbedingungenDesGDVPferdJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) LeistungsgarantieGegenueberMusterbedingungenDesGDVPferdZeile
            => (LeistungsgarantieGegenueberMusterbedingungenDesGDVPferdBeschreibung, LeistungsgarantieGegenueberMusterbedingungenDesGDVPferdString, LeistungsgarantieGegenueberMusterbedingungenDesGDVPferdDouble, LeistungsgarantieGegenueberMusterbedingungenDesGDVPferdJNT);



        /// <summary>
        /// Guarantee row against Arbeitskreis Beratungsprozesse, Hund side.
        /// </summary>
        public string LeistungsgarantieGegenueberArbeitskreisBeratungsprozesseHundString { get; set; }

        public double? LeistungsgarantieGegenueberArbeitskreisBeratungsprozesseHundDouble { get; set; }

        public eJaNeinTeilweise LeistungsgarantieGegenueberArbeitskreisBeratungsprozesseHundJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) LeistungsgarantieGegenueberArbeitskreisBeratungsprozesseHundZeile
            => (LeistungsgarantieGegenueberArbeitskreisBeratungsprozesseHundBeschreibung, LeistungsgarantieGegenueberArbeitskreisBeratungsprozesseHundString, LeistungsgarantieGegenueberArbeitskreisBeratungsprozesseHundDouble, LeistungsgarantieGegenueberArbeitskreisBeratungsprozesseHundJNT);



        public string LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdString { get; set; }

        public double? LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdDouble { get; set; }

        public eJaNeinTeilweise LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdJNT { get; set; }
        /// <summary>
        /// The last Zeile in the class. Its label comes from
        /// LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdBeschreibung.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdZeile
            => (LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdBeschreibung, LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdString, LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdDouble, LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdJNT);




        /// <summary>
        /// Labels for the final group, read by the Zeile getters above them.
        /// </summary>
        public string WelpenBeschreibung { get; } = "Welpen";

        public string JungtiereDesPferdesBeschreibung { get; } = "Jungtiere des Pferdes";

        public string VorsorgeversicherungHundBeschreibung { get; } = "Vorsorgeversicherung (Hund)";

        public string VorsorgeversicherungPferdBeschreibung { get; } = "Vorsorgeversicherung (Pferd)";

        public string KuenftigeLeistungsverbesserungenHundBeschreibung { get; } = "Künftige Leistungsverbesserungen (Hund)";

        public string KuenftigeLeistungsverbesserungenPferdBeschreibung { get; } = "Künftige Leistungsverbesserungen (Pferd)";

        public string LeistungsgarantieGegenueberMusterbedingungenDesGDVHundBeschreibung { get; } = "Leistungsgarantie gegenüber Musterbedingungen des GDV (Hund)";

        public string LeistungsgarantieGegenueberMusterbedingungenDesGDVPferdBeschreibung { get; } = "Leistungsgarantie gegenüber Musterbedingungen des GDV (Pferd)";

        public string LeistungsgarantieGegenueberArbeitskreisBeratungsprozesseHundBeschreibung { get; } = "Leistungsgarantie gegenüber Arbeitskreis Beratungsprozesse (Hund)";

        /// <summary>
        /// The last label initializer. Like the others, it is assigned while the object is created,
        /// before the constructor body below runs.
        /// </summary>
        public string LeistungsgarantieGegenueberArbeitskreisBeratungsprozessePferdBeschreibung { get; } = "Leistungsgarantie gegenüber Arbeitskreis Beratungsprozesse (Pferd)";
























        /// <summary>
        /// Calls the parameterless TarifBase constructor explicitly, which matches what C# would do
        /// implicitly, and has an empty body. By the time it runs, all labels and headings are
        /// already set, while the settable values keep their defaults until a caller assigns them.
        /// </summary>
        public TierhalterTarif()
            : base()
        {


        }
    }
}
