/*
 * Holds the results of a household financial analysis that follows DIN 77230, in a full form and a
 * short form. The full-result constructor creates almost every list and sub-object up front, so
 * callers can add entries at once. Fixed German report texts come from getter-only properties. All
 * sums, scores and eVisibility flags are plain settable properties with no logic here, so whatever
 * fills them must keep them consistent. The short-result class holds overall and per-area scores,
 * income and expense totals, a topic list and its own intro text.
 */
using Finanzplaner.Allgemein.Charts;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Collects everything a full report needs: the people involved, income and expense rows, the
    /// score, framework parameters, the asset balance, chart data, the error list and the flags
    /// that control which report parts are visible.
    /// </summary>
    public class FinanzAnalyseNorm_Ergebnisse
    {
        #region Gruppe: Konstruktor(en), öffentlich

        /// <summary>
        /// Every collection and sub-object except AufteilungBillanz is created here, so a new
        /// instance never has null in those properties. Because each one has a public setter, a
        /// caller can still replace it with null later.
        /// </summary>
        public FinanzAnalyseNorm_Ergebnisse()
        {
            Kunde = new FinanzAnalyseNorm_Ergebnisse_Person();
            Partner = new FinanzAnalyseNorm_Ergebnisse_Person();
            Einnahmen = new List<FinanzAnalyseNormEinAusgabe>();
            Ausgaben = new List<FinanzAnalyseNormEinAusgabe>();
            AusgabenVorbelegung = new FinanzAnalyseNorm_ErgebnisseAusgaben();
            FinanzScore = new FinanzAnalyseNormFinanzscore();
            Rahmenparameter = new List<FinanzanalyseNorm_Rahmenparameter>();
            Vermoegensbilanz = new VermoegensbilanzErgebnisse();
            FilterListePersonen = new List<string>();
            // This is the same type as the Sidebar.SidebarItemFehler used by the FehlerListe
            // property, written here with its fully qualified name.
            FehlerListe = new List<Finanzplaner.Rechner.Sidebar.SidebarItemFehler>();
            AufteilungEinnahmenAusgabenBarChart = new BarChartDescription();
        }

        #endregion

        #region Gruppe: Öffentliche Parameter

        public string ThemenFilter { get; set; }
        /// <summary>
        /// Getter-only, so the text can be changed only in code. It contains Windows line breaks
        /// (\r\n\r\n) as paragraph separators, and the display must render them.
        /// </summary>
        public string Einleitung
        {
            get
            {
                return "Die Basis-Finanzanalyse für Privathaushalte ist ein in der DIN-Norm 77230 beschriebenes Verfahren für die elementare Analyse Ihrer finanziellen Situation bzw. der Ihres Haushaltes insgesamt. Als ganzheitliche Betrachtung bezieht sie alle zentralen Aspekte ein, von der Einkommens- und Vermögensseite einschließlich Ihrer regelmäßigen Ausgaben bis zu Ihrer Risikosituation und der Altersversorgung.\r\n\r\nWeil das Verfahren genormt ist, bleiben die Fragestellungen und Aspekte nicht dem Belieben Ihres Beraters überlassen, sondern werden nach einer von zahlreichen Wissenschaftlern, Verbraucherschützern und anderen Fachleuten festgelegten Vorgehensweise erhoben. So fällt nichts Wichtiges unter den Tisch, und für die unerlässliche anschließende Beratung sind alle Gesichtspunkte fachlich korrekt berücksichtig.";
            }
        }

        public string Einleitung2
        {
            get
            {
                return "Zur Analyse gehört es, bestimmte, wichtige Informationen über Ihre wirtschaftliche Lage zu erheben – etwa Ihre Einkommens - und Vermögensverhältnisse – und wesentliche Risikosachverhalte zu ermitteln, die sich in Ihrem privaten Umfeld befinden. Hierzu gehören zum Beispiel Haftungsrisiken im Zusammenhang mit Ihren Fahrzeugen, Hobbys und Haustieren, aber auch die wichtige Absicherung Ihrer Arbeitskraft und Ihres Eigentums. Haftungsrisiken, die sich aus Ihrer beruflichen Tätigkeit ergeben, sind in der Regel nicht Gegenstand dieser Analyse.\r\n\r\nAus der bei Ihnen ermittelten Gesamtsituation ergibt sich ein typischer Bedarf an Einkommen, Sparleistung und Absicherung, den Sie sicher zumindest teilweise schon gedeckt haben. Deshalb erhebt und berücksichtigt die Analyse auch, was Sie bereits tun, um auf der sichereren Seite zu sein.\r\n\r\nDiese Analyse hilft Ihnen, sich grob zu orientieren und Ihrem Berater gut vorbereitet zu begegnen. Wichtigster Teil des Ergebnisses ist daher die Übersicht über Ihre individuellen „Finanzthemen“. Die Bedeutung der verschiedenen Vorsorge - und Absicherungsaspekte können Sie an der Reihenfolge erkennen: Um welche Finanzthemen sollte ich mich zuerst kümmern, welche sind weniger wichtig? Diese Rangfolge ist noch grob und pauschal -für Ihre individuelle Bedarfslage kann es hier Abweichungen geben, die Ihr Vermittler in der Beratung gern mit Ihnen bespricht.\r\n\r\nDie DIN-Basisanalyse hilft dabei, Maßnahmen für Ihre jederzeitige Zahlungsfähigkeit unter allen vernünftigerweise absehbaren Umständen herauszuarbeiten. Schließlich sollten Sie sicher sein, sich neue Ausgaben auch leisten zu können. Deshalb enthält das Ergebnis auch eine Ein - und Ausgabenrechnung und Ihre Vermögensbilanz. Beides zusammen würde auch wirtschaftliche Schieflagen (zum Beispiel eine drohende Überschuldung) erkennbar machen.\r\nIhr Wunsch nach einer DIN - konformen Basisanalyse ist daher eine kluge und weitsichtige Entscheidung.";
            }
        }


        /// <summary>
        /// The text says the score is built from the achievement degrees without weighting. Nothing
        /// links this text to the FinanzScore values, so it must be updated by hand if that
        /// calculation changes.
        /// </summary>
        public string DisclaimerFinanzScore
        {
            get
            {
                return "Der Finanzscore wird aus den einzelnen Zielerreichungsgraden, der für den Haushalt relevanten Finanzthemen, ohne Gewichtung berechnet. Die Berechnung der Zielerreichungsgrade basiert ausschließlich auf den im Rahmen der Norm-Analyse erhobenen Daten und gibt keinerlei Aussage über die Qualität und Eignung von vorhanden Produkten. Der Finanzscore fasst alle Zielerreichungsgrade in einer Kennzahl zusammen. Am Wert des Finanzscores kann nicht erkannt werden, in welchen Themenbereichen Lücken bestehen.";
            }
        }

        public List<Sidebar.SidebarItemFehler> FehlerListe { get; set; }
        public BarChartDescription AufteilungEinnahmenAusgabenBarChart { get; set; }
        /// <summary>
        /// Unlike the other chart, this one is not created in the constructor and stays null until
        /// assigned, so readers must check it before use.
        /// </summary>
        public BarChartDescription AufteilungBillanz { get; set; }
        public List<FinanzanalyseNorm_Rahmenparameter> Rahmenparameter { get; set; }
        public List<FinanzAnalyseNormEinAusgabe> Einnahmen { get; set; }
        public List<FinanzAnalyseNormEinAusgabe> Ausgaben { get; set; }
        public FinanzAnalyseNorm_ErgebnisseAusgaben AusgabenVorbelegung { get; set; }
        public FinanzAnalyseNormFinanzscore FinanzScore { get; set; }
        public List<string> FilterListePersonen { get; set; }
        /// <summary>
        /// A plain double with no range check; it defaults to 0 until set.
        /// </summary>
        public double Mindestbedarfsgroesse { get; set; }
        public string MindestbedarfsgroesseTTT { get; set; }
        public FinanzAnalyseNorm_Ergebnisse_Person Kunde { get; set; }
        public FinanzAnalyseNorm_Ergebnisse_Person Partner { get; set; }
        public VermoegensbilanzErgebnisse Vermoegensbilanz { get; set; }
        public eVisibility ZeigeFrageEigentumgewuenscht { get; set; }
        public eVisibility ZeigePartnerEingaben { get; set; }
        public eVisibility ZeigeKinderFilter { get; set; }
        public eVisibility ZeigeHinweisUnterdeckung { get; set; }
        public eVisibility ZeigeSonstigesLandfahrzeugeTabelle { get; set; }

        //Finanzanlayssen -> Einnahmen //Ausgaben

        public double SummeNettoeinkommen { get; set; }
        /// <summary>
        /// Current and retirement spending are stored as separate totals, each split into housing,
        /// consumption and other. The class never adds the parts up, so nothing guarantees that
        /// SummeAusgaben equals Wohnen + Konsum + Sonstige.
        /// </summary>
        public double SummeAusgaben { get; set; }
        public double SummeAusgabenWohnen { get; set; }
        public double SummeAusgabenKonsum { get; set; }
        public double SummeSonstigeAusgaben { get; set; }
        public double SummeAusgabenRuhestand { get; set; }
        public double SummeAusgabenWohnenRuhestand { get; set; }
        public double SummeAusgabenKonsumRuhestand { get; set; }
        public double SummeSonstigeAusgabenRuhestand { get; set; }
        /// <summary>
        /// Stored, not derived. For example, setting SummeNettoeinkommen to 3000 and SummeAusgaben
        /// to 3200 leaves NettoSaldo at 0 until someone assigns -200.
        /// </summary>
        public double NettoSaldo { get; set; }
        /// <summary>
        /// Like every eVisibility property here, this starts at the enum's default value until set.
        /// It is independent of NettoSaldo, so a negative balance does not show the note by itself.
        /// </summary>
        public eVisibility ZeigeHinweisNettoSaldo { get; set; }


        /// <summary>
        /// Fixed text for the shortfall note. Whether it appears depends only on
        /// ZeigeHinweisUnterdeckung, which is set separately from the sums.
        /// </summary>
        public string HinweisUnterdeckung
        {
            get
            {
                return "Die Ausgaben übersteigen die Einnahmen";
            }
        }

        /// <summary>
        /// Unlike the other texts, this one is settable and is null until assigned.
        /// </summary>
        public string HinweisFinanzanaylse { get; set; }



        //Filter

        public eVisibility ZeigeBerufsangaben { get; set; }
        /// <summary>
        /// Tab-level flags are separate from the section flags below. Hiding a tab here changes no
        /// section flag, so each flag must be set on its own.
        /// </summary>
        public eVisibility ZeigeTabWohnen { get; set; }
        public eVisibility ZeigeTabKV { get; set; }
        public eVisibility ZeigeTabHaftung { get; set; }

        /// <summary>
        /// Section flags inside the liability tab, one per risk type: vehicles by kind, animals,
        /// hunting and special activities.
        /// </summary>
        public eVisibility ZeigePrivateHaftpflicht { get; set; }
        public eVisibility ZeigeKFZ { get; set; }
        public eVisibility ZeigeWasserfahrzeuge { get; set; }
        public eVisibility ZeigeLuftfahrzeuge { get; set; }
        public eVisibility ZeigeSonstigeFahrzeuge { get; set; }
        public eVisibility ZeigeTiere { get; set; }
        public eVisibility ZeigeJagdausuebung { get; set; }
        public eVisibility ZeigeBesondereTaetigkeiten { get; set; }

        /// <summary>
        /// Section flags for legal-expenses insurance and stays abroad.
        /// </summary>
        public eVisibility ZeigeRechtsschutzversicherung { get; set; }
        public eVisibility ZeigeAuslandsaufenthalt { get; set; }


        public eVisibility ZeigeTabSparziele { get; set; }

        public eVisibility ZeigeTabAltersvorsorgen { get; set; }

        //Versicherungen (Versicherungen die vorhanden sind und sonst keiner Kategorie angehören)

        public eVisibility ZeigeTabVersicherungen { get; set; }

        /// <summary>
        /// Splits existing insurance policies that fit no other category into property and personal
        /// insurance sections under ZeigeTabVersicherungen.
        /// </summary>
        public eVisibility ZeigeSachversicherungen { get; set; }
        public eVisibility ZeigePersonenversicherungen { get; set; }

        public eVisibility ZeigeTabVermoegen { get; set; }
        public eVisibility ZeigeTabDarlehen { get; set; }

        /// <summary>
        /// The tab flag and the income and expense section flags are independent, so a visible tab
        /// can still have both of its sections hidden.
        /// </summary>
        public eVisibility ZeigeTabEinnahmenAusgaben { get; set; }
        public eVisibility ZeigeEinnahmen { get; set; }
        public eVisibility ZeigeAusgaben { get; set; }

        /// <summary>
        /// Visibility flags for the analysis tabs for income and assets.
        /// </summary>
        public eVisibility ZeigeTabAnalyseEinahmen { get; set; }



        public eVisibility ZeigeTabAnalyseVermoegen { get; set; }
        /// <summary>
        /// Fixed disclaimer text with \r\n paragraph breaks, like the other getter-only texts in
        /// this class.
        /// </summary>
        public string WichtigerHinweis
        {
            get
            {
                return "Die Finanzanalyse basiert auf Ihren Angaben. Der Berater nimmt keine Überprüfung auf Vollständig- und Richtigkeit Ihrer Angaben vor. Bei allen durchgeführten Prognosen werden finanzmathematische Schätzungen herangezogen, die auf heutigen Parametern beruhen.\r\n\r\nDie tatsächliche Entwicklung Ihrer Lebensumstände, sowie die gesetzliche und wirtschaftliche Entwicklung kann zu Abweichungen dieser Prognose führen. Es ist deshalb empfehlenswert die Finanzanalyse durch Ihren Berater prüfen zu lassen.\r\n\r\nEs erfolgt keine Rechts-/ und oder Steuerberatung. Wenden Sie sich bei Fragen in solchen Fällen an Ihren Steuerberater / Rechtsanwalt.";
            }
        }

        #endregion
    }
}

namespace Finanzplaner.Rechner
{
    public class FinanzAnalyseNormKurz
    {
        #region Gruppe: Konstruktor(en), öffentlich

        public FinanzAnalyseNormKurz()
        {

        }

        #endregion
    }

    /// <summary>
    /// Sealed result of the short analysis. Only Finanzthemen is created in the constructor, and
    /// every numeric property starts at 0.
    /// </summary>
    public sealed class FinanzAnalyseNorm_ErgebnisseKurz
    {
        #region Gruppe: Konstruktor(en), öffentlich

        public FinanzAnalyseNorm_ErgebnisseKurz()
        {
            Finanzthemen = new List<FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema>();
        }

        #endregion

        #region Gruppe: Öffentliche Parameter

        /// <summary>
        /// Created empty in the constructor; it has a setter, so it can be replaced with another
        /// list or with null.
        /// </summary>
        public List<FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema> Finanzthemen { get; set; }
        /// <summary>
        /// Overall score, then one FinanzScore and one Score value for each of the three areas:
        /// protection, provision and asset planning. The class enforces no relation between them,
        /// such as the overall score being their average.
        /// </summary>
        public double FinanzScore { get; set; }
        public double FinanzScoreAbsicherung { get; set; }
        public double FinanzScoreVorsorge { get; set; }
        public double FinanzScoreVermoegensplanung { get; set; }
        public double ScoreAbsicherung { get; set; }
        public double ScoreVorsorge { get; set; }
        public double ScoreVermoegensplanung { get; set; }
        /// <summary>
        /// As in the full result, NettoSaldo is not computed from SummeEinnahmen and SummeAusgaben
        /// and must be set separately.
        /// </summary>
        public double SummeEinnahmen { get; set; }
        public double SummeAusgaben { get; set; }
        public double NettoSaldo { get; set; }

        /// <summary>
        /// Intro text for the short report. It says the analysis covers the norm only in part, so
        /// it belongs to this short form and not to the full Einleitung texts.
        /// </summary>
        public string HinweisTextAnalyse
        {
            get
            {
                return "In dem nachfolgenden Ergebnisbericht fassen wir auf Basis der von Ihnen erhaltenen Informationen das Ergebnis der Analyse zusammen, damit Sie sich einen ersten Überblick über Ihre aktuelle finanzielle Situation machen können.\r\n\r\nDas Ergebnis der Analyse lehnt sich an das DIN-Regelwerk (DIN-Norm 77230 „Basis-Finanzanalyse für Privathaushalte“) an und bildet die Norm aus Vereinfachungsgründen nur auszugsweise ab.\r\n\r\nDabei werden die Finanzthemen betrachtet, die typsicherweise für Privathaushalte als wesentlich eingeordnet werden.\r\n\r\nSollten Sie in Ihrer individuellen Situation einen konkreten Beratungswunsch bei diesen Finanzthemen haben, sprechen Sie gerne Ihren/e Berater/in an.\r\n\r\nFür die umfassende Basis-Finanzanalyse nach DIN 77230 steht Ihnen Ihr/e Berater/in gerne zur Verfügung.";

            }
        }

        #endregion
    }
}
