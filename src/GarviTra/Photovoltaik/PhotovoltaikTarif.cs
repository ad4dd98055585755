/*
 * Holds the data of one photovoltaic insurance tariff as a flat set of rows. Each row has a
 * free-text value, an optional number and an eJaNeinTeilweise rating, and callers set the three
 * separately. For each row, a fixed label and a computed tuple bundle the label with the three
 * current values, so one getter returns the whole row. Five heading strings name the blocks the
 * rows belong to: operator liability sums, tariff information, further benefits, insured perils
 * and insured costs. Nothing links the properties to each other; the class stores what callers
 * assign and rebuilds a row tuple on each read.
 */
using Finanzplaner.SharedEnums;

namespace GarviTra.Photovoltaik
{
    /// <summary>
    /// Derives from TarifBase and adds 41 rows, each with the same members: String, Double, JNT,
    /// Zeile and a Beschreibung label. Adding a row means adding all five. Each Zeile getter must
    /// name the members of its own row, or it returns another row's values without any error.
    /// </summary>
    public class PhotovoltaikTarif : TarifBase
    {
        /// <summary>
        /// Selbstbeteiligung im Schadenfall Betreiberhaftpflicht
        /// </summary>
        public string SelbstbeteiligungImSchadenfallBetreiberhaftpflichtString { get; set; }
        /// <summary>
        /// Numeric form of the liability deductible. It is nullable, so null means no number was
        /// stored, which is not the same as a deductible of 0. Nothing here derives it from the
        /// String property above: a caller that stores "150 €" as text must also set 150 here if
        /// the number is needed.
        /// </summary>
        public double? SelbstbeteiligungImSchadenfallBetreiberhaftpflichtDouble { get; set; }
        /// <summary>
        /// Not nullable, so an unassigned rating holds the enum's zero value rather than null.
        /// Every Zeile therefore carries some rating, even when callers never set one.
        /// </summary>
        public eJaNeinTeilweise SelbstbeteiligungImSchadenfallBetreiberhaftpflichtJNT { get; set; }
        /// <summary>
        /// Built fresh on each read from the fixed label and the three current values. For example,
        /// String "150 €", Double 150 and rating r give ("Selbstbeteiligung im Schadenfall
        /// Betreiberhaftpflicht", "150 €", 150, r). The elements are unnamed, so callers read them
        /// as Item1 to Item4, and reordering the tuple changes what each position means. The result
        /// is a value-type copy, so changing it writes nothing back.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) SelbstbeteiligungImSchadenfallBetreiberhaftpflichtZeile => (SelbstbeteiligungImSchadenfallBetreiberhaftpflichtBeschreibung, SelbstbeteiligungImSchadenfallBetreiberhaftpflichtString, SelbstbeteiligungImSchadenfallBetreiberhaftpflichtDouble, SelbstbeteiligungImSchadenfallBetreiberhaftpflichtJNT);

        /// <summary>
        /// Personen- und Sachschäden
        /// </summary>
        public string PersonenUndSachschaedenString { get; set; }
        /// <summary>
        /// Optional numeric sum for this row. No range is checked, so zero or negative values are
        /// stored as given.
        /// </summary>
        public double? PersonenUndSachschaedenDouble { get; set; }
        /// <summary>
        /// Independent of the text and the number beside it: all three may disagree, and the class
        /// does not reconcile them.
        /// </summary>
        public eJaNeinTeilweise PersonenUndSachschaedenJNT { get; set; }
        /// <summary>
        /// Reads PersonenUndSachschaedenBeschreibung, which is declared further down. This works
        /// because the label is read when the getter runs, after its initializer ran during
        /// construction.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) PersonenUndSachschaedenZeile => (PersonenUndSachschaedenBeschreibung, PersonenUndSachschaedenString, PersonenUndSachschaedenDouble, PersonenUndSachschaedenJNT);

        /// <summary>
        /// Vermögensschäden aus dem Einspeise-Risiko
        /// </summary>
        public string VermoegensschaedenAusDemEinspeiseRisikoString { get; set; }
        /// <summary>
        /// Stays null until a caller assigns it. A row with only text set yields a tuple whose
        /// third element is null, and readers must handle that.
        /// </summary>
        public double? VermoegensschaedenAusDemEinspeiseRisikoDouble { get; set; }
        public eJaNeinTeilweise VermoegensschaedenAusDemEinspeiseRisikoJNT { get; set; }
        /// <summary>
        /// Same four-element pattern as the rows above. Item1 is always the fixed label, never the
        /// String value, so a caller looking for the entered text must take Item2.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) VermoegensschaedenAusDemEinspeiseRisikoZeile => (VermoegensschaedenAusDemEinspeiseRisikoBeschreibung, VermoegensschaedenAusDemEinspeiseRisikoString, VermoegensschaedenAusDemEinspeiseRisikoDouble, VermoegensschaedenAusDemEinspeiseRisikoJNT);

        /// <summary>
        /// Mietsachschäden aus Brand/Explosion
        /// </summary>
        public string MietsachschaedenAusBrandExplosionString { get; set; }
        /// <summary>
        /// Numeric value for rented-property damage from fire or explosion. It is kept separate
        /// from the general rented-property row that follows, so each can hold its own number.
        /// </summary>
        public double? MietsachschaedenAusBrandExplosionDouble { get; set; }
        public eJaNeinTeilweise MietsachschaedenAusBrandExplosionJNT { get; set; }
        /// <summary>
        /// No values are cached: assigning MietsachschaedenAusBrandExplosionString and then reading
        /// this getter at once shows the new text.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MietsachschaedenAusBrandExplosionZeile => (MietsachschaedenAusBrandExplosionBeschreibung, MietsachschaedenAusBrandExplosionString, MietsachschaedenAusBrandExplosionDouble, MietsachschaedenAusBrandExplosionJNT);

        /// <summary>
        /// Sonstige Mietsachschäden
        /// </summary>
        public string SonstigeMietsachschaedenString { get; set; }
        /// <summary>
        /// Nullable like every Double in this class. The default(double?) of a fresh instance is
        /// null, not 0.
        /// </summary>
        public double? SonstigeMietsachschaedenDouble { get; set; }
        public eJaNeinTeilweise SonstigeMietsachschaedenJNT { get; set; }
        /// <summary>
        /// If every value property of this row was left unset, the tuple is ("Sonstige
        /// Mietsachschäden", null, null, the enum's zero value).
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) SonstigeMietsachschaedenZeile => (SonstigeMietsachschaedenBeschreibung, SonstigeMietsachschaedenString, SonstigeMietsachschaedenDouble, SonstigeMietsachschaedenJNT);

        /// <summary>
        /// Plain heading string for the five liability rows declared above. It is not a tuple and
        /// has no value properties of its own.
        /// </summary>
        public string Ueberschrift1Zeile { get; } = "Versicherungssummen Betreiberhaftpflicht";
        /// <summary>
        /// Get-only with an initializer, so the label is fixed when the instance is created. No
        /// constructor here changes it, and callers cannot set it.
        /// </summary>
        public string SelbstbeteiligungImSchadenfallBetreiberhaftpflichtBeschreibung { get; } = "Selbstbeteiligung im Schadenfall Betreiberhaftpflicht";
        public string PersonenUndSachschaedenBeschreibung { get; } = "Personen- und Sachschäden";
        public string VermoegensschaedenAusDemEinspeiseRisikoBeschreibung { get; } = "Vermögensschäden aus dem Einspeise-Risiko";
        public string MietsachschaedenAusBrandExplosionBeschreibung { get; } = "Mietsachschäden aus Brand/Explosion";
        /// <summary>
        /// Must match the Zeile getter that reads it. Renaming one without the other stops the
        /// class from compiling rather than failing quietly.
        /// </summary>
        public string SonstigeMietsachschaedenBeschreibung { get; } = "Sonstige Mietsachschäden";
        /// <summary>
        /// Heading for the tariff-information rows that follow, from the PV deductible through the
        /// maximum system price.
        /// </summary>
        public string Ueberschrift2Zeile { get; } = "Tarifinformationen Photovoltaikversicherung";
        /// <summary>
        /// Selbstbeteiligung im Schadenfall PV-Versicherung
        /// </summary>
        public string SelbstbeteiligungImSchadenfallPVVersicherungString { get; set; }
        /// <summary>
        /// Deductible for the photovoltaic cover, held apart from the liability deductible so the
        /// two rows can carry different numbers.
        /// </summary>
        public double? SelbstbeteiligungImSchadenfallPVVersicherungDouble { get; set; }
        public eJaNeinTeilweise SelbstbeteiligungImSchadenfallPVVersicherungJNT { get; set; }
        /// <summary>
        /// For example, String "250 €", Double 250 and rating r give ("Selbstbeteiligung im
        /// Schadenfall PV-Versicherung", "250 €", 250, r). The label comes from the property
        /// declared near the end of the class.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) SelbstbeteiligungImSchadenfallPVVersicherungZeile => (SelbstbeteiligungImSchadenfallPVVersicherungBeschreibung, SelbstbeteiligungImSchadenfallPVVersicherungString, SelbstbeteiligungImSchadenfallPVVersicherungDouble, SelbstbeteiligungImSchadenfallPVVersicherungJNT);

        /// <summary>
        /// Selbstbeteiligung bei Diebstahl, Einbruch-Diebstahl, Raub oder Plünderung
        /// </summary>
        public string SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungString { get; set; }
        /// <summary>
        /// Separate numeric deductible for the theft-type cases named in the summary. It does not
        /// fall back to the general PV deductible when null.
        /// </summary>
        public double? SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungDouble { get; set; }
        public eJaNeinTeilweise SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungJNT { get; set; }
        /// <summary>
        /// Item1 is the long label "Selbstbeteiligung bei Diebstahl, Einbruch-Diebstahl, Raub oder
        /// Plünderung". Any display of it must cope with its length.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungZeile => (SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungBeschreibung, SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungString, SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungDouble, SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungJNT);

        /// <summary>
        /// Mindestprämie
        /// </summary>
        public string MindestpraemieString { get; set; }
        /// <summary>
        /// Minimum premium as a number. The class does no rounding or currency handling, so 49.5
        /// stays 49.5.
        /// </summary>
        public double? MindestpraemieDouble { get; set; }
        public eJaNeinTeilweise MindestpraemieJNT { get; set; }
        /// <summary>
        /// For example, String "50 €" and Double 50 give ("Mindestprämie", "50 €", 50, r), where r
        /// is the current MindestpraemieJNT.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MindestpraemieZeile => (MindestpraemieBeschreibung, MindestpraemieString, MindestpraemieDouble, MindestpraemieJNT);

        /// <summary>
        /// Mögliche Montageorte
        /// </summary>
        public string MoeglicheMontageorteString { get; set; }
        /// <summary>
        /// A row whose summary describes places rather than an amount still has a Double slot. It
        /// simply stays null unless a caller fills it.
        /// </summary>
        public double? MoeglicheMontageorteDouble { get; set; }
        public eJaNeinTeilweise MoeglicheMontageorteJNT { get; set; }
        /// <summary>
        /// The text of this row usually carries the content. The tuple passes it on unchanged as
        /// Item2, with no trimming or splitting.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MoeglicheMontageorteZeile => (MoeglicheMontageorteBeschreibung, MoeglicheMontageorteString, MoeglicheMontageorteDouble, MoeglicheMontageorteJNT);

        /// <summary>
        /// Anlage auf landwirtschaftlich genutzen Gebäuden versicherbar
        /// </summary>
        public string AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarString { get; set; }
        /// <summary>
        /// Optional number for this row. Null is a valid, expected state when only the rating or
        /// the text is used.
        /// </summary>
        public double? AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarDouble { get; set; }
        public eJaNeinTeilweise AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarJNT { get; set; }
        /// <summary>
        /// The label text is taken verbatim from
        /// AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarBeschreibung, so what Item1
        /// shows is exactly that initializer.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarZeile => (AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarBeschreibung, AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarString, AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarDouble, AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarJNT);

        /// <summary>
        /// Anlage auf feuergefährdeten Gebäuden versicherbar
        /// </summary>
        public string AnlageAufFeuergefaehrdetenGebaeudenVersicherbarString { get; set; }
        public double? AnlageAufFeuergefaehrdetenGebaeudenVersicherbarDouble { get; set; }
        public eJaNeinTeilweise AnlageAufFeuergefaehrdetenGebaeudenVersicherbarJNT { get; set; }
        /// <summary>
        /// Same pattern. The rating element comes straight from
        /// AnlageAufFeuergefaehrdetenGebaeudenVersicherbarJNT with no mapping.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) AnlageAufFeuergefaehrdetenGebaeudenVersicherbarZeile => (AnlageAufFeuergefaehrdetenGebaeudenVersicherbarBeschreibung, AnlageAufFeuergefaehrdetenGebaeudenVersicherbarString, AnlageAufFeuergefaehrdetenGebaeudenVersicherbarDouble, AnlageAufFeuergefaehrdetenGebaeudenVersicherbarJNT);

        /// <summary>
        /// Verzicht auf Überspannungsschutz
        /// </summary>
        public string VerzichtAufUeberspannungsschutzString { get; set; }
        public double? VerzichtAufUeberspannungsschutzDouble { get; set; }
        public eJaNeinTeilweise VerzichtAufUeberspannungsschutzJNT { get; set; }
        /// <summary>
        /// For example, text null, number null and rating r give ("Verzicht auf
        /// Überspannungsschutz", null, null, r).
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) VerzichtAufUeberspannungsschutzZeile => (VerzichtAufUeberspannungsschutzBeschreibung, VerzichtAufUeberspannungsschutzString, VerzichtAufUeberspannungsschutzDouble, VerzichtAufUeberspannungsschutzJNT);

        /// <summary>
        /// Eigenmontage möglich
        /// </summary>
        public string EigenmontageMoeglichString { get; set; }
        public double? EigenmontageMoeglichDouble { get; set; }
        public eJaNeinTeilweise EigenmontageMoeglichJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) EigenmontageMoeglichZeile => (EigenmontageMoeglichBeschreibung, EigenmontageMoeglichString, EigenmontageMoeglichDouble, EigenmontageMoeglichJNT);

        /// <summary>
        /// Maximale Leistung in kW
        /// </summary>
        public string MaximaleLeistungInKWString { get; set; }
        /// <summary>
        /// Maximum power as a number, in the unit the label names. For example, 30 is stored as 30,
        /// and no conversion happens here.
        /// </summary>
        public double? MaximaleLeistungInKWDouble { get; set; }
        public eJaNeinTeilweise MaximaleLeistungInKWJNT { get; set; }
        /// <summary>
        /// With String "30" and Double 30, Item1 is "Maximale Leistung in kW", Item2 "30" and Item3
        /// 30. The text and the number are two copies that callers keep in step themselves.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MaximaleLeistungInKWZeile => (MaximaleLeistungInKWBeschreibung, MaximaleLeistungInKWString, MaximaleLeistungInKWDouble, MaximaleLeistungInKWJNT);

        /// <summary>
        /// Maximaler Anlagenpreis
        /// </summary>
        public string MaximalerAnlagenpreisString { get; set; }
        /// <summary>
        /// Maximum system price. No upper or lower bound is enforced, so a caller must validate
        /// input before storing it if limits matter.
        /// </summary>
        public double? MaximalerAnlagenpreisDouble { get; set; }
        public eJaNeinTeilweise MaximalerAnlagenpreisJNT { get; set; }
        /// <summary>
        /// Last row of the tariff-information block. It is read the same way as every other Zeile,
        /// by position.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MaximalerAnlagenpreisZeile => (MaximalerAnlagenpreisBeschreibung, MaximalerAnlagenpreisString, MaximalerAnlagenpreisDouble, MaximalerAnlagenpreisJNT);

        /// <summary>
        /// Heading for the four further-benefit rows that follow: loss of use, waiting period,
        /// installation cover and battery storage.
        /// </summary>
        public string Ueberschrift3Zeile { get; } = "Weitere Leistungen";
        /// <summary>
        /// Nutzungsausfall Entschädigung
        /// </summary>
        public string NutzungsausfallEntschaedigungString { get; set; }
        /// <summary>
        /// Numeric compensation for loss of use. It is kept apart from the waiting-period row
        /// below, so one can be set without the other.
        /// </summary>
        public double? NutzungsausfallEntschaedigungDouble { get; set; }
        public eJaNeinTeilweise NutzungsausfallEntschaedigungJNT { get; set; }
        /// <summary>
        /// Recomputed on each read, so a caller that holds an older tuple keeps stale values after
        /// a property changes.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) NutzungsausfallEntschaedigungZeile => (NutzungsausfallEntschaedigungBeschreibung, NutzungsausfallEntschaedigungString, NutzungsausfallEntschaedigungDouble, NutzungsausfallEntschaedigungJNT);

        /// <summary>
        /// Karenzzeit bei Nutzungsausfall
        /// </summary>
        public string KarenzzeitBeiNutzungsausfallString { get; set; }
        /// <summary>
        /// Waiting period as a number. The unit is not fixed by the code, so the String value
        /// carries it if needed.
        /// </summary>
        public double? KarenzzeitBeiNutzungsausfallDouble { get; set; }
        public eJaNeinTeilweise KarenzzeitBeiNutzungsausfallJNT { get; set; }
        /// <summary>
        /// For example, String "48 Stunden" and Double 48 give ("Karenzzeit bei Nutzungsausfall",
        /// "48 Stunden", 48, r).
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) KarenzzeitBeiNutzungsausfallZeile => (KarenzzeitBeiNutzungsausfallBeschreibung, KarenzzeitBeiNutzungsausfallString, KarenzzeitBeiNutzungsausfallDouble, KarenzzeitBeiNutzungsausfallJNT);

        /// <summary>
        /// Montageversicherung mitversichert
        /// </summary>
        public string MontageversicherungMitversichertString { get; set; }
        /// <summary>
        /// Optional number. For a yes/no row like this, the JNT rating typically carries the answer
        /// while this stays null.
        /// </summary>
        public double? MontageversicherungMitversichertDouble { get; set; }
        public eJaNeinTeilweise MontageversicherungMitversichertJNT { get; set; }
        /// <summary>
        /// Item4 here is MontageversicherungMitversichertJNT. Reading Item3 instead would give the
        /// nullable number, often null.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) MontageversicherungMitversichertZeile => (MontageversicherungMitversichertBeschreibung, MontageversicherungMitversichertString, MontageversicherungMitversichertDouble, MontageversicherungMitversichertJNT);

        /// <summary>
        /// Batteriespeicher mitversichert
        /// </summary>
        public string BatteriespeicherMitversichertString { get; set; }
        public double? BatteriespeicherMitversichertDouble { get; set; }
        public eJaNeinTeilweise BatteriespeicherMitversichertJNT { get; set; }
        /// <summary>
        /// Last row of the further-benefits block. It follows the same tuple order of label, text,
        /// number and rating.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) BatteriespeicherMitversichertZeile => (BatteriespeicherMitversichertBeschreibung, BatteriespeicherMitversichertString, BatteriespeicherMitversichertDouble, BatteriespeicherMitversichertJNT);

        /// <summary>
        /// Heading for the eleven insured-peril rows that follow, from aircraft impact through
        /// water and moisture.
        /// </summary>
        public string Ueberschrift4Zeile { get; } = "Versicherte Gefahren";
        /// <summary>
        /// Anprall oder Absturz eines Luftfahrzeuges, seiner Teile oder seiner Ladung
        /// </summary>
        public string AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungString { get; set; }
        public double? AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungDouble { get; set; }
        public eJaNeinTeilweise AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungJNT { get; set; }
        /// <summary>
        /// The label is read from
        /// AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungBeschreibung, so Item1
        /// shows that initializer's text, not the summary comment above.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungZeile => (AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungBeschreibung, AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungString, AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungDouble, AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungJNT);

        /// <summary>
        /// Bedienungsfehler, Ungeschicklichkeit oder Vorsatz Dritter
        /// </summary>
        public string BedienungsfehlerUngeschicklichkeitOderVorsatzDritterString { get; set; }
        public double? BedienungsfehlerUngeschicklichkeitOderVorsatzDritterDouble { get; set; }
        public eJaNeinTeilweise BedienungsfehlerUngeschicklichkeitOderVorsatzDritterJNT { get; set; }
        /// <summary>
        /// Same four-element row. No member outside the tuple combines the peril rows into a total.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) BedienungsfehlerUngeschicklichkeitOderVorsatzDritterZeile => (BedienungsfehlerUngeschicklichkeitOderVorsatzDritterBeschreibung, BedienungsfehlerUngeschicklichkeitOderVorsatzDritterString, BedienungsfehlerUngeschicklichkeitOderVorsatzDritterDouble, BedienungsfehlerUngeschicklichkeitOderVorsatzDritterJNT);

        /// <summary>
        /// Brand, Blitzschlag, Explosion
        /// </summary>
        public string BrandBlitzschlagExplosionString { get; set; }
        public double? BrandBlitzschlagExplosionDouble { get; set; }
        public eJaNeinTeilweise BrandBlitzschlagExplosionJNT { get; set; }
        /// <summary>
        /// Rating and text for fire, lightning and explosion travel together in this tuple. A
        /// caller that changes the rating sees the change on the next read.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) BrandBlitzschlagExplosionZeile => (BrandBlitzschlagExplosionBeschreibung, BrandBlitzschlagExplosionString, BrandBlitzschlagExplosionDouble, BrandBlitzschlagExplosionJNT);

        /// <summary>
        /// Diebstahl
        /// </summary>
        public string DiebstahlString { get; set; }
        /// <summary>
        /// Theft as a peril has its own number, separate from
        /// SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungDouble. Setting one
        /// does not affect the other.
        /// </summary>
        public double? DiebstahlDouble { get; set; }
        public eJaNeinTeilweise DiebstahlJNT { get; set; }
        /// <summary>
        /// For example, only DiebstahlJNT set to r gives ("Diebstahl", null, null, r).
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) DiebstahlZeile => (DiebstahlBeschreibung, DiebstahlString, DiebstahlDouble, DiebstahlJNT);

        /// <summary>
        /// Erdbebenschäden
        /// </summary>
        public string ErdbebenschaedenString { get; set; }
        public double? ErdbebenschaedenDouble { get; set; }
        public eJaNeinTeilweise ErdbebenschaedenJNT { get; set; }
        /// <summary>
        /// Same pattern. The label is "Erdbebenschäden", fixed per instance.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) ErdbebenschaedenZeile => (ErdbebenschaedenBeschreibung, ErdbebenschaedenString, ErdbebenschaedenDouble, ErdbebenschaedenJNT);

        /// <summary>
        /// Innere Unruhen
        /// </summary>
        public string InnereUnruhenString { get; set; }
        public double? InnereUnruhenDouble { get; set; }
        public eJaNeinTeilweise InnereUnruhenJNT { get; set; }
        public (string, string, double?, eJaNeinTeilweise) InnereUnruhenZeile => (InnereUnruhenBeschreibung, InnereUnruhenString, InnereUnruhenDouble, InnereUnruhenJNT);

        /// <summary>
        /// Konstruktions-, Material oder Ausführungsfehler
        /// </summary>
        public string KonstruktionsMaterialOderAusfuehrungsfehlerString { get; set; }
        public double? KonstruktionsMaterialOderAusfuehrungsfehlerDouble { get; set; }
        public eJaNeinTeilweise KonstruktionsMaterialOderAusfuehrungsfehlerJNT { get; set; }
        /// <summary>
        /// Item1 is the label with its own punctuation, "Konstruktions-, Material oder
        /// Ausführungsfehler", passed through unchanged.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) KonstruktionsMaterialOderAusfuehrungsfehlerZeile => (KonstruktionsMaterialOderAusfuehrungsfehlerBeschreibung, KonstruktionsMaterialOderAusfuehrungsfehlerString, KonstruktionsMaterialOderAusfuehrungsfehlerDouble, KonstruktionsMaterialOderAusfuehrungsfehlerJNT);

        /// <summary>
        /// Naturgewalten, wie z .B. Sturm, Hagel, Schneedruck, Frost, Überschwemmung.
        /// </summary>
        public string NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungString { get; set; }
        public double? NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungDouble { get; set; }
        public eJaNeinTeilweise NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungJNT { get; set; }
        /// <summary>
        /// The label ends with a full stop, and Item1 returns it exactly as written in its
        /// initializer.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungZeile => (NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungBeschreibung, NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungString, NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungDouble, NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungJNT);

        /// <summary>
        /// Kurzschluss, Überstrom oder Überspannung
        /// </summary>
        public string KurzschlussUeberstromOderUeberspannungString { get; set; }
        public double? KurzschlussUeberstromOderUeberspannungDouble { get; set; }
        public eJaNeinTeilweise KurzschlussUeberstromOderUeberspannungJNT { get; set; }
        /// <summary>
        /// Kept apart from the surge-protection waiver row in the tariff block, so each keeps its
        /// own rating.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) KurzschlussUeberstromOderUeberspannungZeile => (KurzschlussUeberstromOderUeberspannungBeschreibung, KurzschlussUeberstromOderUeberspannungString, KurzschlussUeberstromOderUeberspannungDouble, KurzschlussUeberstromOderUeberspannungJNT);

        /// <summary>
        /// Schwelen, Glimmen, Sengen, Glühen oder Implosion
        /// </summary>
        public string SchwelenGlimmenSengenGluehenOderImplosionString { get; set; }
        public double? SchwelenGlimmenSengenGluehenOderImplosionDouble { get; set; }
        public eJaNeinTeilweise SchwelenGlimmenSengenGluehenOderImplosionJNT { get; set; }
        /// <summary>
        /// Same pattern. The third element is null unless
        /// SchwelenGlimmenSengenGluehenOderImplosionDouble was assigned.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) SchwelenGlimmenSengenGluehenOderImplosionZeile => (SchwelenGlimmenSengenGluehenOderImplosionBeschreibung, SchwelenGlimmenSengenGluehenOderImplosionString, SchwelenGlimmenSengenGluehenOderImplosionDouble, SchwelenGlimmenSengenGluehenOderImplosionJNT);

        /// <summary>
        /// Wasser, Feuchtigkeit
        /// </summary>
        public string WasserFeuchtigkeitString { get; set; }
        public double? WasserFeuchtigkeitDouble { get; set; }
        public eJaNeinTeilweise WasserFeuchtigkeitJNT { get; set; }
        /// <summary>
        /// Last row of the insured-peril block.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) WasserFeuchtigkeitZeile => (WasserFeuchtigkeitBeschreibung, WasserFeuchtigkeitString, WasserFeuchtigkeitDouble, WasserFeuchtigkeitJNT);

        /// <summary>
        /// Heading for the insured-cost rows that follow, which run through Besondere Hinweise.
        /// </summary>
        public string Ueberschrift5Zeile { get; } = "Versicherte Kosten";
        /// <summary>
        /// Aufräumungs-, Dekontaminations- und Entsorgungskosten
        /// </summary>
        public string AufraeumungsDekontaminationsUndEntsorgungskostenString { get; set; }
        public double? AufraeumungsDekontaminationsUndEntsorgungskostenDouble { get; set; }
        public eJaNeinTeilweise AufraeumungsDekontaminationsUndEntsorgungskostenJNT { get; set; }
        /// <summary>
        /// Clean-up costs have one row here, and soil decontamination has a separate row below. The
        /// two numbers are stored independently.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) AufraeumungsDekontaminationsUndEntsorgungskostenZeile => (AufraeumungsDekontaminationsUndEntsorgungskostenBeschreibung, AufraeumungsDekontaminationsUndEntsorgungskostenString, AufraeumungsDekontaminationsUndEntsorgungskostenDouble, AufraeumungsDekontaminationsUndEntsorgungskostenJNT);

        /// <summary>
        /// Bewegungs- und Schutzkosten
        /// </summary>
        public string BewegungsUndSchutzkostenString { get; set; }
        public double? BewegungsUndSchutzkostenDouble { get; set; }
        public eJaNeinTeilweise BewegungsUndSchutzkostenJNT { get; set; }
        /// <summary>
        /// Same four-element row. The label is "Bewegungs- und Schutzkosten".
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) BewegungsUndSchutzkostenZeile => (BewegungsUndSchutzkostenBeschreibung, BewegungsUndSchutzkostenString, BewegungsUndSchutzkostenDouble, BewegungsUndSchutzkostenJNT);

        /// <summary>
        /// Dekontaminations- und Entsorgungskosten für Erdreich
        /// </summary>
        public string DekontaminationsUndEntsorgungskostenFuerErdreichString { get; set; }
        public double? DekontaminationsUndEntsorgungskostenFuerErdreichDouble { get; set; }
        public eJaNeinTeilweise DekontaminationsUndEntsorgungskostenFuerErdreichJNT { get; set; }
        /// <summary>
        /// Independent of the general clean-up costs row above, so a caller may set different
        /// ratings for the two.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) DekontaminationsUndEntsorgungskostenFuerErdreichZeile => (DekontaminationsUndEntsorgungskostenFuerErdreichBeschreibung, DekontaminationsUndEntsorgungskostenFuerErdreichString, DekontaminationsUndEntsorgungskostenFuerErdreichDouble, DekontaminationsUndEntsorgungskostenFuerErdreichJNT);

        /// <summary>
        /// Kosten für Erd-, Pflaster-, Maurer- und Stemmarbeiten, Gerüststellung, Bergungsarbeiten, Luftfracht
        /// </summary>
        public string KostenFuerErdPflasterMaurerUndStemmarbeitenGerueststellungBergungsarbeitenLuftfrachtString { get; set; }
        public double? KostenFuerErdPflasterMaurerUndStemmarbeitenGerueststellungBergungsarbeitenLuftfrachtDouble { get; set; }
        public eJaNeinTeilweise KostenFuerErdPflasterMaurerUndStemmarbeitenGerueststellungBergungsarbeitenLuftfrachtJNT { get; set; }
        /// <summary>
        /// Carries the longest label in the class. Only the getter and its Beschreibung must use
        /// the same name; the text itself is free.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) KostenFuerErdPflasterMaurerUndStemmarbeitenGerueststellungBergungsarbeitenLuftfrachtZeile => (KostenFuerErdPflasterMaurerUndStemmarbeitenGerueststellungBergungsarbeitenLuftfrachtBeschreibung, KostenFuerErdPflasterMaurerUndStemmarbeitenGerueststellungBergungsarbeitenLuftfrachtString, KostenFuerErdPflasterMaurerUndStemmarbeitenGerueststellungBergungsarbeitenLuftfrachtDouble, KostenFuerErdPflasterMaurerUndStemmarbeitenGerueststellungBergungsarbeitenLuftfrachtJNT);

        /// <summary>
        /// Feuerlöschkosten
        /// </summary>
        public string FeuerloeschkostenString { get; set; }
        public double? FeuerloeschkostenDouble { get; set; }
        public eJaNeinTeilweise FeuerloeschkostenJNT { get; set; }
        /// <summary>
        /// For example, String "100.000 €" and Double 100000 give ("Feuerlöschkosten", "100.000 €",
        /// 100000, r).
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) FeuerloeschkostenZeile => (FeuerloeschkostenBeschreibung, FeuerloeschkostenString, FeuerloeschkostenDouble, FeuerloeschkostenJNT);

        /// <summary>
        /// Preissteigerung durch technologischen Fortschritt
        /// </summary>
        public string PreissteigerungDurchTechnologischenFortschrittString { get; set; }
        public double? PreissteigerungDurchTechnologischenFortschrittDouble { get; set; }
        public eJaNeinTeilweise PreissteigerungDurchTechnologischenFortschrittJNT { get; set; }
        /// <summary>
        /// Same pattern. No value is derived from other rows.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) PreissteigerungDurchTechnologischenFortschrittZeile => (PreissteigerungDurchTechnologischenFortschrittBeschreibung, PreissteigerungDurchTechnologischenFortschrittString, PreissteigerungDurchTechnologischenFortschrittDouble, PreissteigerungDurchTechnologischenFortschrittJNT);

        /// <summary>
        /// Schadensuchkosten
        /// </summary>
        public string SchadensuchkostenString { get; set; }
        public double? SchadensuchkostenDouble { get; set; }
        public eJaNeinTeilweise SchadensuchkostenJNT { get; set; }
        /// <summary>
        /// Same pattern. The rating comes straight from SchadensuchkostenJNT.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) SchadensuchkostenZeile => (SchadensuchkostenBeschreibung, SchadensuchkostenString, SchadensuchkostenDouble, SchadensuchkostenJNT);

        /// <summary>
        /// Vorsorgeversicherung
        /// </summary>
        public string VorsorgeversicherungString { get; set; }
        public double? VorsorgeversicherungDouble { get; set; }
        public eJaNeinTeilweise VorsorgeversicherungJNT { get; set; }
        /// <summary>
        /// Same pattern. The third element is null when no number was set.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) VorsorgeversicherungZeile => (VorsorgeversicherungBeschreibung, VorsorgeversicherungString, VorsorgeversicherungDouble, VorsorgeversicherungJNT);

        /// <summary>
        /// Vorzeitige Deckung ab Baubeginn
        /// </summary>
        public string VorzeitigeDeckungAbBaubeginnString { get; set; }
        public double? VorzeitigeDeckungAbBaubeginnDouble { get; set; }
        public eJaNeinTeilweise VorzeitigeDeckungAbBaubeginnJNT { get; set; }
        /// <summary>
        /// Same pattern. Item1 is "Vorzeitige Deckung ab Baubeginn".
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) VorzeitigeDeckungAbBaubeginnZeile => (VorzeitigeDeckungAbBaubeginnBeschreibung, VorzeitigeDeckungAbBaubeginnString, VorzeitigeDeckungAbBaubeginnDouble, VorzeitigeDeckungAbBaubeginnJNT);

        /// <summary>
        /// Zukünftige Leistungsverbesserungen
        /// </summary>
        public string ZukuenftigeLeistungsverbesserungenString { get; set; }
        public double? ZukuenftigeLeistungsverbesserungenDouble { get; set; }
        public eJaNeinTeilweise ZukuenftigeLeistungsverbesserungenJNT { get; set; }
        /// <summary>
        /// Same pattern. Like every Zeile, it is recomputed on each access.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) ZukuenftigeLeistungsverbesserungenZeile => (ZukuenftigeLeistungsverbesserungenBeschreibung, ZukuenftigeLeistungsverbesserungenString, ZukuenftigeLeistungsverbesserungenDouble, ZukuenftigeLeistungsverbesserungenJNT);

        /// <summary>
        /// Besondere Hinweise
        /// </summary>
        public string BesondereHinweiseString { get; set; }
        /// <summary>
        /// Notes row. A number slot exists by the shared pattern, but the text is the natural
        /// carrier here.
        /// </summary>
        public double? BesondereHinweiseDouble { get; set; }
        public eJaNeinTeilweise BesondereHinweiseJNT { get; set; }
        /// <summary>
        /// Last row tuple in the class. Its Item2 may hold long free text, which the getter passes
        /// on untouched.
        /// </summary>
        public (string, string, double?, eJaNeinTeilweise) BesondereHinweiseZeile => (BesondereHinweiseBeschreibung, BesondereHinweiseString, BesondereHinweiseDouble, BesondereHinweiseJNT);

        /// <summary>
        /// The labels from here down feed the Zeile getters declared above. Each initializer runs
        /// once per instance, before any getter can be called.
        /// </summary>
        public string SelbstbeteiligungImSchadenfallPVVersicherungBeschreibung { get; } = "Selbstbeteiligung im Schadenfall PV-Versicherung";
        public string SelbstbeteiligungBeiDiebstahlEinbruchDiebstahlRaubOderPluenderungBeschreibung { get; } = "Selbstbeteiligung bei Diebstahl, Einbruch-Diebstahl, Raub oder Plünderung";
        public string MindestpraemieBeschreibung { get; } = "Mindestprämie";
        public string MoeglicheMontageorteBeschreibung { get; } = "Mögliche Montageorte";
        /// <summary>
        /// The label text here is what Item1 of the matching Zeile returns; changing this string
        /// changes what callers show.
        /// </summary>
        public string AnlageAufLandwirtschaftlichGenutzenGebaeudenVersicherbarBeschreibung { get; } = "Anlage auf landwirtschaftlich genutzen Gebäuden versicherbar";
        public string AnlageAufFeuergefaehrdetenGebaeudenVersicherbarBeschreibung { get; } = "Anlage auf feuergefährdeten Gebäuden versicherbar";
        public string VerzichtAufUeberspannungsschutzBeschreibung { get; } = "Verzicht auf Überspannungsschutz";
        public string EigenmontageMoeglichBeschreibung { get; } = "Eigenmontage möglich";
        /// <summary>
        /// Item1 of MaximaleLeistungInKWZeile comes from this label, which names the unit that the
        /// Double value is read in.
        /// </summary>
        public string MaximaleLeistungInKWBeschreibung { get; } = "Maximale Leistung in kW";
        public string MaximalerAnlagenpreisBeschreibung { get; } = "Maximaler Anlagenpreis";
        public string NutzungsausfallEntschaedigungBeschreibung { get; } = "Nutzungsausfall Entschädigung";
        public string KarenzzeitBeiNutzungsausfallBeschreibung { get; } = "Karenzzeit bei Nutzungsausfall";
        public string MontageversicherungMitversichertBeschreibung { get; } = "Montageversicherung mitversichert";
        public string BatteriespeicherMitversichertBeschreibung { get; } = "Batteriespeicher mitversichert";
        public string AnprallOderAbsturzEinesLuftfahrzeugesSeinerTeileOderSeinerLadungBeschreibung { get; } = "Anprall oder Absturz eines Luftfahrzeuges seiner Teile oder seiner Ladung";
        public string BedienungsfehlerUngeschicklichkeitOderVorsatzDritterBeschreibung { get; } = "Bedienungsfehler, Ungeschicklichkeit oder Vorsatz Dritter";
        public string BrandBlitzschlagExplosionBeschreibung { get; } = "Brand, Blitzschlag, Explosion";
        public string DiebstahlBeschreibung { get; } = "Diebstahl";
        public string ErdbebenschaedenBeschreibung { get; } = "Erdbebenschäden";
        public string InnereUnruhenBeschreibung { get; } = "Innere Unruhen";
        public string KonstruktionsMaterialOderAusfuehrungsfehlerBeschreibung { get; } = "Konstruktions-, Material oder Ausführungsfehler";
        /// <summary>
        /// Used as Item1 of NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungZeile,
        /// trailing full stop included.
        /// </summary>
        public string NaturgewaltenWieZBSturmHagelSchneedruckFrostUeberschwemmungBeschreibung { get; } = "Naturgewalten, wie z .B. Sturm, Hagel, Schneedruck, Frost, Überschwemmung.";
        public string KurzschlussUeberstromOderUeberspannungBeschreibung { get; } = "Kurzschluss, Überstrom oder Überspannung";
        public string SchwelenGlimmenSengenGluehenOderImplosionBeschreibung { get; } = "Schwelen, Glimmen, Sengen, Glühen oder Implosion";
        public string WasserFeuchtigkeitBeschreibung { get; } = "Wasser, Feuchtigkeit";
        public string AufraeumungsDekontaminationsUndEntsorgungskostenBeschreibung { get; } = "Aufräumungs-, Dekontaminations- und Entsorgungskosten";
        public string BewegungsUndSchutzkostenBeschreibung { get; } = "Bewegungs- und Schutzkosten";
        public string DekontaminationsUndEntsorgungskostenFuerErdreichBeschreibung { get; } = "Dekontaminations- und Entsorgungskosten für Erdreich";
        public string KostenFuerErdPflasterMaurerUndStemmarbeitenGerueststellungBergungsarbeitenLuftfrachtBeschreibung { get; } = "Kosten für Erd-, Pflaster-, Maurer- und Stemmarbeiten, Gerüststellung, Bergungsarbeiten, Luftfracht";
        public string FeuerloeschkostenBeschreibung { get; } = "Feuerlöschkosten";
        public string PreissteigerungDurchTechnologischenFortschrittBeschreibung { get; } = "Preissteigerung durch technologischen Fortschritt";
        public string SchadensuchkostenBeschreibung { get; } = "Schadensuchkosten";
        public string VorsorgeversicherungBeschreibung { get; } = "Vorsorgeversicherung";
        public string VorzeitigeDeckungAbBaubeginnBeschreibung { get; } = "Vorzeitige Deckung ab Baubeginn";
        public string ZukuenftigeLeistungsverbesserungenBeschreibung { get; } = "Zukünftige Leistungsverbesserungen";
        /// <summary>
        /// Last label, read by BesondereHinweiseZeile. Like every Beschreibung, it cannot be
        /// reassigned after construction.
        /// </summary>
        public string BesondereHinweiseBeschreibung { get; } = "Besondere Hinweise";
    }
}
