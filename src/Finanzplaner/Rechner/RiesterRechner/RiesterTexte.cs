/*
 * Holds the fixed German texts of the Riester calculator's report as read-only properties. Each
 * property returns the same string literal on every call, and the class has no fields and no
 * state. Headlines and paragraphs are separate properties, so the report sets layout and order by
 * which property it reads when. Amounts and percentages inside the texts are literal wording and
 * are not computed from any calculation, so a changed rule needs the text edited by hand.
 */
namespace Finanzplaner.Rechner.RiesterRechner
{
    /// <summary>
    /// Fixed texts of the Riester calculator: the general notes of the report (headline first,
    /// paragraphs after, in numbered groups), the explanations of the evaluation columns and the
    /// eligible persons (Zulagenberechtigter Personenkreis) after § 10a Abs. 1, § 79 and § 86 EStG.
    /// </summary>
    public sealed class RiesterTexte
    {
        /// <summary>
        /// Hinweis1_* and Hinweis2_* alternate between short headlines such as Hinweis1_10 and the
        /// paragraphs that follow them. Renaming or renumbering a property breaks every use of it
        /// by name.
        /// </summary>
        public string Hinweis1_2 => "Kein Vergleich zwischen Sparleistung und Zulagen verschiedener Anbieter";

        /// <summary>
        /// Hinweis1_3 follows the headline Hinweis1_2 and states the limit of the whole
        /// calculation; Hinweis2_2 and WichtigerHinweis1 repeat that the values are estimates.
        /// </summary>
        public string Hinweis1_3 => "Die Berechnung zeigt die staatliche Förderung Ihrer Riester-Verträge. Sie vergleicht keine Produkte oder Anbieter; Kosten, Garantien und Leistungen des einzelnen Vertrags entnehmen Sie bitte dem Angebot des Anbieters.";

        /// <summary>
        /// The sentence ends with a colon, so it reads as an introduction to whatever the report
        /// places directly after it.
        /// </summary>
        public string Hinweis1_4 => "Die staatliche Förderung besteht aus drei Bausteinen:";

        /// <summary>
        /// The figures 4 %, 2.100 Euro, 60 Euro and 200 Euro are fixed in the string and nothing
        /// here reads them from a calculation, so a change of these limits needs this text edited
        /// as well.
        /// </summary>
        public string Hinweis1_9 => "Die volle Zulage erhält, wer mindestens 4 % seines rentenversicherungspflichtigen Vorjahreseinkommens (höchstens 2.100 Euro abzüglich der Zulagen, mindestens 60 Euro Sockelbetrag) in den Vertrag einzahlt; sonst wird die Zulage anteilig gekürzt. Berufseinsteiger unter 25 Jahren erhalten einmalig einen Bonus von 200 Euro.";

        public string Hinweis1_10 => "Nachgelagerte Besteuerung";

        public string Hinweis1_11 => "Die Leistungen aus einem geförderten Riester-Vertrag werden in der Auszahlungsphase voll mit dem persönlichen Steuersatz besteuert (§ 22 Nr. 5 EStG). Da das Einkommen im Ruhestand meist niedriger ist als im Erwerbsleben, ist dieser Steuersatz in der Regel geringer als der während der Einzahlung.";

        public string Hinweis1_12 => "Was Sie über die Riester-Förderung wissen sollten";

        /// <summary>
        /// Hinweis1_13 to Hinweis1_16 each carry their leading "- " bullet marker inside the
        /// string, forming one list under the headline Hinweis1_12.
        /// </summary>
        public string Hinweis1_13 => "- Die Zulagen werden auf Antrag beim Anbieter (Dauerzulagenantrag) von der Zentralen Zulagenstelle für Altersvermögen gezahlt.";

        public string Hinweis1_14 => "- Der Sonderausgabenabzug wird mit der Einkommensteuererklärung (Anlage AV) geltend gemacht; das Finanzamt prüft, ob er günstiger ist als die Zulage (Günstigerprüfung).";

        public string Hinweis1_15 => "- Bei Beginn der Auszahlung muss mindestens die Summe der eingezahlten Beiträge und Zulagen zur Verfügung stehen; bis zu 30 % des Kapitals können einmalig ausgezahlt werden.";

        public string Hinweis1_16 => "- Wird das geförderte Kapital schädlich verwendet (z. B. Kündigung mit Auszahlung), sind Zulagen und Steuervorteile zurückzuzahlen.";

        public string Hinweis1_17 => "Interventionsmaßnahmen";

        public string Hinweis1_18 => "Die hier gezeigten Werte beruhen auf den angegebenen Einkommen, Kinderzahlen und Renditen. Ändern sich Einkommen, Familienstand oder Kinderzahl, ändern sich auch der Mindesteigenbeitrag und die Zulagen; der Vertrag sollte dann angepasst werden, damit die volle Förderung erhalten bleibt.";

        public string Hinweis2_1 => "Hinweise zu den Berechnungen";

        public string Hinweis2_2 => "Die Steuerersparnis wird mit dem zu versteuernden Einkommen des Prognosejahres für jedes Jahr bis zum Rentenbeginn ermittelt. Rentenleistungen und Kapital sind Schätzwerte auf Grundlage der angenommenen Renditen; sie sind nicht garantiert.";

        public string Hinweis2_3 => "Zusatzbausteine";

        public string Hinweis2_4 => "Zusatzbausteine wie eine Berufsunfähigkeits- oder Hinterbliebenenabsicherung können eingeschlossen werden. Höchstens 20 % der Beiträge dürfen dafür verwendet werden, wenn der Vertrag gefördert bleiben soll.";

        public string Hinweis2_5 => "Die Beiträge für Zusatzbausteine erhöhen die Sparleistung, nicht aber das zu verrentende Kapital.";

        public string Hinweis2_6 => "Überschussbeteiligung";

        public string Hinweis2_7 => "Bei Versicherungsverträgen hängt die Leistung über die Garantie hinaus von den künftigen Überschüssen des Anbieters ab; diese können nicht garantiert werden.";

        public string Hinweis2_8 => "Nutzung des Wohn-Riesters";

        public string Hinweis2_9 => "Das geförderte Kapital kann für den Erwerb, Bau oder die Entschuldung einer selbst genutzten Wohnung verwendet werden (Wohn-Riester). Die Förderung wird dann auf einem Wohnförderkonto erfasst, das im Ruhestand nachgelagert besteuert wird.";

        public string Hinweis2_10 => "Beteiligung Dritter";

        public string Hinweis2_11 => "Zulagen und Steuerersparnis richten sich nach den Angaben zu Einkommen, Familie und Kindern. Wer sie beantragt, muss Änderungen dem Anbieter und der Zulagenstelle mitteilen.";

        /// <summary>
        /// WichtigerHinweis is the headline and WichtigerHinweis1 the disclaimer paragraph below
        /// it, following the same headline-then-text pattern as the numbered notes.
        /// </summary>
        public string WichtigerHinweis => "Wichtiger Hinweis";

        public string WichtigerHinweis1 => "Diese Berechnung ersetzt keine Steuer- oder Rechtsberatung. Grundlage sind die geltenden Gesetze und die von Ihnen gemachten Angaben; für die Richtigkeit der Prognose wird keine Gewähr übernommen.";

        /// <summary>
        /// HinweisAuswertung1 to 6 explain the evaluation columns and how they relate: column 1 is
        /// own contribution plus grants, column 2 is column 1 minus the grants, and column 6 is
        /// column 2 minus the tax saving. For example, a savings amount of 2,100 with 175 in grants
        /// gives an own contribution of 1,925; a tax saving of 300 above the grants then leaves
        /// 1,625 as actual outlay.
        /// </summary>
        public string HinweisAuswertung1 => "Summe aus Eigenbeitrag und Zulagen, die in den Vertrag fließt (Sparleistung).";

        public string HinweisAuswertung2 => "Der Beitrag, den Sie selbst einzahlen (Sparleistung abzüglich der Zulagen).";

        public string HinweisAuswertung3 => "Grundzulage je förderberechtigter Person, gekürzt, wenn der Mindesteigenbeitrag nicht erreicht wird.";

        /// <summary>
        /// The amounts 185 and 300 Euro and the birth-year cut-off are literal text, as in
        /// Hinweis1_9.
        /// </summary>
        public string HinweisAuswertung4 => "Kinderzulage je kindergeldberechtigtem Kind (185 Euro, für ab 2008 geborene Kinder 300 Euro).";

        public string HinweisAuswertung5 => "Steuerersparnis aus dem Sonderausgabenabzug, soweit sie die Zulagen übersteigt (Günstigerprüfung).";

        public string HinweisAuswertung6 => "Eigenbeitrag abzüglich der Steuerersparnis: Ihr tatsächlicher Aufwand.";

        // Zulagenberechtigter Personenkreis: summary of § 10a Abs. 1, § 79, § 86 and § 2 Abs. 8 EStG as
        // kmein/gesetze laws/EStG.md (commit 89515a0) holds them; headlines are Personenkreis1 and 9.
        public string Personenkreis1 => "Unmittelbar zulageberechtigt (§ 79 Satz 1 i. V. m. § 10a Abs. 1 EStG)";

        /// <summary>
        /// Personenkreis2 to Personenkreis5 are bullet items with a leading "- " under the headline
        /// Personenkreis1. Personenkreis6 to 8 are plain paragraphs without a marker that follow
        /// the list.
        /// </summary>
        public string Personenkreis2 => "- in der inländischen gesetzlichen Rentenversicherung Pflichtversicherte (§ 10a Abs. 1 Satz 1 EStG);";

        public string Personenkreis3 => "- Empfänger von inländischer Besoldung nach dem Bundesbesoldungsgesetz oder einem Landesbesoldungsgesetz (etwa Beamte, Richter und Soldaten) und Empfänger von Amtsbezügen aus einem inländischen Amtsverhältnis, deren Versorgungsrecht § 69e Abs. 3 und 4 BeamtVG entsprechend anwendet (Satz 1 Nr. 1 und 2);";

        public string Personenkreis4 => "- nach § 5 Abs. 1 Satz 1 Nr. 2 und 3 SGB VI versicherungsfreie und nach § 6 Abs. 1 Satz 1 Nr. 2 oder § 230 Abs. 2 Satz 2 SGB VI von der Versicherungspflicht befreite Beschäftigte, deren Versorgungsrecht § 69e Abs. 3 und 4 BeamtVG entsprechend anwendet (Nr. 3);";

        public string Personenkreis5 => "- ohne Besoldung beurlaubte Beamte, Richter, Berufssoldaten und Soldaten auf Zeit für die Zeit einer Beschäftigung, auf die die Gewährleistung einer Versorgungsanwartschaft erstreckt wird (Nr. 4), sowie ohne Bezüge Beurlaubte der Gruppen Nr. 1 bis 4, denen ohne die Versicherungsfreiheit Kindererziehungszeiten nach § 56 SGB VI angerechnet werden könnten (Nr. 5).";

        public string Personenkreis6 => "Die Gruppen Nr. 1 bis 5 müssen spätestens bis zum Ablauf des Beitragsjahres gegenüber ihrer zuständigen Stelle (§ 81a EStG) eingewilligt haben, dass diese der zentralen Stelle (§ 81 EStG) ihre Zugehörigkeit zum begünstigten Personenkreis und die Daten für Mindesteigenbeitrag und Kinderzulage übermittelt.";

        public string Personenkreis7 => "Den Pflichtversicherten stehen gleich: Versicherungspflichtige in der Alterssicherung der Landwirte sowie Personen mit einer Anrechnungszeit nach § 58 Abs. 1 Nr. 3 oder Nr. 6 SGB VI, die unmittelbar davor zu einer begünstigten Gruppe gehörten (§ 10a Abs. 1 Satz 3 EStG).";

        public string Personenkreis8 => "Begünstigt sind auch Bezieher einer Rente wegen voller Erwerbsminderung oder Erwerbsunfähigkeit oder einer Versorgung wegen Dienstunfähigkeit aus einem dieser Alterssicherungssysteme, wenn sie unmittelbar vor dem Bezug zu einer begünstigten Gruppe gehörten; das gilt nicht mehr nach Vollendung des 67. Lebensjahres; die Einwilligung gilt für sie entsprechend (§ 10a Abs. 1 Satz 4 EStG).";

        public string Personenkreis9 => "Mittelbar zulageberechtigt (§ 79 Satz 2 EStG)";

        /// <summary>
        /// Personenkreis10 and 11 are the paragraphs under the headline Personenkreis9. The second
        /// states how the grant of the indirectly eligible spouse depends on the directly eligible
        /// one.
        /// </summary>
        public string Personenkreis10 => "Ist nur ein Ehegatte unmittelbar begünstigt, ist auch der andere Ehegatte zulageberechtigt, wenn beide nicht dauernd getrennt leben, beide ihren Wohnsitz oder gewöhnlichen Aufenthalt in der EU oder im EWR haben, ein Altersvorsorgevertrag auf den Namen des anderen Ehegatten besteht, dieser im Beitragsjahr mindestens 60 Euro darauf eingezahlt hat und die Auszahlungsphase dieses Vertrags noch nicht begonnen hat. Das gilt auch für Lebenspartner (§ 2 Abs. 8 EStG).";

        public string Personenkreis11 => "Der Mindesteigenbeitrag des unmittelbar begünstigten Ehegatten wird unter Berücksichtigung der beiden Ehegatten zustehenden Zulagen berechnet; hat er ihn erbracht, erhält der mittelbar berechtigte Ehegatte die ungekürzte Zulage (§ 86 Abs. 1 Satz 2, Abs. 2 Satz 1 EStG).";
    }
}
