/*
 * Holds the inputs echoed back, the computed figures and the display texts for one survivor's
 * pension (Hinterbliebenenrente) calculation. The constructor creates every collection and
 * sub-result it assigns, so callers can fill them without null checks. It also builds a fixed
 * ten-entry cause-of-death statistic and turns it into a two-series bar chart with a text axis.
 * Most other members are plain settable values or fixed German hint texts. Only the age-limit
 * table is computed on demand, from Rechengroessen, each time it is read.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Rechner.Sidebar;
using Newtonsoft.Json;
using FinanzplanerWPF.Common.Hilfsklassen;
using static Finanzplaner.Allgemein.Charts.BarSequence;
using System;

namespace Finanzplaner.Rechner
{

    /// <summary>
    /// Result object filled by the calculation and read for display; it is sealed, and aside from
    /// the chart set-up it contains no calculation logic of its own.
    /// </summary>
    public sealed class HinterbliebenenRenteErgebnisse
    {
        /// <summary>
        /// Backing fields for Hinweis6, Hinweis7 and Hinweis9; unlike the other hints these texts
        /// vary and stay null until a caller sets them.
        /// </summary>
        private string hinweis6;
        private string hinweis7;
        private string hinweis9;

        /// <summary>
        /// Sets up empty result containers first, then the fixed cause-of-death statistic and its
        /// chart, so a fresh instance can already show that chart before any calculation runs.
        /// </summary>
        public HinterbliebenenRenteErgebnisse()
        {
            // Two separate AlterErgebnis instances are created, so the two partner-age results
            // never share one object.
            AlterPartnerZumTodesZeitpunkt = new AlterErgebnis();
            AlterPartnerZumTodesZeitpunkt2 = new AlterErgebnis();
            kkZahlungenNeu = new Kapitalkonto();
            JahreSumme = new HinterbliebenenRenteErgebnisJahr();
            gpNettoHeute = new GuenstigerpruefungErgebnisse();
            gpRente = new GuenstigerpruefungErgebnisse();
            JahreMitWR = new List<GuenstigerpruefungErgebnisse>();
            Monatswerte = new List<HinterbliebenenRenteErgebnisJahr>();
            Jahreswerte = new List<HinterbliebenenRenteErgebnisJahr>();
            FehlerListe = new List<SidebarItemFehler>();
            EnumVorgabeRente = new List<string>();
            RentenausTodesfallleistungenListe = new List<TodesfallLeistungenHelperResultEintrag>();

            // The statistic's title and the chart headline further down use the same text; change
            // both together.
            Todesursachen = new PflegegeldrechnerStatistik { Titel1 = "Die 10 häufigsten Todesursachen" };
            // Cause labels are kept in locals only to build the entries below; they reappear as
            // x-axis captions and in the bar tooltips.
            var Ursache_Herz = "Herz/Kreislauferkrankungen";
            var Ursache_Krebs = "Krebs";
            var Ursache_Atmung = "Erkrankungen des Atmungssystems";
            var Ursache_Verdauung = "Erkrankungen des Verdauungssystems";
            var Ursache_Psyche = "Psychische Störungen";
            var Ursache_Aeussere = "Folgen äußerer Ursachen, z .B. Vergiftungen und Verletzungen";
            var Ursache_Infektion = "Infektionen";
            var Ursache_Stuerze = "Stürze";
            var Ursache_Suizid = "Suizide";
            var Ursache_Verkehr = "Verkehrsunfälle";
            // Each entry takes a label, two counts and two zeros; the loop below reads the first
            // count as women and the second as men.
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Herz, 189518, 148538, 0, 0));
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Krebs, 101992, 121766, 0, 0));
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Atmung, 26860, 31744, 0, 0));
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Verdauung, 18544, 19993, 0, 0));
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Psyche, 21961, 13974, 0, 0));
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Aeussere, 13822, 20845, 0, 0));
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Infektion, 9637, 8350, 0, 0));
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Stuerze, 6219.9, 5363, 0, 0));
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Suizid, 2585, 7624, 0, 0));
            Todesursachen.Liste.Add(new PflegegeldrechnerStatistikEintrag(Ursache_Verkehr, 927, 2796, 0, 0));

            ChartTodesursachen = new BarChartDescription();
            Details = new RentenErgebnisseDetails();
            // The series named "Männer" and "Frauen" are held in variables called bsc_Nichtraucher
            // and bsc_Raucher; use the series names, not the variable names, to tell them apart.
            var bsc_Nichtraucher = new BarSequence("Männer", eBarSequenceOnlineColor.blue);
            var bsc_Raucher = new BarSequence("Frauen", eBarSequenceOnlineColor.red);
            var bsc_XAchse = new XAxisTextSequence();
            // One pass adds one bar to each series and one axis caption per entry, so the three
            // sequences stay aligned index by index, e.g. index 0 is the heart/circulation pair.
            for (int I = 0; I < Todesursachen.Liste.Count; I++)
            {
                var item = Todesursachen.Liste[I];

                // The tooltip text is shared by both bars of a cause and formats counts with
                // thousands grouping and no decimals, e.g. 189518 becomes "189,518" or "189.518"
                // depending on the culture.
                var text = "Ursache: " + item.XBeschriftung + "\r\n\r\nFrauen: " + item.Wert1.ToString("#,##0") + "\r\nMänner: " + item.Wert2.ToString("#,##0");

                // Wert1 goes into the series labelled "Frauen", matching the "Frauen:" line of the
                // tooltip.
                bsc_Raucher.Add(item.Wert1, "", text, true);

                // Wert2 goes into the series labelled "Männer", matching the "Männer:" line of the
                // tooltip.
                bsc_Nichtraucher.Add(item.Wert2, "", text, true);

                bsc_XAchse.Add(item.XBeschriftung);
            }
            // The men's series is added before the women's series, and the x-axis sequence is
            // added last.
            ChartTodesursachen.Add(bsc_Nichtraucher);
            ChartTodesursachen.Add(bsc_Raucher);
            ChartTodesursachen.Add(bsc_XAchse);

            // These two calls run only after all three sequences have been added to the chart.
            ChartTodesursachen.RemoveEmptyStuff();
            ChartTodesursachen.CalculateVerticalValuesList();
            // The integer format fits the whole-number counts shown on the chart.
            ChartTodesursachen.StringFormat = FinanzplanerWPF.Common.Hilfsklassen.eStringFormat.Int;
            ChartTodesursachen.Headline = new ChartHeadline("Die 10 häufigsten Todesursachen");
        }

        public double SummeDarlehen { get; set; }

        public List<string> EnumVorgabeRente { get; set; }

        public double VorhandeneErwerbsminderungsrente { get; set; }

        public eVisibility ZeigeHinweisVorhandeneGRV { get; set; }

        /// <summary>
        /// A fixed HTML paragraph, unlike the plain-text hints; it says no pension estimate is
        /// possible while a statutory old-age pension is already recorded.
        /// </summary>
        public string HinweisVorhandeneGRV
        {
            get
            {
                return @"<p>Sie haben bereits eine gesetzliche Altersrente (Erwerbsminderungsrente) in den Altersvorsorgen erfasst. In diesem Fall kann keine Rentenschätzung vorgenommen werden. "
                    + "Sofern Sie eine Schätzung durchführen möchten, müssen Sie die gesetzliche Altersrente deaktivieren.</p>";
            }
        }

        public RentenErgebnisseDetails Details { get; set; }
        public List<SidebarItemFehler> FehlerListe { get; set; }

        public BarChartDescription ChartJahr { get; set; }
        public BarChartDescription ChartTodesursachen { get; set; }
        public BarChartDescription ChartVerlauf { get; set; }

        public eVisibility ZeigeWarnungSterbeAlter { get; set; }

        /// <summary>
        /// A fixed warning for a date of death that lies in the past; whether it is shown depends
        /// on ZeigeWarnungSterbeAlter.
        /// </summary>
        public string WarnungSterbeAlter
        {
            get
            {
                return "Achtung: Das Sterbealter liegt in der Vergangenheit. Es ist keine sinnvolle Berechnung möglich!";
            }
        }

        public string WarnungText { get; set; }
        public PflegegeldrechnerStatistik Todesursachen { get; set; }

        public string AusgabeTM { get; set; }

        /// <summary>
        /// Internal, so unlike the neighbouring lists it is not part of the public surface.
        /// </summary>
        internal List<GuenstigerpruefungErgebnisse> JahreMitWR { get; set; }

        public int ErstesJahr { get; set; }
        public int LetztesJahr { get; set; }

        /// <summary>
        /// Pension before and after the reduction, and the reduction itself, once as a rate and
        /// once in euros.
        /// </summary>
        public double RenteVorAbschlag { get; set; }
        public double RentenAbschlag { get; set; }
        public double RentenAbschlagEuro { get; set; }
        public double RenteNachAbschlag { get; set; }

        /// <summary>
        /// Two separate GuenstigerpruefungErgebnisse instances, both created in the constructor.
        /// </summary>
        public GuenstigerpruefungErgebnisse gpNettoHeute { get; set; }
        public GuenstigerpruefungErgebnisse gpRente { get; set; }

        public DateTime TodesZeitpunkt { get; set; }
        public AlterErgebnis AlterPartnerZumTodesZeitpunkt { get; set; }
        public AlterErgebnis AlterPartnerZumTodesZeitpunkt2 { get; set; }
        public double SummeNettoeinkommen { get; set; }
        public double JetzigesNettoeinkommen { get; set; }
        public string BeschriftungJetzigesNettoeinkommen { get; set; }
        public double HinterbliebenenRente { get; set; }
        public double HinterbliebenenRenteNachAnrechnung { get; set; }
        public string HinterbliebenenRenteTyp { get; set; }
        public double HalbWaisenRenten { get; set; }
        public double Einkommennsanrechnung { get; set; }
        public eVisibility ZeigeEinkommennsanrechnung { get; set; }
        public double KVdR { get; set; }
        public double Steuern { get; set; }
        public double RenteNachSteuernKVdR { get; set; }

        /// <summary>
        /// Capital and death-benefit figures needed to fund the gap; RentenausTodesfallleistungen
        /// holds the pension that existing death benefits can pay for.
        /// </summary>
        public double ErforderlichesVerrentungskapital { get; set; }
        public double ErforderlicheTodesfallSumme { get; set; }
        public double vorhandeneTodesfallleistungen { get; set; }
        /// <summary>
        /// Renten die aus den Todesfallleistungen finanziert werden können.
        /// </summary>
        public double RentenausTodesfallleistungen { get; set; }
        public string RentenausTodesfallleistungenTTT { get; set; }

        /// <summary>
        /// Die Todesfallleistungen je Vertrag mit ihrer monatlichen Entnahme.
        /// </summary>
        public List<TodesfallLeistungenHelperResultEintrag> RentenausTodesfallleistungenListe { get; set; }

        public string BeschriftungBerechnung { get; set; }

        public eVisibility ZeigeMonatswerte { get; set; }

        public eVisibility ZeigeJahreswerte { get; set; }

        public eVisibility ZeigeHalbWaisenRente { get; set; }

        public eVisibility ZeigeBerechnung { get; set; }

        public eVisibility ZeigeHinweis { get; set; }

        public eVisibility ZeigeHinweisEhedauer { get; set; }

        /// <summary>
        /// Json.NET skips this account when the object is serialized, so it does not survive a
        /// serialize/deserialize round trip.
        /// </summary>
        [JsonIgnore()]
        public Kapitalkonto kkZahlungenNeu { get; set; }

        /// <summary>
        /// Totals row kept separately from the monthly and yearly lists; the constructor gives it
        /// its own instance.
        /// </summary>
        public HinterbliebenenRenteErgebnisJahr JahreSumme { get; set; }

        public List<HinterbliebenenRenteErgebnisJahr> Monatswerte { get; set; }

        public List<HinterbliebenenRenteErgebnisJahr> Jahreswerte { get; set; }

        public eVisibility ZeigeHinterbliebenenRenteErgebnisEingabe { get; set; }

        public string BeschriftungAlterBeiTod { get; set; }

        public string BeschriftungAlterBeiTodPartner { get; set; }

        public string HinweisRente { get; set; }
        /// <summary>
        /// Recomputed from HinweisRente on every read, so it always matches the current plain text.
        /// </summary>
        public string HinweisRenteHTML { get { return StringHelper.Text2HTML(HinweisRente, true); } }

        public List<string> AuszahlungsdauerVorgabeEnuumItems { get; set; }

        public string HinweisRenteTTT { get; set; }

        /// <summary>
        /// Fixed legal hint on marriages shorter than one year (§ 46 Abs. 2a SGB VI).
        /// </summary>
        public string HinweisEheDauer { get { return "Hat die Ehe bis zum Tod des Versicherten weniger als 1 Jahr gedauert, ist ein Anspruch auf Witwenrente beziehungsweise Witwerrente nur möglich, wenn die Ehe nicht überwiegend aus Versorgungsgründen geschlossen wurde (§ 46 Abs. 2a SGB VI)."; } }

        /// <summary>
        /// Hinweis1 to Hinweis5 are fixed texts describing the current law; Hinweis6, 7 and 9
        /// further down are set from outside.
        /// </summary>
        public string Hinweis1 { get { return "Für Ehepaare, die nach dem 31.12.2001 geheiratet haben oder beide Ehepartner nach dem 01.01.1962 geboren sind, wird wie folgt gerechnet:"; } }

        public string Hinweis2 { get { return "die Witwer-/Witwenrente beträgt 55 % der Rente des Verstorbenen"; } }
        public string Hinweis3 { get { return "Kindererziehungszeiten werden zu je 36 Monaten abgestuft berücksichtigt"; } }
        public string Hinweis4 { get { return "Kleine Witwenrente nur noch für zwei Jahre:"; } }
        public string Hinweis5 { get { return "Hinterbliebene, die jünger als 45 Jahre sind, die keine Kinder erziehen und nicht erwerbsgemindert sind, erhalten die Rente nur für eine Übergangszeit von zwei Jahren"; } }
        /// <summary>
        /// Plain pass-through properties; any text can be stored, including null.
        /// </summary>
        public string Hinweis6 { get { return this.hinweis6; } set { this.hinweis6 = value; } }
        public string Hinweis7 { get { return this.hinweis7; } set { this.hinweis7 = value; } }
        public string Hinweis8 { get { return "Einkünfte, die die oben genannten Freibeträge übersteigen, führen zu einer Kürzung der hier berechneten Hinterbliebenenrente. Waisenrenten werden aus Vereinfachungsgründen hier nicht berücksichtigt."; } }
        public string Hinweis9 { get { return this.hinweis9; } set { this.hinweis9 = value; } }

        /// <summary>
        /// After HTML conversion, the numeric entity for an apostrophe is turned back into a
        /// literal apostrophe; HinweisRenteHTML does not do this step.
        /// </summary>
        public string Hinweis9HTML { get { return StringHelper.Text2HTML(this.Hinweis9, true).Replace("&#39;", "'"); } }
        /// <summary>
        /// Heading and column captions for the table built by TabellenDaten; the captions contain
        /// CRLF line breaks.
        /// </summary>
        public string TabelleUeberschrift { get { return "Die Altersgrenze von 45 Jahren für die große Witwenrente oder große Witwerrente wird (gem. § 242a Abs. 5 SGB VI), wenn der Versicherte nach dem 31. Dezember 2011 verstorben ist, wie folgt angehoben:"; } }
        public string TabelleSpalte1Ueberschrift { get { return "Todesjahr des\r\nVersicherten"; } }
        public string TabelleSpalte2Ueberschrift { get { return "Anhebung\r\num Monate"; } }
        public string TabelleSpalte3Ueberschrift { get { return "Alter\r\nJahr"; } }
        public string TabelleSpalte4Ueberschrift { get { return "Alter\r\nMonat"; } }

        public string HinweisNeu
        {
            get
            {
                return "Grundlage für die Berechnung der Hinterbliebenenrente ist beim Tod des "
                    + "Versicherten dessen Anspruch auf Erwerbsminderungsrente. Beim Tod des Rentners gilt "
                    + "der letzte Rentenanspruch als Berechnungsgrundlage.";
            }
        }

        public string HinweisAltesRecht
        {
            get
            {
                return "Zum Anfang des Jahres 2002 wurde das Recht für Hinterbliebenenrenten, sowie die "
                    + "Anrechnung von eigenem Einkommen geändert (§ 46 SGB VI). Unter besonderen Voraussetzungen gilt "
                    + "weiterhin das „alte Recht“. Dies ist der Fall wenn:";
            }
        }
        public string HinweisAltesRecht2 { get { return "der Ehepartner vor dem 01.01.2002 verstorben ist"; } }
        public string HinweisAltesRecht3 { get { return "der Ehepartner nach dem 31.12.2001 verstorben ist, die Hochzeit vor dem 01.01.2002 stattfand und mindestens ein Ehepartner vor dem 02.01.1962 geboren wurde"; } }

        public string HinweisKleineWR { get { return "Die kleine Witwenrente wird gezahlt wenn:"; } }
        public string HinweisKleineWR2 { get { return "das 47. Lebensjahr noch nicht vollendet wurde,"; } }
        public string HinweisKleineWR3 { get { return "keine Erwerbsminderung vorliegt,"; } }
        public string HinweisKleineWR4 { get { return "keine Kinder erzogen werden."; } }
        public string HinweisKleineWR5
        {
            get
            {
                return "Die kleine Witwenrente beträgt 25% der Rente, auf die der Ehepartner zum Zeitpunkt seines Todes Anspruch gehabt hätte. Ist der Ehepartner vor dem 65. Geburtstag verstorben wird die Rente um einen Abschlag gemindert. Liegt der Todesfall nach dem 31.12.2011 wird die Altersgrenze stufenweise auf 47 Jahre angehoben (siehe Tabelle). Die kleine Witwenrente ist auf 24 Kalendermonate (2 Jahre) nach dem Tod des Ehepartners begrenzt. Falls für Sie das „alte Recht“ gilt, wird die kleine Witwenrente unbegrenzt gezahlt.";
            }
        }

        public string HinweisGrosseWR { get { return "Die große Witwenrente wird gezahlt wenn:"; } }
        public string HinweisGrosseWR2 { get { return "das 47. Lebensjahr vollendet wurde,"; } }
        public string HinweisGrosseWR3 { get { return "eine Erwerbsminderung oder nach dem am 31.12.2000 geltenden Recht Berufs- oder Erwerbsunfähig vorliegt"; } }
        public string HinweisGrosseWR4
        {
            get
            {
                return "ein eigenes Kind oder ein Kind des Verstorbenen erzogen wird, das noch nicht 18 Jahre alt ist (hierzu zählen unter bestimmten Voraussetzungen auch Stief- und Pflegekinder, "
                    + "Enkelsohn und VollGeschwister). "
                    + "Das Gleiche gilt, wenn Sie für ein behindertes eigenes Kind oder ein Kind des verstorbenen Ehepartners sorgen, das sich nicht selbst unterhalten kann (unabhängig von dessen Alter).";
            }
        }
        public string HinweisGrosseWR5
        {
            get
            {
                return "Die große Witwenrente beträgt 55% der Versichertenrente, auf die Ihr verstorbener Ehepartner Anspruch gehabt hätte oder die er bereits bezogen hat. Nach „altem Recht“ beträgt die große Witwenrente 60%. Ist der Ehepartner vor dem 65. Geburtstag verstorben wird die Rente um einen Abschlag gemindert.";
            }
        }

        /// <summary>
        /// Builds a new list on every read, one row per year of death, giving the raised age limit
        /// for the large widow's pension.
        /// </summary>
        public List<HinterbliebenenRenteAnhebungData> TabellenDaten
        {
            get
            {
                //Todesjahr; Anhebung um Monate ; Alter ; 
                List<HinterbliebenenRenteAnhebungData> res = new List<HinterbliebenenRenteAnhebungData>();
                // Covers the years 2012 through 2029, which gives 18 rows.
                for (int jahr = 2012; jahr < 2030; jahr++)
                {
                    var neu = new HinterbliebenenRenteAnhebungData();
                    neu.Todesjahr = jahr.ToString();
                    // The last row is labelled "ab 2029", so its values stand for 2029 and all
                    // later years.
                    if (jahr == 2029)
                    {
                        neu.Todesjahr = "ab " + jahr.ToString();
                    }
                    // The age limit for the year comes from Rechengroessen; the table only
                    // reformats it.
                    var alter = Rechengroessen.AnspruchAlterGrosseWitwenrente(jahr);
                    // 540 months is 45 years, the base age limit named in the table heading, so
                    // the difference is the increase in months; e.g. a limit of 45 years and 2
                    // months gives 542 - 540 = 2.
                    neu.AnhebungMonate = (alter.MonateGesamt - 540).ToString();
                    // Years and months are copied over separately, as the table's last two columns
                    // show them.
                    neu.Jahr = alter.Jahre.ToString();
                    neu.Monat = alter.Monate.ToString();
                    res.Add(neu);
                }
                return res;
            }
        }

        /// <summary>
        /// Fixed hint that the half-orphan's pension is assumed to run to age 27 and that income
        /// which could reduce it is not taken into account.
        /// </summary>
        public string HinweisHalbwaisenRente { get { return "Die ermittelte Halbwaisenrente wird bis jeweils bis zum 27. Lebensjahr des Kindes unterstellt. Vorhandene Einkünfte, die zu einer eventuellen Kürzung der Ansprüche führen werden nicht berücksichtigt."; } }
    }
}
