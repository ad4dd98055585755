/*
 * Gathers everything one salary calculation produces for display: several full payroll results as
 * GehaltsrechnerErgebnis, bAV results, explanations, projections, texts, chart and row objects,
 * and the eVisibility flags of the input form. The class has no logic of its own. All members are
 * auto-properties whose setters raise no PropertyChanged, even though the class derives from
 * ViewModelBase. Result and explanation members start as new empty instances, texts as empty
 * strings and visibility flags as Collapsed. Row, chart and Jahresergebnis members have no
 * initializer and stay null until assigned.
 */
using System.Collections;
using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis des Gehaltsrechners (GehaltsrechnerKomplett.Berechnen): die einzelnen Abrechnungen
    /// (aktuell, Vorjahr, nach Optimierung, vor/nach neuer bAV, Staffel, Zeitwertkonto), die
    /// Werte der neuen bAV, Erklärungen, Hochrechnungen, Jahresvergleich, Hinweise und die
    /// Sichtbarkeiten der Eingabemaske.
    /// </summary>
    public sealed class GehaltsrechnerKomplettErgebnis : ViewModelBase
    {
        /// <summary>
        /// Each result starts as a new GehaltsrechnerErgebnis whose constructor has already run
        /// Clear, so its totals read 0 and its lists are empty until filled; the public setters
        /// allow a result to be replaced as a whole, for example by one returned from
        /// GehaltsrechnerErgebnis.Diff.
        /// </summary>
        public GehaltsrechnerErgebnis aktuelle_Abrechnung { get; set; } = new GehaltsrechnerErgebnis();
        public GehaltsrechnerErgebnis nach_Aenderung { get; set; } = new GehaltsrechnerErgebnis();
        public GehaltsrechnerErgebnis nach_neuer_bAV { get; set; } = new GehaltsrechnerErgebnis();
        public GehaltsrechnerErgebnis nach_neuer_bAV_2 { get; set; } = new GehaltsrechnerErgebnis();
        public GehaltsrechnerErgebnis nach_Zeitwertkonto { get; set; } = new GehaltsrechnerErgebnis();
        /// <summary>
        /// neue_Bav_A here and neue_Bav, neue_Bav_2, neue_Bav_B and neue_Bav_C further down are
        /// separate instances, so filling one leaves the others at their defaults.
        /// </summary>
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav_A { get; set; } = new GehaltsrechnerKomplettErgebnisbAV();
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav { get; set; } = new GehaltsrechnerKomplettErgebnisbAV();
        /// <summary>
        /// Texts start as string.Empty and stay non-null until something assigns null.
        /// </summary>
        public string HochRechnung_belviVia { get; set; } = string.Empty;
        public string HinweisRenteKT { get; set; } = string.Empty;
        /// <summary>
        /// The explanation objects are created up front like the results and are independent of
        /// each other.
        /// </summary>
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV2 { get; set; } = new GehaltsrechnerKomplettErgebnisErklaerung();
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_Optimierung { get; set; } = new GehaltsrechnerKomplettErgebnisErklaerung();
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1 { get; set; } = new GehaltsrechnerKomplettErgebnisErklaerung();
        /// <summary>
        /// Foerderquote and Foerderquote2 start at 0, so an unset quota reads 0 rather than a
        /// missing value.
        /// </summary>
        public double Foerderquote { get; set; }
        public double Foerderquote2 { get; set; }
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav_2 { get; set; } = new GehaltsrechnerKomplettErgebnisbAV();
        public string HinweisSVAllgemein { get; set; } = string.Empty;
        public string HinweisRente { get; set; } = string.Empty;
        public string HinweisKrankengeld { get; set; } = string.Empty;
        public string HinweisAV { get; set; } = string.Empty;
        public string HinweisMindestLohn { get; set; } = string.Empty;
        public string FazitVergleichAlteAbrechnung { get; set; } = string.Empty;
        public string Fazit_Optimierung { get; set; } = string.Empty;
        public string Fazit_DurchfuehrungswegGesamt { get; set; } = string.Empty;
        public string HinweisEBV { get; set; } = string.Empty;
        public string ZeitwertkontoHinweis { get; set; } = string.Empty;
        /// <summary>
        /// Starts as an empty list; a calculation that adds no years leaves it empty rather than
        /// null.
        /// </summary>
        public List<GehaltsrechnerKomplettErgebnisZeitwertkontoJahr> ZeitwertKontoJahre { get; set; } = new List<GehaltsrechnerKomplettErgebnisZeitwertkontoJahr>();
        public string Fazit_AG_Optimierung { get; set; } = string.Empty;
        public string FazitArbeitgeber { get; set; } = string.Empty;
        public string FazitArbeitgeber2 { get; set; } = string.Empty;
        public string FazitArbeitgeberZeitwertkonto { get; set; } = string.Empty;
        public string HinweisDurchfuehrungsweg { get; set; } = string.Empty;
        public string WichtigerHinweis2 { get; set; } = string.Empty;
        public string WichtigerHinweis3 { get; set; } = string.Empty;
        public string HinweisRenteninfo { get; set; } = string.Empty;
        public string WichtigerHinweis { get; set; } = string.Empty;
        /// <summary>
        /// No initializer: both comparison results are null until a calculation assigns them,
        /// unlike the GehaltsrechnerErgebnis members, so readers must check for null.
        /// </summary>
        public GuenstigerpruefungErgebnisse JahresergebnisVorher { get; set; }
        public GuenstigerpruefungErgebnisse JahresergebnisNachher { get; set; }
        /// <summary>
        /// The JahresergebnisDiff values are plain doubles defaulting to 0; nothing in this class
        /// derives them from the two results above, so they change only when set.
        /// </summary>
        public double JahresergebnisDiffSummeEinkuenfte { get; set; }
        public double JahresergebnisDiffEinkommen { get; set; }
        public double JahresergebnisDiffzvE { get; set; }
        public double JahresergebnisDiffSteuer { get; set; }
        public double JahresergebnisDiffSV { get; set; }
        public double JahresergebnisDiffNetto { get; set; }
        public double JahresergebnisDiffNettoAusgaben { get; set; }
        public double JahresergebnisDiffNettoVergleich { get; set; }
        public double JahresergebnisDiffNettoausMonat { get; set; }
        /// <summary>
        /// Visibility flags are initialized to Collapsed, so every optional part of the form stays
        /// hidden until the calculation sets it otherwise.
        /// </summary>
        public eVisibility ZeigeHinweisVergleich { get; set; } = eVisibility.Collapsed;
        public string HinweisVergleich { get; set; } = string.Empty;
        /// <summary>
        /// nach_Aenderung_Alternative and nach_Aenderung_Alternative2 are separate results from
        /// nach_Aenderung, each starting empty.
        /// </summary>
        public GehaltsrechnerErgebnis nach_Aenderung_Alternative { get; set; } = new GehaltsrechnerErgebnis();
        public double NettobelastungAGDurchOptimierung { get; set; }
        public double NettobelastungAGDurchOptimierung2 { get; set; }
        public GehaltsrechnerKomplettErgebnisHochrechnung Hochrechnung { get; set; } = new GehaltsrechnerKomplettErgebnisHochrechnung();
        public GehaltsrechnerKomplettErgebnisHochrechnung Hochrechnung2 { get; set; } = new GehaltsrechnerKomplettErgebnisHochrechnung();
        public string BeschriftungAblaufleistung { get; set; } = string.Empty;
        public string BeschriftungRente { get; set; } = string.Empty;
        public double SummeOptimierungenAusUmwandlung { get; set; }
        public GehaltsrechnerErgebnis vor_neuer_bAV { get; set; } = new GehaltsrechnerErgebnis();
        /// <summary>
        /// The three *Diff amounts start at 0 and are stored, not computed from Rentenanspruch,
        /// Krankegeldanspruch and Arbeitslosengeldanspruch further down.
        /// </summary>
        public double RentenanspruchDiff { get; set; }
        public double KrankegeldanspruchDiff { get; set; }
        public double ArbeitslosengeldanspruchDiff { get; set; }
        public double StundenlohnNachOptimierung { get; set; }
        public double SummeOptimierungen { get; set; }
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav_B { get; set; } = new GehaltsrechnerKomplettErgebnisbAV();
        public GehaltsrechnerKomplettErgebnisbAV neue_Bav_C { get; set; } = new GehaltsrechnerKomplettErgebnisbAV();
        /// <summary>
        /// nach_neuer_bAVA, B and C are three more independent results alongside nach_neuer_bAV and
        /// nach_neuer_bAV_2.
        /// </summary>
        public GehaltsrechnerErgebnis nach_neuer_bAVA { get; set; } = new GehaltsrechnerErgebnis();
        public GehaltsrechnerErgebnis nach_neuer_bAVB { get; set; } = new GehaltsrechnerErgebnis();
        public GehaltsrechnerErgebnis nach_neuer_bAVC { get; set; } = new GehaltsrechnerErgebnis();
        public eVisibility ZeigeArbeitsbekleidung { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeSachzuwendungen37b { get; set; } = eVisibility.Collapsed;
        public GehaltsrechnerErgebnis Abrechnung_Vorjahr { get; set; } = new GehaltsrechnerErgebnis();
        /// <summary>
        /// The ArbeitgebersichtViewRow members here and below have no initializer and stay null
        /// until assigned.
        /// </summary>
        public ArbeitgebersichtViewRow ArbeitgeberRow1 { get; set; }
        public ArbeitgebersichtViewRow ArbeitgeberRow2 { get; set; }
        public string BeschriftungAbrechnungVergleichbAV { get; set; } = string.Empty;
        public ArbeitgebersichtViewRow ArbeitgeberRow3 { get; set; }
        public string BeschriftungAbrechnung_NachNeuerbAV { get; set; } = string.Empty;
        public ArbeitgebersichtViewRow ArbeitgeberRow4 { get; set; }
        public string BeschriftungAbrechnung_NachNeuerbAV2 { get; set; } = string.Empty;
        public ArbeitgebersichtViewRow ArbeitgeberRow5 { get; set; }
        public double SummeWeitereGehaltsoptimierungen { get; set; }
        public double SVFreierBetrag_bAV1 { get; set; }
        public double SVFreierBetrag_bAV2 { get; set; }
        /// <summary>
        /// The chart description also starts as null.
        /// </summary>
        public BarChartDescription DiagrammVarianten { get; set; }
        public string BeschriftungZusatzangaben { get; set; } = string.Empty;
        public string BeschriftungMinijob { get; set; } = string.Empty;
        public string BeschriftungMinijob2 { get; set; } = string.Empty;
        public double UmlageSatzU3 { get; set; }
        public string BeschriftungAktuelleAbrechnung { get; set; } = string.Empty;
        public eVisibility ZeigeVWLUmschichtung { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeWerksstudentenregelung { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeVWLUmschichtungBeitrag { get; set; } = eVisibility.Collapsed;
        /// <summary>
        /// Steuerklasse is an int that reads 0 until set.
        /// </summary>
        public int Steuerklasse { get; set; }
        public eVisibility ZeigeSteuerklasseErgebnis { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeSteuerklassenauswahl { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeKirchenAustritt { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeWechselPZDV { get; set; } = eVisibility.Collapsed;
        /// <summary>
        /// Typed as the non-generic IEnumerable and without an initializer, so it is null until
        /// assigned; this class does not fix its element type.
        /// </summary>
        public IEnumerable DurchfuehrungswegConverterEnum { get; set; }
        public int BreiteSteuerklasse { get; set; }
        public string BeschriftungSteuerklasse { get; set; } = string.Empty;
        public eVisibility ZeigeSteuerundSVBrutto { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigebAV { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeRV_ALV_Eingabe { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigebAV_VWL_Umschichten_AGZuschuss { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeHinweisNeueVWL { get; set; } = eVisibility.Collapsed;
        /// <summary>
        /// Einmalzahlung and EinmalzahlungBereitsabgerechnet are amounts defaulting to 0; their
        /// display flags below start Collapsed independently of them.
        /// </summary>
        public double Einmalzahlung { get; set; }
        public double EinmalzahlungBereitsabgerechnet { get; set; }
        public eVisibility ZeigeEinmalzahlung { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeBereitsAbgerechnteEinmalbezuege { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeKVWechselEingaben { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeHinweisBerufsgruppe { get; set; } = eVisibility.Collapsed;
        /// <summary>
        /// BerechungMoeglich is an eVisibility, not a bool, and starts Collapsed like the other
        /// flags.
        /// </summary>
        public eVisibility BerechungMoeglich { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeTab1Durchfuehrungsweg { get; set; } = eVisibility.Collapsed;
        public eVisibility DurchfuehrungswegeHinweisAnzeigen { get; set; } = eVisibility.Collapsed;
        /// <summary>
        /// ZeigeWarnung_bav_mit_Zahlweise_Ungleich_Mtl is independent of the bool
        /// bavVorhaden_mit_Zahlweise_Ungleich_Mtl in GehaltsrechnerErgebnis; this class does not
        /// link the two.
        /// </summary>
        public eVisibility ZeigeWarnung_bav_mit_Zahlweise_Ungleich_Mtl { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeFWAgZuschussEntfaellt { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeFWVWLEntfaellt { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeFWGesamt { get; set; } = eVisibility.Collapsed;
        /// <summary>
        /// The Max values start at 0 and are only stored here, never checked against any input
        /// within this class.
        /// </summary>
        public double MaxVerpflegungszuschussProTag { get; set; }
        public double MaxSachbezugP37b { get; set; }
        public double MaxGesundheitsfuersorge { get; set; }
        public double MaxWerbeflaechenmietvertrag { get; set; }
        public double MaxWertSachbezug { get; set; }
        public double MaxVerpflegungsmehraufwand { get; set; }
        public eVisibility ZeigeNeueVWL { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeWarnungWerbeflaechenmietvertrag { get; set; } = eVisibility.Collapsed;
        public string WarnungWerbeflaechenmietvertrag { get; set; } = string.Empty;
        public double SummeOptimierungenOnTop { get; set; }
        /// <summary>
        /// Starts as an empty result; GehaltsrechnerErgebnis.Diff returns a new object, so storing
        /// its result replaces this instance instead of filling it.
        /// </summary>
        public GehaltsrechnerErgebnis Differenz_Aktuell_nach_Aenderung { get; set; } = new GehaltsrechnerErgebnis();
        public string HinweisStundenlohnNachOptimierung { get; set; } = string.Empty;
        public eVisibility ZeigeWarnungMindestlohn { get; set; } = eVisibility.Collapsed;
        public string WarnungMindestlohn { get; set; } = string.Empty;
        /// <summary>
        /// OptimierungIsEmpty and StaffelIsEmpty default to false, so an instance that was never
        /// filled reports both as not empty.
        /// </summary>
        public bool OptimierungIsEmpty { get; set; }
        public GehaltsrechnerErgebnis nach_Aenderung_Alternative2 { get; set; } = new GehaltsrechnerErgebnis();
        public double NettobelastungAGDurchOptimierung3 { get; set; }
        public string Fazit_Potenzialanalyse { get; set; } = string.Empty;
        public double NettovorteilANDurchOptimierung { get; set; }
        public double SummeAGErsparnisAGAusOptimierung { get; set; }
        public bool StaffelIsEmpty { get; set; }
        public eVisibility ZeigeUmschichtungSonderzahlung { get; set; } = eVisibility.Collapsed;
        /// <summary>
        /// The AG-Zuschuss flags for the first and the second bAV are separate members, all
        /// Collapsed until set.
        /// </summary>
        public eVisibility ZeigeAGZuschussProzentualEingabe { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeAGZuschussProzentualErgebnis { get; set; } = eVisibility.Collapsed;
        public double NettovorteilANDurchbAV { get; set; }
        public double NettobelastungAGDurchbAV { get; set; }
        public string Fazit_Durchfuehrungsweg { get; set; } = string.Empty;
        /// <summary>
        /// Six explanation objects for variants A, B and C, alone and in the _vergleichOPT set, all
        /// created empty and independent of each other.
        /// </summary>
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1A { get; set; } = new GehaltsrechnerKomplettErgebnisErklaerung();
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1B { get; set; } = new GehaltsrechnerKomplettErgebnisErklaerung();
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1C { get; set; } = new GehaltsrechnerKomplettErgebnisErklaerung();
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1A_vergleichOPT { get; set; } = new GehaltsrechnerKomplettErgebnisErklaerung();
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1B_vergleichOPT { get; set; } = new GehaltsrechnerKomplettErgebnisErklaerung();
        public GehaltsrechnerKomplettErgebnisErklaerung Erklaerungen_nach_neuer_bAV1C_vergleichOPT { get; set; } = new GehaltsrechnerKomplettErgebnisErklaerung();
        /// <summary>
        /// vor_neuer_bAV_2 is a separate instance from vor_neuer_bAV, so the two bAV comparisons
        /// share a result object only if one is assigned to both.
        /// </summary>
        public GehaltsrechnerErgebnis vor_neuer_bAV_2 { get; set; } = new GehaltsrechnerErgebnis();
        public eVisibility ZeigeTab2Durchfuehrungsweg { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeAGZuschussProzentualEingabe2 { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeAGZuschussProzentualErgebnis2 { get; set; } = eVisibility.Collapsed;
        /// <summary>
        /// AGZuschussProzentual2 and AGZuschussProzentual2Text are stored apart; setting the number
        /// leaves the text unchanged.
        /// </summary>
        public double AGZuschussProzentual2 { get; set; }
        public string AGZuschussProzentual2Text { get; set; } = string.Empty;
        public string Fazit_Durchfuehrungsweg2 { get; set; } = string.Empty;
        /// <summary>
        /// FoerderquoteGesamt is stored, not computed from Foerderquote and Foerderquote2; it
        /// changes only when assigned.
        /// </summary>
        public double FoerderquoteGesamt { get; set; }
        public eVisibility ZeigeRenteDurchfuehrungsweg2 { get; set; } = eVisibility.Collapsed;
        public string HinweisVersicherungspflichtgrenze2 { get; set; } = string.Empty;
        public string FazitZeitwertkonto { get; set; } = string.Empty;
        /// <summary>
        /// ZeitwertkontoSaldo and ZeitwertkontoSummeBeitrag are stored separately from
        /// ZeitwertKontoJahre; nothing here keeps them in step with the list.
        /// </summary>
        public double ZeitwertkontoSaldo { get; set; }
        public double ZeitwertkontoSummeBeitrag { get; set; }
        public string HinweisVersicherungspflichtgrenze { get; set; } = string.Empty;
        public string AusgabeTM { get; set; } = string.Empty;
        public eVisibility ZeigeHinweisRente { get; set; } = eVisibility.Collapsed;
        /// <summary>
        /// The pension, Krankengeld and Arbeitslosengeld amounts are independent doubles; none is
        /// derived from another inside this class.
        /// </summary>
        public double AltersRenteVorNeuerbAV { get; set; }
        public double AltersRenteNachNeuerbAV { get; set; }
        public double Rentenanspruch { get; set; }
        public double Krankegeldanspruch { get; set; }
        public double Arbeitslosengeldanspruch { get; set; }
        public double JahresergebnisDiffDifferenz { get; set; }
        public double JahresergebnisDiffFörderquote { get; set; }
        /// <summary>
        /// Both Hochrechnung flags start Collapsed, while Hochrechnung and Hochrechnung2 already
        /// exist as empty objects, so those objects are non-null even when hidden.
        /// </summary>
        public eVisibility ZeigeHochrechnungRealdaten { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeHochrechnungErgebnisse { get; set; } = eVisibility.Collapsed;
        public string HinweisGleitzone { get; set; } = string.Empty;
        public string HinweisMinijobBeitragsaufstockung { get; set; } = string.Empty;
        /// <summary>
        /// The GehaltsabrechnungRow members have no initializer and are null until assigned.
        /// </summary>
        public GehaltsabrechnungRow GehaltsabrechnungRow1 { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRow2 { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRow3 { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRow4 { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRow5 { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRowStaffel { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRowOptimierung { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRowOptimierungDiff { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRownachbAV { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRowOptimierungAG { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRownachbAVAG { get; set; }
        public GehaltsabrechnungRow GehaltsabrechnungRowStaffelKomplett { get; set; }
        /// <summary>
        /// ArbeitgeberRowStaffel is null by default, like the other ArbeitgebersichtViewRow
        /// members.
        /// </summary>
        public ArbeitgebersichtViewRow ArbeitgeberRowStaffel { get; set; }
        /// <summary>
        /// Hinweistext für die Vertriebspartner-Erweiterung (Options.ZeigeHinweisDicker); die
        /// Optionen übernehmen ihn als Startwert.
        /// </summary>
        public string DisclaimerDicker { get; set; } = "Bei der Gehaltsberechnung handelt es sich um eine modellhafte Darstellung. Sie ersetzt weder die Lohnabrechnung des Arbeitgebers noch eine steuerliche oder rechtliche Beratung. Die Berechnungen erfolgen ohne Gewähr.";
    }
}
