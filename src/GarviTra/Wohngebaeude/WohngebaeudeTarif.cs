/*
 * Holds the data of one residential building insurance tariff as a flat set of coverage rows. Each
 * row stores three independent settable values: a free text, an optional number and an
 * eJaNeinTeilweise answer. A computed Zeile tuple reads each row back with a fixed label in front.
 * The labels and seven heading strings are get-only and set by initializers, so only the values
 * vary between instances. Nothing here validates the three values of a row or keeps them in step,
 * so callers set whichever ones they need before reading a Zeile.
 */
using Finanzplaner.SharedEnums;

namespace GarviTra.Wohngebaeude
{
    /// <summary>
    /// Derives from TarifBase and adds only auto-properties and expression-bodied tuple properties,
    /// with no constructor or methods. After construction each String and each Double is null and
    /// each JNT holds the enum's zero value, until a caller assigns them.
    /// </summary>
    public class WohngebaeudeTarif : TarifBase
    {
        /// <summary>
        /// Free-text form of the sum insured. The class neither parses it into
        /// VersicherungssummeDouble nor formats the Double into it. The two can therefore disagree,
        /// or one can be null while the other is set.
        /// </summary>
        public string VersicherungssummeString { get; set; }
        /// <summary>
        /// Nullable, so null marks that no number was given, while 0 is stored and returned as a
        /// real value. No range check is made: negative numbers pass through unchanged into the
        /// Zeile.
        /// </summary>
        public double? VersicherungssummeDouble { get; set; }
        /// <summary>
        /// A value type, not nullable: a row that was never assigned still reports the enum's zero
        /// value. From this property alone a caller cannot tell "never set" from "set to the zero
        /// member".
        /// </summary>
        public eJaNeinTeilweise VersicherungssummeJNT { get; set; }
        /// <summary>
        /// Built anew on each read from the label and the three current values. The result is a
        /// value tuple, so it is a snapshot: setting VersicherungssummeDouble afterwards does not
        /// change a tuple already read, and nothing written to a tuple flows back. Example: with
        /// String "300.000 €", Double 300000 and some JNT value j, a read yields
        /// ("Versicherungssumme", "300.000 €", 300000, j).
        /// </summary>
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) VersicherungssummeZeile =>
            (VersicherungssummeBeschreibung, VersicherungssummeString, VersicherungssummeDouble, VersicherungssummeJNT);

        /// <summary>
        /// Deductible row in the same three-part layout. Example: String "250 €" and Double 250
        /// with JNT left unset appear in SelbstbeteiligungImSchadenfallZeile as ("Selbstbeteiligung
        /// im Schadenfall", "250 €", 250, zero value of the enum).
        /// </summary>
        public string SelbstbeteiligungImSchadenfallString { get; set; }
        public double? SelbstbeteiligungImSchadenfallDouble { get; set; }
        public eJaNeinTeilweise SelbstbeteiligungImSchadenfallJNT { get; set; }
        /// <summary>
        /// Every Zeile property in the class declares the same four element names: Beschreibung,
        /// WertString, WertDouble and WertJNT. A caller can therefore read any row with one piece
        /// of code, whichever property it came from.
        /// </summary>
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) SelbstbeteiligungImSchadenfallZeile =>
            (SelbstbeteiligungImSchadenfallBeschreibung, SelbstbeteiligungImSchadenfallString, SelbstbeteiligungImSchadenfallDouble, SelbstbeteiligungImSchadenfallJNT);

        /// <summary>
        /// Like every row, the garage row has no link in code to any other row. Garages and the
        /// outbuildings row that follows are set and read independently, and setting one leaves the
        /// other at its defaults.
        /// </summary>
        public string GaragenAusserhalbDesGebaeudesString { get; set; }
        public double? GaragenAusserhalbDesGebaeudesDouble { get; set; }
        public eJaNeinTeilweise GaragenAusserhalbDesGebaeudesJNT { get; set; }
        /// <summary>
        /// Two reads with no setter call between them are equal under ValueTuple.Equals. It
        /// compares the label and text by string content, the nullable double by value and the enum
        /// by value. Reads taken before and after a setter call differ in that element.
        /// </summary>
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) GaragenAusserhalbDesGebaeudesZeile =>
            (GaragenAusserhalbDesGebaeudesBeschreibung, GaragenAusserhalbDesGebaeudesString, GaragenAusserhalbDesGebaeudesDouble, GaragenAusserhalbDesGebaeudesJNT);

        public string NebengebaeudeOhneGewerblOderLandwNutzungString { get; set; }
        public double? NebengebaeudeOhneGewerblOderLandwNutzungDouble { get; set; }
        public eJaNeinTeilweise NebengebaeudeOhneGewerblOderLandwNutzungJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) NebengebaeudeOhneGewerblOderLandwNutzungZeile =>
            (NebengebaeudeOhneGewerblOderLandwNutzungBeschreibung, NebengebaeudeOhneGewerblOderLandwNutzungString, NebengebaeudeOhneGewerblOderLandwNutzungDouble, NebengebaeudeOhneGewerblOderLandwNutzungJNT);

        /// <summary>
        /// Its label is declared after the first four labels and before Ueberschrift1Zeile. In
        /// declaration order this row therefore has no heading above it.
        /// </summary>
        public string VersicherteGefahrenUndSchaedenString { get; set; }
        public double? VersicherteGefahrenUndSchaedenDouble { get; set; }
        public eJaNeinTeilweise VersicherteGefahrenUndSchaedenJNT { get; set; }
        /// <summary>
        /// The label comes from VersicherteGefahrenUndSchaedenBeschreibung, which is declared far
        /// below. C# resolves members regardless of declaration order, so the two blocks can be
        /// arranged independently.
        /// </summary>
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) VersicherteGefahrenUndSchaedenZeile =>
            (VersicherteGefahrenUndSchaedenBeschreibung, VersicherteGefahrenUndSchaedenString, VersicherteGefahrenUndSchaedenDouble, VersicherteGefahrenUndSchaedenJNT);

        /// <summary>
        /// First row whose label follows Ueberschrift1Zeile in the label block. The value blocks
        /// above follow the same order as the label declarations below, so a pairing can be checked
        /// by position as well as by name.
        /// </summary>
        public string AnprallVonFahrzeugenString { get; set; }
        public double? AnprallVonFahrzeugenDouble { get; set; }
        public eJaNeinTeilweise AnprallVonFahrzeugenJNT { get; set; }
        /// <summary>
        /// The setters check nothing, so values such as -1 or double.NaN in
        /// AnprallVonFahrzeugenDouble are stored and returned in the tuple exactly as given. Checks
        /// of that kind must happen in whatever code fills or reads these rows.
        /// </summary>
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) AnprallVonFahrzeugenZeile =>
            (AnprallVonFahrzeugenBeschreibung, AnprallVonFahrzeugenString, AnprallVonFahrzeugenDouble, AnprallVonFahrzeugenJNT);

        public string AufraeumAbbruchBewegungsUndSchutzkostenString { get; set; }
        public double? AufraeumAbbruchBewegungsUndSchutzkostenDouble { get; set; }
        public eJaNeinTeilweise AufraeumAbbruchBewegungsUndSchutzkostenJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) AufraeumAbbruchBewegungsUndSchutzkostenZeile =>
            (AufraeumAbbruchBewegungsUndSchutzkostenBeschreibung, AufraeumAbbruchBewegungsUndSchutzkostenString, AufraeumAbbruchBewegungsUndSchutzkostenDouble, AufraeumAbbruchBewegungsUndSchutzkostenJNT);

        public string DekontaminationVonErdreichString { get; set; }
        public double? DekontaminationVonErdreichDouble { get; set; }
        public eJaNeinTeilweise DekontaminationVonErdreichJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) DekontaminationVonErdreichZeile =>
            (DekontaminationVonErdreichBeschreibung, DekontaminationVonErdreichString, DekontaminationVonErdreichDouble, DekontaminationVonErdreichJNT);

        /// <summary>
        /// The digits at the end of this name also appear in parentheses in the label text. The
        /// Zeile expression refers to the label, String, Double and JNT members by name. Renaming
        /// one of them without its reference is a compile error, not a silent mismatch.
        /// </summary>
        public string GebaeudebeschaedigungenDurchUnbefugteDritte7361String { get; set; }
        public double? GebaeudebeschaedigungenDurchUnbefugteDritte7361Double { get; set; }
        public eJaNeinTeilweise GebaeudebeschaedigungenDurchUnbefugteDritte7361JNT { get; set; }
        /// <summary>
        /// The number in the label, here inside "(7361)", is part of Beschreibung only. No member
        /// exposes it as a separate value, so code that needs it would have to take it from the
        /// text.
        /// </summary>
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) GebaeudebeschaedigungenDurchUnbefugteDritte7361Zeile =>
            (GebaeudebeschaedigungenDurchUnbefugteDritte7361Beschreibung, GebaeudebeschaedigungenDurchUnbefugteDritte7361String, GebaeudebeschaedigungenDurchUnbefugteDritte7361Double, GebaeudebeschaedigungenDurchUnbefugteDritte7361JNT);

        public string PhotovoltaikanlagenString { get; set; }
        public double? PhotovoltaikanlagenDouble { get; set; }
        public eJaNeinTeilweise PhotovoltaikanlagenJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) PhotovoltaikanlagenZeile =>
            (PhotovoltaikanlagenBeschreibung, PhotovoltaikanlagenString, PhotovoltaikanlagenDouble, PhotovoltaikanlagenJNT);

        /// <summary>
        /// Same layout as every other row. The three value slots are separate properties, so
        /// setting Graffiti0961JNT does not clear or change Graffiti0961String or
        /// Graffiti0961Double.
        /// </summary>
        public string Graffiti0961String { get; set; }
        public double? Graffiti0961Double { get; set; }
        public eJaNeinTeilweise Graffiti0961JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) Graffiti0961Zeile =>
            (Graffiti0961Beschreibung, Graffiti0961String, Graffiti0961Double, Graffiti0961JNT);

        public string GrobeFahrlaessigkeitString { get; set; }
        public double? GrobeFahrlaessigkeitDouble { get; set; }
        public eJaNeinTeilweise GrobeFahrlaessigkeitJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) GrobeFahrlaessigkeitZeile =>
            (GrobeFahrlaessigkeitBeschreibung, GrobeFahrlaessigkeitString, GrobeFahrlaessigkeitDouble, GrobeFahrlaessigkeitJNT);

        public string HotelkostenImSchadenfall0952String { get; set; }
        public double? HotelkostenImSchadenfall0952Double { get; set; }
        public eJaNeinTeilweise HotelkostenImSchadenfall0952JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) HotelkostenImSchadenfall0952Zeile =>
            (HotelkostenImSchadenfall0952Beschreibung, HotelkostenImSchadenfall0952String, HotelkostenImSchadenfall0952Double, HotelkostenImSchadenfall0952JNT);

        public string InnereUnruhenString { get; set; }
        public double? InnereUnruhenDouble { get; set; }
        public eJaNeinTeilweise InnereUnruhenJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) InnereUnruhenZeile =>
            (InnereUnruhenBeschreibung, InnereUnruhenString, InnereUnruhenDouble, InnereUnruhenJNT);

        /// <summary>
        /// A row answered only through JNT leaves String and Double null, so its Zeile reads
        /// (label, null, null, JNT). Code consuming the tuples has to accept null in both value
        /// slots.
        /// </summary>
        public string KuenftigeLeistungsverbesserungenGeltenAutomatischString { get; set; }
        public double? KuenftigeLeistungsverbesserungenGeltenAutomatischDouble { get; set; }
        public eJaNeinTeilweise KuenftigeLeistungsverbesserungenGeltenAutomatischJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) KuenftigeLeistungsverbesserungenGeltenAutomatischZeile =>
            (KuenftigeLeistungsverbesserungenGeltenAutomatischBeschreibung, KuenftigeLeistungsverbesserungenGeltenAutomatischString, KuenftigeLeistungsverbesserungenGeltenAutomatischDouble, KuenftigeLeistungsverbesserungenGeltenAutomatischJNT);

        public string MehrkostenDurchBehoerdlicheAuflagen7360String { get; set; }
        public double? MehrkostenDurchBehoerdlicheAuflagen7360Double { get; set; }
        public eJaNeinTeilweise MehrkostenDurchBehoerdlicheAuflagen7360JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) MehrkostenDurchBehoerdlicheAuflagen7360Zeile =>
            (MehrkostenDurchBehoerdlicheAuflagen7360Beschreibung, MehrkostenDurchBehoerdlicheAuflagen7360String, MehrkostenDurchBehoerdlicheAuflagen7360Double, MehrkostenDurchBehoerdlicheAuflagen7360JNT);

        /// <summary>
        /// Text and number are independent. Example: setting only
        /// MietausfallFuerVermieteteRaeume0953String to "3 Monate" yields ("Mietausfall für
        /// vermietete Räume (0953)", "3 Monate", null, zero value of the enum). The Double stays
        /// null because nothing derives it from the text.
        /// </summary>
        public string MietausfallFuerVermieteteRaeume0953String { get; set; }
        public double? MietausfallFuerVermieteteRaeume0953Double { get; set; }
        public eJaNeinTeilweise MietausfallFuerVermieteteRaeume0953JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) MietausfallFuerVermieteteRaeume0953Zeile =>
            (MietausfallFuerVermieteteRaeume0953Beschreibung, MietausfallFuerVermieteteRaeume0953String, MietausfallFuerVermieteteRaeume0953Double, MietausfallFuerVermieteteRaeume0953JNT);

        public string RueckreisekostenAusDemUrlaubString { get; set; }
        public double? RueckreisekostenAusDemUrlaubDouble { get; set; }
        public eJaNeinTeilweise RueckreisekostenAusDemUrlaubJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) RueckreisekostenAusDemUrlaubZeile =>
            (RueckreisekostenAusDemUrlaubBeschreibung, RueckreisekostenAusDemUrlaubString, RueckreisekostenAusDemUrlaubDouble, RueckreisekostenAusDemUrlaubJNT);

        public string UeberschallknallString { get; set; }
        public double? UeberschallknallDouble { get; set; }
        public eJaNeinTeilweise UeberschallknallJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) UeberschallknallZeile =>
            (UeberschallknallBeschreibung, UeberschallknallString, UeberschallknallDouble, UeberschallknallJNT);

        public string VerkleidungAnAussenwaendenZBSchieferString { get; set; }
        public double? VerkleidungAnAussenwaendenZBSchieferDouble { get; set; }
        public eJaNeinTeilweise VerkleidungAnAussenwaendenZBSchieferJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) VerkleidungAnAussenwaendenZBSchieferZeile =>
            (VerkleidungAnAussenwaendenZBSchieferBeschreibung, VerkleidungAnAussenwaendenZBSchieferString, VerkleidungAnAussenwaendenZBSchieferDouble, VerkleidungAnAussenwaendenZBSchieferJNT);

        public string WeitereGrundstuecksbestandteileZBHundehuetteMuellboxGeraetehausString { get; set; }
        public double? WeitereGrundstuecksbestandteileZBHundehuetteMuellboxGeraetehausDouble { get; set; }
        public eJaNeinTeilweise WeitereGrundstuecksbestandteileZBHundehuetteMuellboxGeraetehausJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) WeitereGrundstuecksbestandteileZBHundehuetteMuellboxGeraetehausZeile =>
            (WeitereGrundstuecksbestandteileZBHundehuetteMuellboxGeraetehausBeschreibung, WeitereGrundstuecksbestandteileZBHundehuetteMuellboxGeraetehausString, WeitereGrundstuecksbestandteileZBHundehuetteMuellboxGeraetehausDouble, WeitereGrundstuecksbestandteileZBHundehuetteMuellboxGeraetehausJNT);

        /// <summary>
        /// First row whose label follows Ueberschrift2Zeile. A row belongs to a heading only
        /// through the order of the label declarations; no member on the row records its group.
        /// </summary>
        public string AbsturzUnbemannterFlugkoerperString { get; set; }
        public double? AbsturzUnbemannterFlugkoerperDouble { get; set; }
        public eJaNeinTeilweise AbsturzUnbemannterFlugkoerperJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) AbsturzUnbemannterFlugkoerperZeile =>
            (AbsturzUnbemannterFlugkoerperBeschreibung, AbsturzUnbemannterFlugkoerperString, AbsturzUnbemannterFlugkoerperDouble, AbsturzUnbemannterFlugkoerperJNT);

        /// <summary>
        /// The identifier writes "ZB" and drops punctuation, while the label text keeps the
        /// abbreviation with a space and period and the number in parentheses. Displayed text
        /// always comes from the Beschreibung, never from the member name.
        /// </summary>
        public string NutzwaermeschaedenZBBrandInKamin7161String { get; set; }
        public double? NutzwaermeschaedenZBBrandInKamin7161Double { get; set; }
        public eJaNeinTeilweise NutzwaermeschaedenZBBrandInKamin7161JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) NutzwaermeschaedenZBBrandInKamin7161Zeile =>
            (NutzwaermeschaedenZBBrandInKamin7161Beschreibung, NutzwaermeschaedenZBBrandInKamin7161String, NutzwaermeschaedenZBBrandInKamin7161Double, NutzwaermeschaedenZBBrandInKamin7161JNT);

        /// <summary>
        /// The properties are plain auto-properties with no locking. The Zeile reads its four
        /// members one after another. If another thread sets Rauchschaeden7162Double or
        /// Rauchschaeden7162String during a read, the tuple can mix values from before and after
        /// that write.
        /// </summary>
        public string Rauchschaeden7162String { get; set; }
        public double? Rauchschaeden7162Double { get; set; }
        public eJaNeinTeilweise Rauchschaeden7162JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) Rauchschaeden7162Zeile =>
            (Rauchschaeden7162Beschreibung, Rauchschaeden7162String, Rauchschaeden7162Double, Rauchschaeden7162JNT);

        public string SengschaedenString { get; set; }
        public double? SengschaedenDouble { get; set; }
        public eJaNeinTeilweise SengschaedenJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) SengschaedenZeile =>
            (SengschaedenBeschreibung, SengschaedenString, SengschaedenDouble, SengschaedenJNT);

        public string UeberspannungsschaedenDurchBlitz7160String { get; set; }
        public double? UeberspannungsschaedenDurchBlitz7160Double { get; set; }
        public eJaNeinTeilweise UeberspannungsschaedenDurchBlitz7160JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) UeberspannungsschaedenDurchBlitz7160Zeile =>
            (UeberspannungsschaedenDurchBlitz7160Beschreibung, UeberspannungsschaedenDurchBlitz7160String, UeberspannungsschaedenDurchBlitz7160Double, UeberspannungsschaedenDurchBlitz7160JNT);

        /// <summary>
        /// The longest names in the class share one stem across five members. The label text adds
        /// commas and a parenthesized number that the identifier leaves out, so a text search for
        /// the label will not find the member.
        /// </summary>
        public string AbleitungsrohreAufDemVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7262String { get; set; }
        public double? AbleitungsrohreAufDemVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7262Double { get; set; }
        public eJaNeinTeilweise AbleitungsrohreAufDemVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7262JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) AbleitungsrohreAufDemVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7262Zeile =>
            (AbleitungsrohreAufDemVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7262Beschreibung, AbleitungsrohreAufDemVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7262String, AbleitungsrohreAufDemVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7262Double, AbleitungsrohreAufDemVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7262JNT);

        public string AbleitungsrohreAusserhalbVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7263String { get; set; }
        public double? AbleitungsrohreAusserhalbVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7263Double { get; set; }
        public eJaNeinTeilweise AbleitungsrohreAusserhalbVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7263JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) AbleitungsrohreAusserhalbVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7263Zeile =>
            (AbleitungsrohreAusserhalbVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7263Beschreibung, AbleitungsrohreAusserhalbVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7263String, AbleitungsrohreAusserhalbVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7263Double, AbleitungsrohreAusserhalbVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7263JNT);

        public string ArmaturenBruchschaeden7265String { get; set; }
        public double? ArmaturenBruchschaeden7265Double { get; set; }
        public eJaNeinTeilweise ArmaturenBruchschaeden7265JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) ArmaturenBruchschaeden7265Zeile =>
            (ArmaturenBruchschaeden7265Beschreibung, ArmaturenBruchschaeden7265String, ArmaturenBruchschaeden7265Double, ArmaturenBruchschaeden7265JNT);

        public string AquarienUndWasserbettenWasseraustritt7163String { get; set; }
        public double? AquarienUndWasserbettenWasseraustritt7163Double { get; set; }
        public eJaNeinTeilweise AquarienUndWasserbettenWasseraustritt7163JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) AquarienUndWasserbettenWasseraustritt7163Zeile =>
            (AquarienUndWasserbettenWasseraustritt7163Beschreibung, AquarienUndWasserbettenWasseraustritt7163String, AquarienUndWasserbettenWasseraustritt7163Double, AquarienUndWasserbettenWasseraustritt7163JNT);

        /// <summary>
        /// A row without a number suffix follows exactly the same shape as those with one. The
        /// suffix affects only the names and label text, not how the values are stored or read.
        /// </summary>
        public string FussbodenheizungString { get; set; }
        public double? FussbodenheizungDouble { get; set; }
        public eJaNeinTeilweise FussbodenheizungJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) FussbodenheizungZeile =>
            (FussbodenheizungBeschreibung, FussbodenheizungString, FussbodenheizungDouble, FussbodenheizungJNT);

        public string KlimaWaermepumpenUndSolaranlagenDurchRohrbruch7164String { get; set; }
        public double? KlimaWaermepumpenUndSolaranlagenDurchRohrbruch7164Double { get; set; }
        public eJaNeinTeilweise KlimaWaermepumpenUndSolaranlagenDurchRohrbruch7164JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) KlimaWaermepumpenUndSolaranlagenDurchRohrbruch7164Zeile =>
            (KlimaWaermepumpenUndSolaranlagenDurchRohrbruch7164Beschreibung, KlimaWaermepumpenUndSolaranlagenDurchRohrbruch7164String, KlimaWaermepumpenUndSolaranlagenDurchRohrbruch7164Double, KlimaWaermepumpenUndSolaranlagenDurchRohrbruch7164JNT);

        /// <summary>
        /// This row and the next share one stem and differ only in location word and number. All
        /// rows use the same types, so pointing one row's Zeile at the other row's String or Double
        /// would compile. Pairings have to be checked by reading the names.
        /// </summary>
        public string RegenabflussrohreInnerhalbDesGebaeudes0964String { get; set; }
        public double? RegenabflussrohreInnerhalbDesGebaeudes0964Double { get; set; }
        public eJaNeinTeilweise RegenabflussrohreInnerhalbDesGebaeudes0964JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) RegenabflussrohreInnerhalbDesGebaeudes0964Zeile =>
            (RegenabflussrohreInnerhalbDesGebaeudes0964Beschreibung, RegenabflussrohreInnerhalbDesGebaeudes0964String, RegenabflussrohreInnerhalbDesGebaeudes0964Double, RegenabflussrohreInnerhalbDesGebaeudes0964JNT);

        /// <summary>
        /// RegenabflussrohreUnterirdisch0960Zeile reads only the four members with the same stem
        /// and suffix. A value written to the indoor rain pipe row above never appears here.
        /// </summary>
        public string RegenabflussrohreUnterirdisch0960String { get; set; }
        public double? RegenabflussrohreUnterirdisch0960Double { get; set; }
        public eJaNeinTeilweise RegenabflussrohreUnterirdisch0960JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) RegenabflussrohreUnterirdisch0960Zeile =>
            (RegenabflussrohreUnterirdisch0960Beschreibung, RegenabflussrohreUnterirdisch0960String, RegenabflussrohreUnterirdisch0960Double, RegenabflussrohreUnterirdisch0960JNT);

        public string RegenwasserAusZisternenString { get; set; }
        public double? RegenwasserAusZisternenDouble { get; set; }
        public eJaNeinTeilweise RegenwasserAusZisternenJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) RegenwasserAusZisternenZeile =>
            (RegenwasserAusZisternenBeschreibung, RegenwasserAusZisternenString, RegenwasserAusZisternenDouble, RegenwasserAusZisternenJNT);

        public string Rohrverstopfungen0963String { get; set; }
        public double? Rohrverstopfungen0963Double { get; set; }
        public eJaNeinTeilweise Rohrverstopfungen0963JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) Rohrverstopfungen0963Zeile =>
            (Rohrverstopfungen0963Beschreibung, Rohrverstopfungen0963String, Rohrverstopfungen0963Double, Rohrverstopfungen0963JNT);

        /// <summary>
        /// Nothing relates this row to the pipe rows around it. Even if a caller treats them as
        /// connected, each one is filled and read on its own.
        /// </summary>
        public string WasserverlustInfolgeRohrbruchString { get; set; }
        public double? WasserverlustInfolgeRohrbruchDouble { get; set; }
        public eJaNeinTeilweise WasserverlustInfolgeRohrbruchJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) WasserverlustInfolgeRohrbruchZeile =>
            (WasserverlustInfolgeRohrbruchBeschreibung, WasserverlustInfolgeRohrbruchString, WasserverlustInfolgeRohrbruchDouble, WasserverlustInfolgeRohrbruchJNT);

        public string WasserzuleitungsUndHeizungsrohreAufDemVersicherungsgrundstueckDieNichtDerVersorgungDesVersichertenGebaeudesDienen7260String { get; set; }
        public double? WasserzuleitungsUndHeizungsrohreAufDemVersicherungsgrundstueckDieNichtDerVersorgungDesVersichertenGebaeudesDienen7260Double { get; set; }
        public eJaNeinTeilweise WasserzuleitungsUndHeizungsrohreAufDemVersicherungsgrundstueckDieNichtDerVersorgungDesVersichertenGebaeudesDienen7260JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) WasserzuleitungsUndHeizungsrohreAufDemVersicherungsgrundstueckDieNichtDerVersorgungDesVersichertenGebaeudesDienen7260Zeile =>
            (WasserzuleitungsUndHeizungsrohreAufDemVersicherungsgrundstueckDieNichtDerVersorgungDesVersichertenGebaeudesDienen7260Beschreibung, WasserzuleitungsUndHeizungsrohreAufDemVersicherungsgrundstueckDieNichtDerVersorgungDesVersichertenGebaeudesDienen7260String, WasserzuleitungsUndHeizungsrohreAufDemVersicherungsgrundstueckDieNichtDerVersorgungDesVersichertenGebaeudesDienen7260Double, WasserzuleitungsUndHeizungsrohreAufDemVersicherungsgrundstueckDieNichtDerVersorgungDesVersichertenGebaeudesDienen7260JNT);

        public string WasserzuleitungsUndHeizungsrohreAusserhalbDesVersicherungsgrundstuecksDieDerVersorgungDesVersichertenGebaeudesDienen7261String { get; set; }
        public double? WasserzuleitungsUndHeizungsrohreAusserhalbDesVersicherungsgrundstuecksDieDerVersorgungDesVersichertenGebaeudesDienen7261Double { get; set; }
        public eJaNeinTeilweise WasserzuleitungsUndHeizungsrohreAusserhalbDesVersicherungsgrundstuecksDieDerVersorgungDesVersichertenGebaeudesDienen7261JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) WasserzuleitungsUndHeizungsrohreAusserhalbDesVersicherungsgrundstuecksDieDerVersorgungDesVersichertenGebaeudesDienen7261Zeile =>
            (WasserzuleitungsUndHeizungsrohreAusserhalbDesVersicherungsgrundstuecksDieDerVersorgungDesVersichertenGebaeudesDienen7261Beschreibung, WasserzuleitungsUndHeizungsrohreAusserhalbDesVersicherungsgrundstuecksDieDerVersorgungDesVersichertenGebaeudesDienen7261String, WasserzuleitungsUndHeizungsrohreAusserhalbDesVersicherungsgrundstuecksDieDerVersorgungDesVersichertenGebaeudesDienen7261Double, WasserzuleitungsUndHeizungsrohreAusserhalbDesVersicherungsgrundstuecksDieDerVersorgungDesVersichertenGebaeudesDienen7261JNT);

        /// <summary>
        /// First of the two rows whose labels follow Ueberschrift4Zeile in the label block.
        /// </summary>
        public string EntfernenDurchSturmUmgestuerzterBaeume7362String { get; set; }
        public double? EntfernenDurchSturmUmgestuerzterBaeume7362Double { get; set; }
        public eJaNeinTeilweise EntfernenDurchSturmUmgestuerzterBaeume7362JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) EntfernenDurchSturmUmgestuerzterBaeume7362Zeile =>
            (EntfernenDurchSturmUmgestuerzterBaeume7362Beschreibung, EntfernenDurchSturmUmgestuerzterBaeume7362String, EntfernenDurchSturmUmgestuerzterBaeume7362Double, EntfernenDurchSturmUmgestuerzterBaeume7362JNT);

        /// <summary>
        /// Its label is declared directly after the storm row's label, before Ueberschrift5Zeile.
        /// By declaration order it therefore falls under Ueberschrift4Zeile.
        /// </summary>
        public string FeuerRohbauversicherungPraemienfreiString { get; set; }
        public double? FeuerRohbauversicherungPraemienfreiDouble { get; set; }
        public eJaNeinTeilweise FeuerRohbauversicherungPraemienfreiJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) FeuerRohbauversicherungPraemienfreiZeile =>
            (FeuerRohbauversicherungPraemienfreiBeschreibung, FeuerRohbauversicherungPraemienfreiString, FeuerRohbauversicherungPraemienfreiDouble, FeuerRohbauversicherungPraemienfreiJNT);

        /// <summary>
        /// First of the two rows whose labels follow Ueberschrift5Zeile, together with the backflow
        /// row below.
        /// </summary>
        public string ElementarDeckungString { get; set; }
        public double? ElementarDeckungDouble { get; set; }
        public eJaNeinTeilweise ElementarDeckungJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) ElementarDeckungZeile =>
            (ElementarDeckungBeschreibung, ElementarDeckungString, ElementarDeckungDouble, ElementarDeckungJNT);

        /// <summary>
        /// Second row under Ueberschrift5Zeile. Like every row it keeps its own JNT, so setting
        /// ElementarDeckungJNT has no effect on RueckstauschaedenWitterungsbedingt0959JNT.
        /// </summary>
        public string RueckstauschaedenWitterungsbedingt0959String { get; set; }
        public double? RueckstauschaedenWitterungsbedingt0959Double { get; set; }
        public eJaNeinTeilweise RueckstauschaedenWitterungsbedingt0959JNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) RueckstauschaedenWitterungsbedingt0959Zeile =>
            (RueckstauschaedenWitterungsbedingt0959Beschreibung, RueckstauschaedenWitterungsbedingt0959String, RueckstauschaedenWitterungsbedingt0959Double, RueckstauschaedenWitterungsbedingt0959JNT);

        /// <summary>
        /// Sole row whose label follows Ueberschrift6Zeile.
        /// </summary>
        public string GebaeudeverglasungMitversichertString { get; set; }
        public double? GebaeudeverglasungMitversichertDouble { get; set; }
        public eJaNeinTeilweise GebaeudeverglasungMitversichertJNT { get; set; }
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) GebaeudeverglasungMitversichertZeile =>
            (GebaeudeverglasungMitversichertBeschreibung, GebaeudeverglasungMitversichertString, GebaeudeverglasungMitversichertDouble, GebaeudeverglasungMitversichertJNT);

        /// <summary>
        /// Sole row whose label follows Ueberschrift7Zeile, and the last row in declaration order.
        /// </summary>
        public string AllgefahrendeckungVersichertString { get; set; }
        public double? AllgefahrendeckungVersichertDouble { get; set; }
        public eJaNeinTeilweise AllgefahrendeckungVersichertJNT { get; set; }
        /// <summary>
        /// No list, array or loop in this class enumerates the rows. Adding a row means adding the
        /// String, Double, JNT, Zeile and Beschreibung members, and placing the Beschreibung under
        /// the intended heading.
        /// </summary>
        public (string Beschreibung, string WertString, double? WertDouble, eJaNeinTeilweise WertJNT) AllgefahrendeckungVersichertZeile =>
            (AllgefahrendeckungVersichertBeschreibung, AllgefahrendeckungVersichertString, AllgefahrendeckungVersichertDouble, AllgefahrendeckungVersichertJNT);

        /// <summary>
        /// Labels are get-only auto-properties with initializers. Each instance receives the same
        /// text at construction, and only a constructor of this class could assign them. They are
        /// instance members, not static, so reading one needs an object.
        /// </summary>
        public string VersicherungssummeBeschreibung { get; } = "Versicherungssumme";
        public string SelbstbeteiligungImSchadenfallBeschreibung { get; } = "Selbstbeteiligung im Schadenfall";
        public string GaragenAusserhalbDesGebaeudesBeschreibung { get; } = "Garagen außerhalb des Gebäudes";
        public string NebengebaeudeOhneGewerblOderLandwNutzungBeschreibung { get; } = "Nebengebäude ohne gewerbl. oder landw. Nutzung";

        /// <summary>
        /// Set apart by a blank line but not by a heading string. It sits between the first four
        /// labels and Ueberschrift1Zeile.
        /// </summary>
        public string VersicherteGefahrenUndSchaedenBeschreibung { get; } = "Versicherte Gefahren und Schäden";
        /// <summary>
        /// Headings end in Zeile like the row tuples but are typed string and have no value
        /// members. Code that collected members by that name suffix would get both kinds and need
        /// the type to tell them apart. By declaration order it covers the sixteen labels up to
        /// Ueberschrift2Zeile.
        /// </summary>
        public string Ueberschrift1Zeile { get; } = "Zusätzliche Einschlüsse für alle Gefahren";
        public string AnprallVonFahrzeugenBeschreibung { get; } = "Anprall von Fahrzeugen";
        public string AufraeumAbbruchBewegungsUndSchutzkostenBeschreibung { get; } = "Aufräum-, Abbruch-, Bewegungs- und Schutzkosten";
        public string DekontaminationVonErdreichBeschreibung { get; } = "Dekontamination von Erdreich";
        /// <summary>
        /// This text, including the parenthesized number, is what
        /// GebaeudebeschaedigungenDurchUnbefugteDritte7361Zeile returns as Beschreibung.
        /// </summary>
        public string GebaeudebeschaedigungenDurchUnbefugteDritte7361Beschreibung { get; } = "Gebäudebeschädigungen durch unbefugte Dritte (7361)";
        public string PhotovoltaikanlagenBeschreibung { get; } = "Photovoltaikanlagen";
        public string Graffiti0961Beschreibung { get; } = "Graffiti (0961)";
        public string GrobeFahrlaessigkeitBeschreibung { get; } = "Grobe Fahrlässigkeit";
        public string HotelkostenImSchadenfall0952Beschreibung { get; } = "Hotelkosten im Schadenfall (0952)";
        public string InnereUnruhenBeschreibung { get; } = "Innere Unruhen";
        public string KuenftigeLeistungsverbesserungenGeltenAutomatischBeschreibung { get; } = "Künftige Leistungsverbesserungen gelten automatisch";
        public string MehrkostenDurchBehoerdlicheAuflagen7360Beschreibung { get; } = "Mehrkosten durch behördliche Auflagen (7360)";
        public string MietausfallFuerVermieteteRaeume0953Beschreibung { get; } = "Mietausfall für vermietete Räume (0953)";
        public string RueckreisekostenAusDemUrlaubBeschreibung { get; } = "Rückreisekosten aus dem Urlaub";
        public string UeberschallknallBeschreibung { get; } = "Überschallknall";
        public string VerkleidungAnAussenwaendenZBSchieferBeschreibung { get; } = "Verkleidung an Außenwänden (z .B. Schiefer)";
        public string WeitereGrundstuecksbestandteileZBHundehuetteMuellboxGeraetehausBeschreibung { get; } = "Weitere Grundstücksbestandteile (z .B. Hundehütte, Müllbox, Gerätehaus)";

        /// <summary>
        /// Covers the five fire labels declared after it, up to Ueberschrift3Zeile. The heading
        /// text is returned verbatim, including its capitalization.
        /// </summary>
        public string Ueberschrift2Zeile { get; } = "zusätzliche Einschlüsse Feuer";
        public string AbsturzUnbemannterFlugkoerperBeschreibung { get; } = "Absturz unbemannter Flugkörper";
        public string NutzwaermeschaedenZBBrandInKamin7161Beschreibung { get; } = "Nutzwärmeschäden (z .B. Brand in Kamin) (7161)";
        public string Rauchschaeden7162Beschreibung { get; } = "Rauchschäden (7162)";
        public string SengschaedenBeschreibung { get; } = "Sengschäden";
        public string UeberspannungsschaedenDurchBlitz7160Beschreibung { get; } = "Überspannungsschäden durch Blitz (7160)";

        /// <summary>
        /// Covers the thirteen water labels declared after it, up to Ueberschrift4Zeile.
        /// </summary>
        public string Ueberschrift3Zeile { get; } = "Zusätzliche Einschlüsse Wasser";
        /// <summary>
        /// Label contains commas, umlauts and a parenthesized number. As a C# string literal it is
        /// held as UTF-16 text; how it is encoded for output is up to the code that writes it.
        /// </summary>
        public string AbleitungsrohreAufDemVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7262Beschreibung { get; } = "Ableitungsrohre auf dem Versicherungsgrundstück, die der Entsorgung des versicherten Gebäudes dienen (7262)";
        public string AbleitungsrohreAusserhalbVersicherungsgrundstueckDieDerEntsorgungDesVersichertenGebaeudesDienen7263Beschreibung { get; } = "Ableitungsrohre außerhalb Versicherungsgrundstück, die der Entsorgung des versicherten Gebäudes dienen (7263)";
        public string ArmaturenBruchschaeden7265Beschreibung { get; } = "Armaturen (Bruchschäden) (7265)";
        public string AquarienUndWasserbettenWasseraustritt7163Beschreibung { get; } = "Aquarien und Wasserbetten (Wasseraustritt) (7163)";
        public string FussbodenheizungBeschreibung { get; } = "Fußbodenheizung";
        public string KlimaWaermepumpenUndSolaranlagenDurchRohrbruch7164Beschreibung { get; } = "Klima-/Wärmepumpen und Solaranlagen durch Rohrbruch (7164)";
        public string RegenabflussrohreInnerhalbDesGebaeudes0964Beschreibung { get; } = "Regenabflussrohre innerhalb des Gebäudes (0964)";
        public string RegenabflussrohreUnterirdisch0960Beschreibung { get; } = "Regenabflussrohre unterirdisch (0960)";
        public string RegenwasserAusZisternenBeschreibung { get; } = "Regenwasser aus Zisternen";
        public string Rohrverstopfungen0963Beschreibung { get; } = "Rohrverstopfungen (0963)";
        public string WasserverlustInfolgeRohrbruchBeschreibung { get; } = "Wasserverlust infolge Rohrbruch";
        public string WasserzuleitungsUndHeizungsrohreAufDemVersicherungsgrundstueckDieNichtDerVersorgungDesVersichertenGebaeudesDienen7260Beschreibung { get; } = "Wasserzuleitungs- und Heizungsrohre auf dem Versicherungsgrundstück, die nicht der Versorgung des versicherten Gebäudes dienen. (7260)";
        public string WasserzuleitungsUndHeizungsrohreAusserhalbDesVersicherungsgrundstuecksDieDerVersorgungDesVersichertenGebaeudesDienen7261Beschreibung { get; } = "Wasserzuleitungs- und Heizungsrohre außerhalb des Versicherungsgrundstücks, die der Versorgung des versicherten Gebäudes dienen (7261)";

        /// <summary>
        /// Covers the two labels declared after it, up to Ueberschrift5Zeile.
        /// </summary>
        public string Ueberschrift4Zeile { get; } = "zusätzliche Einschlüsse Sturm";
        public string EntfernenDurchSturmUmgestuerzterBaeume7362Beschreibung { get; } = "Entfernen durch Sturm umgestürzter Bäume (7362)";
        public string FeuerRohbauversicherungPraemienfreiBeschreibung { get; } = "Feuer-Rohbauversicherung prämienfrei";

        /// <summary>
        /// Covers the elementary-damage label and the backflow label declared after it.
        /// </summary>
        public string Ueberschrift5Zeile { get; } = "Elementarversicherung";
        public string ElementarDeckungBeschreibung { get; } = "Elementar Deckung";
        public string RueckstauschaedenWitterungsbedingt0959Beschreibung { get; } = "Rückstauschäden (Witterungsbedingt) (0959)";

        /// <summary>
        /// Covers only the glass label declared after it.
        /// </summary>
        public string Ueberschrift6Zeile { get; } = "Glasversicherung";
        public string GebaeudeverglasungMitversichertBeschreibung { get; } = "Gebäudeverglasung mitversichert";

        /// <summary>
        /// Last heading, covering only the final label.
        /// </summary>
        public string Ueberschrift7Zeile { get; } = "Allgefahrendeckung/unbekannte Gefahren";
        /// <summary>
        /// The label says "mitversichert" while the member names say Versichert. The row is linked
        /// to this text only through the member reference in AllgefahrendeckungVersichertZeile, not
        /// by matching words.
        /// </summary>
        public string AllgefahrendeckungVersichertBeschreibung { get; } = "Allgefahrendeckung mitversichert";
    }
}
