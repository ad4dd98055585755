/*
 * Holds the results of a disability-pension calculation (statutory reduced-earning-capacity and
 * occupational-disability scenarios) for display and JSON serialization: visibility flags,
 * amounts, chart descriptions, per-scenario detail and history objects, and fixed German hint
 * texts. Other code fills the settable properties; the class itself only builds two pie charts and
 * wraps one hint text. The constructor creates every list and nested result object, so consumers
 * can read them without null checks. Get-only text properties return constants and are not
 * restored by Newtonsoft.Json on deserialization, because they have no setter.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.Generic;
using Newtonsoft.Json;
using Finanzplaner.Charts;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Sealed, so the property set is final: no subclass can add results or override the fixed
    /// texts.
    /// </summary>
    public sealed class ErwerbsminderungsRenteErgebnisse
    {
        #region Public Properties


        //Visible, wenn vor Bernbung eine Berufsfähigkeitsversicherung vorhanden ist, die einer doppelten Leistung entspricht. Also eine Leistungsberechnung wenig sinnvoll ist.
        public eVisibility ZeigeErgebnisseNachVorschlaegen { get; set; }
        /// <summary>
        /// ZeigeHinweisFGKV controls whether HinweisFGKV is shown. Both are set independently, and
        /// nothing here keeps them consistent.
        /// </summary>
        public eVisibility ZeigeHinweisFGKV { get; set; }

        public string HinweisFGKV { get; set; }

        //Beitrag aus der Beitragsbefreiung, der fehlt wenn man eine Verminderte Erwerbsfaehigkeit bekommt
        public eVisibility ZeigeBeitragAusBeitragsbefreiung { get; set; }

        /// <summary>
        /// Stored as a plain amount. The matching BeitragAusBeitragsbefreiungTTT string is a
        /// separate settable value and is not derived from this number here.
        /// </summary>
        public double BeitragAusBeitragsbefreiung { get; set; }

        public string BeitragAusBeitragsbefreiungTTT { get; set; }

        //Berechnung des Krankenkassenbeitrages ohne Einnahmen aus der Rente
        public string KrankenversicherungOhneBU { get; set; }

        //Alle Krankenversicherungen, die in diesem Einsatzfall benoetigt werden      
        public List<string> KrankenversicherungenEnum { get; set; }

        /// <summary>
        /// Created empty in the constructor, so it is never null unless a caller replaces it.
        /// </summary>
        public LeistungenEUBUHelperErgebnisse LeistungenEUBU { get; set; }

        public eVisibility ZeigeHinweisVorhandeneGRV { get; set; }

        /// <summary>
        /// Unlike the other hint texts, which break lines with \r\n, this constant carries HTML
        /// paragraph markup. The display that shows it must accept HTML.
        /// </summary>
        public string HinweisVorhandeneGRV
        {
            get
            {
                return "<p>Sie haben bereits eine gesetzliche Altersrente in den Altersvorsorgen erfasst. In diesem Fall kann keine Rentenschätzung vorgenommen werden. Sofern Sie eine Schätzung durchführen möchten, müssen Sie die gesetzliche Altersrente deaktivieren.</p>";
            }
        }

        /// <summary>
        /// Settable text with no getter logic. It stays null until the calculation assigns it.
        /// </summary>
        public string ErklaerungAltersrenteHinzurechnungszeit { get; set; }

        /// <summary>
        /// ZeigeBerufswarnung controls whether the Berufswarnung text is shown. The two are set
        /// separately.
        /// </summary>
        public eVisibility ZeigeBerufswarnung { get; set; }

        public eVisibility ZeigeBerechnung { get; set; }

        public eVisibility ZeigeWeitereNettoEinnahmen { get; set; }

        public eVisibility ZeigeEinnahmenPrivateVertraege { get; set; }

        public string Berufswarnung { get; set; }

        #region BU-Tarif entspricht nicht der BU-Definition

        /// <summary>
        /// Starts as an empty list in the constructor. An empty list means no sidebar errors were
        /// recorded.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe { get; set; }

        /// <summary>
        /// The four RentenErgebnisseDetails scenarios (half EM, full EM, BU, BU without
        /// entitlement) are each created in the constructor. They mirror the four
        /// VerlaufHalbeEM/VolleEM/BU/BUOhneAnspruch objects below.
        /// </summary>
        public RentenErgebnisseDetails halbeEW { get; set; }

        public RentenErgebnisseDetails volleEW { get; set; }

        public RentenErgebnisseDetails BU { get; set; }

        public RentenErgebnisseDetails BUohneAnspruch { get; set; }

        /// <summary>
        /// None of the three BarChartDescription properties is created in the constructor, so each
        /// stays null until the calculation assigns it.
        /// </summary>
        public BarChartDescription DiagrammDaten { get; set; }

        public BarChartDescription DiagrammSchemaLAE_NEW { get; set; }

        public BarChartDescription DiagrammSummeLAE { get; set; }

        /// <summary>
        /// Starts empty. It is filled independently of the Verlauf objects, and nothing here ties a
        /// list entry to one of them.
        /// </summary>
        public List<string> EnumAuswahlVerlauf { get; set; }

        /// <summary>
        /// Verlauf and the four scenario histories below are all created in the constructor.
        /// Nothing in this class copies one into another.
        /// </summary>
        public ErwerbsminderungsRenteErgebnisseVerlauf Verlauf { get; set; }

        public ErwerbsminderungsRenteErgebnisseVerlauf VerlaufHalbeEM { get; set; }

        public ErwerbsminderungsRenteErgebnisseVerlauf VerlaufVolleEM { get; set; }

        public ErwerbsminderungsRenteErgebnisseVerlauf VerlaufBU { get; set; }

        public ErwerbsminderungsRenteErgebnisseVerlauf VerlaufBUOhneAnspruch { get; set; }

        /// <summary>
        /// Skipped by Newtonsoft.Json in both directions. After a round trip it is null, while the
        /// BarChartDescription DiagrammSchemaLAE_NEW is serialized normally.
        /// </summary>
        [JsonIgnore]
        public BUSchemaChartModel DiagrammSchemaLAE { get; set; }

        /// <summary>
        /// Kept as a string rather than a date type, so any formatting happens where it is
        /// assigned.
        /// </summary>
        public string NeuePrivateBUBisZeitpunkt { get; set; }

        #endregion

        // Ist Visible, wenn am Ende noch Geld übrig bleibt.
        public eVisibility ZeigeNettoNachKV { get; set; }

        /// <summary>
        /// Read together with ZeigeNettoNachKV, which the existing comment ties to money left over
        /// at the end.
        /// </summary>
        public double NettoNachKV { get; set; }

        /// <summary>
        /// Plain amounts set by the calculation. This class does no arithmetic on Bedarf,
        /// Krankentagegeld or the pension values that follow.
        /// </summary>
        public double Bedarf { get; set; }

        public string HinweisInflation { get; set; }

        public double Krankentagegeld { get; set; }

        public double AltersRente_per_Heute { get; set; }

        /// <summary>
        /// Rente_Zurechnungszeit and Rente_ZurechnungszeitI are two independent doubles, and
        /// nothing in this class links their values.
        /// </summary>
        public double Rente_Zurechnungszeit { get; set; }

        public double Rente_ZurechnungszeitI { get; set; }

        /// <summary>
        /// Set externally, and no inflation adjustment happens here.
        /// </summary>
        public double VorhandeneVersorgungimAlterNachInflation { get; set; }

        public string AusgabeTM { get; set; }

        /// <summary>
        /// ZeigePKVAGAnteil controls whether PKVAGAnteil is shown. The two are set separately.
        /// </summary>
        public eVisibility ZeigePKVAGAnteil { get; set; }

        public double PKVAGAnteil { get; set; }

        public string PKVHinweis { get; set; }

        /// <summary>
        /// Recomputed on every read from PKVHinweis with a width of 70 through
        /// StringHelper.FormatTextBreite. Changing PKVHinweis changes this value without further
        /// action. It has no setter, so it is serialized but never read back from JSON.
        /// </summary>
        public string PKVHinweisTTT
        {
            get
            {
                return StringHelper.FormatTextBreite(PKVHinweis, 70);
            }
        }

        /// <summary>
        /// Display flags for the EM and BU sections and their input and result areas. Each is set
        /// independently by the calculation.
        /// </summary>
        public eVisibility ZeigeEW { get; set; }

        public eVisibility ZeigeBU { get; set; }

        public eVisibility ZeigeHinweisBU { get; set; }

        public eVisibility ZeigeErwerbsminderungsrenteErgebnis { get; set; }

        public eVisibility ZeigeErwerbsminderungsrenteErgebnisEingabe { get; set; }

        /// <summary>
        /// This initializer runs before the constructor body, which then replaces the empty chart
        /// with the male data. The same happens to GruendeW below.
        /// </summary>
        public PieChartDaten GruendeM { get; set; } = new PieChartDaten("",string.Empty,string.Empty);

        public PieChartDaten GruendeW { get; set; } = new PieChartDaten("", string.Empty, string.Empty);

        //Vorhandene Erwerbsminderungsrenten
        public List<string> EnumVorgabeErwerbsminderungsrente { get; set; }

        /// <summary>
        /// VorhandeneErwerbsminderungsrente holds the amount, and
        /// EnumVorgabeErwerbsminderungsrente, created empty in the constructor, holds the
        /// selectable entries.
        /// </summary>
        public double VorhandeneErwerbsminderungsrente { get; set; }

        //Zusammenstellung zum Lebensarbeitseinkommen, je nach Check Brutto o. Netto + PKV

        public double Lebensarbeitseinkommen { get; set; }

        /// <summary>
        /// Lebensarbeitseinkommen and LebensarbeitseinkommenNetto are stored side by side. Which
        /// one applies depends on the Brutto/Netto choice noted above.
        /// </summary>
        public double LebensarbeitseinkommenNetto { get; set; }

        /// <summary>
        /// WarnungKV is the text and ZeigeWarnungKV controls whether it is shown. They are set
        /// separately.
        /// </summary>
        public string WarnungKV { get; set; }

        public eVisibility ZeigeWarnungKV { get; set; }

        #endregion

        /// <summary>
        /// Creates every collection and nested result object, so serialization and bindings never
        /// see null for these members. Chart, text and amount properties are not created here.
        /// </summary>
        public ErwerbsminderungsRenteErgebnisse()
        {
            EnumVorgabeErwerbsminderungsrente = new List<string>();
            EnumAuswahlVerlauf = new List<string>();
            FehlerListe = new List<SidebarItemFehler>();
            halbeEW = new RentenErgebnisseDetails();
            volleEW = new RentenErgebnisseDetails();
            BU = new RentenErgebnisseDetails();
            BUohneAnspruch = new RentenErgebnisseDetails();
            LeistungenEUBU = new LeistungenEUBUHelperErgebnisse();
            Verlauf = new ErwerbsminderungsRenteErgebnisseVerlauf();
            VerlaufHalbeEM = new ErwerbsminderungsRenteErgebnisseVerlauf();
            VerlaufVolleEM = new ErwerbsminderungsRenteErgebnisseVerlauf();
            VerlaufBU = new ErwerbsminderungsRenteErgebnisseVerlauf();
            VerlaufBUOhneAnspruch = new ErwerbsminderungsRenteErgebnisseVerlauf();


            // Passing false selects the male figures and true the female ones, so GruendeM and
            // GruendeW differ only in their values.
            GruendeM = CreatePieChartErwerbsunfaehigkeitGruende(false);
            GruendeW = CreatePieChartErwerbsunfaehigkeitGruende(true);
        }


        #region Gruende Erwerbsminderung

        /// <summary>
        /// Builds a new chart on each call and keeps no state. Each category count is chosen by
        /// isWeiblich, then added as a labelled, coloured slice, and the source line is attached.
        /// Example: isWeiblich true gives Psychisch 43553 and Herz_Kreislauf 5015, while false
        /// gives 29437 and 11389.
        /// </summary>
        public PieChartDaten CreatePieChartErwerbsunfaehigkeitGruende(bool isWeiblich)
        {
            var chartdaten = new PieChartDaten("", string.Empty, string.Empty);

            // If applied as a .NET custom numeric format, the backslash makes % a literal
            // character. A value then shows as a whole number followed by a percent sign instead
            // of being multiplied by 100.
            chartdaten.Format = "0\\%";

            // Länge überschreitet 12 Zeichen, mit \r\n umbrechen

            var Skelett_Muskeln_Bindegewebe = isWeiblich ? 11796 : 10605;
            var Stoffwechsel_Verdauung = isWeiblich ? 2524 : 3431;
            var Neubildungen = isWeiblich ? 13469 : 12166;
            var Herz_Kreislauf = isWeiblich ? 5015 : 11389;
            var Psychisch = isWeiblich ? 43553 : 29437;
            var Atmung = isWeiblich ? 2329 : 3566;
            var Nerven_Sinne = isWeiblich ? 6552 : 6139;
            var Haut = isWeiblich ? 349 : 249;
            var Sonstige = isWeiblich ? 5581 : 7181;

            // Slices are added in a fixed order, and labels longer than 12 characters contain \r\n
            // so they wrap. For example, "Stoffwechsel /" is broken before "Verdauung".
            chartdaten.AddElement("Skelett / Muskeln /\r\nBindegewebe", Skelett_Muskeln_Bindegewebe, fpColors.Red);
            chartdaten.AddElement("Stoffwechsel /\r\nVerdauung", Stoffwechsel_Verdauung, fpColors.Blue);
            chartdaten.AddElement("Neubildungen (Krebs)", Neubildungen, fpColors.YellowGreen);
            chartdaten.AddElement("Herz / Kreislauf-\r\nerkrankungen", Herz_Kreislauf, fpColors.Green);
            chartdaten.AddElement("Psychische\r\nStörungen", Psychisch, fpColors.HotPink);
            chartdaten.AddElement("Atmung", Atmung, fpColors.Orange);
            chartdaten.AddElement("Nerven  / Sinne", Nerven_Sinne, fpColors.LightBlue);
            chartdaten.AddElement("Haut", Haut, fpColors.Pink);
            // Sonstige is the last slice and collects the counts not assigned to a named category.
            chartdaten.AddElement("Sonstige", Sonstige, fpColors.Pink);


            // Attached to the chart data so the source text travels with the values wherever the
            // chart is shown.
            chartdaten.Quelle = "Quelle: Statisches Bundesamt 2021, DRV Schriften Band 22, Rentenversicherung in Zeitreihen (Stand 07.10.2021)";

            return chartdaten;
        }

        #endregion

        #region Public Properties

        #region Steuerliche Hinweise

        /// <summary>
        /// BeschriftungRente and HinweisSteuern are settable, unlike the fixed tax texts that
        /// follow.
        /// </summary>
        public string BeschriftungRente { get; set; }

        public string HinweisSteuern { get; set; }


        /// <summary>
        /// Each of the three tax layers has a UB heading constant and a body constant (Schicht1 to
        /// Schicht3), which are meant to be shown as pairs.
        /// </summary>
        public string HinweisSteuernSchicht1UB
        {
            get { return "Hinweis zur Besteuerung der Erwerbsminderungsrenten aus der gesetzlichen Rentenversicherung sowie Berufsunfähigkeitsrenten aus Basisrentenversicherungen (1. Schicht)"; }
        }

        public string HinweisSteuernSchicht1
        {
            get { return "Renten der gesetzlichen Rentenversicherung wegen der verminderten Erwerbsfähigkeit sowie Berufsunfähigkeitsrenten aus Basisrentenversicherungen sind mit dem Besteuerungsanteil gem. § 22 Nr. 1 S. 3 Buchst. a. Doppelbuchst. aa EStG zu versteuern. Das gilt auch dann, wenn die Beiträge zu der Versicherung nicht oder nur zu einem Teil im Rahmen der Höchstbeträge für Basisvorsorgeaufwendungen steuerlich abgezogen werden konnten oder während der Übergangszeit von 2005 bis 2024 nur mit einem Teilbetrag steuerlich wirksam geworden sind."; }
        }


        public string HinweisSteuernSchicht2UB
        {
            get { return "Hinweis zur Besteuerung der privaten sowie betrieblichen Berufs- und Erwerbsunfähigkeitsrenten (2. Schicht)"; }
        }

        public string HinweisSteuernSchicht2
        {
            get { return "Berufs- und Erwerbsunfähigkeitsrenten, die in der genannten Schicht aus geförderten Beiträgen und/oder Altersvorsorgezulagen einschließlich der darauf erzielten Erträge resultieren, sind als sonstige Einkünfte gem. § 22 Nr. 5 EStG nachgelagert zu versteuern. Dies gilt unabhängig davon, ob die genannten Leistungen als lebenslange oder abgekürzte Leibrenten erbracht werden. "; }
        }

        public string HinweisSteuernSchicht3UB
        {
            get { return "Hinweis zur Besteuerung der privaten Berufs- und Erwerbsunfähigkeitsrenten (3. Schicht)"; }
        }

        public string HinweisSteuernSchicht3
        {
            get { return "Renten aus einer Berufsunfähigkeitsversicherung oder einer Erwerbsunfähigkeitsrentenversicherung in der genannten Schicht unterliegen als abgekürzte Leibrenten mit dem nach der Tabelle zu § 55 Abs. 2 der Einkommensteuer-Durchführungsverordnung zu ermittelnden Ertragsanteil als sonstige Einkünfte der Einkommensteuer. Der Ertragsanteil ist hierbei von der voraussichtlichen Dauer des Leistungsbezuges abhängig."; }
        }

        #endregion

        #region Renten nach BU

        //RV-Renten Schichten
        public double RenteVolleEMSchicht1 { get; set; }
        /// <summary>
        /// Amounts arranged as a grid of four scenarios (volle EM, halbe EM, ohne Anspruch, BU) by
        /// three tax layers, matching the three tax hint texts above. All twelve are set
        /// externally.
        /// </summary>
        public double RenteVolleEMSchicht2 { get; set; }
        public double RenteVolleEMSchicht3 { get; set; }

        public double RenteHalbeEMSchicht1 { get; set; }
        public double RenteHalbeEMSchicht2 { get; set; }
        public double RenteHalbeEMSchicht3 { get; set; }

        public double RenteOhneAnsprSchicht1 { get; set; }
        public double RenteOhneAnsprSchicht2 { get; set; }
        public double RenteOhneAnsprSchicht3 { get; set; }

        public double RenteBUSchicht1 { get; set; }
        public double RenteBUSchicht2 { get; set; }
        public double RenteBUSchicht3 { get; set; }

        #endregion


        #region Hinweistexte

        /// <summary>
        /// Settable, unlike the constant hint texts around it.
        /// </summary>
        public string HinweisBenoetigeRenten { get; set; }

        /// <summary>
        /// Paragraphs are separated by \r\n\r\n, so the display must keep line breaks to show the
        /// blocks apart.
        /// </summary>
        public string HinweisDreadDisease
        {
            get
            {
                return
                    "Zusätzlich zu einer BU-/EU-Versicherung kann es sinnvoll sein, eine sogenannte Dread-Disease-Versicherung abzuschließen (Versicherung bei „schweren Krankheiten“). Die Leistung tritt hierbei bei fest definierten schweren Erkrankungen ein.\r\n\r\nDies können z. B. folgende Erkrankungen sein: Krebs, Multiple Sklerose, Parkinson, schwere Lungen- / Lebererkrankungen, Herzinfarkt, Schlaganfall sowie Folgen von schweren Unfällen sein.\r\n\r\nDie Auszahlung ist für Privatpersonen steuerfrei und erfolgt einmalig nach Diagnosestellung. Dabei spielt es keine Rolle, ob die Arbeitskraft des Versicherungsnehmers eingeschränkt ist.";
            }
        }

        /// <summary>
        /// A verbatim string with no embedded line breaks, so it wraps only where the display wraps
        /// it.
        /// </summary>
        public string HinweisBerechnung
        {
            get
            {
                return
                    @"Bei der Ermittlung der Rente werden alle ggf. vorhandenen Einkünfte vor Bezug der Rente(n) im Vergleich vor und nach Erhalt der Rente berücksichtigt. Dies kann z. B. auch der Bezug von Kindergeld einschließen. Sofern kein gesetzlicher Anspruch besteht und der Kunde nicht privat Krankenversichert ist, wird davon ausgegangen, dass der Mindestbeitrag zur KV selbst getragen werden muss, was den Bedarf erhöht.";
            }
        }

        /// <summary>
        /// The three Schicht hints use explicit \r\n breaks at fixed points. A narrower display
        /// would wrap inside those lines as well.
        /// </summary>
        public string HinweisSchicht1
        {
            get
            {
                return
                    "Tragen Sie hier Leistungen aus Berufsunfähigkeitsrenten der Schicht 1 ein. Dies sind z. B.\r\nkapitalgedeckte Lebensversicherungen, die nach dem 31.12.2004 begonnen haben (Rürup-Renten).\r\nRenten der Schicht 1 unterliegen der nachgelagerten Besteuerung.";
            }
        }

        public string HinweisSchicht2
        {
            get
            {
                return
                    "Tragen Sie hier Leistungen aus Berufsunfähigkeitsrenten der Schicht 2 ein. Dies sind z. B.\r\nRiester-Renten oder Renten aus der betrieblichen Altersvorsorge. Die Renten unterliegen der\r\nvollen Besteuerung.";
            }
        }

        public string HinweisSchicht3
        {
            get
            {
                return
                    "Tragen Sie hier Leistungen aus Berufsunfähigkeitsrenten der Schicht 3 ein. Dies sind z. B.\r\nprivate Berufsunfähigkeitsversicherung oder Renten aus der Veräußerung von Privatvermögen).\r\nDie Renten werden nach Ertragsanteil besteuert. Der Ertragsanteil richtet sich nach der\r\nRentenlaufzeit (Leistungsdauer des Vertrages) und nach dem Alter, ab dem die Zahlungen\r\nerfolgen.";
            }
        }

        /// <summary>
        /// Hinweis reads as the heading for the long text in Hinweis2, and Hinweis4 and Hinweis6
        /// likewise head Hinweis5 and Hinweis7.
        /// </summary>
        public string Hinweis
        {
            get
            {
                return "Anspruchsvoraussetzungen für die Erwerbsminderungsrente";
            }
        }

        public string Hinweis2
        {
            get
            {
                return
                    "Vor Eintritt der Erwerbsminderung müssen 36 Monate mit Pflichtbeiträgen belegt und die allgemeine Wartezeit von 60 Monaten erfüllt sein.\r\nFreiwillig Versicherte, die bereits vor dem 01.01.1984 die allgemeine Wartezeit von 5 Jahren erfüllt haben und seit dem 01.01.1984 lückenlos jeden Kalendermonat bis zum Eintritt der Erwerbsminderung mit Beitragszeiten oder Anwartschaftserhaltungszeiten belegt haben, haben ebenfalls Anspruch auf Erwerbsminderungsrente.";
            }
        }

        public string Hinweis3
        {
            get
            {
                return
                    "Seit dem 01.01.2005 wird die gesetzliche Erwerbsminderungsrente wie die gesetzliche Altersrente mit dem Besteuerungsanteil besteuert. Bei Überschreiten des Grundfreibetrags ist dieser Steueraufwand noch zu berücksichtigen.";
            }
        }

        /// <summary>
        /// Hinweis4 and Hinweis5 cover people born after the cut-off date, while Hinweis6 and
        /// Hinweis7 cover those born before it.
        /// </summary>
        public string Hinweis4
        {
            get
            {
                return "Rentenart und Rentenleistung für nach dem 1.1.1961 Geborene";
            }
        }

        public string Hinweis5
        {
            get
            {
                return
                    "Für nach dem 01.01.1961 Geborene gilt seit dem 01.01.2001 nur noch die Erwerbsminderungsrente. Beruf und sozialer Status bleiben unberücksichtigt. Einziges Kriterium ist, in welchem zeitlichen Umfang jede nur denkbare Tätigkeit auf dem Arbeitsmarkt ausübbar ist. Die bisherigen BU-Kriterien, wie beruflicher Status und Lebensstellung bleiben unberücksichtigt.";
            }
        }

        public string Hinweis6
        {
            get
            {
                return "Rente wegen teilweiser Erwerbsminderung bei Berufsunfähigkeit für vor dem 2.1.1961 Geborene";
            }
        }

        public string Hinweis7
        {
            get
            {
                // A verbatim string without line breaks, returned unchanged on every read.
                return
                    @"Berufsunfähig sind Versicherte, deren Erwerbsfähigkeit wegen Krankheit oder Behinderung im Vergleich zur Erwerbsfähigkeit von körperlich, geistig und seelisch gesunden Versicherten mit ähnlicher Ausbildung und gleichwertigen Kenntnissen und Fähigkeiten auf weniger als sechs Stunden gesunken ist. Der Kreis der Tätigkeiten, nach denen die Erwerbsfähigkeit von Versicherten zu beurteilen ist, umfasst alle Tätigkeiten, die ihren Kräften und Fähigkeiten entsprechen und ihnen unter Berücksichtigung der Dauer und des Umfangs ihrer Ausbildung sowie ihres bisherigen Berufs und der besonderen Anforderungen ihrer bisherigen Berufstätigkeit zugemutet werden können. Zumutbar ist stets eine Tätigkeit, für die die Versicherten durch Leistungen zur Teilhabe am Arbeitsleben mit Erfolg ausgebildet oder umgeschult worden sind. Berufsunfähig ist nicht, wer eine zumutbare Tätigkeit mindestens sechs Stunden täglich ausüben kann; dabei ist die jeweilige Arbeitsmarktlage nicht zu berücksichtigen.";
            }
        }

        /// <summary>
        /// Hinweis8 and Hinweis9 are short labels for the under-three-hours and under-six-hours
        /// cases that HinweisVolleHalbeEM explains in full.
        /// </summary>
        public string Hinweis8
        {
            get
            {
                return "Bei möglicher Erwerbsfähigkeit von weniger als drei Stunden täglich";
            }
        }

        public string Hinweis9
        {
            get
            {
                return "Bei möglicher Erwerbsfähigkeit von weniger als sechs Stunden täglich";
            }
        }

        /// <summary>
        /// Lines are separated by \r\n. The text is constant and not affected by any calculation
        /// result.
        /// </summary>
        public string Risikohinweis
        {
            get { return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Die Berechnungen erfolgen ohne Gewähr.\r\nFür eine detaillierte Rentenberechnung ist eine Auskunft des jeweiligen Rententrägers erforderlich.\r\nKindererziehungszeiten werden in unserer Berechnung nicht berücksichtigt. Anspruchsvoraussetzungen werden nicht geprüft."; }
        }

        /// <summary>
        /// Full and partial reduced earning capacity are explained in one string, split by \r\n
        /// into two sentences.
        /// </summary>
        public string HinweisVolleHalbeEM
        {
            get { return "Teilweise erwerbsgemindert sind Versicherte, die wegen Krankheit oder Behinderung auf nicht absehbare Zeit außerstande sind, unter den üblichen Bedingungen des allgemeinen Arbeitsmarktes mindestens sechs Stunden täglich erwerbstätig zu sein.\r\nVoll erwerbsgemindert sind Versicherte, die wegen Krankheit oder Behinderung auf nicht absehbare Zeit außerstande sind, unter den üblichen Bedingungen des allgemeinen Arbeitsmarktes mindestens drei Stunden täglich erwerbstätig zu sein."; }
        }

        #endregion

        #endregion
    }
}
