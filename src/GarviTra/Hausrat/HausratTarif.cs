/*
 * Holds one household-contents tariff as a flat set of comparison rows. For each feature, callers
 * set three inputs from outside: a free-text value, an optional number and an eJaNeinTeilweise
 * rating. A matching read-only Zeile property bundles those inputs with a fixed German label into
 * one four-item tuple. The labels and the heading texts Ueberschrift1Zeile to Ueberschrift13Zeile
 * sit together in the last region, in the same sequence as the value groups, with each heading
 * placed just before the first label of its group. Nothing here computes, checks or links a row's
 * inputs, and each Zeile is rebuilt on every read, so inputs may be set in any order and read
 * later.
 */
using System;
using Finanzplaner.SharedEnums;

namespace GarviTra.Hausrat
{
    using tJaNeinTeilweise = System.ValueTuple<string, string, double?, eJaNeinTeilweise>;
    /// <summary>
    /// The tuple alias names a plain System.ValueTuple, so its elements carry no names. Consumers
    /// read the label as Item1, the free text as Item2, the number as Item3 and the rating as
    /// Item4. Swapping the two string positions in the alias would still compile, but it would
    /// silently put the free text where callers expect the label, for every Zeile property at once.
    /// </summary>
    public class HausratTarif : TarifBase
    {
        /// <summary>
        /// Free-text form of the sum insured. This class never parses it into
        /// VersicherungssummeHausratDouble, so whoever fills the row must set both when a number is
        /// also wanted. Example: String "65.000 €" with the Double left unset yields a tuple whose
        /// Item2 is "65.000 €" and whose Item3 is null.
        /// </summary>
        public string VersicherungssummeHausratString { get; set; }
        /// <summary>
        /// Nullable so a row can carry text alone. A null here travels unchanged into Item3 of the
        /// Zeile tuple instead of turning into 0, so an absent number stays distinguishable from an
        /// explicit zero.
        /// </summary>
        public double? VersicherungssummeHausratDouble { get; set; }
        /// <summary>
        /// Until assigned, this holds the zero value of eJaNeinTeilweise, which is the C# default
        /// for any enum and need not be one of its named members. Every JNT property in this class
        /// starts out that way.
        /// </summary>
        public eJaNeinTeilweise VersicherungssummeHausratJNT { get; set; }

        /// <summary>
        /// Built fresh on every read from the current label and the three inputs, and returned as a
        /// value-type copy. Example: with the Double at 65000, a local taken from this property
        /// keeps Item3 at 65000 even after the Double is set to 70000, while a new read returns
        /// 70000.
        /// </summary>
        public tJaNeinTeilweise VersicherungssummeHausratZeile => (VersicherungssummeHausratBeschreibung, VersicherungssummeHausratString, VersicherungssummeHausratDouble, VersicherungssummeHausratJNT);


        /// <summary>
        /// Like every String input here, this may stay null. The Zeile property passes null through
        /// without replacing it with the label or with an empty string.
        /// </summary>
        public string EmpfohleneVSProQmWohnflaecheString { get; set; }
        public double? EmpfohleneVSProQmWohnflaecheDouble { get; set; }
        public eJaNeinTeilweise EmpfohleneVSProQmWohnflaecheJNT { get; set; }

        /// <summary>
        /// Pairs the label "empfohlene VS pro qm Wohnfläche" with whatever number was stored. The
        /// number is taken as given: nothing here multiplies it by a floor area or compares it with
        /// VersicherungssummeHausratDouble.
        /// </summary>
        public tJaNeinTeilweise EmpfohleneVSProQmWohnflaecheZeile => (EmpfohleneVSProQmWohnflaecheBeschreibung, EmpfohleneVSProQmWohnflaecheString, EmpfohleneVSProQmWohnflaecheDouble, EmpfohleneVSProQmWohnflaecheJNT);




        /// <summary>
        /// The three deductible inputs are independent setters with no cross-check. A Double of
        /// 250, a String reading something else and a rating that fits neither are all stored
        /// exactly as set.
        /// </summary>
        public string GenerelleSelbstbeteiligungString { get; set; }
        public double? GenerelleSelbstbeteiligungDouble { get; set; }
        public eJaNeinTeilweise GenerelleSelbstbeteiligungJNT { get; set; }

        /// <summary>
        /// Last row before the first heading. In the label region, Ueberschrift1Zeile comes right
        /// after this row's label, so this row and the two above it precede every heading.
        /// </summary>
        public tJaNeinTeilweise GenerelleSelbstbeteiligungZeile => (GenerelleSelbstbeteiligungBeschreibung, GenerelleSelbstbeteiligungString, GenerelleSelbstbeteiligungDouble, GenerelleSelbstbeteiligungJNT);

        #region Versicherung wird aktiviert
        /// <summary>
        /// First group under Ueberschrift1Zeile. The region name above does not match that
        /// heading's text, and only the heading text is something a caller can read.
        /// </summary>
        public string FeuerLeitungswasserSturmUndHagelEinbruchdiebstahlVandalismusString { get; set; }
        public double? FeuerLeitungswasserSturmUndHagelEinbruchdiebstahlVandalismusDouble { get; set; }
        public eJaNeinTeilweise FeuerLeitungswasserSturmUndHagelEinbruchdiebstahlVandalismusJNT { get; set; }

        /// <summary>
        /// This single row's label lists four perils, so one rating and one number stand for all of
        /// them. Splitting it would take new String, Double and JNT properties, a Beschreibung
        /// label and a Zeile per part, each named with the same prefix as the others in its group.
        /// </summary>
        public tJaNeinTeilweise FeuerLeitungswasserSturmUndHagelEinbruchdiebstahlVandalismusZeile => (FeuerLeitungswasserSturmUndHagelEinbruchdiebstahlVandalismusBeschreibung, FeuerLeitungswasserSturmUndHagelEinbruchdiebstahlVandalismusString, FeuerLeitungswasserSturmUndHagelEinbruchdiebstahlVandalismusDouble, FeuerLeitungswasserSturmUndHagelEinbruchdiebstahlVandalismusJNT);



        /// <summary>
        /// Example: String "ja", Double left null and JNT set to some chosen eJaNeinTeilweise
        /// member yield ("Neuwertentschädigung", "ja", null, that member) from
        /// NeuwertentschaedigungZeile.
        /// </summary>
        public string NeuwertentschaedigungString { get; set; }
        public double? NeuwertentschaedigungDouble { get; set; }
        public eJaNeinTeilweise NeuwertentschaedigungJNT { get; set; }

        public tJaNeinTeilweise NeuwertentschaedigungZeile => (NeuwertentschaedigungBeschreibung, NeuwertentschaedigungString, NeuwertentschaedigungDouble, NeuwertentschaedigungJNT);

        public string ErweiterteVorsorgeString { get; set; }
        public double? ErweiterteVorsorgeDouble { get; set; }
        public eJaNeinTeilweise ErweiterteVorsorgeJNT { get; set; }

        public tJaNeinTeilweise ErweiterteVorsorgeZeile => (ErweiterteVorsorgeBeschreibung, ErweiterteVorsorgeString, ErweiterteVorsorgeDouble, ErweiterteVorsorgeJNT);


        /// <summary>
        /// Stored like any other peril row. Nothing here lets this row's rating override, fill in
        /// or limit the ratings of the other peril rows around it.
        /// </summary>
        public string AllgefahrenDeckungString { get; set; }
        public double? AllgefahrenDeckungDouble { get; set; }
        public eJaNeinTeilweise AllgefahrenDeckungJNT { get; set; }

        public tJaNeinTeilweise AllgefahrenDeckungZeile => (AllgefahrenDeckungBeschreibung, AllgefahrenDeckungString, AllgefahrenDeckungDouble, AllgefahrenDeckungJNT);


        /// <summary>
        /// The two Anprall rows are separate groups with separate labels. Setting this one leaves
        /// AnprallVonFahrzeugen at null, null and the enum's zero value.
        /// </summary>
        public string AnprallAbsturzVonLuftfahrzeugenString { get; set; }
        public double? AnprallAbsturzVonLuftfahrzeugenDouble { get; set; }
        public eJaNeinTeilweise AnprallAbsturzVonLuftfahrzeugenJNT { get; set; }

        public tJaNeinTeilweise AnprallAbsturzVonLuftfahrzeugenZeile => (AnprallAbsturzVonLuftfahrzeugenBeschreibung, AnprallAbsturzVonLuftfahrzeugenString, AnprallAbsturzVonLuftfahrzeugenDouble, AnprallAbsturzVonLuftfahrzeugenJNT);


        public string AnprallVonFahrzeugenString { get; set; }
        public double? AnprallVonFahrzeugenDouble { get; set; }
        public eJaNeinTeilweise AnprallVonFahrzeugenJNT { get; set; }

        public tJaNeinTeilweise AnprallVonFahrzeugenZeile => (AnprallVonFahrzeugenBeschreibung, AnprallVonFahrzeugenString, AnprallVonFahrzeugenDouble, AnprallVonFahrzeugenJNT);


        /// <summary>
        /// The label for this row holds three terms separated by slashes, but it is still one
        /// string in Item1. A consumer that wants the terms one by one has to split the text
        /// itself.
        /// </summary>
        public string AussperrungStreikInnereUnruhenString { get; set; }
        public double? AussperrungStreikInnereUnruhenDouble { get; set; }
        public eJaNeinTeilweise AussperrungStreikInnereUnruhenJNT { get; set; }

        public tJaNeinTeilweise AussperrungStreikInnereUnruhenZeile => (AussperrungStreikInnereUnruhenBeschreibung, AussperrungStreikInnereUnruhenString, AussperrungStreikInnereUnruhenDouble, AussperrungStreikInnereUnruhenJNT);


        /// <summary>
        /// Last row of this region before Ueberschrift2Zeile. A row added after it counts under
        /// heading 1 in the label sequence only if its label is also placed before
        /// Ueberschrift2Zeile.
        /// </summary>
        public string UeberschallknallString { get; set; }
        public double? UeberschallknallDouble { get; set; }
        public eJaNeinTeilweise UeberschallknallJNT { get; set; }

        /// <summary>
        /// Like every Zeile here, this property has no setter. To change what it yields, change the
        /// three inputs above or the label initializer.
        /// </summary>
        public tJaNeinTeilweise UeberschallknallZeile => (UeberschallknallBeschreibung, UeberschallknallString, UeberschallknallDouble, UeberschallknallJNT);
        #endregion

        /// <summary>
        /// First row under Ueberschrift2Zeile. This heading group has no #region of its own; it
        /// runs through HaustiereZeile and ends where Ueberschrift3Zeile appears among the labels.
        /// </summary>
        public string MoebelEinrichtungKleidungHaushaltsgeraeteElektronikString { get; set; }
        public double? MoebelEinrichtungKleidungHaushaltsgeraeteElektronikDouble { get; set; }
        public eJaNeinTeilweise MoebelEinrichtungKleidungHaushaltsgeraeteElektronikJNT { get; set; }

        public tJaNeinTeilweise MoebelEinrichtungKleidungHaushaltsgeraeteElektronikZeile => (MoebelEinrichtungKleidungHaushaltsgeraeteElektronikBeschreibung, MoebelEinrichtungKleidungHaushaltsgeraeteElektronikString, MoebelEinrichtungKleidungHaushaltsgeraeteElektronikDouble, MoebelEinrichtungKleidungHaushaltsgeraeteElektronikJNT);


        public string WertsachenString { get; set; }
        /// <summary>
        /// The Double of a sub-limit row like this one stands alone. Nothing derives a share or cap
        /// from VersicherungssummeHausratDouble, so values such as 20 and 13000 are both stored as
        /// given, and their unit is whatever the caller meant.
        /// </summary>
        public double? WertsachenDouble { get; set; }
        public eJaNeinTeilweise WertsachenJNT { get; set; }

        public tJaNeinTeilweise WertsachenZeile => (WertsachenBeschreibung, WertsachenString, WertsachenDouble, WertsachenJNT);


        public string WertsachenImBankgewahrsamString { get; set; }
        public double? WertsachenImBankgewahrsamDouble { get; set; }
        public eJaNeinTeilweise WertsachenImBankgewahrsamJNT { get; set; }

        public tJaNeinTeilweise WertsachenImBankgewahrsamZeile => (WertsachenImBankgewahrsamBeschreibung, WertsachenImBankgewahrsamString, WertsachenImBankgewahrsamDouble, WertsachenImBankgewahrsamJNT);


        /// <summary>
        /// A null String beside a set Double is allowed. The tuple then carries null in Item2 and
        /// the number in Item3, so any display of the text must cope with null.
        /// </summary>
        public string BargeldAusserhalbWertschrankString { get; set; }
        public double? BargeldAusserhalbWertschrankDouble { get; set; }
        public eJaNeinTeilweise BargeldAusserhalbWertschrankJNT { get; set; }

        public tJaNeinTeilweise BargeldAusserhalbWertschrankZeile => (BargeldAusserhalbWertschrankBeschreibung, BargeldAusserhalbWertschrankString, BargeldAusserhalbWertschrankDouble, BargeldAusserhalbWertschrankJNT);


        /// <summary>
        /// Every member of a group must carry the same prefix, because the Zeile expression names
        /// the matching Beschreibung, String, Double and JNT properties in full. Renaming one
        /// member of this long group without the others fails to compile instead of silently mixing
        /// rows.
        /// </summary>
        public string SchmucksachenEdelsteinePerlenBriefmarkenMuenzenMedallienSowieAlleSachenAusGoldUndPlatinAusserhalbWertschrankString { get; set; }
        public double? SchmucksachenEdelsteinePerlenBriefmarkenMuenzenMedallienSowieAlleSachenAusGoldUndPlatinAusserhalbWertschrankDouble { get; set; }
        public eJaNeinTeilweise SchmucksachenEdelsteinePerlenBriefmarkenMuenzenMedallienSowieAlleSachenAusGoldUndPlatinAusserhalbWertschrankJNT { get; set; }

        public tJaNeinTeilweise SchmucksachenEdelsteinePerlenBriefmarkenMuenzenMedallienSowieAlleSachenAusGoldUndPlatinAusserhalbWertschrankZeile => (SchmucksachenEdelsteinePerlenBriefmarkenMuenzenMedallienSowieAlleSachenAusGoldUndPlatinAusserhalbWertschrankBeschreibung, SchmucksachenEdelsteinePerlenBriefmarkenMuenzenMedallienSowieAlleSachenAusGoldUndPlatinAusserhalbWertschrankString, SchmucksachenEdelsteinePerlenBriefmarkenMuenzenMedallienSowieAlleSachenAusGoldUndPlatinAusserhalbWertschrankDouble, SchmucksachenEdelsteinePerlenBriefmarkenMuenzenMedallienSowieAlleSachenAusGoldUndPlatinAusserhalbWertschrankJNT);


        public string UrkundenSparbuecherUndSonstigeWertpapiereAusserhalbWertschrankString { get; set; }
        public double? UrkundenSparbuecherUndSonstigeWertpapiereAusserhalbWertschrankDouble { get; set; }
        public eJaNeinTeilweise UrkundenSparbuecherUndSonstigeWertpapiereAusserhalbWertschrankJNT { get; set; }

        public tJaNeinTeilweise UrkundenSparbuecherUndSonstigeWertpapiereAusserhalbWertschrankZeile => (UrkundenSparbuecherUndSonstigeWertpapiereAusserhalbWertschrankBeschreibung, UrkundenSparbuecherUndSonstigeWertpapiereAusserhalbWertschrankString, UrkundenSparbuecherUndSonstigeWertpapiereAusserhalbWertschrankDouble, UrkundenSparbuecherUndSonstigeWertpapiereAusserhalbWertschrankJNT);



        /// <summary>
        /// No relation to the DatenrettungskostenZeile cost row further down. The two groups share
        /// no state, and setting one leaves the other untouched.
        /// </summary>
        public string DatenAusDemInternetLegaleDownloadsString { get; set; }
        public double? DatenAusDemInternetLegaleDownloadsDouble { get; set; }
        public eJaNeinTeilweise DatenAusDemInternetLegaleDownloadsJNT { get; set; }

        public tJaNeinTeilweise DatenAusDemInternetLegaleDownloadsZeile => (DatenAusDemInternetLegaleDownloadsBeschreibung, DatenAusDemInternetLegaleDownloadsString, DatenAusDemInternetLegaleDownloadsDouble, DatenAusDemInternetLegaleDownloadsJNT);


        /// <summary>
        /// Location-specific rows such as this one and GeraeteInGemeinschaftsraeumen below are
        /// plain triples. Nothing here checks them against the main contents row,
        /// MoebelEinrichtungKleidungHaushaltsgeraeteElektronik.
        /// </summary>
        public string SachenInVermietetenEinliegerwohnungenString { get; set; }
        public double? SachenInVermietetenEinliegerwohnungenDouble { get; set; }
        public eJaNeinTeilweise SachenInVermietetenEinliegerwohnungenJNT { get; set; }

        public tJaNeinTeilweise SachenInVermietetenEinliegerwohnungenZeile => (SachenInVermietetenEinliegerwohnungenBeschreibung, SachenInVermietetenEinliegerwohnungenString, SachenInVermietetenEinliegerwohnungenDouble, SachenInVermietetenEinliegerwohnungenJNT);



        public string GeraeteInGemeinschaftsraeumenString { get; set; }
        public double? GeraeteInGemeinschaftsraeumenDouble { get; set; }
        public eJaNeinTeilweise GeraeteInGemeinschaftsraeumenJNT { get; set; }

        public tJaNeinTeilweise GeraeteInGemeinschaftsraeumenZeile => (GeraeteInGemeinschaftsraeumenBeschreibung, GeraeteInGemeinschaftsraeumenString, GeraeteInGemeinschaftsraeumenDouble, GeraeteInGemeinschaftsraeumenJNT);




        /// <summary>
        /// Follows the same three-input pattern. The rating set here does not depend on, and is not
        /// copied into, the Aussenversicherung row or the garage rows.
        /// </summary>
        public string AufsitzrasenmaeherString { get; set; }
        public double? AufsitzrasenmaeherDouble { get; set; }
        public eJaNeinTeilweise AufsitzrasenmaeherJNT { get; set; }

        public tJaNeinTeilweise AufsitzrasenmaeherZeile => (AufsitzrasenmaeherBeschreibung, AufsitzrasenmaeherString, AufsitzrasenmaeherDouble, AufsitzrasenmaeherJNT);



        public string SicherungsanlagenTechnischeUndOptischeString { get; set; }
        public double? SicherungsanlagenTechnischeUndOptischeDouble { get; set; }
        public eJaNeinTeilweise SicherungsanlagenTechnischeUndOptischeJNT { get; set; }

        public tJaNeinTeilweise SicherungsanlagenTechnischeUndOptischeZeile => (SicherungsanlagenTechnischeUndOptischeBeschreibung, SicherungsanlagenTechnischeUndOptischeString, SicherungsanlagenTechnischeUndOptischeDouble, SicherungsanlagenTechnischeUndOptischeJNT);

        /// <summary>
        /// Inputs are per instance: two HausratTarif objects shown side by side each keep their own
        /// String, Double and rating. Their labels are equal strings that come from the same
        /// initializers.
        /// </summary>
        public string AussenversicherungString { get; set; }
        public double? AussenversicherungDouble { get; set; }
        public eJaNeinTeilweise AussenversicherungJNT { get; set; }

        public tJaNeinTeilweise AussenversicherungZeile => (AussenversicherungBeschreibung, AussenversicherungString, AussenversicherungDouble, AussenversicherungJNT);


        /// <summary>
        /// The two garage rows differ only in the location named in their labels. Their Doubles are
        /// never summed or compared here, so a caller wanting one combined figure adds them itself
        /// and decides how to treat null.
        /// </summary>
        public string HausratInGaragenAufDemVersichertenGrundstueckString { get; set; }
        public double? HausratInGaragenAufDemVersichertenGrundstueckDouble { get; set; }
        public eJaNeinTeilweise HausratInGaragenAufDemVersichertenGrundstueckJNT { get; set; }

        public tJaNeinTeilweise HausratInGaragenAufDemVersichertenGrundstueckZeile => (HausratInGaragenAufDemVersichertenGrundstueckBeschreibung, HausratInGaragenAufDemVersichertenGrundstueckString, HausratInGaragenAufDemVersichertenGrundstueckDouble, HausratInGaragenAufDemVersichertenGrundstueckJNT);



        public string HausratInGaragenAusserhalbDesVersicherungsgrundstuecksString { get; set; }
        public double? HausratInGaragenAusserhalbDesVersicherungsgrundstuecksDouble { get; set; }
        public eJaNeinTeilweise HausratInGaragenAusserhalbDesVersicherungsgrundstuecksJNT { get; set; }

        public tJaNeinTeilweise HausratInGaragenAusserhalbDesVersicherungsgrundstuecksZeile => (HausratInGaragenAusserhalbDesVersicherungsgrundstuecksBeschreibung, HausratInGaragenAusserhalbDesVersicherungsgrundstuecksString, HausratInGaragenAusserhalbDesVersicherungsgrundstuecksDouble, HausratInGaragenAusserhalbDesVersicherungsgrundstuecksJNT);





        /// <summary>
        /// Separate from Aussenversicherung above. A caller looking for the value that applies to
        /// sports equipment reads this row's tuple, and nothing falls back to the general row when
        /// this one is unset.
        /// </summary>
        public string SportausruestungenAusserhalbDerWohnungString { get; set; }
        public double? SportausruestungenAusserhalbDerWohnungDouble { get; set; }
        public eJaNeinTeilweise SportausruestungenAusserhalbDerWohnungJNT { get; set; }

        public tJaNeinTeilweise SportausruestungenAusserhalbDerWohnungZeile => (SportausruestungenAusserhalbDerWohnungBeschreibung, SportausruestungenAusserhalbDerWohnungString, SportausruestungenAusserhalbDerWohnungDouble, SportausruestungenAusserhalbDerWohnungJNT);



        public string HaushaltsgruendungVonKindernString { get; set; }
        public double? HaushaltsgruendungVonKindernDouble { get; set; }
        public eJaNeinTeilweise HaushaltsgruendungVonKindernJNT { get; set; }

        public tJaNeinTeilweise HaushaltsgruendungVonKindernZeile => (HaushaltsgruendungVonKindernBeschreibung, HaushaltsgruendungVonKindernString, HaushaltsgruendungVonKindernDouble, HaushaltsgruendungVonKindernJNT);



        /// <summary>
        /// Last row under Ueberschrift2Zeile. Its label, HaustiereBeschreibung, sits directly
        /// before Ueberschrift3Zeile in the label region.
        /// </summary>
        public string HaustiereString { get; set; }
        public double? HaustiereDouble { get; set; }
        public eJaNeinTeilweise HaustiereJNT { get; set; }

        public tJaNeinTeilweise HaustiereZeile => (HaustiereBeschreibung, HaustiereString, HaustiereDouble, HaustiereJNT);


        #region Übergeordnet Berufliche Sachen

        /// <summary>
        /// First of the three rows under Ueberschrift3Zeile. In this group the surrounding region
        /// and the heading do line up.
        /// </summary>
        public string SachenImHaeuslichenArbeitszimmerString { get; set; }
        public double? SachenImHaeuslichenArbeitszimmerDouble { get; set; }
        public eJaNeinTeilweise SachenImHaeuslichenArbeitszimmerJNT { get; set; }

        public tJaNeinTeilweise SachenImHaeuslichenArbeitszimmerZeile => (SachenImHaeuslichenArbeitszimmerBeschreibung, SachenImHaeuslichenArbeitszimmerString, SachenImHaeuslichenArbeitszimmerDouble, SachenImHaeuslichenArbeitszimmerJNT);



        public string HandelswarenUndMusterkollektionenString { get; set; }
        public double? HandelswarenUndMusterkollektionenDouble { get; set; }
        public eJaNeinTeilweise HandelswarenUndMusterkollektionenJNT { get; set; }

        public tJaNeinTeilweise HandelswarenUndMusterkollektionenZeile => (HandelswarenUndMusterkollektionenBeschreibung, HandelswarenUndMusterkollektionenString, HandelswarenUndMusterkollektionenDouble, HandelswarenUndMusterkollektionenJNT);



        /// <summary>
        /// Last row under Ueberschrift3Zeile. The region closes after its Zeile, just as its label
        /// is followed by Ueberschrift4Zeile.
        /// </summary>
        public string MitversicherungDesBeruflichBedingtenZweitwohnsitzesString { get; set; }
        public double? MitversicherungDesBeruflichBedingtenZweitwohnsitzesDouble { get; set; }
        public eJaNeinTeilweise MitversicherungDesBeruflichBedingtenZweitwohnsitzesJNT { get; set; }

        public tJaNeinTeilweise MitversicherungDesBeruflichBedingtenZweitwohnsitzesZeile => (MitversicherungDesBeruflichBedingtenZweitwohnsitzesBeschreibung, MitversicherungDesBeruflichBedingtenZweitwohnsitzesString, MitversicherungDesBeruflichBedingtenZweitwohnsitzesDouble, MitversicherungDesBeruflichBedingtenZweitwohnsitzesJNT);

        #endregion

        #region Übergeordnet Kosten

        /// <summary>
        /// Opens the cost rows under Ueberschrift4Zeile, which run through
        /// ServicePaketeHandwerkerserviceZeile, the same span as the region.
        /// </summary>
        public string AufraeumsBewegungsUndSchutzkostenString { get; set; }
        public double? AufraeumsBewegungsUndSchutzkostenDouble { get; set; }
        public eJaNeinTeilweise AufraeumsBewegungsUndSchutzkostenJNT { get; set; }

        public tJaNeinTeilweise AufraeumsBewegungsUndSchutzkostenZeile => (AufraeumsBewegungsUndSchutzkostenBeschreibung, AufraeumsBewegungsUndSchutzkostenString, AufraeumsBewegungsUndSchutzkostenDouble, AufraeumsBewegungsUndSchutzkostenJNT);



        public string BewachungskostenString { get; set; }
        public double? BewachungskostenDouble { get; set; }
        public eJaNeinTeilweise BewachungskostenJNT { get; set; }

        public tJaNeinTeilweise BewachungskostenZeile => (BewachungskostenBeschreibung, BewachungskostenString, BewachungskostenDouble, BewachungskostenJNT);





        /// <summary>
        /// Each cost row's Double is stored independently. Nothing adds the cost rows together or
        /// checks any of them against the sum insured.
        /// </summary>
        public string SachverstaendigenkostenString { get; set; }
        public double? SachverstaendigenkostenDouble { get; set; }
        public eJaNeinTeilweise SachverstaendigenkostenJNT { get; set; }

        public tJaNeinTeilweise SachverstaendigenkostenZeile => (SachverstaendigenkostenBeschreibung, SachverstaendigenkostenString, SachverstaendigenkostenDouble, SachverstaendigenkostenJNT);




        /// <summary>
        /// Example: TransportUndLagerkostenDouble set to 5000 and the String set to "bis 5.000 €"
        /// give Item2 "bis 5.000 €" and Item3 5000. The two agree only because the caller set both
        /// that way.
        /// </summary>
        public string TransportUndLagerkostenString { get; set; }
        public double? TransportUndLagerkostenDouble { get; set; }
        public eJaNeinTeilweise TransportUndLagerkostenJNT { get; set; }

        public tJaNeinTeilweise TransportUndLagerkostenZeile => (TransportUndLagerkostenBeschreibung, TransportUndLagerkostenString, TransportUndLagerkostenDouble, TransportUndLagerkostenJNT);


        public string UmzugskostenNachEinemSchadenString { get; set; }
        public double? UmzugskostenNachEinemSchadenDouble { get; set; }
        public eJaNeinTeilweise UmzugskostenNachEinemSchadenJNT { get; set; }

        public tJaNeinTeilweise UmzugskostenNachEinemSchadenZeile => (UmzugskostenNachEinemSchadenBeschreibung, UmzugskostenNachEinemSchadenString, UmzugskostenNachEinemSchadenDouble, UmzugskostenNachEinemSchadenJNT);



        /// <summary>
        /// Setting only the rating and leaving String and Double null is valid.
        /// HotelkostenImSchadenfallZeile then returns the label, two nulls and the chosen
        /// eJaNeinTeilweise member.
        /// </summary>
        public string HotelkostenImSchadenfallString { get; set; }
        public double? HotelkostenImSchadenfallDouble { get; set; }
        public eJaNeinTeilweise HotelkostenImSchadenfallJNT { get; set; }

        public tJaNeinTeilweise HotelkostenImSchadenfallZeile => (HotelkostenImSchadenfallBeschreibung, HotelkostenImSchadenfallString, HotelkostenImSchadenfallDouble, HotelkostenImSchadenfallJNT);



        public string RueckreisekostenAusDemUrlaubString { get; set; }
        public double? RueckreisekostenAusDemUrlaubDouble { get; set; }
        public eJaNeinTeilweise RueckreisekostenAusDemUrlaubJNT { get; set; }

        public tJaNeinTeilweise RueckreisekostenAusDemUrlaubZeile => (RueckreisekostenAusDemUrlaubBeschreibung, RueckreisekostenAusDemUrlaubString, RueckreisekostenAusDemUrlaubDouble, RueckreisekostenAusDemUrlaubJNT);




        /// <summary>
        /// Shares nothing with the DatenAusDemInternetLegaleDownloads row in the contents group.
        /// Both can be filled or left at their defaults on their own.
        /// </summary>
        public string DatenrettungskostenString { get; set; }
        public double? DatenrettungskostenDouble { get; set; }
        public eJaNeinTeilweise DatenrettungskostenJNT { get; set; }

        public tJaNeinTeilweise DatenrettungskostenZeile => (DatenrettungskostenBeschreibung, DatenrettungskostenString, DatenrettungskostenDouble, DatenrettungskostenJNT);



        public string ReparaturkostenFuerProvisorischeMassnahmenString { get; set; }
        public double? ReparaturkostenFuerProvisorischeMassnahmenDouble { get; set; }
        public eJaNeinTeilweise ReparaturkostenFuerProvisorischeMassnahmenJNT { get; set; }

        public tJaNeinTeilweise ReparaturkostenFuerProvisorischeMassnahmenZeile => (ReparaturkostenFuerProvisorischeMassnahmenBeschreibung, ReparaturkostenFuerProvisorischeMassnahmenString, ReparaturkostenFuerProvisorischeMassnahmenDouble, ReparaturkostenFuerProvisorischeMassnahmenJNT);



        public string MehrkostenAufgrundTechnologiefortschrittString { get; set; }
        public double? MehrkostenAufgrundTechnologiefortschrittDouble { get; set; }
        public eJaNeinTeilweise MehrkostenAufgrundTechnologiefortschrittJNT { get; set; }

        public tJaNeinTeilweise MehrkostenAufgrundTechnologiefortschrittZeile => (MehrkostenAufgrundTechnologiefortschrittBeschreibung, MehrkostenAufgrundTechnologiefortschrittString, MehrkostenAufgrundTechnologiefortschrittDouble, MehrkostenAufgrundTechnologiefortschrittJNT);




        /// <summary>
        /// Last cost row. Its label, ServicePaketeHandwerkerserviceBeschreibung, comes directly
        /// before Ueberschrift5Zeile in the label region.
        /// </summary>
        public string ServicePaketeHandwerkerserviceString { get; set; }
        public double? ServicePaketeHandwerkerserviceDouble { get; set; }
        public eJaNeinTeilweise ServicePaketeHandwerkerserviceJNT { get; set; }

        public tJaNeinTeilweise ServicePaketeHandwerkerserviceZeile => (ServicePaketeHandwerkerserviceBeschreibung, ServicePaketeHandwerkerserviceString, ServicePaketeHandwerkerserviceDouble, ServicePaketeHandwerkerserviceJNT);


        #endregion

        #region Übergeordnet Leistungsgarantien, Kundendienst Service

        /// <summary>
        /// First row under Ueberschrift5Zeile, "Fahrlässigkeit/Obliegenheit". That heading's text
        /// differs from the region name above, and its rows run through UnbewohnteWohnungZeile.
        /// </summary>
        public string GrobeFahrlaessigkeitString { get; set; }
        public double? GrobeFahrlaessigkeitDouble { get; set; }
        public eJaNeinTeilweise GrobeFahrlaessigkeitJNT { get; set; }

        public tJaNeinTeilweise GrobeFahrlaessigkeitZeile => (GrobeFahrlaessigkeitBeschreibung, GrobeFahrlaessigkeitString, GrobeFahrlaessigkeitDouble, GrobeFahrlaessigkeitJNT);



        /// <summary>
        /// Not linked to GrobeFahrlaessigkeit above. Rating this row while the other stays at the
        /// enum's zero value is stored as is, with no rule that the broader row be set first.
        /// </summary>
        public string GrobeFahrlaessigkeitLeistetAuchBeiVerletzungBeiObliegenheitenSicherheitsvorschriftenString { get; set; }
        public double? GrobeFahrlaessigkeitLeistetAuchBeiVerletzungBeiObliegenheitenSicherheitsvorschriftenDouble { get; set; }
        public eJaNeinTeilweise GrobeFahrlaessigkeitLeistetAuchBeiVerletzungBeiObliegenheitenSicherheitsvorschriftenJNT { get; set; }

        public tJaNeinTeilweise GrobeFahrlaessigkeitLeistetAuchBeiVerletzungBeiObliegenheitenSicherheitsvorschriftenZeile => (GrobeFahrlaessigkeitLeistetAuchBeiVerletzungBeiObliegenheitenSicherheitsvorschriftenBeschreibung, GrobeFahrlaessigkeitLeistetAuchBeiVerletzungBeiObliegenheitenSicherheitsvorschriftenString, GrobeFahrlaessigkeitLeistetAuchBeiVerletzungBeiObliegenheitenSicherheitsvorschriftenDouble, GrobeFahrlaessigkeitLeistetAuchBeiVerletzungBeiObliegenheitenSicherheitsvorschriftenJNT);



        public string VerzichtAufAnzeigeVonGeruestenAmGebaeudeString { get; set; }
        public double? VerzichtAufAnzeigeVonGeruestenAmGebaeudeDouble { get; set; }
        public eJaNeinTeilweise VerzichtAufAnzeigeVonGeruestenAmGebaeudeJNT { get; set; }

        public tJaNeinTeilweise VerzichtAufAnzeigeVonGeruestenAmGebaeudeZeile => (VerzichtAufAnzeigeVonGeruestenAmGebaeudeBeschreibung, VerzichtAufAnzeigeVonGeruestenAmGebaeudeString, VerzichtAufAnzeigeVonGeruestenAmGebaeudeDouble, VerzichtAufAnzeigeVonGeruestenAmGebaeudeJNT);


        /// <summary>
        /// Last row under Ueberschrift5Zeile. The label region follows it with Ueberschrift6Zeile,
        /// which opens the group of rows starting at UeberspannungsschaedenDurchBlitz.
        /// </summary>
        public string UnbewohnteWohnungString { get; set; }
        public double? UnbewohnteWohnungDouble { get; set; }
        public eJaNeinTeilweise UnbewohnteWohnungJNT { get; set; }

        public tJaNeinTeilweise UnbewohnteWohnungZeile => (UnbewohnteWohnungBeschreibung, UnbewohnteWohnungString, UnbewohnteWohnungDouble, UnbewohnteWohnungJNT);



        #endregion

        #region Übergeordnet Beitrag + Versicherte Schäden Erweiterungen: Schutz durch Gesetze, Folgen Feuer, Blitz, Überspannung, Stromausfall

        /// <summary>
        /// First row under Ueberschrift6Zeile. That group ends with
        /// TiefkuehlGefriergutSchaedenDurchStromausfallZeile, so rows added in this region belong
        /// under the same heading.
        /// </summary>
        public string UeberspannungsschaedenDurchBlitzString { get; set; }
        public double? UeberspannungsschaedenDurchBlitzDouble { get; set; }
        public eJaNeinTeilweise UeberspannungsschaedenDurchBlitzJNT { get; set; }

        public tJaNeinTeilweise UeberspannungsschaedenDurchBlitzZeile => (UeberspannungsschaedenDurchBlitzBeschreibung, UeberspannungsschaedenDurchBlitzString, UeberspannungsschaedenDurchBlitzDouble, UeberspannungsschaedenDurchBlitzJNT);

        public string KurzschlussUndStromschwankungenString { get; set; }
        public double? KurzschlussUndStromschwankungenDouble { get; set; }
        public eJaNeinTeilweise KurzschlussUndStromschwankungenJNT { get; set; }

        public tJaNeinTeilweise KurzschlussUndStromschwankungenZeile => (KurzschlussUndStromschwankungenBeschreibung, KurzschlussUndStromschwankungenString, KurzschlussUndStromschwankungenDouble, KurzschlussUndStromschwankungenJNT);



        public string NutzwaermeString { get; set; }
        public double? NutzwaermeDouble { get; set; }
        public eJaNeinTeilweise NutzwaermeJNT { get; set; }

        public tJaNeinTeilweise NutzwaermeZeile => (NutzwaermeBeschreibung, NutzwaermeString, NutzwaermeDouble, NutzwaermeJNT);



        public string SengschaedenString { get; set; }
        public double? SengschaedenDouble { get; set; }
        public eJaNeinTeilweise SengschaedenJNT { get; set; }

        public tJaNeinTeilweise SengschaedenZeile => (SengschaedenBeschreibung, SengschaedenString, SengschaedenDouble, SengschaedenJNT);

        public string ImplosionString { get; set; }
        public double? ImplosionDouble { get; set; }
        public eJaNeinTeilweise ImplosionJNT { get; set; }

        public tJaNeinTeilweise ImplosionZeile => (ImplosionBeschreibung, ImplosionString, ImplosionDouble, ImplosionJNT);



        /// <summary>
        /// Implosion, Explosion and the Kampfmittel row below each keep their own triple.
        /// ExplosionDouble neither caps nor feeds the following row, and an unset row stays unset
        /// even when a related one is filled.
        /// </summary>
        public string ExplosionString { get; set; }
        public double? ExplosionDouble { get; set; }
        public eJaNeinTeilweise ExplosionJNT { get; set; }

        public tJaNeinTeilweise ExplosionZeile => (ExplosionBeschreibung, ExplosionString, ExplosionDouble, ExplosionJNT);


        public string ExplosionsschaedenDurchKampfmittelAusBeendetenKriegenBlindgaengerschaedenString { get; set; }
        public double? ExplosionsschaedenDurchKampfmittelAusBeendetenKriegenBlindgaengerschaedenDouble { get; set; }
        public eJaNeinTeilweise ExplosionsschaedenDurchKampfmittelAusBeendetenKriegenBlindgaengerschaedenJNT { get; set; }

        public tJaNeinTeilweise ExplosionsschaedenDurchKampfmittelAusBeendetenKriegenBlindgaengerschaedenZeile => (ExplosionsschaedenDurchKampfmittelAusBeendetenKriegenBlindgaengerschaedenBeschreibung, ExplosionsschaedenDurchKampfmittelAusBeendetenKriegenBlindgaengerschaedenString, ExplosionsschaedenDurchKampfmittelAusBeendetenKriegenBlindgaengerschaedenDouble, ExplosionsschaedenDurchKampfmittelAusBeendetenKriegenBlindgaengerschaedenJNT);

        public string SchaedenDurchVerpuffungString { get; set; }
        public double? SchaedenDurchVerpuffungDouble { get; set; }
        public eJaNeinTeilweise SchaedenDurchVerpuffungJNT { get; set; }

        public tJaNeinTeilweise SchaedenDurchVerpuffungZeile => (SchaedenDurchVerpuffungBeschreibung, SchaedenDurchVerpuffungString, SchaedenDurchVerpuffungDouble, SchaedenDurchVerpuffungJNT);


        /// <summary>
        /// Last row under Ueberschrift6Zeile. The region closes right after its Zeile, matching the
        /// position of Ueberschrift7Zeile among the labels.
        /// </summary>
        public string TiefkuehlGefriergutSchaedenDurchStromausfallString { get; set; }
        public double? TiefkuehlGefriergutSchaedenDurchStromausfallDouble { get; set; }
        public eJaNeinTeilweise TiefkuehlGefriergutSchaedenDurchStromausfallJNT { get; set; }

        public tJaNeinTeilweise TiefkuehlGefriergutSchaedenDurchStromausfallZeile => (TiefkuehlGefriergutSchaedenDurchStromausfallBeschreibung, TiefkuehlGefriergutSchaedenDurchStromausfallString, TiefkuehlGefriergutSchaedenDurchStromausfallDouble, TiefkuehlGefriergutSchaedenDurchStromausfallJNT);

        #endregion

        #region Übergeordnet Beitrag + Versicherte Schäden Erweiterungen: Schutz durch Gesetze, Folgen Leitungswasser
        /// <summary>
        /// First of the three rows under Ueberschrift7Zeile. The group ends with
        /// WasserverlustInfolgeRohrbruchZeile.
        /// </summary>
        public string AquarienUndWasserbettenWasserschaedenString { get; set; }
        public double? AquarienUndWasserbettenWasserschaedenDouble { get; set; }
        public eJaNeinTeilweise AquarienUndWasserbettenWasserschaedenJNT { get; set; }

        public tJaNeinTeilweise AquarienUndWasserbettenWasserschaedenZeile => (AquarienUndWasserbettenWasserschaedenBeschreibung, AquarienUndWasserbettenWasserschaedenString, AquarienUndWasserbettenWasserschaedenDouble, AquarienUndWasserbettenWasserschaedenJNT);

        public string RegenfallrohreInnerhalbDesVersichertenGebaeudesString { get; set; }
        public double? RegenfallrohreInnerhalbDesVersichertenGebaeudesDouble { get; set; }
        public eJaNeinTeilweise RegenfallrohreInnerhalbDesVersichertenGebaeudesJNT { get; set; }

        public tJaNeinTeilweise RegenfallrohreInnerhalbDesVersichertenGebaeudesZeile => (RegenfallrohreInnerhalbDesVersichertenGebaeudesBeschreibung, RegenfallrohreInnerhalbDesVersichertenGebaeudesString, RegenfallrohreInnerhalbDesVersichertenGebaeudesDouble, RegenfallrohreInnerhalbDesVersichertenGebaeudesJNT);



        public string WasserverlustInfolgeRohrbruchString { get; set; }
        public double? WasserverlustInfolgeRohrbruchDouble { get; set; }
        public eJaNeinTeilweise WasserverlustInfolgeRohrbruchJNT { get; set; }

        public tJaNeinTeilweise WasserverlustInfolgeRohrbruchZeile => (WasserverlustInfolgeRohrbruchBeschreibung, WasserverlustInfolgeRohrbruchString, WasserverlustInfolgeRohrbruchDouble, WasserverlustInfolgeRohrbruchJNT);

        #endregion

        #region Übergeordnet Beitrag + Versicherte Schäden Erweiterungen: Schutz durch Gesetze, Folgen Sturm/Hagel
        /// <summary>
        /// Ueberschrift8Zeile covers only this row and the one below it. Both are plain triples
        /// with no link between them.
        /// </summary>
        public string SturmschaedenOhneMindestwindstaerkeString { get; set; }
        public double? SturmschaedenOhneMindestwindstaerkeDouble { get; set; }
        public eJaNeinTeilweise SturmschaedenOhneMindestwindstaerkeJNT { get; set; }

        public tJaNeinTeilweise SturmschaedenOhneMindestwindstaerkeZeile => (SturmschaedenOhneMindestwindstaerkeBeschreibung, SturmschaedenOhneMindestwindstaerkeString, SturmschaedenOhneMindestwindstaerkeDouble, SturmschaedenOhneMindestwindstaerkeJNT);

        public string SturmschaedenAnBeweglichenSachenDieSichAusserhalbVonRaeumenAufDemVersicherungsgrundstueckBefindenString { get; set; }
        public double? SturmschaedenAnBeweglichenSachenDieSichAusserhalbVonRaeumenAufDemVersicherungsgrundstueckBefindenDouble { get; set; }
        public eJaNeinTeilweise SturmschaedenAnBeweglichenSachenDieSichAusserhalbVonRaeumenAufDemVersicherungsgrundstueckBefindenJNT { get; set; }

        public tJaNeinTeilweise SturmschaedenAnBeweglichenSachenDieSichAusserhalbVonRaeumenAufDemVersicherungsgrundstueckBefindenZeile => (SturmschaedenAnBeweglichenSachenDieSichAusserhalbVonRaeumenAufDemVersicherungsgrundstueckBefindenBeschreibung, SturmschaedenAnBeweglichenSachenDieSichAusserhalbVonRaeumenAufDemVersicherungsgrundstueckBefindenString, SturmschaedenAnBeweglichenSachenDieSichAusserhalbVonRaeumenAufDemVersicherungsgrundstueckBefindenDouble, SturmschaedenAnBeweglichenSachenDieSichAusserhalbVonRaeumenAufDemVersicherungsgrundstueckBefindenJNT);


        #endregion

        #region Übergeordnet Beitrag + Versicherte Schäden Erweiterungen: Schutz durch Gesetze, Folgen Einbruch/Beraubung

        /// <summary>
        /// First of the twelve rows under Ueberschrift9Zeile, which run through
        /// RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtZeile.
        /// </summary>
        public string TrickdiebstahlString { get; set; }
        public double? TrickdiebstahlDouble { get; set; }
        public eJaNeinTeilweise TrickdiebstahlJNT { get; set; }

        public tJaNeinTeilweise TrickdiebstahlZeile => (TrickdiebstahlBeschreibung, TrickdiebstahlString, TrickdiebstahlDouble, TrickdiebstahlJNT);


        public string DiebstahlAusVerschlossenenKFZString { get; set; }
        public double? DiebstahlAusVerschlossenenKFZDouble { get; set; }
        public eJaNeinTeilweise DiebstahlAusVerschlossenenKFZJNT { get; set; }

        public tJaNeinTeilweise DiebstahlAusVerschlossenenKFZZeile => (DiebstahlAusVerschlossenenKFZBeschreibung, DiebstahlAusVerschlossenenKFZString, DiebstahlAusVerschlossenenKFZDouble, DiebstahlAusVerschlossenenKFZJNT);


        /// <summary>
        /// Separate from the general KFZ row above. A consumer needing the value for electronic
        /// devices reads this tuple, and nothing here falls back to DiebstahlAusVerschlossenenKFZ
        /// when this row is null.
        /// </summary>
        public string DiebstahlAusVerschlossenenKFZBeiElektronischenGeraetenString { get; set; }
        public double? DiebstahlAusVerschlossenenKFZBeiElektronischenGeraetenDouble { get; set; }
        public eJaNeinTeilweise DiebstahlAusVerschlossenenKFZBeiElektronischenGeraetenJNT { get; set; }

        public tJaNeinTeilweise DiebstahlAusVerschlossenenKFZBeiElektronischenGeraetenZeile => (DiebstahlAusVerschlossenenKFZBeiElektronischenGeraetenBeschreibung, DiebstahlAusVerschlossenenKFZBeiElektronischenGeraetenString, DiebstahlAusVerschlossenenKFZBeiElektronischenGeraetenDouble, DiebstahlAusVerschlossenenKFZBeiElektronischenGeraetenJNT);



        public string DiebstahlVonKFZZubehoerZBRaederDachboxenString { get; set; }
        public double? DiebstahlVonKFZZubehoerZBRaederDachboxenDouble { get; set; }
        public eJaNeinTeilweise DiebstahlVonKFZZubehoerZBRaederDachboxenJNT { get; set; }

        public tJaNeinTeilweise DiebstahlVonKFZZubehoerZBRaederDachboxenZeile => (DiebstahlVonKFZZubehoerZBRaederDachboxenBeschreibung, DiebstahlVonKFZZubehoerZBRaederDachboxenString, DiebstahlVonKFZZubehoerZBRaederDachboxenDouble, DiebstahlVonKFZZubehoerZBRaederDachboxenJNT);

        public string DiebstahlVonGartenmoebelngeraetenAufDemVersicherungsgrundstueckString { get; set; }
        public double? DiebstahlVonGartenmoebelngeraetenAufDemVersicherungsgrundstueckDouble { get; set; }
        public eJaNeinTeilweise DiebstahlVonGartenmoebelngeraetenAufDemVersicherungsgrundstueckJNT { get; set; }

        public tJaNeinTeilweise DiebstahlVonGartenmoebelngeraetenAufDemVersicherungsgrundstueckZeile => (DiebstahlVonGartenmoebelngeraetenAufDemVersicherungsgrundstueckBeschreibung, DiebstahlVonGartenmoebelngeraetenAufDemVersicherungsgrundstueckString, DiebstahlVonGartenmoebelngeraetenAufDemVersicherungsgrundstueckDouble, DiebstahlVonGartenmoebelngeraetenAufDemVersicherungsgrundstueckJNT);


        public string DiebstahlVonWaescheUndKleidungAufDemVersicherungsgrundstueckString { get; set; }
        public double? DiebstahlVonWaescheUndKleidungAufDemVersicherungsgrundstueckDouble { get; set; }
        public eJaNeinTeilweise DiebstahlVonWaescheUndKleidungAufDemVersicherungsgrundstueckJNT { get; set; }

        public tJaNeinTeilweise DiebstahlVonWaescheUndKleidungAufDemVersicherungsgrundstueckZeile => (DiebstahlVonWaescheUndKleidungAufDemVersicherungsgrundstueckBeschreibung, DiebstahlVonWaescheUndKleidungAufDemVersicherungsgrundstueckString, DiebstahlVonWaescheUndKleidungAufDemVersicherungsgrundstueckDouble, DiebstahlVonWaescheUndKleidungAufDemVersicherungsgrundstueckJNT);


        public string DiebstahlAusKrankenzimmerString { get; set; }
        public double? DiebstahlAusKrankenzimmerDouble { get; set; }
        public eJaNeinTeilweise DiebstahlAusKrankenzimmerJNT { get; set; }

        public tJaNeinTeilweise DiebstahlAusKrankenzimmerZeile => (DiebstahlAusKrankenzimmerBeschreibung, DiebstahlAusKrankenzimmerString, DiebstahlAusKrankenzimmerDouble, DiebstahlAusKrankenzimmerJNT);



        public string DiebstahlAusSchiffskabinenOderSchlafwagenabteilString { get; set; }
        public double? DiebstahlAusSchiffskabinenOderSchlafwagenabteilDouble { get; set; }
        public eJaNeinTeilweise DiebstahlAusSchiffskabinenOderSchlafwagenabteilJNT { get; set; }

        public tJaNeinTeilweise DiebstahlAusSchiffskabinenOderSchlafwagenabteilZeile => (DiebstahlAusSchiffskabinenOderSchlafwagenabteilBeschreibung, DiebstahlAusSchiffskabinenOderSchlafwagenabteilString, DiebstahlAusSchiffskabinenOderSchlafwagenabteilDouble, DiebstahlAusSchiffskabinenOderSchlafwagenabteilJNT);

        /// <summary>
        /// Kept apart from WertsachenImBankgewahrsam in the contents group. The two rows are never
        /// compared or combined here.
        /// </summary>
        public string InhaltVonSchliessfaechernString { get; set; }
        public double? InhaltVonSchliessfaechernDouble { get; set; }
        public eJaNeinTeilweise InhaltVonSchliessfaechernJNT { get; set; }

        public tJaNeinTeilweise InhaltVonSchliessfaechernZeile => (InhaltVonSchliessfaechernBeschreibung, InhaltVonSchliessfaechernString, InhaltVonSchliessfaechernDouble, InhaltVonSchliessfaechernJNT);

        public string DiebstahlVonKinderwagenUndKrankenfahrstuehlenString { get; set; }
        public double? DiebstahlVonKinderwagenUndKrankenfahrstuehlenDouble { get; set; }
        public eJaNeinTeilweise DiebstahlVonKinderwagenUndKrankenfahrstuehlenJNT { get; set; }

        public tJaNeinTeilweise DiebstahlVonKinderwagenUndKrankenfahrstuehlenZeile => (DiebstahlVonKinderwagenUndKrankenfahrstuehlenBeschreibung, DiebstahlVonKinderwagenUndKrankenfahrstuehlenString, DiebstahlVonKinderwagenUndKrankenfahrstuehlenDouble, DiebstahlVonKinderwagenUndKrankenfahrstuehlenJNT);

        public string DiebstahlAmArbeitsplatzString { get; set; }
        public double? DiebstahlAmArbeitsplatzDouble { get; set; }
        public eJaNeinTeilweise DiebstahlAmArbeitsplatzJNT { get; set; }

        public tJaNeinTeilweise DiebstahlAmArbeitsplatzZeile => (DiebstahlAmArbeitsplatzBeschreibung, DiebstahlAmArbeitsplatzString, DiebstahlAmArbeitsplatzDouble, DiebstahlAmArbeitsplatzJNT);

        public string RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtString { get; set; }
        public double? RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtDouble { get; set; }

        /// <summary>
        /// The blank line before this property is layout only. It is still the rating that
        /// RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtZeile puts into
        /// Item4.
        /// </summary>
        public eJaNeinTeilweise RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtJNT { get; set; }


        public tJaNeinTeilweise RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtZeile => (RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtBeschreibung, RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtString, RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtDouble, RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtJNT);

        #endregion

        #region Übergeordnet eweiterung PC/Internet

        /// <summary>
        /// The only row under Ueberschrift10Zeile, so the region and the heading each hold exactly
        /// this one group.
        /// </summary>
        public string SchaedenDurchPhishingString { get; set; }
        public double? SchaedenDurchPhishingDouble { get; set; }
        public eJaNeinTeilweise SchaedenDurchPhishingJNT { get; set; }

        public tJaNeinTeilweise SchaedenDurchPhishingZeile => (SchaedenDurchPhishingBeschreibung, SchaedenDurchPhishingString, SchaedenDurchPhishingDouble, SchaedenDurchPhishingJNT);

        #endregion

        #region Übergeordnet Leistungsaussage, Garantie


        /// <summary>
        /// First of the two rows under Ueberschrift11Zeile. The abbreviation in its label text is
        /// part of the fixed string and is carried into Item1 unchanged.
        /// </summary>
        public string LeistungsgarantieGegenueberGDVMusterbedingungenUndArbeitskreisBeratungsprozesseString { get; set; }
        public double? LeistungsgarantieGegenueberGDVMusterbedingungenUndArbeitskreisBeratungsprozesseDouble { get; set; }
        public eJaNeinTeilweise LeistungsgarantieGegenueberGDVMusterbedingungenUndArbeitskreisBeratungsprozesseJNT { get; set; }

        public tJaNeinTeilweise LeistungsgarantieGegenueberGDVMusterbedingungenUndArbeitskreisBeratungsprozesseZeile => (LeistungsgarantieGegenueberGDVMusterbedingungenUndArbeitskreisBeratungsprozesseBeschreibung, LeistungsgarantieGegenueberGDVMusterbedingungenUndArbeitskreisBeratungsprozesseString, LeistungsgarantieGegenueberGDVMusterbedingungenUndArbeitskreisBeratungsprozesseDouble, LeistungsgarantieGegenueberGDVMusterbedingungenUndArbeitskreisBeratungsprozesseJNT);


        public string KuenftigeLeistungsverbesserungenGeltenAutomatischString { get; set; }
        public double? KuenftigeLeistungsverbesserungenGeltenAutomatischDouble { get; set; }
        public eJaNeinTeilweise KuenftigeLeistungsverbesserungenGeltenAutomatischJNT { get; set; }

        public tJaNeinTeilweise KuenftigeLeistungsverbesserungenGeltenAutomatischZeile => (KuenftigeLeistungsverbesserungenGeltenAutomatischBeschreibung, KuenftigeLeistungsverbesserungenGeltenAutomatischString, KuenftigeLeistungsverbesserungenGeltenAutomatischDouble, KuenftigeLeistungsverbesserungenGeltenAutomatischJNT);


        #endregion

        #region Übergeordnet Versicherbar Nur wenn beantragt

        /// <summary>
        /// First of the five rows under Ueberschrift12Zeile, ending with EBikesOderPedelecsZeile.
        /// Like every row here, it is a plain triple and nothing gates it on another row.
        /// </summary>
        public string GlasversicherungString { get; set; }
        public double? GlasversicherungDouble { get; set; }
        public eJaNeinTeilweise GlasversicherungJNT { get; set; }

        public tJaNeinTeilweise GlasversicherungZeile => (GlasversicherungBeschreibung, GlasversicherungString, GlasversicherungDouble, GlasversicherungJNT);


        public string ElementarschaedenString { get; set; }
        public double? ElementarschaedenDouble { get; set; }
        public eJaNeinTeilweise ElementarschaedenJNT { get; set; }

        public tJaNeinTeilweise ElementarschaedenZeile => (ElementarschaedenBeschreibung, ElementarschaedenString, ElementarschaedenDouble, ElementarschaedenJNT);


        public string FahrraddiebstahlString { get; set; }
        public double? FahrraddiebstahlDouble { get; set; }
        public eJaNeinTeilweise FahrraddiebstahlJNT { get; set; }

        public tJaNeinTeilweise FahrraddiebstahlZeile => (FahrraddiebstahlBeschreibung, FahrraddiebstahlString, FahrraddiebstahlDouble, FahrraddiebstahlJNT);



        /// <summary>
        /// Independent of FahrraddiebstahlZeile above. Filling this variant does not set, copy or
        /// require the plain bicycle row.
        /// </summary>
        public string FahrraddiebstahlMitVerzichtAufNachtzeitklauselString { get; set; }
        public double? FahrraddiebstahlMitVerzichtAufNachtzeitklauselDouble { get; set; }
        public eJaNeinTeilweise FahrraddiebstahlMitVerzichtAufNachtzeitklauselJNT { get; set; }

        public tJaNeinTeilweise FahrraddiebstahlMitVerzichtAufNachtzeitklauselZeile => (FahrraddiebstahlMitVerzichtAufNachtzeitklauselBeschreibung, FahrraddiebstahlMitVerzichtAufNachtzeitklauselString, FahrraddiebstahlMitVerzichtAufNachtzeitklauselDouble, FahrraddiebstahlMitVerzichtAufNachtzeitklauselJNT);

        public string EBikesOderPedelecsString { get; set; }
        public double? EBikesOderPedelecsDouble { get; set; }
        public eJaNeinTeilweise EBikesOderPedelecsJNT { get; set; }

        public tJaNeinTeilweise EBikesOderPedelecsZeile => (EBikesOderPedelecsBeschreibung, EBikesOderPedelecsString, EBikesOderPedelecsDouble, EBikesOderPedelecsJNT);


        #endregion

        #region Übergeordnet Sonstiges

        /// <summary>
        /// Last data row and the only one under Ueberschrift13Zeile. Text-only notes fit in the
        /// String, while the Double and rating may stay at null and the enum's zero value.
        /// </summary>
        public string SonstigeHinweiseString { get; set; }
        public double? SonstigeHinweiseDouble { get; set; }
        public eJaNeinTeilweise SonstigeHinweiseJNT { get; set; }

        /// <summary>
        /// Its label is also the last line of the label region, so the two halves of the class end
        /// on the same row.
        /// </summary>
        public tJaNeinTeilweise SonstigeHinweiseZeile => (SonstigeHinweiseBeschreibung, SonstigeHinweiseString, SonstigeHinweiseDouble, SonstigeHinweiseJNT);

        #endregion



        #region Beschreibung/Kennzeichnung der Zeilen/Felder in der Beitragsübersicht
        /// <summary>
        /// Get-only auto-properties with initializers. Each instance receives these strings during
        /// construction, before any constructor body of this class runs, so a Zeile read on a
        /// constructed object never finds a null label, and outside code cannot assign them.
        /// </summary>
        public string VersicherungssummeHausratBeschreibung { get; } = "Versicherungssumme Hausrat";
        public string EmpfohleneVSProQmWohnflaecheBeschreibung { get; } = "empfohlene VS pro qm Wohnfläche";
        public string GenerelleSelbstbeteiligungBeschreibung { get; } = "generelle Selbstbeteiligung";
        /// <summary>
        /// Heading texts have no String, Double, JNT or Zeile companions and go into no tuple here.
        /// Their only role in this class is to sit between labels and mark where each group starts.
        /// </summary>
        public string Ueberschrift1Zeile { get; } = "Versicherte Gefahren und Schäden";
        /// <summary>
        /// The label text is exactly what Item1 carries, spacing and punctuation included. Editing
        /// any label changes what every consumer that displays Item1 or matches on it receives.
        /// </summary>
        public string FeuerLeitungswasserSturmUndHagelEinbruchdiebstahlVandalismusBeschreibung { get; } = "Feuer,  Leitungswasser, Sturm und Hagel, Einbruchdiebstahl / Vandalismus";
        public string NeuwertentschaedigungBeschreibung { get; } = "Neuwertentschädigung";
        public string ErweiterteVorsorgeBeschreibung { get; } = "Erweiterte Vorsorge";
        public string AllgefahrenDeckungBeschreibung { get; } = "Allgefahren Deckung";
        public string AnprallAbsturzVonLuftfahrzeugenBeschreibung { get; } = "Anprall/Absturz von Luftfahrzeugen";
        public string AnprallVonFahrzeugenBeschreibung { get; } = "Anprall von Fahrzeugen";
        public string AussperrungStreikInnereUnruhenBeschreibung { get; } = "Aussperrung / Streik / Innere Unruhen";
        public string UeberschallknallBeschreibung { get; } = "Überschallknall";
        /// <summary>
        /// Placing a heading between two labels only changes the sequence of this region. Each
        /// Zeile still takes its label from its own Beschreibung property.
        /// </summary>
        public string Ueberschrift2Zeile { get; } = "Versichte Sachen/Versicherungsort gegen o.g Gefahren ";
        public string MoebelEinrichtungKleidungHaushaltsgeraeteElektronikBeschreibung { get; } = "Möbel/Einrichtung, Kleidung, Haushaltsgeräte, Elektronik";
        public string WertsachenBeschreibung { get; } = "Wertsachen";
        public string WertsachenImBankgewahrsamBeschreibung { get; } = "Wertsachen im Bankgewahrsam";
        public string BargeldAusserhalbWertschrankBeschreibung { get; } = "Bargeld, außerhalb Wertschrank";
        public string SchmucksachenEdelsteinePerlenBriefmarkenMuenzenMedallienSowieAlleSachenAusGoldUndPlatinAusserhalbWertschrankBeschreibung { get; } = "Schmucksachen, Edelsteine, Perlen, Briefmarken, Münzen, Medallien sowie alle Sachen aus Gold und Platin außerhalb Wertschrank";
        public string UrkundenSparbuecherUndSonstigeWertpapiereAusserhalbWertschrankBeschreibung { get; } = "Urkunden, Sparbücher und sonstige Wertpapiere außerhalb Wertschrank";
        public string DatenAusDemInternetLegaleDownloadsBeschreibung { get; } = "Daten aus dem Internet (legale Downloads)";
        public string SachenInVermietetenEinliegerwohnungenBeschreibung { get; } = "Sachen in vermieteten Einliegerwohnungen";
        public string GeraeteInGemeinschaftsraeumenBeschreibung { get; } = "Geräte in Gemeinschaftsräumen";
        public string AufsitzrasenmaeherBeschreibung { get; } = "Aufsitzrasenmäher";
        public string SicherungsanlagenTechnischeUndOptischeBeschreibung { get; } = "Sicherungsanlagen, technische und optische";
        public string AussenversicherungBeschreibung { get; } = "Außenversicherung";
        public string HausratInGaragenAufDemVersichertenGrundstueckBeschreibung { get; } = "Hausrat in Garagen auf dem versicherten Grundstück";
        public string HausratInGaragenAusserhalbDesVersicherungsgrundstuecksBeschreibung { get; } = "Hausrat in Garagen außerhalb des Versicherungsgrundstücks";
        public string SportausruestungenAusserhalbDerWohnungBeschreibung { get; } = "Sportausrüstungen ausserhalb der Wohnung";
        public string HaushaltsgruendungVonKindernBeschreibung { get; } = "Haushaltsgründung von Kindern";
        public string HaustiereBeschreibung { get; } = "Haustiere";
        /// <summary>
        /// Sits between HaustiereBeschreibung and the first of the three labels for work-related
        /// items. Inserting a new row's label must respect that boundary to keep labels and
        /// headings in step.
        /// </summary>
        public string Ueberschrift3Zeile { get; } = "Berufliche Sachen";
        public string SachenImHaeuslichenArbeitszimmerBeschreibung { get; } = "Sachen im häuslichen Arbeitszimmer";
        public string HandelswarenUndMusterkollektionenBeschreibung { get; } = "Handelswaren und Musterkollektionen";
        public string MitversicherungDesBeruflichBedingtenZweitwohnsitzesBeschreibung { get; } = "Mitversicherung des beruflich bedingten Zweitwohnsitzes";
        public string Ueberschrift4Zeile { get; } = "Versicherte Kosten";
        public string AufraeumsBewegungsUndSchutzkostenBeschreibung { get; } = "Aufräums- Bewegungs- und Schutzkosten";
        public string BewachungskostenBeschreibung { get; } = "Bewachungskosten";
        public string SachverstaendigenkostenBeschreibung { get; } = "Sachverständigenkosten";
        public string TransportUndLagerkostenBeschreibung { get; } = "Transport- und Lagerkosten";
        public string UmzugskostenNachEinemSchadenBeschreibung { get; } = "Umzugskosten nach einem Schaden";
        public string HotelkostenImSchadenfallBeschreibung { get; } = "Hotelkosten im Schadenfall";
        public string RueckreisekostenAusDemUrlaubBeschreibung { get; } = "Rückreisekosten aus dem Urlaub";
        public string DatenrettungskostenBeschreibung { get; } = "Datenrettungskosten";
        public string ReparaturkostenFuerProvisorischeMassnahmenBeschreibung { get; } = "Reparaturkosten für provisorische Maßnahmen";
        public string MehrkostenAufgrundTechnologiefortschrittBeschreibung { get; } = "Mehrkosten aufgrund Technologiefortschritt";
        public string ServicePaketeHandwerkerserviceBeschreibung { get; } = "Service-Pakete / Handwerkerservice";
        public string Ueberschrift5Zeile { get; } = "Fahrlässigkeit/Obliegenheit";
        public string GrobeFahrlaessigkeitBeschreibung { get; } = "Grobe Fahrlässigkeit";
        public string GrobeFahrlaessigkeitLeistetAuchBeiVerletzungBeiObliegenheitenSicherheitsvorschriftenBeschreibung { get; } = "Grobe Fahrlässigkeit leistet auch bei Verletzung bei Obliegenheiten/Sicherheitsvorschriften";
        public string VerzichtAufAnzeigeVonGeruestenAmGebaeudeBeschreibung { get; } = "Verzicht auf Anzeige von Gerüsten am Gebäude";
        public string UnbewohnteWohnungBeschreibung { get; } = "Unbewohnte Wohnung";
        /// <summary>
        /// Like the other headings, this text can differ from the name of the matching region among
        /// the value groups. Callers can only see this string, never the region name.
        /// </summary>
        public string Ueberschrift6Zeile { get; } = "Erweiterung zur Gefahr Feuer/Blitz/Überspannung/Stromausfall";
        public string UeberspannungsschaedenDurchBlitzBeschreibung { get; } = "Überspannungsschäden durch Blitz";
        public string KurzschlussUndStromschwankungenBeschreibung { get; } = "Kurzschluss und Stromschwankungen";
        public string NutzwaermeBeschreibung { get; } = "Nutzwärme";
        public string SengschaedenBeschreibung { get; } = "Sengschäden";
        public string ImplosionBeschreibung { get; } = "Implosion";
        public string ExplosionBeschreibung { get; } = "Explosion";
        public string ExplosionsschaedenDurchKampfmittelAusBeendetenKriegenBlindgaengerschaedenBeschreibung { get; } = "Explosionsschäden durch Kampfmittel aus beendeten Kriegen (Blindgängerschäden)";
        public string SchaedenDurchVerpuffungBeschreibung { get; } = "Schäden durch Verpuffung";
        public string TiefkuehlGefriergutSchaedenDurchStromausfallBeschreibung { get; } = "Tiefkühl-/Gefriergut, Schäden durch Stromausfall";
        public string Ueberschrift7Zeile { get; } = "Eweiterung zur Gefahr Leitungswasser";
        public string AquarienUndWasserbettenWasserschaedenBeschreibung { get; } = "Aquarien und Wasserbetten (Wasserschäden)";
        public string RegenfallrohreInnerhalbDesVersichertenGebaeudesBeschreibung { get; } = "Regenfallrohre innerhalb des versicherten Gebäudes";
        public string WasserverlustInfolgeRohrbruchBeschreibung { get; } = "Wasserverlust infolge Rohrbruch";
        public string Ueberschrift8Zeile { get; } = "Eweiterung zur Gefahr Sturm/Hagel";
        public string SturmschaedenOhneMindestwindstaerkeBeschreibung { get; } = "Sturmschäden ohne Mindestwindstärke";
        public string SturmschaedenAnBeweglichenSachenDieSichAusserhalbVonRaeumenAufDemVersicherungsgrundstueckBefindenBeschreibung { get; } = "Sturmschäden an beweglichen Sachen, die sich außerhalb von Räumen auf dem Versicherungsgrundstück befinden";
        /// <summary>
        /// Heads the twelve labels from TrickdiebstahlBeschreibung to the Räuberische Erpressung
        /// label, mirroring the twelve theft-related groups in the region above.
        /// </summary>
        public string Ueberschrift9Zeile { get; } = "Eweiterung zur Gefahr Enbruch/Beraubung";
        public string TrickdiebstahlBeschreibung { get; } = "Trickdiebstahl";
        public string DiebstahlAusVerschlossenenKFZBeschreibung { get; } = "Diebstahl aus verschlossenen KFZ";
        public string DiebstahlAusVerschlossenenKFZBeiElektronischenGeraetenBeschreibung { get; } = "Diebstahl aus verschlossenen KFZ bei elektronischen Geräten";
        public string DiebstahlVonKFZZubehoerZBRaederDachboxenBeschreibung { get; } = "Diebstahl von KFZ-Zubehör (z .B. Räder, Dachboxen)";
        public string DiebstahlVonGartenmoebelngeraetenAufDemVersicherungsgrundstueckBeschreibung { get; } = "Diebstahl von Gartenmöbeln/-geräten auf dem Versicherungsgrundstück";
        public string DiebstahlVonWaescheUndKleidungAufDemVersicherungsgrundstueckBeschreibung { get; } = "Diebstahl von Wäsche und Kleidung auf dem Versicherungsgrundstück";
        public string DiebstahlAusKrankenzimmerBeschreibung { get; } = "Diebstahl aus Krankenzimmer";
        public string DiebstahlAusSchiffskabinenOderSchlafwagenabteilBeschreibung { get; } = "Diebstahl aus Schiffskabinen oder Schlafwagenabteil";
        public string InhaltVonSchliessfaechernBeschreibung { get; } = "Inhalt von Schließfächern";
        public string DiebstahlVonKinderwagenUndKrankenfahrstuehlenBeschreibung { get; } = "Diebstahl von Kinderwagen und Krankenfahrstühlen";
        public string DiebstahlAmArbeitsplatzBeschreibung { get; } = "Diebstahl am Arbeitsplatz";
        public string RaeuberischeErpressungHerausgabeVersicherterSachenAnEinemAnderenOrtBeschreibung { get; } = "Räuberische Erpressung (Herausgabe versicherter Sachen an einem anderen Ort)";
        public string Ueberschrift10Zeile { get; } = "PC/Internetnutzung";
        public string SchaedenDurchPhishingBeschreibung { get; } = "Schäden durch Phishing";
        public string Ueberschrift11Zeile { get; } = "Leistungsaussagen,-garantien";
        public string LeistungsgarantieGegenueberGDVMusterbedingungenUndArbeitskreisBeratungsprozesseBeschreibung { get; } = "Leistungsgarantie gegenüber GDV-Musterbedingungen und Arbeitskreis Beratungsprozesse";
        public string KuenftigeLeistungsverbesserungenGeltenAutomatischBeschreibung { get; } = "Künftige Leistungsverbesserungen gelten automatisch";
        /// <summary>
        /// The last two headings each precede a short group. This one covers five labels, and
        /// Ueberschrift13Zeile covers only SonstigeHinweiseBeschreibung.
        /// </summary>
        public string Ueberschrift12Zeile { get; } = "Versicherbar, nur wenn beantragt";
        public string GlasversicherungBeschreibung { get; } = "Glasversicherung";
        public string ElementarschaedenBeschreibung { get; } = "Elementarschäden";
        public string FahrraddiebstahlBeschreibung { get; } = "Fahrraddiebstahl";
        public string FahrraddiebstahlMitVerzichtAufNachtzeitklauselBeschreibung { get; } = "Fahrraddiebstahl mit Verzicht auf Nachtzeitklausel";
        public string EBikesOderPedelecsBeschreibung { get; } = "E-Bikes oder Pedelecs";
        public string Ueberschrift13Zeile { get; } = "Sonstiges";
        /// <summary>
        /// Final label. A new row appended after it falls under Ueberschrift13Zeile in the label
        /// sequence unless a new heading is inserted before it.
        /// </summary>
        public string SonstigeHinweiseBeschreibung { get; } = "Sonstige Hinweise";
        #endregion
    }
}
