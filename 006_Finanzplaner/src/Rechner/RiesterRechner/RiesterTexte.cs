namespace Finanzplaner.Rechner.RiesterRechner
{
    /// <summary>
    /// Fixed texts of the Riester calculator: the general notes of the report (headline first,
    /// paragraphs after, in numbered groups) and the explanations of the evaluation columns.
    /// </summary>
    public sealed class RiesterTexte
    {
        public string Hinweis1_2 => "Kein Vergleich zwischen Sparleistung und Zulagen verschiedener Anbieter";

        public string Hinweis1_3 => "Die Berechnung zeigt die staatliche Förderung Ihrer Riester-Verträge. Sie vergleicht keine Produkte oder Anbieter; Kosten, Garantien und Leistungen des einzelnen Vertrags entnehmen Sie bitte dem Angebot des Anbieters.";

        public string Hinweis1_4 => "Die staatliche Förderung besteht aus drei Bausteinen:";

        public string Hinweis1_9 => "Die volle Zulage erhält, wer mindestens 4 % seines rentenversicherungspflichtigen Vorjahreseinkommens (höchstens 2.100 Euro abzüglich der Zulagen, mindestens 60 Euro Sockelbetrag) in den Vertrag einzahlt; sonst wird die Zulage anteilig gekürzt. Berufseinsteiger unter 25 Jahren erhalten einmalig einen Bonus von 200 Euro.";

        public string Hinweis1_10 => "Nachgelagerte Besteuerung";

        public string Hinweis1_11 => "Die Leistungen aus einem geförderten Riester-Vertrag werden in der Auszahlungsphase voll mit dem persönlichen Steuersatz besteuert (§ 22 Nr. 5 EStG). Da das Einkommen im Ruhestand meist niedriger ist als im Erwerbsleben, ist dieser Steuersatz in der Regel geringer als der während der Einzahlung.";

        public string Hinweis1_12 => "Was Sie über die Riester-Förderung wissen sollten";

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

        public string WichtigerHinweis => "Wichtiger Hinweis";

        public string WichtigerHinweis1 => "Diese Berechnung ersetzt keine Steuer- oder Rechtsberatung. Grundlage sind die geltenden Gesetze und die von Ihnen gemachten Angaben; für die Richtigkeit der Prognose wird keine Gewähr übernommen.";

        public string HinweisAuswertung1 => "Summe aus Eigenbeitrag und Zulagen, die in den Vertrag fließt (Sparleistung).";

        public string HinweisAuswertung2 => "Der Beitrag, den Sie selbst einzahlen (Sparleistung abzüglich der Zulagen).";

        public string HinweisAuswertung3 => "Grundzulage je förderberechtigter Person, gekürzt, wenn der Mindesteigenbeitrag nicht erreicht wird.";

        public string HinweisAuswertung4 => "Kinderzulage je kindergeldberechtigtem Kind (185 Euro, für ab 2008 geborene Kinder 300 Euro).";

        public string HinweisAuswertung5 => "Steuerersparnis aus dem Sonderausgabenabzug, soweit sie die Zulagen übersteigt (Günstigerprüfung).";

        public string HinweisAuswertung6 => "Eigenbeitrag abzüglich der Steuerersparnis: Ihr tatsächlicher Aufwand.";
    }
}
