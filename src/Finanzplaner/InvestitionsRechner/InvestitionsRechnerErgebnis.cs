/*
 * Holds the result state of a retirement planning run so it can be shown and serialized. Both
 * constructors create empty sub-results, lists and chart holders. The calculation code then fills
 * the many public properties, which are only storage. The string getters supply fixed hint texts,
 * some with HTML markup. A few getters also build text from the stored Fall or from statutory
 * values of the current year. Newtonsoft.Json attributes decide which members stay out of the
 * serialized result, so the JSON form carries only part of this state.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Beschreibt die via Brutto-Rentenrechnung ermittelten Ergebnisse der Ruhestandsplanung
    /// </summary>
    public sealed class InvestitionsRechnerErgebnis : ViewModelBaseResults
    {
        /// <summary>
        /// Creates an instance with its own new Fall(true). Einnahmen, Vorsorgen and Ausgaben get
        /// null rather than that Fall, so they are not tied to it. Unlike the Fall constructor,
        /// this one never assigns KapitalkontoWerteSumme, so it stays null, but it does create
        /// BalkenDiagramm.
        /// </summary>
        public InvestitionsRechnerErgebnis()
        {
            // Gives the Fall-based getters (HinweisBerechnungOptimierung, HinweisBerechnung21 to
            // HinweisBerechnung23_komma_5) a non-null Fall, so they can read it without a null
            // check.
            fall = new Fall(true);
            KapitalkontoWerte = new List<RuhestandsdisplayKKMonat>();
            ErgebnisRuhestandsplanung = new ErgebnisRuhestandsplanung();
            ErgebnisRuhestandsplanungNachOptimierung = new ErgebnisRuhestandsplanung();
            VorschlagSumme = new VorschlagErgebnis();
            // Passes null, so these three objects get no Fall, even though this instance holds one
            // in its private field.
            Bruttoeinkuenfte = new Einnahmen(null);
            Vorsorgen = new Vorsorgen(null);
            Ausgaben = new Ausgaben(null);
            BasisRente = new DurchfuehrungswegErgebnis();
            Direktversicherung = new DurchfuehrungswegErgebnis();
            UKasse = new DurchfuehrungswegErgebnis();
            RiesterRente = new DurchfuehrungswegErgebnis();
            Leibrente = new DurchfuehrungswegErgebnis();
            InvestmentAuszahlplan = new DurchfuehrungswegErgebnis();
            NettoRentenRechnerErgebnis = new NettoRentenRechnerErgebnis();
            NettoRentenRechnerErgebnisRente1 = new NettoRentenRechnerErgebnis();
            NettoRentenRechnerErgebnisRente2 = new NettoRentenRechnerErgebnis();
            NettoRentenRechnerErgebnisRente3 = new NettoRentenRechnerErgebnis();
            NrErgebnisse = new NettoRentenRechnerErgebnisJahr();
            GpErgebnisse = new GuenstigerpruefungErgebnisse();
            BasisRenteSoll = new DurchfuehrungswegErgebnis();
            DirektversicherungSoll = new DurchfuehrungswegErgebnis();
            UKasseSoll = new DurchfuehrungswegErgebnis();
            RiesterRenteSoll = new DurchfuehrungswegErgebnis();
            LeibrenteSoll = new DurchfuehrungswegErgebnis();
            InvestmentAuszahlplanSoll = new DurchfuehrungswegErgebnis();
            // The argument only reserves capacity. Ranking starts with Count 0 and can grow past
            // six entries.
            Ranking = new List<Ranking>(6);
            DauerAnsparphase = new AlterErgebnis();
            DauerEntnahmephase = new AlterErgebnis();
            Texte = new RuhestandsdisplayTexte();
            // Capacity 130 is only a preallocation. Both year lists start empty and grow as years
            // are added.
            Jahre = new List<GuenstigerpruefungErgebnisse>(130);
            JahreNachOptimierung = new List<GuenstigerpruefungErgebnisse>(130);
            BasisRenteSoll = new DurchfuehrungswegErgebnis();
            DirektversicherungSoll = new DurchfuehrungswegErgebnis();
            UKasseSoll = new DurchfuehrungswegErgebnis();
            RiesterRenteSoll = new DurchfuehrungswegErgebnis();
            LeibrenteSoll = new DurchfuehrungswegErgebnis();
            InvestmentAuszahlplanSoll = new DurchfuehrungswegErgebnis();
            ErgebnisRuhestandsplanungNachOptimierung = new ErgebnisRuhestandsplanung();
            RuhestandsdisplayChart = new RuhestandsdisplayChart();
            // Only this constructor creates a BalkenDiagramm. After the Fall constructor it stays
            // null until set.
            BalkenDiagramm = new Allgemein.Charts.BarChartDescription();
            FehlerListe = new List<Rechner.Sidebar.SidebarItemFehler>();
        }

        /// <summary>
        /// Creates an instance bound to the given Fall. The same reference is stored and handed to
        /// Einnahmen, Vorsorgen and Ausgaben, so changes to that Fall are seen by all of them.
        /// There is no null check. With null, construction proceeds, but
        /// HinweisBerechnungOptimierung and HinweisBerechnung21 to HinweisBerechnung23_komma_5
        /// throw a NullReferenceException when read.
        /// </summary>
        public InvestitionsRechnerErgebnis(Fall fall)
        {
            this.fall = fall;
            KapitalkontoWerte = new List<RuhestandsdisplayKKMonat>();
            // Only this constructor creates the summary row. After the parameterless constructor,
            // KapitalkontoWerteSumme is null.
            KapitalkontoWerteSumme = new RuhestandsdisplayKKMonat();
            ErgebnisRuhestandsplanung = new ErgebnisRuhestandsplanung();
            ErgebnisRuhestandsplanungNachOptimierung = new ErgebnisRuhestandsplanung();
            VorschlagSumme = new VorschlagErgebnis();
            // Each of these three receives the same Fall that is stored in this.fall.
            Bruttoeinkuenfte = new Einnahmen (this.fall);
            Vorsorgen = new Vorsorgen(this.fall);
            Ausgaben = new Ausgaben(this.fall);            
            BasisRente = new DurchfuehrungswegErgebnis();
            Direktversicherung = new DurchfuehrungswegErgebnis();
            UKasse = new DurchfuehrungswegErgebnis();
            RiesterRente = new DurchfuehrungswegErgebnis();
            Leibrente = new DurchfuehrungswegErgebnis();
            InvestmentAuszahlplan = new DurchfuehrungswegErgebnis();
            NettoRentenRechnerErgebnis = new NettoRentenRechnerErgebnis();
            NettoRentenRechnerErgebnisRente1 = new NettoRentenRechnerErgebnis();
            NettoRentenRechnerErgebnisRente2 = new NettoRentenRechnerErgebnis();
            NettoRentenRechnerErgebnisRente3 = new NettoRentenRechnerErgebnis();
            NrErgebnisse = new NettoRentenRechnerErgebnisJahr();
            GpErgebnisse = new GuenstigerpruefungErgebnisse();
            BasisRenteSoll = new DurchfuehrungswegErgebnis();
            DirektversicherungSoll = new DurchfuehrungswegErgebnis();
            UKasseSoll = new DurchfuehrungswegErgebnis();
            RiesterRenteSoll = new DurchfuehrungswegErgebnis();
            LeibrenteSoll = new DurchfuehrungswegErgebnis();
            InvestmentAuszahlplanSoll = new DurchfuehrungswegErgebnis();
            // Capacity only. Ranking is empty after construction, just as in the other
            // constructor.
            Ranking = new List<Ranking>(6);
            DauerAnsparphase = new AlterErgebnis();
            DauerEntnahmephase = new AlterErgebnis();
            Texte = new RuhestandsdisplayTexte();
            // Both year lists are left empty here, and JSON serialization leaves them out.
            Jahre = new List<GuenstigerpruefungErgebnisse>(130);
            JahreNachOptimierung = new List<GuenstigerpruefungErgebnisse>(130);
            RuhestandsdisplayChart = new RuhestandsdisplayChart();
            FehlerListe = new List<Rechner.Sidebar.SidebarItemFehler>();
        }

        /// <summary>
        /// Beschriftung der Spalten für den Vergleich gesetzliche Rente und Wunschrente
        /// </summary>
        public string NettoRentenRechnerBeschriftungWerte { get; set; }

        /// <summary>
        /// Brutto-Beschriftung der Spalten für den Vergleich gesetzliche Rente und Wunschrente
        /// </summary>
        public string NettoRentenRechnerBeschriftungBrutto { get; set; }

        /// <summary>
        /// Netto-Beschriftung der Spalten für den Vergleich gesetzliche Rente und Wunschrente
        /// </summary>
        public string NettoRentenRechnerBeschriftungNetto { get; set; }

        /// <summary>
        /// Neither constructor sets this flag or its text in HiweisKeineBerechnungMoeglich. The
        /// flag keeps the enum's default until the calculation assigns it.
        /// </summary>
        public eVisibility ZeigeHiweisKeineBerechnungMoeglich { get; set; }
        
        public string HiweisKeineBerechnungMoeglich { get; set; }

        /// <summary>
        /// Returns a fixed verbatim literal. Its embedded line breaks are part of the text, so the
        /// hint spans several lines when shown.
        /// </summary>
        public string HinweisKeineVorsorgen { get { return @"Achtung: Sie haben noch keine Altersvorsorgen erfasst!
Sofern noch keine Altersvorsorgen erfasst sind, kann keine plausible Berechnung durchgeführt werden. Da die Berechnung auf den bereits erfassten Werten als Ausgangsbasis basiert, sollten diese Vollständig erfasst sein.
Ist dies nicht der Fall können Sachverhalte eintreten: Die Steuerberechnung weist einen zu geringen Wert auf, die SV (KV + Pflege) kann abweichen.
Für eine korrekte Betrachtung ist es ebenfalls wichtig bei Steuer und SV-geförderten Durchführungswegen die Beiträge zu erfassen." ; } }

        /// <summary>
        /// Fixed HTML fragment with paragraph and bold tags. The consumer must render it as markup,
        /// or the tags appear as text.
        /// </summary>
        public string HilfeKapitalkonto { get { return "<p><b>Kapitalkonto:</b><br />Alle Altersvorsorgen, wie Renten und einmalige Kapitalzahlungen, die vor oder in der Ruhestandsphase zufließen, werden zur Verrechnung auf ein fiktives Kapitalkonto gebucht. Dazu können ebenfalls alle Einnahmen, die den erforderlichen Bedarf im Ruhestand übersteigenden.Ganz häufig trifft dies auf die Erwerbseinkünfte eines Ehepartners zu, der erst später als der erste Ehepartner in den Ruhestand geht.</p> <p>Ist auf dem Kapitalkonto „Guthaben“ vorhanden, so wird hieraus zunächst die Versorgungslücke aus dem Bedarf (erforderliche mtl.Kaufkraft) über Kapitalentnahmen gedeckt. Somit ist es möglich, dass sich eine ungedeckte Versorgungslücke als Differenz des Bedarfs zu den Einnahmen im Ruhestand erst in späteren Jahren nach dem Ruhestandsbeginn zeigt.</p><p>Diesen Sachverhalt erkennen Sie, wenn sich in der Bedarfsrechnung der Punkt „Entnahme Kapitalkonto“ zeigt.Sie können dann mit dem Verschieberegler die späteren Betrachtungsjahre anschauen. Die Details zur Entwicklung des Kapitalkontos können Sie mittels Lupensymbol anschauen.</p><p><b>Umgehung Kapitalkonto:</b><br />Soll eine erwartete Einmalauszahlung, gleich woher sie stammt (Auszahlung KLV, Immobilienverkauf, Schenkung, Erbschaft, Depotwert, …), nicht in das Kapitalkonto fließen, so müssen Sie diese Auszahlung entweder innerhalb der erfassten Altersvorsorge als lebenslange Rentenzahlung in der Auszahlphase deklarieren oder mit der Einmalauszahlung eine sofort beginnende lebenslange Leibrente gegen Einmalbeitrag unter den Altersvorsorgen erfassen.</p>"; } }

        /// <summary>
        /// Both constructors start this with an empty list, so code can add errors without checking
        /// for null.
        /// </summary>
        public List<Rechner.Sidebar.SidebarItemFehler> FehlerListe { get; set; }

        /// <summary>
        /// Not set by either constructor. It has the enum default until assigned.
        /// </summary>
        public eVisibility ZeigeHinweisKeineVorsorgen { get; set; }

        public NettoRentenRechnerErgebnisJahr NrErgebnisse { get; set; }

        public GuenstigerpruefungErgebnisse GpErgebnisse { get; set; }

        public RuhestandsdisplayChart RuhestandsdisplayChart { get; set; }

        /// <summary>
        /// Starts as an empty list in both constructors. It is serialized, unlike the yearly lists
        /// marked with JsonIgnore.
        /// </summary>
        public List<RuhestandsdisplayKKMonat> KapitalkontoWerte { get; set; }

        /// <summary>
        /// Null after the parameterless constructor. It is set only by the Fall constructor or by
        /// later assignment.
        /// </summary>
        public RuhestandsdisplayKKMonat KapitalkontoWerteSumme { get; set; }

        /// <summary>
        /// Newtonsoft.Json leaves this member out when the object is serialized, and does not fill
        /// it when deserializing.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public List<GuenstigerpruefungErgebnisse> Jahre { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public List<GuenstigerpruefungErgebnisse> JahreNachOptimierung { get; set; }

        /// <summary>
        /// Both planning results are excluded from JSON. Only ErgebnisRuhestandsplanungAusgewaehlt
        /// below is serialized.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public ErgebnisRuhestandsplanung ErgebnisRuhestandsplanung { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public ErgebnisRuhestandsplanung ErgebnisRuhestandsplanungNachOptimierung { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it stays null until a caller assigns it. When
        /// assigned, it may point to the same instance as one of the two JsonIgnore results above,
        /// and it is the one that appears in JSON.
        /// </summary>
        public ErgebnisRuhestandsplanung ErgebnisRuhestandsplanungAusgewaehlt { get; set; }

        public string DarstellungFuer { get; set; }

        /// <summary>
        /// Both alternative display values are excluded from serialization. DarstellungFuer is the
        /// only one of the three that is written to JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public string DarstellungFuerExpertenansicht { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public eZuordnung DarstellungFuer2 { get; set; }

        /// <summary>
        /// Not set by either constructor. It keeps the enum default until assigned.
        /// </summary>
        public eVisibility ZeigeVWLUmwandlung { get; set; }

        /// <summary>
        /// These year values are 0 until the calculation sets them. Neither constructor touches
        /// them.
        /// </summary>
        public int ErstesJahr { get; set; }
        public int RentenbeginnJahr { get; set; }
        public int LetztesJahr { get; set; }
        public int NettoRentenRechnerBeginnJahr { get; set; }

        /// <summary>
        /// Both phase durations are created empty by the constructors and are excluded from JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public AlterErgebnis DauerAnsparphase { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public AlterErgebnis DauerEntnahmephase { get; set; }

        /// <summary>
        /// Separate begin and end years for customer and partner, all 0 until set.
        /// </summary>
        public int RentenbeginnJahrKunde { get; set; }
        public int LetztesJahrKunde { get; set; }
        public int RentenbeginnJahrPartner { get; set; }
        public int LetztesJahrPartner { get; set; }

        /// <summary>
        /// Ausgaben, Bruttoeinkuenfte and Vorsorgen are excluded from JSON. Whether they got a Fall
        /// depends on which constructor ran.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public Ausgaben Ausgaben { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public Einnahmen Bruttoeinkuenfte { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public Vorsorgen Vorsorgen { get; set; }

        /// <summary>
        /// Each of the six ways has a plain result, which is serialized, and a Soll result, which
        /// carries JsonIgnore. All twelve start as empty objects in both constructors.
        /// </summary>
        public DurchfuehrungswegErgebnis BasisRente { get; set; }

        /// <summary>
        /// Kept out of JSON, unlike BasisRente. Both constructors create it, so it is never null
        /// after construction.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public DurchfuehrungswegErgebnis BasisRenteSoll { get; set; }

        public DurchfuehrungswegErgebnis Direktversicherung { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public DurchfuehrungswegErgebnis DirektversicherungSoll { get; set; }

        public DurchfuehrungswegErgebnis UKasse { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public DurchfuehrungswegErgebnis UKasseSoll { get; set; }

        public DurchfuehrungswegErgebnis RiesterRente { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public DurchfuehrungswegErgebnis RiesterRenteSoll { get; set; }

        public DurchfuehrungswegErgebnis Leibrente { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public DurchfuehrungswegErgebnis LeibrenteSoll { get; set; }

        public DurchfuehrungswegErgebnis InvestmentAuszahlplan { get; set; }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        public DurchfuehrungswegErgebnis InvestmentAuszahlplanSoll { get; set; }

        /// <summary>
        /// Created empty in both constructors. The three numbered variants below are created the
        /// same way.
        /// </summary>
        public NettoRentenRechnerErgebnis NettoRentenRechnerErgebnis { get; set; }

        /// <summary>
        /// Neither constructor creates this chart or LiquidesVermoegenChart, so both are null until
        /// assigned.
        /// </summary>
        public Allgemein.Charts.BarChartDescription RentenverlaufChart { get; set; }

        public Allgemein.Charts.BarChartDescription LiquidesVermoegenChart { get; set; }

        /// <summary>
        /// Non-null only after the parameterless constructor. After the Fall constructor it is null
        /// until assigned.
        /// </summary>
        public Allgemein.Charts.BarChartDescription BalkenDiagramm { get; set; }

        public string AktuellesBeschriftungJahr { get; set; }

        /// <summary>
        /// Not created by the constructors and excluded from JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public Allgemein.Charts.BarChartDescription BruttorentenChart { get; set; }

        /// <summary>
        /// The comparison, area, effort and stacked charts are not created by the constructors and
        /// stay null until assigned.
        /// </summary>
        public Allgemein.Charts.BarChartDescription NettorentenVergleichChart { get; set; }

        public Allgemein.Charts.BarChartDescription NettorentenVergleichAeraChart { get; set; }

        public Allgemein.Charts.BarChartDescription AufwandsvergleichChart { get; set; }

        /// <summary>
        /// Not created by the constructors, so it is null until assigned.
        /// </summary>
        public Charts.PieChartDaten PieChartOptimierung { get; set; }

        public Allgemein.Charts.BarChartDescription NettoRentenStackedChart { get; set; }

        /// <summary>
        /// All three are created empty by both constructors, next to NettoRentenRechnerErgebnis.
        /// </summary>
        public NettoRentenRechnerErgebnis NettoRentenRechnerErgebnisRente1 { get; set; }

        public NettoRentenRechnerErgebnis NettoRentenRechnerErgebnisRente2 { get; set; }

        public NettoRentenRechnerErgebnis NettoRentenRechnerErgebnisRente3 { get; set; }

        /// <summary>
        /// Neither visibility flag is set by the constructors.
        /// </summary>
        public eVisibility ZeigeRentenInOptimierungVorgeben { get; set; }
        public eVisibility ZeigeErgebnisRentenInOptimierung { get; set; }

        /// <summary>
        /// Extra texts, a subsidy amount and their visibility flags. All keep their defaults, null,
        /// 0 or the enum default, until the calculation sets them.
        /// </summary>
        public string ZusatzTextVWLAGDV { get; set; }
        public double BRSG_ZuschussDV { get; set; }
        public string ZusatzTextVWLAGUKasse { get; set; }
        public eVisibility ZeigeZusatzTextVWLAGDV { get; set; }
        public eVisibility ZeigeZusatzTextVWLAGUKasse { get; set; }

        public List<Ranking> Ranking { get; set; }

        /// <summary>
        /// Plain numeric values, 0 until set. Nothing here derives them.
        /// </summary>
        public double Spaltenbreite { get; set; }
        public double SpaltenbreiteSoll { get; set; }

        /// <summary>
        /// Four monthly amounts stored as given. This class does not check them against each other.
        /// </summary>
        public double MonatsBruttoDW { get; set; }
        public double MonatsSteuerDW { get; set; }
        public double MonatsSVBelastungDW { get; set; }
        public double MonatsNettoDW { get; set; }

        /// <summary>
        /// VorschlagSumme is created empty by both constructors. The scalar Vorschlag values after
        /// it start at 0 or null.
        /// </summary>
        public VorschlagErgebnis VorschlagSumme { get; set; }
        public double VorschlagNettoaufwandGesamt { get; set; }
        public double ErforderlicheSparrate { get; set; }
        public string ErforderlicheSparrateTTT { get; set; }
        public double VorschlagBruttoaufwandDurchschnitt { get; set; }
        public double VorschlagNettoaufwandDurchschnitt { get; set; }
        public double VorschlagDeckungsluecke { get; set; }
        public double VorschlagEffektivzins { get; set; }
        public double VorschlagErreichtsVerrentungskapital { get; set; }
        public double VorschlagNettoVerhaeltnis { get; set; }
        public string VorschlagFazit { get; set; }
        /// <summary>
        /// The four visibility flags are not set by the constructors.
        /// </summary>
        public eVisibility ZeigeVorschlagBeitrag { get; set; }
        public eVisibility ZeigeHinweisRiester { get; set; }
        public eVisibility ZeigeHinweisUeberversorgung { get; set; }
        public eVisibility ZeigeVorschlagUebernahme { get; set; }

        /// <summary>
        /// Rebuilt on every read. The inserted Basis-Rente maximum comes from
        /// Rechengroessen.MaximalBeitragBasisRente for the year of fall.Prognosedatum and
        /// fall.BBGKnappschaftSteigerung. It is formatted with "#,##0": whole units with a group
        /// separator from the current culture. This getter needs a non-null fall, or it throws.
        /// </summary>
        public string HinweisBerechnungOptimierung { get { return "<p><b>Berechnungshinweis zur Optimierung</b></p>" +
                                 "<p>Bei der automatischen Optimierung wird unter Berücksichtigung der getroffenen Vorgaben (Optionen | Schichtenvergleich Renditen) versucht die optimale Mischung und Reihenfolge der Durchführungswege zu finden. Die Vorschläge werden durch iteratives Ausprobieren ermittelt. "+

                                 "Ziel ist es dabei den bestmöglichen Effektivzins (Verhältnis von Einzahlungen und Auszahlungen) zu finden. Dabei muss das Kapitalkonto zu jedem Zeitpunkt des Entnahmezeitraums gedeckt (positiv) sein.</p>" +

                                 "<p>Sofern mehrere Vorschläge ermittelt werden, bauen diese aufeinander auf. Das heißt unter anderem, dass sich dies auf die steuerliche Progression und die Ausschöpfung der sozialversicherungsrechtlichen Beitragsbemessungsgrenzen, sowie maximal möglichen Beiträge in den jeweiligen Durchführungswegen auswirkt. " +
                                 "Deaktiviert man z .B. dann den ersten Vorschlag, so ändern sich die Bruttorenten und Effektivzinsen der nachfolgenden Vorschläge.</p>" +
                                 "<p>Über das Lupensymbol kann die Übersicht der einzelnen Vorschläge geöffnet werden. Beim letzten Vorschlag sollte das Kapitalkonto über den Entnahmezeitraum zu jederzeit gedeckt sein. Alle darüber aktivierten Vorschläge werden dann als gegeben angenommen.</p>" +

                                 "<p>Sollte es bei einem Durchführungsweg in einem Jahr zu einer Überschreitung das maximal möglichen Betrags kommen wird dieser automatisch auf das Maximum gekürzt. Dies sind z. B. "+
                                 Rechengroessen.MaximalBeitragBasisRente(fall.Prognosedatum.Year, fall.BBGKnappschaftSteigerung).ToString("#,##0") +
                                 @",- für eine Basis-Rente; 2.100, - für eine Riester-Rente, etc….</p>"; } }

        /// <summary>
        /// Builds a worked example text on every read. It uses the current date and fixed West and
        /// 0 arguments, not the stored Fall, so the result changes with the calendar year and works
        /// even without a Fall.
        /// </summary>
        public string HinweisDV
        {
            get
            {
                // Evaluated left to right: the call result is divided by 12, then multiplied by 4
                // and divided by 100. For example, a result of 84,000 gives 84,000 / 12 = 7,000,
                // and then 7,000 * 4 / 100 = 280.
                double beitrag = Rechengroessen.BBG_zur_SV(DateTime.Today.Year, eBundesland.West, 0, 12)/12 * 4 / 100;
                double durchschnittseinkommen = Rechengroessen.Durchschnittseinkommen(DateTime.Today.Year, eBundesland.West, 0);
                double rentenWert = Rechengroessen.Rentenwert(DateTime.Today.Year, DateTime.Today.Month, eBundesland.West, 0);
                // Yearly amount divided by the average income, times 30 years, times the pension
                // value. With beitrag 280, average income 42,000 and pension value 40: 3,360 /
                // 42,000 = 0.08, times 30 gives 2.4, times 40 gives 96.
                double rentenKuerzung = ((beitrag*12) / durchschnittseinkommen * 30) * rentenWert;
                // Joins the text with Environment.NewLine, so the line breaks follow the platform.
                // Each amount goes through toEuroString with the same arguments.
                string hinweis = "Eine eventuelle Minderung der gesetzlichen Altersrente durch die Umwandlung von sozialversicherungspflichtigen Entgeltanteilen (DV oder U-Kasse) wird im Rahmen des Aufwandsvergleichs berücksichtigt." + Environment.NewLine +
                                 "Bsp.: Eine Direktversicherung von " + beitrag.toEuroString(eStringFormatZero.value, false) + " monatlich führt über einen Zeitraum von 30 Jahren zu einer Kürzung der gesetzlichen Rente von ca. " + rentenKuerzung.toEuroString(eStringFormatZero.value, false) + "." + Environment.NewLine +
                                 "Annahmen: Ø-Einkommen " + durchschnittseinkommen.toEuroString(eStringFormatZero.value, false) + ", Rentenwert " + rentenWert.toEuroString(eStringFormatZero.value, false) + ", Bundesländer West";
                return hinweis;
            }
        }

        /// <summary>
        /// Fixed text with no computed parts, unlike HinweisDV.
        /// </summary>
        public string HinweisDVOptimierung
        {
            get
            {
                return "Eine eventuelle Minderung der gesetzlichen Altersrente durch die Umwandlung von sozialversicherungspflichtigen Entgeltanteilen (DV oder U-Kasse) wird im Rahmen des Aufwandsvergleichs im Rahmen der Gesamtoptmierung wird dezeit noch nicht berücksichtigt.";
            }
        }

        /// <summary>
        /// Backing field for HinweisKapitalkonto. The property passes values through unchanged and
        /// is null until set.
        /// </summary>
        private string hinweisKapitalkonto;

        public string HinweisKapitalkonto
        {
            get { return hinweisKapitalkonto; }
            set { hinweisKapitalkonto = value; }
        }

        /// <summary>
        /// Returns exactly HinweisBerechnungOptimierung, so it has the same dependence on a
        /// non-null fall and is recomputed on each read.
        /// </summary>
        public string HinweisBerechnungOptimierungTTT
        {
            get {return HinweisBerechnungOptimierung;}
        }

        /// <summary>
        /// Fixed HTML paragraph, built by joining literals.
        /// </summary>
        public string HinweisBruttoBeitrag
        {
            get
            {
                return
                    "<p>Bei dem vorgegebenen Brutto-Beitrag handelt es sich um den maximalen Beitrag, der im Rahmen der Optimierung über die Laufzeit angenommen wird. Der Beitrag kann höher sein, als der maximal mögliche Beitrag in einem Einzeljahr. "+
                    "In diesen Fällen wird der Beitrag auf den im betroffenen Jahr maximal möglichen Beitrag gekappt und entsprechend berücksichtigt. Dies betrifft hauptsächlich die Durchführungswege Basis-Rente, DV §3.63 und Riester. " +
                    "Den tatsächlich in der Berechnung angenommen Beitrag kann man unter dem Lupensymbol erkennen. Ein Grund für einen später möglicherweise höheren Beitrag kann die Steigerung der BBG sein.</p>";
            }
        }

        /// <summary>
        /// Fixed plain text without markup.
        /// </summary>
        public string HinweisErstesPlaungsjahr
        {
            get { return "Die monatlichen Werte der gewünschten Kaufkraft und Netto-Einnahmen werden auf Basis der Jahreswerte gemittelt (geteilt durch 12). " +
                                      "Die exakten monatlichen Werte können der Monatstabelle entnommen werden."; }
        }

        /// <summary>
        /// Fixed single HTML paragraph.
        /// </summary>
        public string HinweisNettorentenrechnerPartner
        {
            get
            {
                return
                    "<p>Bei Verheirateten wird als erster Betrachtungszeitpunkt das Jahr des ersten Rentenbeginns gewählt. Somit fallen ggf. noch vorhandene Einkünfte des noch nicht in Rente gegangen Ehepartners in die Betrachtung.</p>";
            }
        }

        /// <summary>
        /// Fixed text of two HTML paragraphs.
        /// </summary>
        public string HinweisNettoluecke
        {
            get
            {
                return
                    "<p>Die Nettolücke bezieht sich auf das ausgewählte Jahr.</p>" +
                    "<p>Die zur Schließung der Lücke notwendigen Nettorenten im Rahmen des Schichtenvergleichs können sich von dieser Nettolücke unterscheiden, da sämtliche Ein/- Ausgaben im Rahmen der Auszahlungsphase Berücksichtigung finden. (z .B. einmalige Auszahlung einer LV nach Rentenbeginn).</p>";
            }
        }

        /// <summary>
        /// Fixed plain text without markup.
        /// </summary>
        public string HinweisErforderlicheBruttorenten
        {
            get { return "Um die Netto-Versorgungslücke zu decken, sind die errechneten Brutto-Renten erforderlich. Die Ermittlung des insgesamt günstigsten Durchführungsweges ist erst nach einem Aufwandsvergleich der Ansparphase möglich."; }
        }

        /// <summary>
        /// Fixed HTML paragraph. HinweisErforderlicheBruttorenten2Plain and
        /// TTTHinweisErforderlicheBruttorenten2 are derived from it.
        /// </summary>
        public string HinweisErforderlicheBruttorenten2
        {
            get
            {
                return
                    "<p>(*) Die hier ermittelten erforderlichen durchschnittlichen Netto-Renten in den Durchführungswegen, können sich aufgrund von finanzmathematischen Gegebenheiten voneinander unterscheiden. " +
                    "Das fiktive Verrentungskapital darf zu keinem Zeitpunkt während der Entnahmephase unter 0,00 € fallen. " +
                    "Da der Kapitalbedarf mit zunehmender Zeitdauer aufgrund der Teuerung ansteigt, muss ein Deckungsstock während der Entnahmephase gebildet werden, der zum Ende der Laufzeit wieder aufgebraucht wird. " +
                    "Somit sind die erforderlichen Renten i.d.R. höher als die Deckungslücke im ersten Verrentungsjahr. Je nach steuerlicher Belastung aufgrund der Progression ergeben sich so ggf. auch unterschiedliche Netto-Renten.</p>";
            }
        }

        /// <summary>
        /// Removes only the &lt;p&gt; and &lt;/p&gt; tags from HinweisErforderlicheBruttorenten2.
        /// Any other tag added to that text would remain.
        /// </summary>
        public string HinweisErforderlicheBruttorenten2Plain
        {
            get { return HinweisErforderlicheBruttorenten2.Replace("<p>", "").Replace("</p>", ""); }
        }


        /// <summary>
        /// Fixed text of two HTML paragraphs.
        /// </summary>
        public string HinweisRentenverlauf { get { return "<p>Die Darstellung zeigt den Verlauf der gewünschten Kaufkraft gegenüber den zu erwarteten Nettoeinnahmen ab dem Ruhestandsbeginnjahr. Der sich aus dieser Differenz ergebene Überschuss bzw. Lücke wird auf einem Kapitalkonto geführt, dessen Verlauf in der unteren grünen Grafik veranschaulicht ist. " +
                              "Ist die Differenz aus Nettoeinnahmen und gewünschter Kaufkraft positiv steigt das Konto umgekehrt fällt es.</p><p>Die monatlichen Werte können der Monatstabelle auf dem folgenden Tab entnommen werden.</p>"; } }

        /// <summary>
        /// Returns the same HTML text as HinweisErforderlicheBruttorenten2 without stripping the
        /// markup.
        /// </summary>
        public string TTTHinweisErforderlicheBruttorenten2
        {
            get
            {
                return HinweisErforderlicheBruttorenten2;
            }
        }

        /// <summary>
        /// Fixed plain text, joined from literals.
        /// </summary>
        public string Risikohinweis { get { return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. " +
                              "Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. " +
                              "Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags-, und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. " +
                              "Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater."; } }

        public string Hinweis { get { return "Diese Auswertung ist eine unverbindliche Vorausschau. Sie basiert auf dem heutigen Datenstand und den für die Zukunft getroffenen Planungsannahmen. " +
                              "Änderungen in der Zukunft sind höchstwahrscheinlich und erfordern eine aktualisierte Planungsrechnung. Demnach muss die Haftung für den Eintritt der unverbindlichen Prognoseergebnisse und den damit getroffenen Anlageentscheidungen ausgeschlossen werden. " +
                              "Die vertrauliche Behandlung Ihrer Angaben sichern wir Ihnen selbstverständlich zu."; } }

        /// <summary>
        /// Backing field for Texte. Both constructors set it to a new RuhestandsdisplayTexte. The
        /// setter accepts any value, including null.
        /// </summary>
        private RuhestandsdisplayTexte texte;

        public RuhestandsdisplayTexte Texte
        {
            get { return texte; }
            set { texte = value; }
        }
               
        /// <summary>
        /// Heading text for the calculation notes. The numbered getters after it supply the items,
        /// with the 1x group under this heading and the 2x group under HinweisBerechnung2.
        /// </summary>
        public string HinweisBerechnung { get { return "Die Berechnung des Ruhestandsdisplays/Ruhestandsplanung findet über ein fiktives Kapitalkonto statt. Dabei werden zunächst unter Berücksichtigung der folgenden Komponenten die zu erwartenden Nettoeinnahmen in jedem Jahr berechnet:"; } }
        public string HinweisBerechnung11 { get { return "Bruttoeinkünfte aus allen Einkunftsarten"; } }
        public string HinweisBerechnung12 { get { return "Einkommensteuer"; } }
        public string HinweisBerechnung13 { get { return "Abgeltungssteuer"; } }
        public string HinweisBerechnung14 { get { return "Altersentlastungsbetrag"; } }
        public string HinweisBerechnung15 { get { return "Arbeitnehmer-Pauschbetrag (§ 9a Abs. EStG)"; } }
        public string HinweisBerechnung16 { get { return "Versorgungsfreibetrag (§ 19 EStG)"; } }
        public string HinweisBerechnung17 { get { return "Kindergeld"; } }
        public string HinweisBerechnung18 { get { return "PKV-Zuschüsse"; } }
        public string HinweisBerechnung2 { get { return "Ferner fließen folgende Besonderheiten in die Berechnung ein:"; } }
        /// <summary>
        /// This and the next three getters read rates from the stored Fall on each call and format
        /// them with toProzentString(true). They throw if fall is null.
        /// </summary>
        public string HinweisBerechnung21 { get { return "Inflationierte Steuertabelle zur Vermeidung der \"kalten Progression\" mit " + fall.Inflationierung_Steuertabelle.toProzentString(true) + " p. a."; } }
        public string HinweisBerechnung22 { get { return "Steigerung der BBG zur SV und KV mit " + fall.BBGSteigerung.toProzentString(true) + " p. a."; } }
        public string HinweisBerechnung23 { get { return "Steigerung von Beiträgen zu PKV und Pflegepflichtversicherung mit " + fall.PKV_Steigerung.toProzentString(true) + " p. a."; } }
        public string HinweisBerechnung23_komma_5 { get { return "Angenommene Steigerung des Rentenwertes der gesetzlichen Altersrente mit " + fall.Rentenwert_Steigerung.toProzentString(true) + " p. a."; } }
        public string HinweisBerechnung24 { get { return "Monatsgenaue Berücksichtigung von Ein- und Ausgaben"; } }
        public string HinweisBerechnung25 { get { return "Steigerung von Ein- und Ausgaben"; } }
        /// <summary>
        /// Fixed text that uses Environment.NewLine, including one empty line between its two
        /// parts.
        /// </summary>
        public string HinweisBerechnung3 { get { return "Den errechneten Nettoeinnahmen wird die gewünschte monatliche Kaufkraft ab Rentenbeginn, sowie ggf. vorhandene weitere gewünschte Ausgaben gegengerechnet. Die Teuerungsrate wird im Januar eines Jahres zur Ermittlung der gewünschten Kaufkraft angewendet. " +
                                 "Somit kann in jedem Jahr eine Saldierung erfolgen." + Environment.NewLine +
                                 Environment.NewLine +
                                 "Das Kapitalkonto rechnet monatsgenau. Zinsverrechnungen erfolgenden immer zum Jahreswechsel oder zum Ende des Zahlungsstroms."; } }

        /// <summary>
        /// Backing field for BeschriftungNettoRentenRechner, passed through unchanged and null
        /// until set.
        /// </summary>
        private string beschriftungNettoRentenRechner;

        public string BeschriftungNettoRentenRechner
        {
            get { return beschriftungNettoRentenRechner; }
            set { beschriftungNettoRentenRechner = value; }
        }

        /// <summary>
        /// A public field rather than a property, filled in place by callers. The capacity of 150
        /// only preallocates, and JSON leaves the field out.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public List<InvestionsRechnerSaldoJahr> SaldenListe = new List<InvestionsRechnerSaldoJahr>(150);


        /// <summary>
        /// Also a public field with capacity 150. It has no JsonIgnore, so Newtonsoft.Json
        /// serializes it by default.
        /// </summary>
        public List<InvestionsRechnerSaldoJahr> SaldenListeMonat = new List<InvestionsRechnerSaldoJahr>(150);
        /// <summary>
        /// This attribute applies to SummeSaldenListe on the next line, not to SaldenListeMonat
        /// above it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public InvestionsRechnerSaldoJahr SummeSaldenListe = new InvestionsRechnerSaldoJahr();
        /// <summary>
        /// Both aggregate rows start as new empty objects at construction and are kept out of JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public InvestionsRechnerSaldoJahr DurchschnittSaldenListe = new InvestionsRechnerSaldoJahr();

        /// <summary>
        /// Set only by the constructors and read by the Fall-based hint getters. No member replaces
        /// it after construction, and the Fall constructor shares it with Einnahmen, Vorsorgen and
        /// Ausgaben.
        /// </summary>
        private Fall fall;
    }
}
