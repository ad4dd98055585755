/*
 * Holds one RechtsschutzTarif as a long, flat set of rows. Every row has the same four-property
 * shape: a getter-only label fixed by its initializer, and three independently settable value
 * slots for text, an optional number and an eJaNeinTeilweise value. A computed ...Zeile property
 * per row packs the label and the three slots into a named tuple (Beschreibung, Wert1, Wert2,
 * Wert3) on every read, so a consumer can handle every row alike without knowing its property
 * names. Nothing here validates, converts or links values between rows, and no call order is
 * required: slots may be set in any order and read back at any time.
 */
namespace GarviTra.Rechtsschutz
{
    /// <summary>
    /// Derives from TarifBase and declares no constructor of its own. Nothing in this class assigns
    /// the value slots, so until other code sets them every String and Double slot is null, every
    /// JNT slot holds the default of eJaNeinTeilweise, and only the labels carry text.
    /// </summary>
    public class RechtsschutzTarif : TarifBase
    {
        /// <summary>
        /// A getter-only auto-property with an initializer gets its text once per instance, and no
        /// caller can replace it afterwards. Changing the wording shown for a row therefore means
        /// editing this literal, and every label below works the same way.
        /// </summary>
        public string DeckungsumfangBeschreibung { get; } = "Deckungsumfang";
        /// <summary>
        /// Free-text slot of the row, surfaced as Wert1 of DeckungsumfangZeile. Left unset, it
        /// stays null and the tuple passes that null through unchanged.
        /// </summary>
        public string DeckungsumfangString { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no number at all, and null stays distinct from zero.
        /// Example: unset, DeckungsumfangZeile.Wert2 is null; after DeckungsumfangDouble = 0 it is
        /// 0.
        /// </summary>
        public double? DeckungsumfangDouble { get; set; }
        /// <summary>
        /// Third slot, surfaced as Wert3. Its declared type is not nullable, so this slot cannot
        /// mark a value as absent the way the Double slot can; an unset row simply reports the
        /// default of eJaNeinTeilweise.
        /// </summary>
        public eJaNeinTeilweise DeckungsumfangJNT { get; set; }

        /// <summary>
        /// Expression-bodied, so the tuple is rebuilt from the current slots on every read, with
        /// Beschreibung from the label, Wert1 from the String slot, Wert2 from the Double slot and
        /// Wert3 from the JNT slot. A value tuple is a struct, so a copy taken earlier keeps its
        /// old contents. Example: read this into a variable, then set DeckungsumfangDouble = 5; the
        /// variable still holds the old Wert2 while a fresh read returns 5.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) DeckungsumfangZeile => (DeckungsumfangBeschreibung, DeckungsumfangString, DeckungsumfangDouble, DeckungsumfangJNT);
        /// <summary>
        /// This row is separate from the SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsarten row
        /// further down, although both labels begin with "Selbstbeteiligung". Filling this one
        /// leaves the other's slots null.
        /// </summary>
        public string SelbstbeteiligungBeschreibung { get; } = "Selbstbeteiligung";
        public string SelbstbeteiligungString { get; set; }
        public double? SelbstbeteiligungDouble { get; set; }
        public eJaNeinTeilweise SelbstbeteiligungJNT { get; set; }

        /// <summary>
        /// Worked example: with SelbstbeteiligungString = "a" and SelbstbeteiligungDouble = 150,
        /// and the JNT slot never set, this getter returns ("Selbstbeteiligung", "a", 150, default
        /// of eJaNeinTeilweise).
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SelbstbeteiligungZeile => (SelbstbeteiligungBeschreibung, SelbstbeteiligungString, SelbstbeteiligungDouble, SelbstbeteiligungJNT);
        /// <summary>
        /// The label and the property name differ in spaces and case ("zum" in the text, "Zum" in
        /// the name). A search for the displayed wording finds this literal but not the property
        /// names built from it.
        /// </summary>
        public string InformationenZumSchadenfreiheitsrabattBeschreibung { get; } = "Informationen zum Schadenfreiheitsrabatt";
        public string InformationenZumSchadenfreiheitsrabattString { get; set; }
        public double? InformationenZumSchadenfreiheitsrabattDouble { get; set; }
        public eJaNeinTeilweise InformationenZumSchadenfreiheitsrabattJNT { get; set; }

        /// <summary>
        /// Tuple element names exist only at compile time. Code that reaches this value through
        /// reflection or as an object sees the fields Item1 to Item4, in the same order as
        /// Beschreibung, Wert1, Wert2 and Wert3.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) InformationenZumSchadenfreiheitsrabattZeile => (InformationenZumSchadenfreiheitsrabattBeschreibung, InformationenZumSchadenfreiheitsrabattString, InformationenZumSchadenfreiheitsrabattDouble, InformationenZumSchadenfreiheitsrabattJNT);
        /// <summary>
        /// None of the three slots here is tied to VersicherteLaender or WeltdeckungDeckungssumme.
        /// Values in rows whose labels look related are never checked against each other by this
        /// class.
        /// </summary>
        public string VersicherungssummeEuropaweitUndMittelmeeranliegerstaatenBeschreibung { get; } = "Versicherungssumme Europaweit und Mittelmeeranliegerstaaten";
        public string VersicherungssummeEuropaweitUndMittelmeeranliegerstaatenString { get; set; }
        public double? VersicherungssummeEuropaweitUndMittelmeeranliegerstaatenDouble { get; set; }
        public eJaNeinTeilweise VersicherungssummeEuropaweitUndMittelmeeranliegerstaatenJNT { get; set; }

        /// <summary>
        /// Like every ...Zeile getter, this reads four properties and builds a small struct, with
        /// no caching and no side effects. Calling it repeatedly is cheap, and it never alters the
        /// row.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VersicherungssummeEuropaweitUndMittelmeeranliegerstaatenZeile => (VersicherungssummeEuropaweitUndMittelmeeranliegerstaatenBeschreibung, VersicherungssummeEuropaweitUndMittelmeeranliegerstaatenString, VersicherungssummeEuropaweitUndMittelmeeranliegerstaatenDouble, VersicherungssummeEuropaweitUndMittelmeeranliegerstaatenJNT);
        /// <summary>
        /// The label equals the property prefix word for word. This row is independent of the
        /// Strafkaution row further down; setting one never touches the other.
        /// </summary>
        public string KautionsdarlehenBeschreibung { get; } = "Kautionsdarlehen";
        public string KautionsdarlehenString { get; set; }
        public double? KautionsdarlehenDouble { get; set; }
        public eJaNeinTeilweise KautionsdarlehenJNT { get; set; }

        /// <summary>
        /// Two reads of this property with no assignment in between compare equal with ==, because
        /// tuple equality compares the four elements one by one. Changing any single slot makes the
        /// next read differ.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) KautionsdarlehenZeile => (KautionsdarlehenBeschreibung, KautionsdarlehenString, KautionsdarlehenDouble, KautionsdarlehenJNT);
        /// <summary>
        /// The label uses "Länder" while the property names spell "Laender". Identifiers here never
        /// carry umlauts, so the display text is found only in this literal.
        /// </summary>
        public string VersicherteLaenderBeschreibung { get; } = "Versicherte Länder";
        public string VersicherteLaenderString { get; set; }
        public double? VersicherteLaenderDouble { get; set; }
        public eJaNeinTeilweise VersicherteLaenderJNT { get; set; }

        /// <summary>
        /// The label fills the first tuple position even when all three slots are unset. Example:
        /// on a fresh instance this returns ("Versicherte Länder", null, null, default of
        /// eJaNeinTeilweise).
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VersicherteLaenderZeile => (VersicherteLaenderBeschreibung, VersicherteLaenderString, VersicherteLaenderDouble, VersicherteLaenderJNT);
        /// <summary>
        /// Both a text and a number can be stored for this row at the same time. The class never
        /// reconciles them, so WeltdeckungDeckungssummeString and WeltdeckungDeckungssummeDouble
        /// may disagree without any error.
        /// </summary>
        public string WeltdeckungDeckungssummeBeschreibung { get; } = "Weltdeckung Deckungssumme";
        public string WeltdeckungDeckungssummeString { get; set; }
        public double? WeltdeckungDeckungssummeDouble { get; set; }
        public eJaNeinTeilweise WeltdeckungDeckungssummeJNT { get; set; }

        /// <summary>
        /// Wert2 mirrors WeltdeckungDeckungssummeDouble exactly as stored. No rounding, scaling or
        /// unit conversion happens here, so 1.5 set on the slot reads back as 1.5.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) WeltdeckungDeckungssummeZeile => (WeltdeckungDeckungssummeBeschreibung, WeltdeckungDeckungssummeString, WeltdeckungDeckungssummeDouble, WeltdeckungDeckungssummeJNT);
        /// <summary>
        /// The label splits the name into words and lowercases "zeitlich begrenzt". Spelling and
        /// case differ from the property name, so tools that match rows by name and by label must
        /// be handled separately.
        /// </summary>
        public string AuslandsaufenthaltZeitlichBegrenztBeschreibung { get; } = "Auslandsaufenthalt zeitlich begrenzt";
        public string AuslandsaufenthaltZeitlichBegrenztString { get; set; }
        public double? AuslandsaufenthaltZeitlichBegrenztDouble { get; set; }
        public eJaNeinTeilweise AuslandsaufenthaltZeitlichBegrenztJNT { get; set; }

        /// <summary>
        /// The tuple returned here does not depend on any other row of this class. Only the label
        /// and the three AuslandsaufenthaltZeitlichBegrenzt slots flow into it.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) AuslandsaufenthaltZeitlichBegrenztZeile => (AuslandsaufenthaltZeitlichBegrenztBeschreibung, AuslandsaufenthaltZeitlichBegrenztString, AuslandsaufenthaltZeitlichBegrenztDouble, AuslandsaufenthaltZeitlichBegrenztJNT);
        /// <summary>
        /// The name and label differ only in spacing and the case of "im". The slots accept any
        /// value, for instance a negative number in AuslandsdeckungImBerufDouble, because nothing
        /// checks a range.
        /// </summary>
        public string AuslandsdeckungImBerufBeschreibung { get; } = "Auslandsdeckung im Beruf";
        public string AuslandsdeckungImBerufString { get; set; }
        public double? AuslandsdeckungImBerufDouble { get; set; }
        public eJaNeinTeilweise AuslandsdeckungImBerufJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) AuslandsdeckungImBerufZeile => (AuslandsdeckungImBerufBeschreibung, AuslandsdeckungImBerufString, AuslandsdeckungImBerufDouble, AuslandsdeckungImBerufJNT);
        /// <summary>
        /// This row keeps no history: assigning EntscheidungDeckungszusageString a second time
        /// overwrites the first value, and only the latest is visible through
        /// EntscheidungDeckungszusageZeile.
        /// </summary>
        public string EntscheidungDeckungszusageBeschreibung { get; } = "Entscheidung Deckungszusage";
        public string EntscheidungDeckungszusageString { get; set; }
        public double? EntscheidungDeckungszusageDouble { get; set; }
        public eJaNeinTeilweise EntscheidungDeckungszusageJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) EntscheidungDeckungszusageZeile => (EntscheidungDeckungszusageBeschreibung, EntscheidungDeckungszusageString, EntscheidungDeckungszusageDouble, EntscheidungDeckungszusageJNT);
        /// <summary>
        /// The label "Freie Rechtsanwaltswahl" is a prefix of the later label "Freie
        /// Rechtsanwaltswahl in Höhe der gesetzlichen Vergütung". A prefix match on label text
        /// would hit both rows, which are otherwise fully separate.
        /// </summary>
        public string FreieRechtsanwaltswahlBeschreibung { get; } = "Freie Rechtsanwaltswahl";
        public string FreieRechtsanwaltswahlString { get; set; }
        public double? FreieRechtsanwaltswahlDouble { get; set; }
        public eJaNeinTeilweise FreieRechtsanwaltswahlJNT { get; set; }

        /// <summary>
        /// Example: FreieRechtsanwaltswahlDouble = double.NaN is accepted, and the tuple then
        /// carries NaN as Wert2, since no member here rejects special floating-point values.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) FreieRechtsanwaltswahlZeile => (FreieRechtsanwaltswahlBeschreibung, FreieRechtsanwaltswahlString, FreieRechtsanwaltswahlDouble, FreieRechtsanwaltswahlJNT);
        /// <summary>
        /// The name ends in the letters "RS", which also appear unchanged in the label. Apart from
        /// that, label and name differ only in spacing and the case of "im".
        /// </summary>
        public string FolgeereignistheorieImSchadenersatzRSBeschreibung { get; } = "Folgeereignistheorie im Schadenersatz RS";
        public string FolgeereignistheorieImSchadenersatzRSString { get; set; }
        public double? FolgeereignistheorieImSchadenersatzRSDouble { get; set; }
        public eJaNeinTeilweise FolgeereignistheorieImSchadenersatzRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) FolgeereignistheorieImSchadenersatzRSZeile => (FolgeereignistheorieImSchadenersatzRSBeschreibung, FolgeereignistheorieImSchadenersatzRSString, FolgeereignistheorieImSchadenersatzRSDouble, FolgeereignistheorieImSchadenersatzRSJNT);
        /// <summary>
        /// The label spells "Schadenfälle" and the property names "Schadenfaelle". The three slots
        /// start unset on a new instance, and the label is available right away.
        /// </summary>
        public string SchadenfaelleVorVersicherungsbeginnBeschreibung { get; } = "Schadenfälle vor Versicherungsbeginn";
        public string SchadenfaelleVorVersicherungsbeginnString { get; set; }
        public double? SchadenfaelleVorVersicherungsbeginnDouble { get; set; }
        public eJaNeinTeilweise SchadenfaelleVorVersicherungsbeginnJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SchadenfaelleVorVersicherungsbeginnZeile => (SchadenfaelleVorVersicherungsbeginnBeschreibung, SchadenfaelleVorVersicherungsbeginnString, SchadenfaelleVorVersicherungsbeginnDouble, SchadenfaelleVorVersicherungsbeginnJNT);
        /// <summary>
        /// This is the first of three rows whose labels share the prefix "Telefonische
        /// Anwaltsauskünfte für"; the endings "versicherte", "nicht versicherte" and "nicht
        /// versicherbare" tell them apart. Names spell "Anwaltsauskuenfte" and "Fuer".
        /// </summary>
        public string TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenBeschreibung { get; } = "Telefonische Anwaltsauskünfte für versicherte Risiken";
        public string TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenString { get; set; }
        public double? TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenDouble { get; set; }
        public eJaNeinTeilweise TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenJNT { get; set; }

        /// <summary>
        /// Setting TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenJNT changes only Wert3 of
        /// this tuple. Neither neighbouring telephone row changes, because each row keeps its own
        /// backing slots.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenZeile => (TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenBeschreibung, TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenString, TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenDouble, TelefonischeAnwaltsauskuenfteFuerVersicherteRisikenJNT);
        /// <summary>
        /// The middle row of the three telephone rows. Its label differs from the previous one only
        /// by the inserted "nicht", so the exact literal decides which row a label lookup finds.
        /// </summary>
        public string TelefonischeAnwaltsauskuenfteFuerNichtVersicherteRisikenBeschreibung { get; } = "Telefonische Anwaltsauskünfte für nicht versicherte Risiken";
        public string TelefonischeAnwaltsauskuenfteFuerNichtVersicherteRisikenString { get; set; }
        public double? TelefonischeAnwaltsauskuenfteFuerNichtVersicherteRisikenDouble { get; set; }
        public eJaNeinTeilweise TelefonischeAnwaltsauskuenfteFuerNichtVersicherteRisikenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) TelefonischeAnwaltsauskuenfteFuerNichtVersicherteRisikenZeile => (TelefonischeAnwaltsauskuenfteFuerNichtVersicherteRisikenBeschreibung, TelefonischeAnwaltsauskuenfteFuerNichtVersicherteRisikenString, TelefonischeAnwaltsauskuenfteFuerNichtVersicherteRisikenDouble, TelefonischeAnwaltsauskuenfteFuerNichtVersicherteRisikenJNT);
        /// <summary>
        /// The last of the three telephone rows. Its label ends in "versicherbare" rather than
        /// "versicherte", a difference of a few letters that a loose text match could miss.
        /// </summary>
        public string TelefonischeAnwaltsauskuenfteFuerNichtVersicherbareRisikenBeschreibung { get; } = "Telefonische Anwaltsauskünfte für nicht versicherbare Risiken";
        public string TelefonischeAnwaltsauskuenfteFuerNichtVersicherbareRisikenString { get; set; }
        public double? TelefonischeAnwaltsauskuenfteFuerNichtVersicherbareRisikenDouble { get; set; }
        public eJaNeinTeilweise TelefonischeAnwaltsauskuenfteFuerNichtVersicherbareRisikenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) TelefonischeAnwaltsauskuenfteFuerNichtVersicherbareRisikenZeile => (TelefonischeAnwaltsauskuenfteFuerNichtVersicherbareRisikenBeschreibung, TelefonischeAnwaltsauskuenfteFuerNichtVersicherbareRisikenString, TelefonischeAnwaltsauskuenfteFuerNichtVersicherbareRisikenDouble, TelefonischeAnwaltsauskuenfteFuerNichtVersicherbareRisikenJNT);
        /// <summary>
        /// The longest label so far, with spaces, parentheses and umlauts. The property name
        /// removes the parentheses and spells "ä" as "ae", so "Selbständige" becomes
        /// "Selbstaendige" and "Tätigkeit" becomes "Taetigkeit".
        /// </summary>
        public string SelbstaendigeTaetigkeitenDerVersichertenPersonenSindErlaubtBisJahresumsatzTaetigkeitSelbstIstNichtVersichertBeschreibung { get; } = "Selbständige Tätigkeiten der versicherten Personen sind erlaubt bis Jahresumsatz (Tätigkeit selbst ist nicht versichert)";
        public string SelbstaendigeTaetigkeitenDerVersichertenPersonenSindErlaubtBisJahresumsatzTaetigkeitSelbstIstNichtVersichertString { get; set; }
        public double? SelbstaendigeTaetigkeitenDerVersichertenPersonenSindErlaubtBisJahresumsatzTaetigkeitSelbstIstNichtVersichertDouble { get; set; }
        public eJaNeinTeilweise SelbstaendigeTaetigkeitenDerVersichertenPersonenSindErlaubtBisJahresumsatzTaetigkeitSelbstIstNichtVersichertJNT { get; set; }

        /// <summary>
        /// Wert1 and Wert2 can both be filled for this row. Example: String = "x" and Double =
        /// 20000 gives the tuple (label, "x", 20000, JNT slot), and both values are kept side by
        /// side.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SelbstaendigeTaetigkeitenDerVersichertenPersonenSindErlaubtBisJahresumsatzTaetigkeitSelbstIstNichtVersichertZeile => (SelbstaendigeTaetigkeitenDerVersichertenPersonenSindErlaubtBisJahresumsatzTaetigkeitSelbstIstNichtVersichertBeschreibung, SelbstaendigeTaetigkeitenDerVersichertenPersonenSindErlaubtBisJahresumsatzTaetigkeitSelbstIstNichtVersichertString, SelbstaendigeTaetigkeitenDerVersichertenPersonenSindErlaubtBisJahresumsatzTaetigkeitSelbstIstNichtVersichertDouble, SelbstaendigeTaetigkeitenDerVersichertenPersonenSindErlaubtBisJahresumsatzTaetigkeitSelbstIstNichtVersichertJNT);
        /// <summary>
        /// The label contains a comma that the name drops. This row is independent of the later
        /// Ehrenamt row, even though both concern "Tätigkeiten" or "Ehrenamt" in their wording.
        /// </summary>
        public string MitversicherungNebenberuflicherEhrenamtlicheTaetigkeitenBeschreibung { get; } = "Mitversicherung nebenberuflicher, ehrenamtliche Tätigkeiten";
        public string MitversicherungNebenberuflicherEhrenamtlicheTaetigkeitenString { get; set; }
        public double? MitversicherungNebenberuflicherEhrenamtlicheTaetigkeitenDouble { get; set; }
        public eJaNeinTeilweise MitversicherungNebenberuflicherEhrenamtlicheTaetigkeitenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) MitversicherungNebenberuflicherEhrenamtlicheTaetigkeitenZeile => (MitversicherungNebenberuflicherEhrenamtlicheTaetigkeitenBeschreibung, MitversicherungNebenberuflicherEhrenamtlicheTaetigkeitenString, MitversicherungNebenberuflicherEhrenamtlicheTaetigkeitenDouble, MitversicherungNebenberuflicherEhrenamtlicheTaetigkeitenJNT);
        /// <summary>
        /// The name and label differ by spacing, "ä" written as "ae", and capitalisation of "Bei"
        /// and "Einer". The row's slots follow the same rules as every other row.
        /// </summary>
        public string VorsorgeBeiAufnahmeEinerFreiberuflichenTaetigkeitBeschreibung { get; } = "Vorsorge bei Aufnahme einer freiberuflichen Tätigkeit";
        public string VorsorgeBeiAufnahmeEinerFreiberuflichenTaetigkeitString { get; set; }
        public double? VorsorgeBeiAufnahmeEinerFreiberuflichenTaetigkeitDouble { get; set; }
        public eJaNeinTeilweise VorsorgeBeiAufnahmeEinerFreiberuflichenTaetigkeitJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VorsorgeBeiAufnahmeEinerFreiberuflichenTaetigkeitZeile => (VorsorgeBeiAufnahmeEinerFreiberuflichenTaetigkeitBeschreibung, VorsorgeBeiAufnahmeEinerFreiberuflichenTaetigkeitString, VorsorgeBeiAufnahmeEinerFreiberuflichenTaetigkeitDouble, VorsorgeBeiAufnahmeEinerFreiberuflichenTaetigkeitJNT);
        /// <summary>
        /// The label uses "volljährig", the names "Volljaehrig". This row and
        /// FahrzeugeVolljaehrigerKinder further down are separate; neither reads the other's slots.
        /// </summary>
        public string KinderVolljaehrigUndUnverheiratetBisZumEndeDerBeruflichenErstausbildungBeschreibung { get; } = "Kinder volljährig und unverheiratet bis zum Ende der beruflichen Erstausbildung";
        public string KinderVolljaehrigUndUnverheiratetBisZumEndeDerBeruflichenErstausbildungString { get; set; }
        public double? KinderVolljaehrigUndUnverheiratetBisZumEndeDerBeruflichenErstausbildungDouble { get; set; }
        public eJaNeinTeilweise KinderVolljaehrigUndUnverheiratetBisZumEndeDerBeruflichenErstausbildungJNT { get; set; }

        /// <summary>
        /// Because each Zeile property builds its tuple on demand, adding or removing a row means
        /// changing the four properties and this getter together. Nothing else in the class lists
        /// the rows.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) KinderVolljaehrigUndUnverheiratetBisZumEndeDerBeruflichenErstausbildungZeile => (KinderVolljaehrigUndUnverheiratetBisZumEndeDerBeruflichenErstausbildungBeschreibung, KinderVolljaehrigUndUnverheiratetBisZumEndeDerBeruflichenErstausbildungString, KinderVolljaehrigUndUnverheiratetBisZumEndeDerBeruflichenErstausbildungDouble, KinderVolljaehrigUndUnverheiratetBisZumEndeDerBeruflichenErstausbildungJNT);
        /// <summary>
        /// The label reads "Eltern, Grosseltern in häuslicher Gemeinschaft", with a comma, "ss" and
        /// an umlaut. The name drops the comma and writes "Haeuslicher".
        /// </summary>
        public string ElternGrosselternInHaeuslicherGemeinschaftBeschreibung { get; } = "Eltern, Grosseltern in häuslicher Gemeinschaft";
        public string ElternGrosselternInHaeuslicherGemeinschaftString { get; set; }
        public double? ElternGrosselternInHaeuslicherGemeinschaftDouble { get; set; }
        public eJaNeinTeilweise ElternGrosselternInHaeuslicherGemeinschaftJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) ElternGrosselternInHaeuslicherGemeinschaftZeile => (ElternGrosselternInHaeuslicherGemeinschaftBeschreibung, ElternGrosselternInHaeuslicherGemeinschaftString, ElternGrosselternInHaeuslicherGemeinschaftDouble, ElternGrosselternInHaeuslicherGemeinschaftJNT);
        /// <summary>
        /// Distinct from the plain Selbstbeteiligung row at the top of the class. Its label extends
        /// that text with "bei Schäden mit mehreren Leistungsarten", and the name spells
        /// "Schaeden".
        /// </summary>
        public string SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenBeschreibung { get; } = "Selbstbeteiligung bei Schäden mit mehreren Leistungsarten";
        public string SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenString { get; set; }
        public double? SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenDouble { get; set; }
        public eJaNeinTeilweise SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenJNT { get; set; }

        /// <summary>
        /// Example: if only SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenJNT is set, this
        /// returns the label, null, null and that JNT value, while SelbstbeteiligungZeile keeps its
        /// own separate contents.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenZeile => (SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenBeschreibung, SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenString, SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenDouble, SelbstbeteiligungBeiSchaedenMitMehrerenLeistungsartenJNT);
        /// <summary>
        /// The label spells "Vollstreckungsmaßnahmen" with "ß", and the name uses "ss". Code that
        /// compares the label with a text spelled with "ss" will not match.
        /// </summary>
        public string VollstreckungsmassnahmenBeschreibung { get; } = "Vollstreckungsmaßnahmen";
        public string VollstreckungsmassnahmenString { get; set; }
        public double? VollstreckungsmassnahmenDouble { get; set; }
        public eJaNeinTeilweise VollstreckungsmassnahmenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VollstreckungsmassnahmenZeile => (VollstreckungsmassnahmenBeschreibung, VollstreckungsmassnahmenString, VollstreckungsmassnahmenDouble, VollstreckungsmassnahmenJNT);
        /// <summary>
        /// This row and Vollstreckungsmassnahmen above share part of their wording but no storage.
        /// Each has its own three slots and its own tuple getter.
        /// </summary>
        public string StrafvollstreckungsverfahrenBeschreibung { get; } = "Strafvollstreckungsverfahren";
        public string StrafvollstreckungsverfahrenString { get; set; }
        public double? StrafvollstreckungsverfahrenDouble { get; set; }
        public eJaNeinTeilweise StrafvollstreckungsverfahrenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) StrafvollstreckungsverfahrenZeile => (StrafvollstreckungsverfahrenBeschreibung, StrafvollstreckungsverfahrenString, StrafvollstreckungsverfahrenDouble, StrafvollstreckungsverfahrenJNT);
        /// <summary>
        /// The label holds a full phrase ("werden auf bestehende Verträge angewendet"), and the
        /// name writes "Vertraege". As with every row, the class only stores what it is given and
        /// applies nothing to other objects.
        /// </summary>
        public string LeistungsverbesserungenWerdenAufBestehendeVertraegeAngewendetBeschreibung { get; } = "Leistungsverbesserungen werden auf bestehende Verträge angewendet";
        public string LeistungsverbesserungenWerdenAufBestehendeVertraegeAngewendetString { get; set; }
        public double? LeistungsverbesserungenWerdenAufBestehendeVertraegeAngewendetDouble { get; set; }
        public eJaNeinTeilweise LeistungsverbesserungenWerdenAufBestehendeVertraegeAngewendetJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) LeistungsverbesserungenWerdenAufBestehendeVertraegeAngewendetZeile => (LeistungsverbesserungenWerdenAufBestehendeVertraegeAngewendetBeschreibung, LeistungsverbesserungenWerdenAufBestehendeVertraegeAngewendetString, LeistungsverbesserungenWerdenAufBestehendeVertraegeAngewendetDouble, LeistungsverbesserungenWerdenAufBestehendeVertraegeAngewendetJNT);
        /// <summary>
        /// The label ends in "o.ä." with dots and an umlaut, which the name renders as "Oae". The
        /// literal is the only place that exact spelling appears.
        /// </summary>
        public string BesonderheitenBeiArbeitslosigkeitOaeBeschreibung { get; } = "Besonderheiten bei Arbeitslosigkeit o.ä.";
        public string BesonderheitenBeiArbeitslosigkeitOaeString { get; set; }
        public double? BesonderheitenBeiArbeitslosigkeitOaeDouble { get; set; }
        public eJaNeinTeilweise BesonderheitenBeiArbeitslosigkeitOaeJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) BesonderheitenBeiArbeitslosigkeitOaeZeile => (BesonderheitenBeiArbeitslosigkeitOaeBeschreibung, BesonderheitenBeiArbeitslosigkeitOaeString, BesonderheitenBeiArbeitslosigkeitOaeDouble, BesonderheitenBeiArbeitslosigkeitOaeJNT);
        /// <summary>
        /// A one-word label identical to the name prefix. All three slots accept null or any value,
        /// and KapitalanlagenZeile passes them on unchanged.
        /// </summary>
        public string KapitalanlagenBeschreibung { get; } = "Kapitalanlagen";
        public string KapitalanlagenString { get; set; }
        public double? KapitalanlagenDouble { get; set; }
        public eJaNeinTeilweise KapitalanlagenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) KapitalanlagenZeile => (KapitalanlagenBeschreibung, KapitalanlagenString, KapitalanlagenDouble, KapitalanlagenJNT);
        /// <summary>
        /// Same shape as Kapitalanlagen: a one-word label equal to the prefix. Example: after
        /// PhotovoltaikanlagenDouble = 10 the tuple's Wert2 is 10, and every other Double slot
        /// stays as it was.
        /// </summary>
        public string PhotovoltaikanlagenBeschreibung { get; } = "Photovoltaikanlagen";
        public string PhotovoltaikanlagenString { get; set; }
        public double? PhotovoltaikanlagenDouble { get; set; }
        public eJaNeinTeilweise PhotovoltaikanlagenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) PhotovoltaikanlagenZeile => (PhotovoltaikanlagenBeschreibung, PhotovoltaikanlagenString, PhotovoltaikanlagenDouble, PhotovoltaikanlagenJNT);
        /// <summary>
        /// The label mentions both "Anzahl" and "Höhe". A single Double slot can hold only one
        /// number, so a row with two figures has to use the String slot, or the String and Double
        /// slots together.
        /// </summary>
        public string MediationsverfahrenAnzahlUndHoeheDerSitzungenBeschreibung { get; } = "Mediationsverfahren Anzahl und Höhe der Sitzungen";
        public string MediationsverfahrenAnzahlUndHoeheDerSitzungenString { get; set; }
        public double? MediationsverfahrenAnzahlUndHoeheDerSitzungenDouble { get; set; }
        public eJaNeinTeilweise MediationsverfahrenAnzahlUndHoeheDerSitzungenJNT { get; set; }

        /// <summary>
        /// The name spells "Hoehe" where the label has "Höhe". The tuple always carries the label
        /// with the umlaut, since that is the initializer text.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) MediationsverfahrenAnzahlUndHoeheDerSitzungenZeile => (MediationsverfahrenAnzahlUndHoeheDerSitzungenBeschreibung, MediationsverfahrenAnzahlUndHoeheDerSitzungenString, MediationsverfahrenAnzahlUndHoeheDerSitzungenDouble, MediationsverfahrenAnzahlUndHoeheDerSitzungenJNT);
        /// <summary>
        /// The label is the name split into words: "Wartezeit Privar und Vertrags RS". It is the
        /// first of several Wartezeit rows, each with its own slots.
        /// </summary>
        public string WartezeitPrivarUndVertragsRSBeschreibung { get; } = "Wartezeit Privar und Vertrags RS";
        public string WartezeitPrivarUndVertragsRSString { get; set; }
        public double? WartezeitPrivarUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise WartezeitPrivarUndVertragsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) WartezeitPrivarUndVertragsRSZeile => (WartezeitPrivarUndVertragsRSBeschreibung, WartezeitPrivarUndVertragsRSString, WartezeitPrivarUndVertragsRSDouble, WartezeitPrivarUndVertragsRSJNT);
        /// <summary>
        /// This label writes "Privat und Vertrags Rechtsschutz" without hyphens, while the next row
        /// writes "Privat- und Vertrags-Rechtsschutz" and later rows end in "Privat und Vertrags
        /// RS". A text grouping by that suffix has to accept all three spellings.
        /// </summary>
        public string OrdnungswidrigkeitenPrivatUndVertragsRechtsschutzBeschreibung { get; } = "Ordnungswidrigkeiten Privat und Vertrags Rechtsschutz";
        public string OrdnungswidrigkeitenPrivatUndVertragsRechtsschutzString { get; set; }
        public double? OrdnungswidrigkeitenPrivatUndVertragsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise OrdnungswidrigkeitenPrivatUndVertragsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) OrdnungswidrigkeitenPrivatUndVertragsRechtsschutzZeile => (OrdnungswidrigkeitenPrivatUndVertragsRechtsschutzBeschreibung, OrdnungswidrigkeitenPrivatUndVertragsRechtsschutzString, OrdnungswidrigkeitenPrivatUndVertragsRechtsschutzDouble, OrdnungswidrigkeitenPrivatUndVertragsRechtsschutzJNT);
        /// <summary>
        /// Hyphenated variant of the suffix: "Privat- und Vertrags-Rechtsschutz". The name drops
        /// the hyphens, so name and label cannot be converted into each other by a simple rule.
        /// </summary>
        public string SchadenersatzPrivatUndVertragsRechtsschutzBeschreibung { get; } = "Schadenersatz Privat- und Vertrags-Rechtsschutz";
        public string SchadenersatzPrivatUndVertragsRechtsschutzString { get; set; }
        public double? SchadenersatzPrivatUndVertragsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise SchadenersatzPrivatUndVertragsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SchadenersatzPrivatUndVertragsRechtsschutzZeile => (SchadenersatzPrivatUndVertragsRechtsschutzBeschreibung, SchadenersatzPrivatUndVertragsRechtsschutzString, SchadenersatzPrivatUndVertragsRechtsschutzDouble, SchadenersatzPrivatUndVertragsRechtsschutzJNT);
        /// <summary>
        /// The label contains "Vertrags- und Sachrecht" with a hyphen. The same wording recurs with
        /// other suffixes for the Verkehrs and Miet rows further down, and each of those rows has
        /// separate slots.
        /// </summary>
        public string RechtsschutzImVertragsUndSachrechtPrivatUndVertragsRSBeschreibung { get; } = "Rechtsschutz im Vertrags- und Sachrecht Privat und Vertrags RS";
        public string RechtsschutzImVertragsUndSachrechtPrivatUndVertragsRSString { get; set; }
        public double? RechtsschutzImVertragsUndSachrechtPrivatUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise RechtsschutzImVertragsUndSachrechtPrivatUndVertragsRSJNT { get; set; }

        /// <summary>
        /// Example: values set here do not appear in
        /// RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzZeile or
        /// RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzZeile; each row getter
        /// reads only its own three slots.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) RechtsschutzImVertragsUndSachrechtPrivatUndVertragsRSZeile => (RechtsschutzImVertragsUndSachrechtPrivatUndVertragsRSBeschreibung, RechtsschutzImVertragsUndSachrechtPrivatUndVertragsRSString, RechtsschutzImVertragsUndSachrechtPrivatUndVertragsRSDouble, RechtsschutzImVertragsUndSachrechtPrivatUndVertragsRSJNT);
        /// <summary>
        /// This is the Straf-Rechtsschutz row with the "Privat und Vertrags RS" suffix. A separate
        /// StrafRechtsschutz row without a suffix, and one with a Miet suffix, appear further down.
        /// </summary>
        public string StrafRechtsschutzPrivatUndVertragsRSBeschreibung { get; } = "Straf-Rechtsschutz Privat und Vertrags RS";
        public string StrafRechtsschutzPrivatUndVertragsRSString { get; set; }
        public double? StrafRechtsschutzPrivatUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise StrafRechtsschutzPrivatUndVertragsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) StrafRechtsschutzPrivatUndVertragsRSZeile => (StrafRechtsschutzPrivatUndVertragsRSBeschreibung, StrafRechtsschutzPrivatUndVertragsRSString, StrafRechtsschutzPrivatUndVertragsRSDouble, StrafRechtsschutzPrivatUndVertragsRSJNT);
        /// <summary>
        /// The label says "vor Gerichten". A separate SteuerRechtsschutzAussergerichtlich row
        /// further down has no section suffix at all, while this row and its Verkehrs and Miet
        /// counterparts each carry one.
        /// </summary>
        public string SteuerRechtsschutzVorGerichtenPrivatUndVertragsRSBeschreibung { get; } = "Steuer-Rechtsschutz vor Gerichten Privat und Vertrags RS";
        public string SteuerRechtsschutzVorGerichtenPrivatUndVertragsRSString { get; set; }
        public double? SteuerRechtsschutzVorGerichtenPrivatUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise SteuerRechtsschutzVorGerichtenPrivatUndVertragsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SteuerRechtsschutzVorGerichtenPrivatUndVertragsRSZeile => (SteuerRechtsschutzVorGerichtenPrivatUndVertragsRSBeschreibung, SteuerRechtsschutzVorGerichtenPrivatUndVertragsRSString, SteuerRechtsschutzVorGerichtenPrivatUndVertragsRSDouble, SteuerRechtsschutzVorGerichtenPrivatUndVertragsRSJNT);
        /// <summary>
        /// The first of four administrative and social-court rows for this suffix, split by "für
        /// Widerspruchsverfahren" versus "gerichtlich". The name writes "Fuer" for "für".
        /// </summary>
        public string VerwaltungsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSBeschreibung { get; } = "Verwaltungs-Rechtsschutz für Widerspruchsverfahren Privat und Vertrags RS";
        public string VerwaltungsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSString { get; set; }
        public double? VerwaltungsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise VerwaltungsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VerwaltungsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSZeile => (VerwaltungsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSBeschreibung, VerwaltungsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSString, VerwaltungsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSDouble, VerwaltungsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSJNT);
        /// <summary>
        /// Counterpart of the row above with "gerichtlich" instead of "für Widerspruchsverfahren".
        /// Each stores its own values, so one can be filled while the other stays unset.
        /// </summary>
        public string VerwaltungsRechtsschutzGerichtlichPrivatUndVertragsRSBeschreibung { get; } = "Verwaltungs-Rechtsschutz gerichtlich Privat und Vertrags RS";
        public string VerwaltungsRechtsschutzGerichtlichPrivatUndVertragsRSString { get; set; }
        public double? VerwaltungsRechtsschutzGerichtlichPrivatUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise VerwaltungsRechtsschutzGerichtlichPrivatUndVertragsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VerwaltungsRechtsschutzGerichtlichPrivatUndVertragsRSZeile => (VerwaltungsRechtsschutzGerichtlichPrivatUndVertragsRSBeschreibung, VerwaltungsRechtsschutzGerichtlichPrivatUndVertragsRSString, VerwaltungsRechtsschutzGerichtlichPrivatUndVertragsRSDouble, VerwaltungsRechtsschutzGerichtlichPrivatUndVertragsRSJNT);
        /// <summary>
        /// The label begins with "Sozialgerichts-Rechtsschutz" and a hyphen that the name drops.
        /// This row pairs with the next one in the same way as the two Verwaltungs rows above.
        /// </summary>
        public string SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSBeschreibung { get; } = "Sozialgerichts-Rechtsschutz für Widerspruchsverfahren Privat und Vertrags RS";
        public string SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSString { get; set; }
        public double? SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSZeile => (SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSBeschreibung, SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSString, SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSDouble, SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenPrivatUndVertragsRSJNT);
        /// <summary>
        /// Last of the four court-type rows in the "Privat und Vertrags RS" group. Its tuple, like
        /// all others, is built from the current slot values at read time.
        /// </summary>
        public string SozialgerichtsRechtsschutzGerichtlichPrivatUndVertragsRSBeschreibung { get; } = "Sozialgerichts-Rechtsschutz gerichtlich Privat und Vertrags RS";
        public string SozialgerichtsRechtsschutzGerichtlichPrivatUndVertragsRSString { get; set; }
        public double? SozialgerichtsRechtsschutzGerichtlichPrivatUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise SozialgerichtsRechtsschutzGerichtlichPrivatUndVertragsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SozialgerichtsRechtsschutzGerichtlichPrivatUndVertragsRSZeile => (SozialgerichtsRechtsschutzGerichtlichPrivatUndVertragsRSBeschreibung, SozialgerichtsRechtsschutzGerichtlichPrivatUndVertragsRSString, SozialgerichtsRechtsschutzGerichtlichPrivatUndVertragsRSDouble, SozialgerichtsRechtsschutzGerichtlichPrivatUndVertragsRSJNT);
        /// <summary>
        /// The label writes "Disziplinar-und Standes-Rechtsschutz", with no space after the first
        /// hyphen. The name keeps "und" in lowercase as "DisziplinarundStandes", so it breaks the
        /// capitalisation pattern of the other names.
        /// </summary>
        public string DisziplinarundStandesRechtsschutzPrivatUndVertragsRSBeschreibung { get; } = "Disziplinar-und Standes-Rechtsschutz Privat und Vertrags RS";
        public string DisziplinarundStandesRechtsschutzPrivatUndVertragsRSString { get; set; }
        public double? DisziplinarundStandesRechtsschutzPrivatUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise DisziplinarundStandesRechtsschutzPrivatUndVertragsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) DisziplinarundStandesRechtsschutzPrivatUndVertragsRSZeile => (DisziplinarundStandesRechtsschutzPrivatUndVertragsRSBeschreibung, DisziplinarundStandesRechtsschutzPrivatUndVertragsRSString, DisziplinarundStandesRechtsschutzPrivatUndVertragsRSDouble, DisziplinarundStandesRechtsschutzPrivatUndVertragsRSJNT);
        /// <summary>
        /// The label uses "Familien- und Erbrecht" with no section suffix. This row is separate
        /// from the Eherechtsschutz and UnterhaltsRS rows near the end of the class.
        /// </summary>
        public string RechtsschutzImFamilienUndErbrechtBeschreibung { get; } = "Rechtsschutz im Familien- und Erbrecht";
        public string RechtsschutzImFamilienUndErbrechtString { get; set; }
        public double? RechtsschutzImFamilienUndErbrechtDouble { get; set; }
        public eJaNeinTeilweise RechtsschutzImFamilienUndErbrechtJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) RechtsschutzImFamilienUndErbrechtZeile => (RechtsschutzImFamilienUndErbrechtBeschreibung, RechtsschutzImFamilienUndErbrechtString, RechtsschutzImFamilienUndErbrechtDouble, RechtsschutzImFamilienUndErbrechtJNT);
        /// <summary>
        /// "RS für Opfer von Gewalttaten" appears twice: here with the "Privat und Vertrags RS"
        /// suffix and again with the Miet suffix. Each copy has its own slots.
        /// </summary>
        public string RSFuerOpferVonGewalttatenPrivatUndVertragsRSBeschreibung { get; } = "RS für Opfer von Gewalttaten Privat und Vertrags RS";
        public string RSFuerOpferVonGewalttatenPrivatUndVertragsRSString { get; set; }
        public double? RSFuerOpferVonGewalttatenPrivatUndVertragsRSDouble { get; set; }
        public eJaNeinTeilweise RSFuerOpferVonGewalttatenPrivatUndVertragsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) RSFuerOpferVonGewalttatenPrivatUndVertragsRSZeile => (RSFuerOpferVonGewalttatenPrivatUndVertragsRSBeschreibung, RSFuerOpferVonGewalttatenPrivatUndVertragsRSString, RSFuerOpferVonGewalttatenPrivatUndVertragsRSDouble, RSFuerOpferVonGewalttatenPrivatUndVertragsRSJNT);
        /// <summary>
        /// The label contains a comma between "Betreuungs-Rechtsschutz" and "Vorsorgeverfügungen".
        /// The name drops both the comma and the hyphen and writes "Vorsorgeverfuegungen".
        /// </summary>
        public string BetreuungsRechtsschutzVorsorgeverfuegungenBeschreibung { get; } = "Betreuungs-Rechtsschutz, Vorsorgeverfügungen";
        public string BetreuungsRechtsschutzVorsorgeverfuegungenString { get; set; }
        public double? BetreuungsRechtsschutzVorsorgeverfuegungenDouble { get; set; }
        public eJaNeinTeilweise BetreuungsRechtsschutzVorsorgeverfuegungenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) BetreuungsRechtsschutzVorsorgeverfuegungenZeile => (BetreuungsRechtsschutzVorsorgeverfuegungenBeschreibung, BetreuungsRechtsschutzVorsorgeverfuegungenString, BetreuungsRechtsschutzVorsorgeverfuegungenDouble, BetreuungsRechtsschutzVorsorgeverfuegungenJNT);
        /// <summary>
        /// The label keeps the letters "RS" and says "für private Nutzung", which the name writes
        /// as "FuerPrivateNutzung". As with every row, the JNT slot reports the default of
        /// eJaNeinTeilweise until set.
        /// </summary>
        public string InternetRSFuerPrivateNutzungBeschreibung { get; } = "Internet RS für private Nutzung";
        public string InternetRSFuerPrivateNutzungString { get; set; }
        public double? InternetRSFuerPrivateNutzungDouble { get; set; }
        public eJaNeinTeilweise InternetRSFuerPrivateNutzungJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) InternetRSFuerPrivateNutzungZeile => (InternetRSFuerPrivateNutzungBeschreibung, InternetRSFuerPrivateNutzungString, InternetRSFuerPrivateNutzungDouble, InternetRSFuerPrivateNutzungJNT);
        /// <summary>
        /// The label is "Fußgänger-RS" with "ß" and "ä", and the name spells "FussgaengerRS". This
        /// is one of the shortest labels, yet it differs from its name in three characters plus the
        /// hyphen.
        /// </summary>
        public string FussgaengerRSBeschreibung { get; } = "Fußgänger-RS";
        public string FussgaengerRSString { get; set; }
        public double? FussgaengerRSDouble { get; set; }
        public eJaNeinTeilweise FussgaengerRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) FussgaengerRSZeile => (FussgaengerRSBeschreibung, FussgaengerRSString, FussgaengerRSDouble, FussgaengerRSJNT);
        /// <summary>
        /// The second Wartezeit row. Its label spells "Berufs-Rechtsschutz" with a hyphen, unlike
        /// "Wartezeit Verkehrs Rechtsschutz" further down, which has a space.
        /// </summary>
        public string WartezeitBerufsRechtsschutzBeschreibung { get; } = "Wartezeit Berufs-Rechtsschutz";
        public string WartezeitBerufsRechtsschutzString { get; set; }
        public double? WartezeitBerufsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise WartezeitBerufsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) WartezeitBerufsRechtsschutzZeile => (WartezeitBerufsRechtsschutzBeschreibung, WartezeitBerufsRechtsschutzString, WartezeitBerufsRechtsschutzDouble, WartezeitBerufsRechtsschutzJNT);
        /// <summary>
        /// The label "Arbeits-Rechtsschutz" is a broader wording than the next two rows, but the
        /// class stores all three independently and derives none from another.
        /// </summary>
        public string ArbeitsRechtsschutzBeschreibung { get; } = "Arbeits-Rechtsschutz";
        public string ArbeitsRechtsschutzString { get; set; }
        public double? ArbeitsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise ArbeitsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) ArbeitsRechtsschutzZeile => (ArbeitsRechtsschutzBeschreibung, ArbeitsRechtsschutzString, ArbeitsRechtsschutzDouble, ArbeitsRechtsschutzJNT);
        /// <summary>
        /// The label has "Kündigung", and the name "Kuendigung". Example: setting only
        /// ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallDouble = 1 leaves
        /// ArbeitsRechtsschutzZeile entirely unchanged.
        /// </summary>
        public string ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallBeschreibung { get; } = "Arbeits-RS bei angedrohter Kündigung mit Versicherungsfall";
        public string ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallString { get; set; }
        public double? ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallDouble { get; set; }
        public eJaNeinTeilweise ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallZeile => (ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallBeschreibung, ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallString, ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallDouble, ArbeitsRSBeiAngedrohterKuendigungMitVersicherungsfallJNT);
        /// <summary>
        /// The label "RS für Aufhebungsverträge" becomes the name RSFuerAufhebungsvertraege. Like
        /// every row, it starts with its label only and null or default values in its slots.
        /// </summary>
        public string RSFuerAufhebungsvertraegeBeschreibung { get; } = "RS für Aufhebungsverträge";
        public string RSFuerAufhebungsvertraegeString { get; set; }
        public double? RSFuerAufhebungsvertraegeDouble { get; set; }
        public eJaNeinTeilweise RSFuerAufhebungsvertraegeJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) RSFuerAufhebungsvertraegeZeile => (RSFuerAufhebungsvertraegeBeschreibung, RSFuerAufhebungsvertraegeString, RSFuerAufhebungsvertraegeDouble, RSFuerAufhebungsvertraegeJNT);
        /// <summary>
        /// This Wartezeit label uses a plain space in "Verkehrs Rechtsschutz". Other Verkehrs
        /// labels below use "Verkehrs-Rechtsschutz" or "Verkehrsrechtsschutz", so the suffix is not
        /// spelled consistently across the section.
        /// </summary>
        public string WartezeitVerkehrsRechtsschutzBeschreibung { get; } = "Wartezeit Verkehrs Rechtsschutz";
        public string WartezeitVerkehrsRechtsschutzString { get; set; }
        public double? WartezeitVerkehrsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise WartezeitVerkehrsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) WartezeitVerkehrsRechtsschutzZeile => (WartezeitVerkehrsRechtsschutzBeschreibung, WartezeitVerkehrsRechtsschutzString, WartezeitVerkehrsRechtsschutzDouble, WartezeitVerkehrsRechtsschutzJNT);
        /// <summary>
        /// A short label equal to its name split into words. VersicherteFahrzeugeDouble, like every
        /// Double slot, accepts any double value.
        /// </summary>
        public string VersicherteFahrzeugeBeschreibung { get; } = "Versicherte Fahrzeuge";
        public string VersicherteFahrzeugeString { get; set; }
        public double? VersicherteFahrzeugeDouble { get; set; }
        public eJaNeinTeilweise VersicherteFahrzeugeJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VersicherteFahrzeugeZeile => (VersicherteFahrzeugeBeschreibung, VersicherteFahrzeugeString, VersicherteFahrzeugeDouble, VersicherteFahrzeugeJNT);
        /// <summary>
        /// The label has "volljähriger", the name "Volljaehriger". This row shares no storage with
        /// KinderVolljaehrigUndUnverheiratet... above.
        /// </summary>
        public string FahrzeugeVolljaehrigerKinderBeschreibung { get; } = "Fahrzeuge volljähriger Kinder";
        public string FahrzeugeVolljaehrigerKinderString { get; set; }
        public double? FahrzeugeVolljaehrigerKinderDouble { get; set; }
        public eJaNeinTeilweise FahrzeugeVolljaehrigerKinderJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) FahrzeugeVolljaehrigerKinderZeile => (FahrzeugeVolljaehrigerKinderBeschreibung, FahrzeugeVolljaehrigerKinderString, FahrzeugeVolljaehrigerKinderDouble, FahrzeugeVolljaehrigerKinderJNT);
        /// <summary>
        /// The label ends "Verkehrs-Rechtsschutz", with a hyphen. Paired with
        /// OrdnungswidrigkeitenPrivatUndVertragsRechtsschutz and
        /// OrdnungswidrigkeitenMietUndWohnungsRechtsschutz, it forms one of three similar rows that
        /// never share values.
        /// </summary>
        public string OrdnungswidrigkeitenVerkehrsRechtsschutzBeschreibung { get; } = "Ordnungswidrigkeiten Verkehrs-Rechtsschutz";
        public string OrdnungswidrigkeitenVerkehrsRechtsschutzString { get; set; }
        public double? OrdnungswidrigkeitenVerkehrsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise OrdnungswidrigkeitenVerkehrsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) OrdnungswidrigkeitenVerkehrsRechtsschutzZeile => (OrdnungswidrigkeitenVerkehrsRechtsschutzBeschreibung, OrdnungswidrigkeitenVerkehrsRechtsschutzString, OrdnungswidrigkeitenVerkehrsRechtsschutzDouble, OrdnungswidrigkeitenVerkehrsRechtsschutzJNT);
        /// <summary>
        /// The hyphenated "Verkehrs-Rechtsschutz" suffix again. Example:
        /// SchadenersatzVerkehrsRechtsschutzZeile and
        /// SchadenersatzPrivatUndVertragsRechtsschutzZeile return different tuples unless the same
        /// values are assigned to both rows.
        /// </summary>
        public string SchadenersatzVerkehrsRechtsschutzBeschreibung { get; } = "Schadenersatz Verkehrs-Rechtsschutz";
        public string SchadenersatzVerkehrsRechtsschutzString { get; set; }
        public double? SchadenersatzVerkehrsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise SchadenersatzVerkehrsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SchadenersatzVerkehrsRechtsschutzZeile => (SchadenersatzVerkehrsRechtsschutzBeschreibung, SchadenersatzVerkehrsRechtsschutzString, SchadenersatzVerkehrsRechtsschutzDouble, SchadenersatzVerkehrsRechtsschutzJNT);
        /// <summary>
        /// The label reads "Rechtsschutz im Vertrags- und Sachrecht Verkehrs-Rechtsschutz", so
        /// "Rechtsschutz" appears twice in one label. The literal is kept exactly as written.
        /// </summary>
        public string RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzBeschreibung { get; } = "Rechtsschutz im Vertrags- und Sachrecht Verkehrs-Rechtsschutz";
        public string RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzString { get; set; }
        public double? RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzZeile => (RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzBeschreibung, RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzString, RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzDouble, RechtsschutzImVertragsUndSachrechtVerkehrsRechtsschutzJNT);
        /// <summary>
        /// The label is just "Straf-Rechtsschutz", without any section suffix, and it sits among
        /// the Verkehrs rows. It is still a distinct row from StrafRechtsschutzPrivatUndVertragsRS
        /// and StrafRechtsschutzMietUndWohnungsrechtsschutz.
        /// </summary>
        public string StrafRechtsschutzBeschreibung { get; } = "Straf-Rechtsschutz";
        public string StrafRechtsschutzString { get; set; }
        public double? StrafRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise StrafRechtsschutzJNT { get; set; }

        /// <summary>
        /// The shortest of the three Straf-Rechtsschutz tuples: Beschreibung is
        /// "Straf-Rechtsschutz", and Wert1 to Wert3 come only from the three StrafRechtsschutz
        /// slots declared just above.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) StrafRechtsschutzZeile => (StrafRechtsschutzBeschreibung, StrafRechtsschutzString, StrafRechtsschutzDouble, StrafRechtsschutzJNT);
        /// <summary>
        /// The label has "außergerichtlich" with "ß", and the name "Aussergerichtlich". This row
        /// has no section suffix, unlike the "vor Gerichten" rows around it.
        /// </summary>
        public string SteuerRechtsschutzAussergerichtlichBeschreibung { get; } = "Steuer-Rechtsschutz außergerichtlich";
        public string SteuerRechtsschutzAussergerichtlichString { get; set; }
        public double? SteuerRechtsschutzAussergerichtlichDouble { get; set; }
        public eJaNeinTeilweise SteuerRechtsschutzAussergerichtlichJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SteuerRechtsschutzAussergerichtlichZeile => (SteuerRechtsschutzAussergerichtlichBeschreibung, SteuerRechtsschutzAussergerichtlichString, SteuerRechtsschutzAussergerichtlichDouble, SteuerRechtsschutzAussergerichtlichJNT);
        /// <summary>
        /// The label ends in "Verkehrsrechtsschutz" written as one word, a different spelling from
        /// "Verkehrs-Rechtsschutz" a few rows up. Matching on either spelling alone misses part of
        /// the section.
        /// </summary>
        public string SteuerRechtsschutzVorGerichtenVerkehrsrechtsschutzBeschreibung { get; } = "Steuer-Rechtsschutz vor Gerichten Verkehrsrechtsschutz";
        public string SteuerRechtsschutzVorGerichtenVerkehrsrechtsschutzString { get; set; }
        public double? SteuerRechtsschutzVorGerichtenVerkehrsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise SteuerRechtsschutzVorGerichtenVerkehrsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SteuerRechtsschutzVorGerichtenVerkehrsrechtsschutzZeile => (SteuerRechtsschutzVorGerichtenVerkehrsrechtsschutzBeschreibung, SteuerRechtsschutzVorGerichtenVerkehrsrechtsschutzString, SteuerRechtsschutzVorGerichtenVerkehrsrechtsschutzDouble, SteuerRechtsschutzVorGerichtenVerkehrsrechtsschutzJNT);
        /// <summary>
        /// This is the Widerspruchsverfahren variant with the one-word "Verkehrsrechtsschutz"
        /// suffix. Its label and the matching "Privat und Vertrags RS" label differ only after
        /// "Widerspruchsverfahren".
        /// </summary>
        public string VerwaltungsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzBeschreibung { get; } = "Verwaltungs-Rechtsschutz für Widerspruchsverfahren Verkehrsrechtsschutz";
        public string VerwaltungsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzString { get; set; }
        public double? VerwaltungsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise VerwaltungsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VerwaltungsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzZeile => (VerwaltungsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzBeschreibung, VerwaltungsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzString, VerwaltungsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzDouble, VerwaltungsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzJNT);
        /// <summary>
        /// This label switches back to "Verkehrs-Rechtsschutz" with a hyphen. The name keeps
        /// "Verkehrs" and "Rechtsschutz" as separate capitalised words, so the name's casing
        /// follows the label.
        /// </summary>
        public string VerwaltungsRechtsschutzGerichtlichVerkehrsRechtsschutzBeschreibung { get; } = "Verwaltungs-Rechtsschutz gerichtlich Verkehrs-Rechtsschutz";
        public string VerwaltungsRechtsschutzGerichtlichVerkehrsRechtsschutzString { get; set; }
        public double? VerwaltungsRechtsschutzGerichtlichVerkehrsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise VerwaltungsRechtsschutzGerichtlichVerkehrsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VerwaltungsRechtsschutzGerichtlichVerkehrsRechtsschutzZeile => (VerwaltungsRechtsschutzGerichtlichVerkehrsRechtsschutzBeschreibung, VerwaltungsRechtsschutzGerichtlichVerkehrsRechtsschutzString, VerwaltungsRechtsschutzGerichtlichVerkehrsRechtsschutzDouble, VerwaltungsRechtsschutzGerichtlichVerkehrsRechtsschutzJNT);
        /// <summary>
        /// The social-court Widerspruchsverfahren row with the one-word "Verkehrsrechtsschutz"
        /// suffix. It is stored separately from its "Privat und Vertrags RS" and Miet counterparts.
        /// </summary>
        public string SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzBeschreibung { get; } = "Sozialgerichts-Rechtsschutz für Widerspruchsverfahren Verkehrsrechtsschutz";
        public string SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzString { get; set; }
        public double? SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzZeile => (SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzBeschreibung, SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzString, SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzDouble, SozialgerichtsRechtsschutzFuerWiderspruchsverfahrenVerkehrsrechtsschutzJNT);
        /// <summary>
        /// The court-stage counterpart of the row above. As everywhere, its three slots are public
        /// setters with no validation, so any caller can overwrite them at any time.
        /// </summary>
        public string SozialgerichtsRechtsschutzGerichtlichVerkehrsrechtsschutzBeschreibung { get; } = "Sozialgerichts-Rechtsschutz gerichtlich Verkehrsrechtsschutz";
        public string SozialgerichtsRechtsschutzGerichtlichVerkehrsrechtsschutzString { get; set; }
        public double? SozialgerichtsRechtsschutzGerichtlichVerkehrsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise SozialgerichtsRechtsschutzGerichtlichVerkehrsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SozialgerichtsRechtsschutzGerichtlichVerkehrsrechtsschutzZeile => (SozialgerichtsRechtsschutzGerichtlichVerkehrsrechtsschutzBeschreibung, SozialgerichtsRechtsschutzGerichtlichVerkehrsrechtsschutzString, SozialgerichtsRechtsschutzGerichtlichVerkehrsrechtsschutzDouble, SozialgerichtsRechtsschutzGerichtlichVerkehrsrechtsschutzJNT);
        /// <summary>
        /// Same spelling as the earlier Disziplinar row ("Disziplinar-und Standes-Rechtsschutz"),
        /// here with the one-word "Verkehrsrechtsschutz" suffix. The name keeps the lowercase
        /// "und".
        /// </summary>
        public string DisziplinarundStandesRechtsschutzVerkehrsrechtsschutzBeschreibung { get; } = "Disziplinar-und Standes-Rechtsschutz Verkehrsrechtsschutz";
        public string DisziplinarundStandesRechtsschutzVerkehrsrechtsschutzString { get; set; }
        public double? DisziplinarundStandesRechtsschutzVerkehrsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise DisziplinarundStandesRechtsschutzVerkehrsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) DisziplinarundStandesRechtsschutzVerkehrsrechtsschutzZeile => (DisziplinarundStandesRechtsschutzVerkehrsrechtsschutzBeschreibung, DisziplinarundStandesRechtsschutzVerkehrsrechtsschutzString, DisziplinarundStandesRechtsschutzVerkehrsrechtsschutzDouble, DisziplinarundStandesRechtsschutzVerkehrsrechtsschutzJNT);
        /// <summary>
        /// The label spells "Verstoss" with "ss", like the name, and reads "Halte- und
        /// Parkvorschriften" with a hyphen that the name drops.
        /// </summary>
        public string VerstossGegenHalteUndParkvorschriftenBeschreibung { get; } = "Verstoss gegen Halte- und Parkvorschriften";
        public string VerstossGegenHalteUndParkvorschriftenString { get; set; }
        public double? VerstossGegenHalteUndParkvorschriftenDouble { get; set; }
        public eJaNeinTeilweise VerstossGegenHalteUndParkvorschriftenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VerstossGegenHalteUndParkvorschriftenZeile => (VerstossGegenHalteUndParkvorschriftenBeschreibung, VerstossGegenHalteUndParkvorschriftenString, VerstossGegenHalteUndParkvorschriftenDouble, VerstossGegenHalteUndParkvorschriftenJNT);
        /// <summary>
        /// The label includes parentheses, commas, "usw." and the umlauts in "vorsätzlicher" and
        /// "Nötigung". The name removes all punctuation and writes "Vorsaetzlicher", "Noetigung"
        /// and "Usw", so it is the longest and least readable identifier in the class.
        /// </summary>
        public string VersicherungsschutzBeiVerurteilungWegenVorsaetzlicherStraftatenImVerkehrsbereichTrunkenheitsfahrtUnfallfluchtNoetigungUswBeschreibung { get; } = "Versicherungsschutz bei Verurteilung wegen vorsätzlicher Straftaten im Verkehrsbereich (Trunkenheitsfahrt, Unfallflucht, Nötigung usw.)";
        public string VersicherungsschutzBeiVerurteilungWegenVorsaetzlicherStraftatenImVerkehrsbereichTrunkenheitsfahrtUnfallfluchtNoetigungUswString { get; set; }
        public double? VersicherungsschutzBeiVerurteilungWegenVorsaetzlicherStraftatenImVerkehrsbereichTrunkenheitsfahrtUnfallfluchtNoetigungUswDouble { get; set; }
        public eJaNeinTeilweise VersicherungsschutzBeiVerurteilungWegenVorsaetzlicherStraftatenImVerkehrsbereichTrunkenheitsfahrtUnfallfluchtNoetigungUswJNT { get; set; }

        /// <summary>
        /// Even with so long a name, the getter does the same thing as every other row: it returns
        /// (label, String slot, Double slot, JNT slot) as stored at the moment of the call.
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VersicherungsschutzBeiVerurteilungWegenVorsaetzlicherStraftatenImVerkehrsbereichTrunkenheitsfahrtUnfallfluchtNoetigungUswZeile => (VersicherungsschutzBeiVerurteilungWegenVorsaetzlicherStraftatenImVerkehrsbereichTrunkenheitsfahrtUnfallfluchtNoetigungUswBeschreibung, VersicherungsschutzBeiVerurteilungWegenVorsaetzlicherStraftatenImVerkehrsbereichTrunkenheitsfahrtUnfallfluchtNoetigungUswString, VersicherungsschutzBeiVerurteilungWegenVorsaetzlicherStraftatenImVerkehrsbereichTrunkenheitsfahrtUnfallfluchtNoetigungUswDouble, VersicherungsschutzBeiVerurteilungWegenVorsaetzlicherStraftatenImVerkehrsbereichTrunkenheitsfahrtUnfallfluchtNoetigungUswJNT);
        /// <summary>
        /// This Wartezeit label writes "Miet und Wohnungsrechtsschutz" with no hyphen, while the
        /// following Miet rows use "Miet- und Wohnungs-Rechtsschutz" or "Miet- und
        /// Wohnungsrechtsschutz".
        /// </summary>
        public string WartezeitMietUndWohnungsrechtsschutzBeschreibung { get; } = "Wartezeit Miet und Wohnungsrechtsschutz";
        public string WartezeitMietUndWohnungsrechtsschutzString { get; set; }
        public double? WartezeitMietUndWohnungsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise WartezeitMietUndWohnungsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) WartezeitMietUndWohnungsrechtsschutzZeile => (WartezeitMietUndWohnungsrechtsschutzBeschreibung, WartezeitMietUndWohnungsrechtsschutzString, WartezeitMietUndWohnungsrechtsschutzDouble, WartezeitMietUndWohnungsrechtsschutzJNT);
        /// <summary>
        /// The label has two commas and the umlauts in "Eigentümer" and "Pächter". The name drops
        /// the commas and spells "Eigentuemer" and "Paechter".
        /// </summary>
        public string RSAlsEigentuemerMieterOderPaechterEinerSelbstbewohntenWohnungEinerEigentumswohnungOderEinesEinfamilienhausesBeschreibung { get; } = "RS als Eigentümer, Mieter oder Pächter einer selbstbewohnten Wohnung, einer Eigentumswohnung oder eines Einfamilienhauses";
        public string RSAlsEigentuemerMieterOderPaechterEinerSelbstbewohntenWohnungEinerEigentumswohnungOderEinesEinfamilienhausesString { get; set; }
        public double? RSAlsEigentuemerMieterOderPaechterEinerSelbstbewohntenWohnungEinerEigentumswohnungOderEinesEinfamilienhausesDouble { get; set; }
        public eJaNeinTeilweise RSAlsEigentuemerMieterOderPaechterEinerSelbstbewohntenWohnungEinerEigentumswohnungOderEinesEinfamilienhausesJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) RSAlsEigentuemerMieterOderPaechterEinerSelbstbewohntenWohnungEinerEigentumswohnungOderEinesEinfamilienhausesZeile => (RSAlsEigentuemerMieterOderPaechterEinerSelbstbewohntenWohnungEinerEigentumswohnungOderEinesEinfamilienhausesBeschreibung, RSAlsEigentuemerMieterOderPaechterEinerSelbstbewohntenWohnungEinerEigentumswohnungOderEinesEinfamilienhausesString, RSAlsEigentuemerMieterOderPaechterEinerSelbstbewohntenWohnungEinerEigentumswohnungOderEinesEinfamilienhausesDouble, RSAlsEigentuemerMieterOderPaechterEinerSelbstbewohntenWohnungEinerEigentumswohnungOderEinesEinfamilienhausesJNT);
        /// <summary>
        /// This Inland row and the EU-Ausland row that follows are separate. Setting
        /// AlleSelbstbewohntenWohneinheitenImInlandJNT leaves the EU row's JNT slot at its default.
        /// </summary>
        public string AlleSelbstbewohntenWohneinheitenImInlandBeschreibung { get; } = "Alle selbstbewohnten Wohneinheiten im Inland";
        public string AlleSelbstbewohntenWohneinheitenImInlandString { get; set; }
        public double? AlleSelbstbewohntenWohneinheitenImInlandDouble { get; set; }
        public eJaNeinTeilweise AlleSelbstbewohntenWohneinheitenImInlandJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) AlleSelbstbewohntenWohneinheitenImInlandZeile => (AlleSelbstbewohntenWohneinheitenImInlandBeschreibung, AlleSelbstbewohntenWohneinheitenImInlandString, AlleSelbstbewohntenWohneinheitenImInlandDouble, AlleSelbstbewohntenWohneinheitenImInlandJNT);
        /// <summary>
        /// The label has "EU-Ausland" with a hyphen, and the name writes "EUAusland". The uppercase
        /// "EU" stays uppercase in the name.
        /// </summary>
        public string AlleSelbstbewohntenWohneinheitenImEUAuslandBeschreibung { get; } = "Alle selbstbewohnten Wohneinheiten im EU-Ausland";
        public string AlleSelbstbewohntenWohneinheitenImEUAuslandString { get; set; }
        public double? AlleSelbstbewohntenWohneinheitenImEUAuslandDouble { get; set; }
        public eJaNeinTeilweise AlleSelbstbewohntenWohneinheitenImEUAuslandJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) AlleSelbstbewohntenWohneinheitenImEUAuslandZeile => (AlleSelbstbewohntenWohneinheitenImEUAuslandBeschreibung, AlleSelbstbewohntenWohneinheitenImEUAuslandString, AlleSelbstbewohntenWohneinheitenImEUAuslandDouble, AlleSelbstbewohntenWohneinheitenImEUAuslandJNT);
        /// <summary>
        /// The label contains "Erschließungs-/ sonstige", with "ß", a slash and a space. The name
        /// compresses that to "ErschliessungsSonstige", and the label alone separates "einmalig"
        /// from "laufend".
        /// </summary>
        public string ErschliessungsSonstigeAnliegerabgabenEinmaligBeschreibung { get; } = "Erschließungs-/ sonstige Anliegerabgaben einmalig";
        public string ErschliessungsSonstigeAnliegerabgabenEinmaligString { get; set; }
        public double? ErschliessungsSonstigeAnliegerabgabenEinmaligDouble { get; set; }
        public eJaNeinTeilweise ErschliessungsSonstigeAnliegerabgabenEinmaligJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) ErschliessungsSonstigeAnliegerabgabenEinmaligZeile => (ErschliessungsSonstigeAnliegerabgabenEinmaligBeschreibung, ErschliessungsSonstigeAnliegerabgabenEinmaligString, ErschliessungsSonstigeAnliegerabgabenEinmaligDouble, ErschliessungsSonstigeAnliegerabgabenEinmaligJNT);
        /// <summary>
        /// Counterpart of the row above with "laufend" in place of "einmalig". The two rows share
        /// their whole name up to the last word but no storage.
        /// </summary>
        public string ErschliessungsSonstigeAnliegerabgabenLaufendBeschreibung { get; } = "Erschließungs-/ sonstige Anliegerabgaben laufend";
        public string ErschliessungsSonstigeAnliegerabgabenLaufendString { get; set; }
        public double? ErschliessungsSonstigeAnliegerabgabenLaufendDouble { get; set; }
        public eJaNeinTeilweise ErschliessungsSonstigeAnliegerabgabenLaufendJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) ErschliessungsSonstigeAnliegerabgabenLaufendZeile => (ErschliessungsSonstigeAnliegerabgabenLaufendBeschreibung, ErschliessungsSonstigeAnliegerabgabenLaufendString, ErschliessungsSonstigeAnliegerabgabenLaufendDouble, ErschliessungsSonstigeAnliegerabgabenLaufendJNT);
        /// <summary>
        /// This label uses the hyphenated suffix "Miet- und Wohnungs-Rechtsschutz", which the name
        /// renders as "MietUndWohnungsRechtsschutz" with a capital R.
        /// </summary>
        public string OrdnungswidrigkeitenMietUndWohnungsRechtsschutzBeschreibung { get; } = "Ordnungswidrigkeiten Miet- und Wohnungs-Rechtsschutz";
        public string OrdnungswidrigkeitenMietUndWohnungsRechtsschutzString { get; set; }
        public double? OrdnungswidrigkeitenMietUndWohnungsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise OrdnungswidrigkeitenMietUndWohnungsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) OrdnungswidrigkeitenMietUndWohnungsRechtsschutzZeile => (OrdnungswidrigkeitenMietUndWohnungsRechtsschutzBeschreibung, OrdnungswidrigkeitenMietUndWohnungsRechtsschutzString, OrdnungswidrigkeitenMietUndWohnungsRechtsschutzDouble, OrdnungswidrigkeitenMietUndWohnungsRechtsschutzJNT);
        /// <summary>
        /// Same hyphenated suffix as the row above. Example:
        /// SchadenersatzMietUndWohnungsRechtsschutzDouble = 3 changes only this row's Wert2, not
        /// the Schadenersatz rows of the other sections.
        /// </summary>
        public string SchadenersatzMietUndWohnungsRechtsschutzBeschreibung { get; } = "Schadenersatz Miet- und Wohnungs-Rechtsschutz";
        public string SchadenersatzMietUndWohnungsRechtsschutzString { get; set; }
        public double? SchadenersatzMietUndWohnungsRechtsschutzDouble { get; set; }
        public eJaNeinTeilweise SchadenersatzMietUndWohnungsRechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SchadenersatzMietUndWohnungsRechtsschutzZeile => (SchadenersatzMietUndWohnungsRechtsschutzBeschreibung, SchadenersatzMietUndWohnungsRechtsschutzString, SchadenersatzMietUndWohnungsRechtsschutzDouble, SchadenersatzMietUndWohnungsRechtsschutzJNT);
        /// <summary>
        /// From here on the Miet rows use "Miet- und Wohnungsrechtsschutz", with
        /// "Wohnungsrechtsschutz" as one word. The names follow that with a lowercase
        /// "rechtsschutz".
        /// </summary>
        public string RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzBeschreibung { get; } = "Rechtsschutz im Vertrags- und Sachrecht Miet- und Wohnungsrechtsschutz";
        public string RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzString { get; set; }
        public double? RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzZeile => (RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzBeschreibung, RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzString, RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzDouble, RechtsschutzImVertragsUndSachrechtMietUndWohnungsrechtsschutzJNT);
        /// <summary>
        /// The third Straf-Rechtsschutz row, with the Miet suffix. As with its two counterparts,
        /// its tuple is built only from its own slots.
        /// </summary>
        public string StrafRechtsschutzMietUndWohnungsrechtsschutzBeschreibung { get; } = "Straf-Rechtsschutz Miet- und Wohnungsrechtsschutz";
        public string StrafRechtsschutzMietUndWohnungsrechtsschutzString { get; set; }
        public double? StrafRechtsschutzMietUndWohnungsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise StrafRechtsschutzMietUndWohnungsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) StrafRechtsschutzMietUndWohnungsrechtsschutzZeile => (StrafRechtsschutzMietUndWohnungsrechtsschutzBeschreibung, StrafRechtsschutzMietUndWohnungsrechtsschutzString, StrafRechtsschutzMietUndWohnungsrechtsschutzDouble, StrafRechtsschutzMietUndWohnungsrechtsschutzJNT);
        /// <summary>
        /// The Miet variant of the "vor Gerichten" tax row. Its label differs from the "Privat und
        /// Vertrags RS" and Verkehrs variants only in the suffix.
        /// </summary>
        public string SteuerRechtsschutzVorGerichtenMietUndWohnungsrechtsschutzBeschreibung { get; } = "Steuer-Rechtsschutz vor Gerichten Miet- und Wohnungsrechtsschutz";
        public string SteuerRechtsschutzVorGerichtenMietUndWohnungsrechtsschutzString { get; set; }
        public double? SteuerRechtsschutzVorGerichtenMietUndWohnungsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise SteuerRechtsschutzVorGerichtenMietUndWohnungsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SteuerRechtsschutzVorGerichtenMietUndWohnungsrechtsschutzZeile => (SteuerRechtsschutzVorGerichtenMietUndWohnungsrechtsschutzBeschreibung, SteuerRechtsschutzVorGerichtenMietUndWohnungsrechtsschutzString, SteuerRechtsschutzVorGerichtenMietUndWohnungsrechtsschutzDouble, SteuerRechtsschutzVorGerichtenMietUndWohnungsrechtsschutzJNT);
        /// <summary>
        /// The Miet variant of the administrative Widerspruchsverfahren row. The Miet section has
        /// no Sozialgerichts or Disziplinar rows, unlike the other two sections.
        /// </summary>
        public string VerwaltungsRechtsschutzFuerWiderspruchsverfahrenMietUndWohnungsrechtsschutzBeschreibung { get; } = "Verwaltungs-Rechtsschutz für Widerspruchsverfahren Miet- und Wohnungsrechtsschutz";
        public string VerwaltungsRechtsschutzFuerWiderspruchsverfahrenMietUndWohnungsrechtsschutzString { get; set; }
        public double? VerwaltungsRechtsschutzFuerWiderspruchsverfahrenMietUndWohnungsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise VerwaltungsRechtsschutzFuerWiderspruchsverfahrenMietUndWohnungsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VerwaltungsRechtsschutzFuerWiderspruchsverfahrenMietUndWohnungsrechtsschutzZeile => (VerwaltungsRechtsschutzFuerWiderspruchsverfahrenMietUndWohnungsrechtsschutzBeschreibung, VerwaltungsRechtsschutzFuerWiderspruchsverfahrenMietUndWohnungsrechtsschutzString, VerwaltungsRechtsschutzFuerWiderspruchsverfahrenMietUndWohnungsrechtsschutzDouble, VerwaltungsRechtsschutzFuerWiderspruchsverfahrenMietUndWohnungsrechtsschutzJNT);
        /// <summary>
        /// The court-stage counterpart of the row above. Like every row, it exposes its values
        /// through one tuple getter and no other method.
        /// </summary>
        public string VerwaltungsRechtsschutzGerichtlichMietUndWohnungsrechtsschutzBeschreibung { get; } = "Verwaltungs-Rechtsschutz gerichtlich Miet- und Wohnungsrechtsschutz";
        public string VerwaltungsRechtsschutzGerichtlichMietUndWohnungsrechtsschutzString { get; set; }
        public double? VerwaltungsRechtsschutzGerichtlichMietUndWohnungsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise VerwaltungsRechtsschutzGerichtlichMietUndWohnungsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VerwaltungsRechtsschutzGerichtlichMietUndWohnungsrechtsschutzZeile => (VerwaltungsRechtsschutzGerichtlichMietUndWohnungsrechtsschutzBeschreibung, VerwaltungsRechtsschutzGerichtlichMietUndWohnungsrechtsschutzString, VerwaltungsRechtsschutzGerichtlichMietUndWohnungsrechtsschutzDouble, VerwaltungsRechtsschutzGerichtlichMietUndWohnungsrechtsschutzJNT);
        /// <summary>
        /// The second "RS für Opfer von Gewalttaten" row, with the Miet suffix. It holds values
        /// independently of RSFuerOpferVonGewalttatenPrivatUndVertragsRS.
        /// </summary>
        public string RSFuerOpferVonGewalttatenMietUndWohnungsrechtsschutzBeschreibung { get; } = "RS für Opfer von Gewalttaten Miet- und Wohnungsrechtsschutz";
        public string RSFuerOpferVonGewalttatenMietUndWohnungsrechtsschutzString { get; set; }
        public double? RSFuerOpferVonGewalttatenMietUndWohnungsrechtsschutzDouble { get; set; }
        public eJaNeinTeilweise RSFuerOpferVonGewalttatenMietUndWohnungsrechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) RSFuerOpferVonGewalttatenMietUndWohnungsrechtsschutzZeile => (RSFuerOpferVonGewalttatenMietUndWohnungsrechtsschutzBeschreibung, RSFuerOpferVonGewalttatenMietUndWohnungsrechtsschutzString, RSFuerOpferVonGewalttatenMietUndWohnungsrechtsschutzDouble, RSFuerOpferVonGewalttatenMietUndWohnungsrechtsschutzJNT);
        /// <summary>
        /// The label extends "Freie Rechtsanwaltswahl" with "in Höhe der gesetzlichen Vergütung".
        /// The name spells "Hoehe" and "Verguetung", and the row is independent of
        /// FreieRechtsanwaltswahl near the top.
        /// </summary>
        public string FreieRechtsanwaltswahlInHoeheDerGesetzlichenVerguetungBeschreibung { get; } = "Freie Rechtsanwaltswahl in Höhe der gesetzlichen Vergütung";
        public string FreieRechtsanwaltswahlInHoeheDerGesetzlichenVerguetungString { get; set; }
        public double? FreieRechtsanwaltswahlInHoeheDerGesetzlichenVerguetungDouble { get; set; }
        public eJaNeinTeilweise FreieRechtsanwaltswahlInHoeheDerGesetzlichenVerguetungJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) FreieRechtsanwaltswahlInHoeheDerGesetzlichenVerguetungZeile => (FreieRechtsanwaltswahlInHoeheDerGesetzlichenVerguetungBeschreibung, FreieRechtsanwaltswahlInHoeheDerGesetzlichenVerguetungString, FreieRechtsanwaltswahlInHoeheDerGesetzlichenVerguetungDouble, FreieRechtsanwaltswahlInHoeheDerGesetzlichenVerguetungJNT);
        /// <summary>
        /// A one-word label equal to the name prefix. The three slots start unset, and
        /// KorrespondenzanwaltZeile reports exactly what has been assigned since.
        /// </summary>
        public string KorrespondenzanwaltBeschreibung { get; } = "Korrespondenzanwalt";
        public string KorrespondenzanwaltString { get; set; }
        public double? KorrespondenzanwaltDouble { get; set; }
        public eJaNeinTeilweise KorrespondenzanwaltJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) KorrespondenzanwaltZeile => (KorrespondenzanwaltBeschreibung, KorrespondenzanwaltString, KorrespondenzanwaltDouble, KorrespondenzanwaltJNT);
        /// <summary>
        /// This Reisekosten row pairs with the next one, and the last word of the label tells them
        /// apart. The label has "deutschen" in lowercase, while the name writes "Deutschen".
        /// </summary>
        public string ReisekostenZumDeutschenGerichtBeschreibung { get; } = "Reisekosten zum deutschen Gericht";
        public string ReisekostenZumDeutschenGerichtString { get; set; }
        public double? ReisekostenZumDeutschenGerichtDouble { get; set; }
        public eJaNeinTeilweise ReisekostenZumDeutschenGerichtJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) ReisekostenZumDeutschenGerichtZeile => (ReisekostenZumDeutschenGerichtBeschreibung, ReisekostenZumDeutschenGerichtString, ReisekostenZumDeutschenGerichtDouble, ReisekostenZumDeutschenGerichtJNT);
        /// <summary>
        /// The label has "ausländischen", and the name "Auslaendischen". Values here are
        /// independent of ReisekostenZumDeutschenGericht.
        /// </summary>
        public string ReisekostenZumAuslaendischenGerichtBeschreibung { get; } = "Reisekosten zum ausländischen Gericht";
        public string ReisekostenZumAuslaendischenGerichtString { get; set; }
        public double? ReisekostenZumAuslaendischenGerichtDouble { get; set; }
        public eJaNeinTeilweise ReisekostenZumAuslaendischenGerichtJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) ReisekostenZumAuslaendischenGerichtZeile => (ReisekostenZumAuslaendischenGerichtBeschreibung, ReisekostenZumAuslaendischenGerichtString, ReisekostenZumAuslaendischenGerichtDouble, ReisekostenZumAuslaendischenGerichtJNT);
        /// <summary>
        /// The label "Kosten der Gegenseite" matches the name split into words, with "der" in
        /// lowercase. All three slots accept null or any value.
        /// </summary>
        public string KostenDerGegenseiteBeschreibung { get; } = "Kosten der Gegenseite";
        public string KostenDerGegenseiteString { get; set; }
        public double? KostenDerGegenseiteDouble { get; set; }
        public eJaNeinTeilweise KostenDerGegenseiteJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) KostenDerGegenseiteZeile => (KostenDerGegenseiteBeschreibung, KostenDerGegenseiteString, KostenDerGegenseiteDouble, KostenDerGegenseiteJNT);
        /// <summary>
        /// The label has "Gebühren" and "Sachverständige", and the name "Gebuehren" and
        /// "Sachverstaendige". It is separate from the OeffentlichBestellteSachverstaendige row
        /// that follows.
        /// </summary>
        public string KostenUndGebuehrenFuerZeugenUndSachverstaendigeBeschreibung { get; } = "Kosten und Gebühren für Zeugen und Sachverständige";
        public string KostenUndGebuehrenFuerZeugenUndSachverstaendigeString { get; set; }
        public double? KostenUndGebuehrenFuerZeugenUndSachverstaendigeDouble { get; set; }
        public eJaNeinTeilweise KostenUndGebuehrenFuerZeugenUndSachverstaendigeJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) KostenUndGebuehrenFuerZeugenUndSachverstaendigeZeile => (KostenUndGebuehrenFuerZeugenUndSachverstaendigeBeschreibung, KostenUndGebuehrenFuerZeugenUndSachverstaendigeString, KostenUndGebuehrenFuerZeugenUndSachverstaendigeDouble, KostenUndGebuehrenFuerZeugenUndSachverstaendigeJNT);
        /// <summary>
        /// The label starts with "Öffentlich", a capital umlaut that the name writes as
        /// "Oeffentlich". An Ö at the start of a label is easy to miss when searching by name.
        /// </summary>
        public string OeffentlichBestellteSachverstaendigeBeschreibung { get; } = "Öffentlich bestellte Sachverständige";
        public string OeffentlichBestellteSachverstaendigeString { get; set; }
        public double? OeffentlichBestellteSachverstaendigeDouble { get; set; }
        public eJaNeinTeilweise OeffentlichBestellteSachverstaendigeJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) OeffentlichBestellteSachverstaendigeZeile => (OeffentlichBestellteSachverstaendigeBeschreibung, OeffentlichBestellteSachverstaendigeString, OeffentlichBestellteSachverstaendigeDouble, OeffentlichBestellteSachverstaendigeJNT);
        /// <summary>
        /// The label keeps the letters "SSR" unchanged. This Versicherungssumme row is separate
        /// from VersicherungssummeEuropaweitUndMittelmeeranliegerstaaten near the top; both can
        /// hold different numbers.
        /// </summary>
        public string VersicherungssummeSSRBeschreibung { get; } = "Versicherungssumme SSR";
        public string VersicherungssummeSSRString { get; set; }
        public double? VersicherungssummeSSRDouble { get; set; }
        public eJaNeinTeilweise VersicherungssummeSSRJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VersicherungssummeSSRZeile => (VersicherungssummeSSRBeschreibung, VersicherungssummeSSRString, VersicherungssummeSSRDouble, VersicherungssummeSSRJNT);
        /// <summary>
        /// A one-word label. Strafkaution and Kautionsdarlehen near the top share the substring
        /// "kaution" but no storage.
        /// </summary>
        public string StrafkautionBeschreibung { get; } = "Strafkaution";
        public string StrafkautionString { get; set; }
        public double? StrafkautionDouble { get; set; }
        public eJaNeinTeilweise StrafkautionJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) StrafkautionZeile => (StrafkautionBeschreibung, StrafkautionString, StrafkautionDouble, StrafkautionJNT);
        /// <summary>
        /// The label "Privater Bereich" matches the name split into words. Like the rows after it,
        /// this row has no section suffix in its label.
        /// </summary>
        public string PrivaterBereichBeschreibung { get; } = "Privater Bereich";
        public string PrivaterBereichString { get; set; }
        public double? PrivaterBereichDouble { get; set; }
        public eJaNeinTeilweise PrivaterBereichJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) PrivaterBereichZeile => (PrivaterBereichBeschreibung, PrivaterBereichString, PrivaterBereichDouble, PrivaterBereichJNT);
        /// <summary>
        /// The label "Berufsbereich als Arbeitnehmer" matches the name except for the lowercase
        /// "als". Setting any slot here affects only BerufsbereichAlsArbeitnehmerZeile.
        /// </summary>
        public string BerufsbereichAlsArbeitnehmerBeschreibung { get; } = "Berufsbereich als Arbeitnehmer";
        public string BerufsbereichAlsArbeitnehmerString { get; set; }
        public double? BerufsbereichAlsArbeitnehmerDouble { get; set; }
        public eJaNeinTeilweise BerufsbereichAlsArbeitnehmerJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) BerufsbereichAlsArbeitnehmerZeile => (BerufsbereichAlsArbeitnehmerBeschreibung, BerufsbereichAlsArbeitnehmerString, BerufsbereichAlsArbeitnehmerDouble, BerufsbereichAlsArbeitnehmerJNT);
        /// <summary>
        /// The label spells "Selbstständige", and the earlier row at the top of the class spells
        /// "Selbständige". The name here writes "Selbststaendige", so the two spellings persist in
        /// both labels and names.
        /// </summary>
        public string SSRFuerFreiberuflerUndSelbststaendigeOhneAbsicherungDerGewerblichenRisikenBeschreibung { get; } = "SSR für Freiberufler und Selbstständige ohne Absicherung der gewerblichen Risiken";
        public string SSRFuerFreiberuflerUndSelbststaendigeOhneAbsicherungDerGewerblichenRisikenString { get; set; }
        public double? SSRFuerFreiberuflerUndSelbststaendigeOhneAbsicherungDerGewerblichenRisikenDouble { get; set; }
        public eJaNeinTeilweise SSRFuerFreiberuflerUndSelbststaendigeOhneAbsicherungDerGewerblichenRisikenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) SSRFuerFreiberuflerUndSelbststaendigeOhneAbsicherungDerGewerblichenRisikenZeile => (SSRFuerFreiberuflerUndSelbststaendigeOhneAbsicherungDerGewerblichenRisikenBeschreibung, SSRFuerFreiberuflerUndSelbststaendigeOhneAbsicherungDerGewerblichenRisikenString, SSRFuerFreiberuflerUndSelbststaendigeOhneAbsicherungDerGewerblichenRisikenDouble, SSRFuerFreiberuflerUndSelbststaendigeOhneAbsicherungDerGewerblichenRisikenJNT);
        /// <summary>
        /// A one-word label. This row is independent of
        /// MitversicherungNebenberuflicherEhrenamtlicheTaetigkeiten, whose label also mentions
        /// ehrenamtliche work.
        /// </summary>
        public string EhrenamtBeschreibung { get; } = "Ehrenamt";
        public string EhrenamtString { get; set; }
        public double? EhrenamtDouble { get; set; }
        public eJaNeinTeilweise EhrenamtJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) EhrenamtZeile => (EhrenamtBeschreibung, EhrenamtString, EhrenamtDouble, EhrenamtJNT);
        /// <summary>
        /// The label "Verdeckte Ermittlungen" matches the name split into words. Nothing links this
        /// row to the Straf-Rechtsschutz rows.
        /// </summary>
        public string VerdeckteErmittlungenBeschreibung { get; } = "Verdeckte Ermittlungen";
        public string VerdeckteErmittlungenString { get; set; }
        public double? VerdeckteErmittlungenDouble { get; set; }
        public eJaNeinTeilweise VerdeckteErmittlungenJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) VerdeckteErmittlungenZeile => (VerdeckteErmittlungenBeschreibung, VerdeckteErmittlungenString, VerdeckteErmittlungenDouble, VerdeckteErmittlungenJNT);
        /// <summary>
        /// The second label that keeps "SSR" unchanged. Its three slots can carry free text, a
        /// number and a JNT value at once, and the tuple reports all three.
        /// </summary>
        public string BesonderheitSSRBeschreibung { get; } = "Besonderheit SSR";
        public string BesonderheitSSRString { get; set; }
        public double? BesonderheitSSRDouble { get; set; }
        public eJaNeinTeilweise BesonderheitSSRJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) BesonderheitSSRZeile => (BesonderheitSSRBeschreibung, BesonderheitSSRString, BesonderheitSSRDouble, BesonderheitSSRJNT);
        /// <summary>
        /// A one-word label. It is stored separately from RechtsschutzImFamilienUndErbrecht and
        /// UnterhaltsRS, so each of these rows must be filled on its own.
        /// </summary>
        public string EherechtsschutzBeschreibung { get; } = "Eherechtsschutz";
        public string EherechtsschutzString { get; set; }
        public double? EherechtsschutzDouble { get; set; }
        public eJaNeinTeilweise EherechtsschutzJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) EherechtsschutzZeile => (EherechtsschutzBeschreibung, EherechtsschutzString, EherechtsschutzDouble, EherechtsschutzJNT);
        /// <summary>
        /// The label "Unterhalts RS" has a space that the name drops. The tuple from
        /// UnterhaltsRSZeile carries that label with the space.
        /// </summary>
        public string UnterhaltsRSBeschreibung { get; } = "Unterhalts RS";
        public string UnterhaltsRSString { get; set; }
        public double? UnterhaltsRSDouble { get; set; }
        public eJaNeinTeilweise UnterhaltsRSJNT { get; set; }

        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) UnterhaltsRSZeile => (UnterhaltsRSBeschreibung, UnterhaltsRSString, UnterhaltsRSDouble, UnterhaltsRSJNT);
        /// <summary>
        /// Last row of the class. Its label is a full phrase, and the name removes the spaces. Its
        /// Zeile getter follows the same (Beschreibung, Wert1, Wert2, Wert3) order as every row
        /// above.
        /// </summary>
        public string BesondereLeistungenDieImVergleichNichtErfasstSindBeschreibung { get; } = "Besondere Leistungen die im Vergleich nicht erfasst sind";
        public string BesondereLeistungenDieImVergleichNichtErfasstSindString { get; set; }
        public double? BesondereLeistungenDieImVergleichNichtErfasstSindDouble { get; set; }
        public eJaNeinTeilweise BesondereLeistungenDieImVergleichNichtErfasstSindJNT { get; set; }

        /// <summary>
        /// Example: on a fresh instance, with no slot assigned, this returns ("Besondere Leistungen
        /// die im Vergleich nicht erfasst sind", null, null, default of eJaNeinTeilweise).
        /// </summary>
        public (string Beschreibung, string Wert1, double? Wert2, eJaNeinTeilweise Wert3) BesondereLeistungenDieImVergleichNichtErfasstSindZeile => (BesondereLeistungenDieImVergleichNichtErfasstSindBeschreibung, BesondereLeistungenDieImVergleichNichtErfasstSindString, BesondereLeistungenDieImVergleichNichtErfasstSindDouble, BesondereLeistungenDieImVergleichNichtErfasstSindJNT);
    }
}
