/*
 * Holds the results of a civil-servant pension calculation for display and JSON serialization. It
 * groups overall income figures, five BeamtenPensionErgebnisD sub-results for the different
 * pension cases, chart descriptions, display flags, hint texts and an error list. The constructor
 * creates the sub-results, the main chart and the error list, then calls Clear, so a new instance
 * starts in the same reset state a recalculation uses. Clear resets only computed amounts, the
 * service time, one hint and the nested results; flags, labels, net figures and most charts keep
 * whatever was last assigned.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Finanzplaner.Rechner
{
    public sealed class BeamtenPensionErgebnis : ViewModelBase
    {
        public BeamtenPensionErgebnis()
        {
            // These five objects and the error list must exist before Clear runs, because Clear
            // calls Clear on each of them; calling Clear above these assignments would throw a
            // NullReferenceException.
            PensionRuhestand = new BeamtenPensionErgebnisD();
            PensionDienstunfaehigkeit = new BeamtenPensionErgebnisD();
            PensionDienstunfall = new BeamtenPensionErgebnisD();
            PensionFreizeitunfall = new BeamtenPensionErgebnisD();
            PensionHinterbliebenenversorgung = new BeamtenPensionErgebnisD();
            DiagrammDaten = new BarChartDescription();
            FehlerListe = new List<SidebarItemFehler>();
            Clear();
        }

        public Alter Regelaltersgrenze { get; set; }

        public Alter RegelaltersgrenzeVorzeitigeInanspruchnahme { get; set; }

        public eVisibility ZeigeVorschlage { get; set; }

        public eVisibility ZeigeHinweisFruehsterPensionsbeginn { get; set; }

        public string HinweisFruehsterPensionsbeginn { get; set; }

        public string BeschriftungPensionInflation { get; set; }

        public string BeschriftungWeitereEinnahmenInflation { get; set; }

        public string BeschriftungPrivateVertraegeInflation { get; set; }

        public string BeschriftungVorschlaegeInflation { get; set; }

        public string HinweisInflation { get; set; }

        public eVisibility ZeigeHinweisInflation { get; set; }

        public eVisibility ZeigeHinweisVorhandenePension { get; set; }

        /// <summary>
        /// Rebuilt on every read; Newtonsoft.Json writes such read-only properties out but has no
        /// setter to fill when reading, so the text always comes from code.
        /// </summary>
        public string HinweisVorhandenPension => "<p>Sie haben bereits eine Beamtenpension in den Altersvorsorgen erfasst. In diesem Fall kann keine " +
                "Schätzung vorgenommen werden. Sofern Sie eine Schätzung durchführen möchten, müssen Sie die " +
                "Beamtenpension deaktivieren.</p>";

        /// <summary>
        /// Removes only the exact "&lt;p&gt;" and "&lt;/p&gt;" tags, so any other markup added to
        /// the text above would remain in the plain version.
        /// </summary>
        public string HinweisVorhandenPensionPlain => HinweisVorhandenPension.Replace("<p>", "").Replace("</p>", "");

        /// <summary>
        /// The nested results and FehlerListe are emptied in place, so references held elsewhere
        /// see the cleared objects, whereas DienstzeitbisHeute gets a new DauerJT and an old
        /// reference keeps its value. Properties not listed here, such as NettoGehalt,
        /// RuhegehaltfaehigesEinkommenTabelleInklAmtszulage, DiagrammDaten or the Zeige flags, keep
        /// their previous values.
        /// </summary>
        public void Clear()
        {
            DienstzeitbisHeute = new DauerJT();
            Lebensarbeitseinkommen = 0;
            LebensarbeitseinkommenNetto = 0;
            PensionDienstunfaehigkeitSumme = 0;
            Brutto = 0;
            Familienzuschlag = 0;
            RuhegehaltfaehigesEinkommen = 0;
            RuhegehaltfaehigesEinkommenTabelle = 0;
            RuhegehaltfaehigesEinkommenTabelleText = string.Empty;
            RuhegehaltfaehigesEinkommenPension = 0;
            RuhegehaltfaehigesEinkommenTabelleRuhestand = 0;
            HinweisBerechnungPension = string.Empty;
            PensionRuhestand.Clear();
            PensionDienstunfaehigkeit.Clear();
            PensionDienstunfall.Clear();
            PensionFreizeitunfall.Clear();
            PensionHinterbliebenenversorgung.Clear();
            FehlerListe.Clear();
        }

        /// <summary>
        /// Emptied by Clear but not replaced, so the list created in the constructor stays in use
        /// unless a caller assigns another one.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe { get; set; }

        public BarChartDescription DiagrammDaten { get; set; }
        
        /// <summary>
        /// Not created by the constructor, so this chart and DiagrammSchemaLAE_NEU are null until
        /// assigned.
        /// </summary>
        public BarChartDescription DiagrammSummeLAE { get; set; }

        public BarChartDescription DiagrammSchemaLAE_NEU { get; set; }

        /// <summary>
        /// Excluded from Newtonsoft.Json serialization, so after a deserialized round trip it is
        /// null while the two BarChartDescription charts carry over.
        /// </summary>
        [JsonIgnore]
        public BUSchemaChartModel DiagrammSchemaLAE { get; set; }

        public BeamtenPensionErgebnisD PensionRuhestand { get; set; }

        public BeamtenPensionErgebnisD PensionDienstunfaehigkeit { get; set; }

        public BeamtenPensionErgebnisD PensionDienstunfall { get; set; }

        public BeamtenPensionErgebnisD PensionFreizeitunfall { get; set; }

        public BeamtenPensionErgebnisD PensionHinterbliebenenversorgung { get; set; }

        public eVisibility ZeigeWarnungBesoldung { get; set; }

        /// <summary>
        /// Fixed text; whether it is shown depends only on ZeigeWarnungBesoldung, which Clear does
        /// not reset.
        /// </summary>
        public string WarnungBesoldung => "Achtung: Die angenommene Besoldung ist geringer als die heutige Besoldung!";

        public string BeschriftungPension { get; set; }

        public DauerJT DienstzeitbisHeute { get; set; }

        /// <summary>
        /// Neither this flag nor NettoBedarf is touched by Clear, so both carry over into the next
        /// calculation unless set again.
        /// </summary>
        public eVisibility ZeigeNettoBedarf { get; set; }

        public double NettoBedarf { get; set; }

        public double Brutto { get; set; }

        public double NettoGehalt { get; set; }

        public double NettoGehaltNachPKV { get; set; }

        public double BruttoVorRuhestand { get; set; }

        public double Familienzuschlag { get; set; }

        public double FamilienzuschlagOhneKinder { get; set; }

        /// <summary>
        /// Unlike Familienzuschlag, which Clear sets to 0, FamilienzuschlagOhneKinder and
        /// FamilienzuschlagRuhestand keep their previous values.
        /// </summary>
        public double FamilienzuschlagRuhestand { get; set; }

        /// <summary>
        /// Schema im laufenden Dienst
        /// </summary>
        public double RuhegehaltfaehigesEinkommenTabelle { get; set; }

        /// <summary>
        /// Schema im laufenden Dienst inkl. Amtszulage
        /// </summary>
        public double RuhegehaltfaehigesEinkommenTabelleInklAmtszulage { get; set; }


        /// <summary>
        /// Schema im Ruhestand ohne Amtszulage
        /// </summary>
        public double RuhegehaltfaehigesEinkommenTabelleRuhestand { get; set; }

        /// <summary>
        /// Clear resets this text to an empty string together with the numeric
        /// RuhegehaltfaehigesEinkommenTabelle, which it sets to 0.
        /// </summary>
        public string RuhegehaltfaehigesEinkommenTabelleText { get; set; }

        /// <summary>
        /// Besoldungstabelle + ggf. Amtszulagen
        /// </summary>
        public double RuhegehaltfaehigesEinkommen { get; set; }

        /// <summary>
        /// Grundgehalt aus der Besoldungstabelle im Ruhestand
        /// </summary>
        public double RuhegehaltfaehigesEinkommenPension { get; set; }

        public eVisibility ZeigeBerechnung { get; set; }

        public string WarnungBerufsgruppeText { get; set; }

        public string HinweisBerechnungPension { get; set; }

        public string HinweisBerechnungPensionDienstunfaehigkeit { get; set; }

        public string HinweisBerechnungPensionDienstunfall { get; set; }

        /// <summary>
        /// Clear sets this, LebensarbeitseinkommenNetto and PensionDienstunfaehigkeitSumme to 0, so
        /// after a reset the overall block reads zero until the next calculation fills it.
        /// </summary>
        public double Lebensarbeitseinkommen { get; set; }

        public double LebensarbeitseinkommenNetto { get; set; }

        public double PensionDienstunfaehigkeitSumme { get; set; }

        /// <summary>
        /// Constant explanatory text, not generated from the properties above, so its figures stay
        /// the same whatever Regelaltersgrenze holds; its rates agree with each other: 1,79375% ×
        /// 40 years = 71,75%, and 0,3% × 36 months = 10,8%.
        /// </summary>
        public string WichtigerHinweis => "Die Berechnung des Ruhegehaltes (Pension) erfolgt auf Basis des Gesetzes über die Versorgung der Beamten in Bund und Ländern (BeamtVG). Bei der Berechnung wird vereinfacht vom Grundgehalt gemäß der Besoldungsordnung für Beamtinnen und Beamte des Bundes und zzgl. eventuell vorhandener Familienzuschüsse ausgegangen. Weitere Zulagen werden in dieser vereinfachten Darstellung nicht berücksichtigt.\r\n\r\nEin Anspruch auf Ruhegehalt besteht nur, wenn eine Dienstzeit von mindestens 5 Jahren geleistet wurde. Zur Bestimmung der Dienstzeit können Ausfallzeiten sowie Teilarbeitszeiten erfasst werden. Als Grundlage dient bei der Bestimmung der Teilzeit eine 38,5 Stundenwoche.\r\n\r\nDie Regelaltersgrenze für Beamte wird sukzessiv auf 67 Jahre angehoben. Davon abweichend kann es in Abhängigkeit von Bundesland und Beruf Sonderregelungen geben. Aus diesem Grund wird in dieser vereinfachten Darstellung von einer Regelaltersgrenze von 65 Jahren ausgegangen.\r\n\r\nJe Dienstjahr werden 1,79375% (71,75% / 40 Jahre) gem. BeamtVG des ruhefähigen Gehalts dem Ruhegehalt angerechnet. Mindestens werden 35%, maximal 71,75% angerechnet. Je Monat vor dem Regelaltersrentenbeginn werden 0,3% von diesem Versorgungssatz abgezogen. Maximal können 10,8% (3 Jahre) abgezogen werden.";
        /// <summary>
        /// Like WichtigerHinweis, these texts are rebuilt on each read and ignore the calculated
        /// values; the 10,8% cap here matches 3,6% × 3 years.
        /// </summary>
        public string WichtigerHinweisDienstunfaehigkeit => "Bei der Ermittlung des Ruhegehalts bei Dienstunfähigkeit wird die ruhestandsfähige Dienstzeit aus zwei Bestandteilen berechnet. Zum einen aus der Dienstzeit bis zum Eintritt der Dienstunfähigkeit abzüglich eventueller Ausfall- und Teilarbeitszeiten. Zum anderen als Zurechnungszeit, der zu erwartenden Dienstzeit bis zum Alter 60 Jahre multipliziert mit dem Faktor 2/3.\r\n\r\nIn Abhängigkeit des Alters wird pro Jahr ein Faktor von 3,6% (bis maximal 10,8%) von dem ermittelten Versorgungssatz abgezogen.\r\n\r\nZukünftige Steigerungen in der Besoldungstabelle werden in dieser vereinfachten Darstellung nicht berücksichtigt.";
        public string WichtigerHinweisDienstunfall => "Die Ermittlung des Ruhegehalts erfolgt genau wie der Ermittlung bei Dienstunfähigkeit. Die anrechnungsfähige Dienstzeit wird allerdings um den Faktor 20% bis maximal 71,75% erhöht. Es erfolgt keine Kürzung des Versorgungssatzes durch vorzeitigen Ruhestandsbeginn.";
        public string WichtigerHinweisBeamteAufProbe => "Nur Beamte auf Lebenszeit haben grundsätzlich nach Erfüllung einer 5-jährigen Wartezeit Anspruch auf ein Ruhegehalt bei Dienstunfähigkeit. " +
                "Beamte auf Widerruf und Beamte auf Probe erhalten bei Dienstunfähigkeit kein Ruhegehalt, sondern werden in der gesetzl. Rentenversicherung nachversichert. Es besteht somit durch die " +
                "Nachversicherung bestenfalls ein Anspruch auf Erwerbsminderungsrente. Als Ausnahme gilt ein Dienstunfall bei Beamten auf Probe.";
    }
}
