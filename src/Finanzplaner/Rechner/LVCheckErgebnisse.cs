/*
 * Carries the results and display texts of an analysis of an existing pension or life insurance
 * contract. It has plain get/set properties for tax figures, visibility flags, two pie-chart data
 * sets, a Fazit text and an error list, plus read-only hint texts. Nothing here computes results
 * or raises change notifications; the values are assigned from outside. The hint properties are
 * expression-bodied and return their text on each read. Most are HTML fragments built from <p> and
 * <br>, while the warning and date hints use \r\n line breaks instead.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Has no base class, so unlike AGStEingaben it raises no PropertyChanged when a value is
    /// assigned.
    /// </summary>
    public sealed class LVCheckErgebnisse
    {
        /// <summary>
        /// Both lists are created here, so FehlerListe and Zuordnungen are non-null unless a caller
        /// assigns null through their setters. Zuordnungen starts with the single entry "Kunde".
        /// </summary>
        public LVCheckErgebnisse()
        {
            Zuordnungen = new List<string>();
            FehlerListe = new List<SidebarItemFehler>();
            Zuordnungen.Add("Kunde");
        }

        /// <summary>
        /// Has no initializer, so it starts at default(eVisibility), the member whose underlying
        /// value is 0.
        /// </summary>
        private eVisibility _ZeigeErgebnisse;

        private List<string> _Zuordnungen;

        /// <summary>
        /// The setter replaces the list instance, so a holder of the previous list does not see
        /// entries added to the new one.
        /// </summary>
        public List<string> Zuordnungen
        {
            get => _Zuordnungen;
            set => _Zuordnungen = value;
        }

        private List<SidebarItemFehler> _FehlerListe;

        public List<SidebarItemFehler> FehlerListe
        {
            get => _FehlerListe;
            set => _FehlerListe = value;
        }

        /// <summary>
        /// Plain text without markup, unlike most hints below. It states when no
        /// Fortführungsrendite can be determined: when the payment history is unknown, for example
        /// after dynamic jumps or paused payments.
        /// </summary>
        public string HinweisVariante1 =>
            "Aufgrund vom unbekannten Verlauf der Einzahlungen (wie z .B. durch Dynamiksprünge oder Aussetzungen von Dynamiken oder Einzahlungen) kann keine Fortführungsrendite ermittelt werden.";

        public eVisibility ZeigeErgebnisse
        {
            get => _ZeigeErgebnisse;
            set => _ZeigeErgebnisse = value;
        }

        /// <summary>
        /// Steuersatz and zuVersteuerndesEinkommen match the two choices that HinweiseSteuervorgabe
        /// offers: an assumed tax rate or an expected taxable income.
        /// </summary>
        private double _Steuersatz;

        public double Steuersatz
        {
            get => _Steuersatz;
            set => _Steuersatz = value;
        }

        private double _zuVersteuerndesEinkommen;

        public double zuVersteuerndesEinkommen
        {
            get => _zuVersteuerndesEinkommen;
            set => _zuVersteuerndesEinkommen = value;
        }

        private string _Fazit;
        public string Fazit
        {
            get => _Fazit;
            set => _Fazit = value;
        }

        private eVisibility _ZeigeEigeneAnlageverteilung;

        public eVisibility ZeigeEigeneAnlageverteilung
        {
            get => _ZeigeEigeneAnlageverteilung;
            set => _ZeigeEigeneAnlageverteilung = value;
        }

        /// <summary>
        /// Both pie data sets start null and stay null until something assigns them.
        /// </summary>
        private Charts.PieChartDaten _PieModelPortfolio;

        public Charts.PieChartDaten PieModelPortfolio
        {
            get => _PieModelPortfolio;
            set => _PieModelPortfolio = value;
        }

        private Charts.PieChartDaten _PieModelPortfolio2;

        public Charts.PieChartDaten PieModelPortfolio2
        {
            get => _PieModelPortfolio2;
            set => _PieModelPortfolio2 = value;
        }


        /// <summary>
        /// Tells the user how to enter payment rows. A paused contribution needs two rows, one up
        /// to the pause and one from the restart. With monthly payment the last payment lies one
        /// month before expiry, and withdrawals are entered with a minus sign.
        /// </summary>
        public string HinweisBeitragsvorgaben =>
        "<p>Tragen Sie hier alle Beitragszahlungen, auch Dynamiken und deren Aussetzung, über die gesamte Vertragslaufzeit ein.</p>" +
        "<p>Beitragsfreie Zeiten:" +
        "<br>Sofern der Beitrag über einen Zeitraum ausgesetzt wurde, müssen Sie 2 Zeilen erfassen. Die ersten Zahlungsdaten bis zum Ende der ersten Zahlungsdauer und eine weitere Zahlungsreihe, mit dem Beginn-Zeitpunkt der Wiederaufnahme der Beitragszahlung und deren voraussichtlicher Dauer, ggfs. bis zum Ablauf. Beachten Sie hierbei, dass der letzte Beitrag bei mtl. Zahlweise einen Monat vor dem Ablaufdatum liegen muss.></p>" +
        "<p>Entnahmen / Auszahlungen können durch ein Minuszeichnen gekennzeichnet werden.</p>";

        /// <summary>
        /// Explains that the taxable payouts are added to the other income, so the after-tax return
        /// uses net pensions or the net lump sum.
        /// </summary>
        public string HinweiseSteuervorgabe =>
        "<p>Treffen Sie hier eine Annahme über die mögliche steuerliche Situation beim Kunden bei Auszahlung oder Verrentung des Vertrages. Geben Sie entweder das zu erwartende zu versteuernde Einkommen vor oder rechnen Sie mit einem angenommenen Steuersatz. " +
          "Demnach werden die steuerpflichtigen Beträge auf die vorhandenen Einkünfte addiert und unterliegen damit im Regelfall einer höheren Besteuerung. " +
          "In die Renditeberechnung nach Steuern fließen demnach die Nettorenten bzw. die einmalige Kapitalauszahlung Netto nach Steuern ein.</p>";

        /// <summary>
        /// The quoted halving checks out: 1.025 raised to the 28th power is about 1.996, so prices
        /// roughly double and the purchasing power of a fixed amount halves.
        /// </summary>
        public string HinweisInflation =>
         "<p>Neben der reinen Rendite einer Kapitalanlage ist es für jeden Sparer/ Anleger wichtig zu wissen, ob er mit seiner Anlage die heutige Kaufkraft des Geldes ebenso für die Zukunft sichern kann. " +
          "So führt beispielsweise eine durchschnittliche Teuerungsrate von 2,5% p.A. innerhalb der kommenden 28 Jahre zu einer Halbierung der Kaufkraft. Geben Sie hier vor, mit welcher Teuerungsrate in der Zukunft gerechnet werden soll. " +
           "Im Ergebnis erhalten Sie die Realverzinsung als Renditeangabe.</p>";

        public string HinweisRenteBeitragsfreistellung =>
         "<p>Geben Sie hier die Höhe der einmalige Kapitalauszahlung/Rente gem. Angebot/Versichererauskunft ein, so, wie Sie diese in der Spaltenüberschrift für diese Analyse beschrieben haben. " +
            "z .B. die garantierte Kapitalauszahlung/Rente oder Gesamtauszahlung/Gesamtrente inkl. Überschussbeteiligung, ebenso den Wert für die Leistungen bei Beitragsfreistellung mit oder ohne Überschussbeteiligung. " +
            "Bitte beachten Sie, dass bei Wegfall einer evtl. eingeschlossenen Beitragsdynamik gem. der vorhergehenden Auswahl ebenfalls eine Änderung der hier eingegebenen Werte erfolgen muss.</p>";

        public string HinweisRentenDynamik =>
         "<p>Geben Sie hier die vom Versicherer garantierte oder Gewinnabhängige Steigerung der Renten in der Auszahlphase ein.</p>";


        /// <summary>
        /// Describes two annuity modes: a duration taken from life expectancy, or a duration
        /// entered by the user. Both use income-portion taxation for the after-tax view.
        /// </summary>
        public string HinweisRentenart =>
         "<p>Leibrente (Lebenserwartung) es wird die Verrentungsdauer gem. Sterbetafel Unisex 2012 angenommen. Diese kalkulatorische Verrentungsdauer / Lebenserwartung im Sinne einer lebenslangen Rentenkalkulation sehen Sie unterhalb der Auswahl.</p>" +
            "<p>Leibrente (Vorgabe Dauer)Durch diese Auswahl können Sie eine beliebige Rentenzahlungsdauer eingeben, z .B. um die Rendite der Rente für die Dauer einer vereinbarte Garantiezeit im Verhältnis zu den eingezahlten Beiträgen zu ermitteln. " +
            "Die Renditeberechnungen für die „nach Steuer“-Betrachtung geht auch bei dieser Annahme von der Ertragsanteilbesteuerung gem. § 22Nr. 1 Satz 3 Buchst. ADoppelbuchstabe bb EStG aus.</p>";


        public string HinweisBeitragsDynamisieren =>
        "<p>Bitte beachten Sie, dass bei Auswahl dieser Option die daraus resultierende Änderung der Einmalauszahlung /Rente ebenfalls geändert werden muss. " +
         "Hingegen ist eine Änderungen des Wertes der einmaligen Kapitalauszahlung/Rente bei Beitragsfreistellung nicht erforderlich, da ab diesem Zeitpunkt die weitere Beitragszahlung ohnehin komplett entfällt.</p>";

        public string HinweisSteuervorschrift =>
         "<p>Erfassen Sie hier, welche Steuervorschrift für die alternative Anlage angewendet werden soll.</p>";

        /// <summary>
        /// The 26.375% rate is fixed in the literal; it equals 25% plus a 5.5% surcharge on it, 25
        /// × 1.055 = 26.375. Unlike HinweisPauschbetrag, it is not read from Rechengroessen.
        /// </summary>
        public string HinweisAbgeltungssteuer =>
         "<p>Der steuerpflichtige Anteil am laufenden Ertrag, gibt hierbei den Anteil an, der aus Dividenden und/oder Zinsen laufend besteuert wird. Der verbleibende Anteil wird erst bei Verkauf bzw. Realisierung mit Abgeltungssteuer besteuert. " +
            "Der Abgeltungssteuersatz inkl. Soli und ohne KiSt. beträgt 26,375%.</p>";

        /// <summary>
        /// Built on each read from Rechengroessen.SparerPauschbetrag for DateTime.Today.Year, so
        /// the text follows the calendar year. The married amount is twice the single one. The
        /// single amount is formatted without cents, the married one with toEuroString. Example: if
        /// the helper returns 1000, the text shows 1000 for single and 2000 for married persons.
        /// </summary>
        public string HinweisPauschbetrag =>
         "<p>Hier können Sie den Sparer-Pauschbetrag (gem. § 20 Absatz 9 EStG) erfassen. Dieser beträgt für ledige " + Rechengroessen.SparerPauschbetrag(DateTime.Today.Year).toEuroStringOhneCents(false, false) + " und für verheiratete " + (2 * Rechengroessen.SparerPauschbetrag(DateTime.Today.Year)).toEuroString(eStringFormatZero.value, false) + ".</p>";

        public string HinweisVertragswert =>
            "<p>Das Vertragsguthaben ist der Vertragswert zum v. g. Termin. Häufig liegt der Vertragswert in der ersten Hälfte der Laufzeit unter der Summe der eingezahlten Beiträge. " +
            "Bei Einstellung der weiteren Beitragszahlung (Beitragsfreistellung) wird dieses Guthaben als beitragsfreie Versicherungssumme bis zum Ablauf- oder Verrentungstermin weiterhin verzinst.</p>";

        /// <summary>
        /// Asks for the surrender value net of taxes, estimated by the user if it contains a
        /// taxable profit share.
        /// </summary>
        public string HinweisRueckkaufswert =>
            "<p>Der Rückkaufswert ist der verfügbare Wert zum v. g. Termin und zwar nach Berücksichtigung möglicher Ertragssteuern.<p/>" +
            "<p>Häufig liegt der Rückkaufswert in der ersten Hälfte der Laufzeit unter der Summe der eingezahlten Beiträge. " +
            "Auch in diesen Fällen kann im Rückkaufswert eine steuerpflichtige Überschussbeteiligung enthalten sein. " +
            "Schätzen Sie in diesem Fall den Nettorückkaufswert nach Steuern und tragen diesen Wert hier ein.</p>";

        /// <summary>
        /// Mixes a &lt;p&gt; fragment with a \r\n break. The entered date also serves as the date
        /// from which contributions stop.
        /// </summary>
        public string HinweisDatumRueckkaufswert =>
            "<p>Tragen Sie hier das Datum des Rückkaufswertes ein. Das Datum wird ebenfalls als\r\n" +
            "Datum für die Beitragsfreistellung der Sparrate unterstellt.</p>";

        /// <summary>
        /// Defines the continuation return: the rate that turns the reinvested surrender value plus
        /// all future payments into the stated maturity benefit. An alternative investment must
        /// reach at least this rate.
        /// </summary>
        public string HinweisRenditeFortführung =>
            "<p>Die Rendite bei Fortführung gibt die Rendite an, die bei einer Reinvestition des Rückkaufwertes zzgl. aller künftigen Zahlungen benötigte wird, um die vorgegebene Ablaufleistung zu erreichen. " +
            "Eine Alternativanlage müsste dem zufolge mindestens diese Rendite erreichen, damit sich eine Kündigung und Alternativanlage lohnt.</p>";

        /// <summary>
        /// Plain text with blank-line paragraphs: a disclaimer that the analysis covers returns
        /// only, not insurance cover, and that it is neither investment nor tax advice.
        /// </summary>
        public string WichtigerHinweis =>
            "Die vorliegende Analyse einer bestehenden Renten- oder Lebensversicherung berechnet ausschließlich die Renditen des analysierten Vertrages in Bezug auf verschiedene Varianten bei regulärer Fortführung, Beitragsfreistellung oder Rückkauf.\r\n\r\n" +
            "Eventuell eingeschlossener Versicherungsschutz für biometrische Risiken, wie z .B. die Hinterbliebenenversorgung, Rente bei Erwerbsminderung, Invalidität oder Berufsunfähigkeit kann in dieser rein finanzmathematischen Renditeberechnung weder in Bezug auf den tatsächlichen Bedarf, noch hinsichtlich des Preis-/Leistungsverhältnisses bewertet werden. Hierfür sind separate Analysen, Vergleiche und fachkundige Beratung erforderlich und angeraten.\r\n\r\n" +
            "Den finanzmathematischen Renditeberechnungen liegen Vertragsauskünfte und/oder unverbindliche Prognoseannahmen zugrunde. Insbesondere können weder die Gewinnerwartungen des Vertragspartners noch die zugrunde gelegte steuerliche Behandlung der Erträge, der zukünftig geltende Steuersatz oder der Kaufkraftverlust durch Inflation für die Zukunft garantiert werden. Somit sind zukünftige Änderungen der getroffenen Annahmen höchstwahrscheinlich und erfordern eine Anpassung der Berechnungen. Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Die Berechnungen erfolgen ohne Gewähr.\r\n\r\n" +
            "Diese finanzmathematischen Renditeberechnungen stellen kein Angebot zur Geldanlage dar, noch sollen sie dazu bewegen einen bestehenden Versicherungsvertrag zu kündigen um gleichzeitig einen neuen Versicherungs- oder Anlagevertrag abzuschließen. Allgemein gilt für höhere Renditeerwartungen ein höheres Anlagerisiko bis hin zu der Möglichkeit des Totalverlustes. Insbesondere stellen diese Renditeberechnungen keine Kapitalanlageberatung dar, da weder eine Bewertung der Anlageklasse oder die Prüfung der Erfolgsaussichten und Risiken des zugrunde liegenden Vertrages im Rahmen dieser Berechnungen möglich ist.\r\n\r\n" +
            "Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.";

        /// <summary>
        /// Title that belongs with WichtigerHinweisBU below.
        /// </summary>
        public string WIchtigerHinweisBUTitel =>
            "Wichtiger Hinweis bei vorhandenem Versicherungsschutz ";

        /// <summary>
        /// Warns that changing, freezing or cancelling the contract changes or ends any included
        /// extra cover. New cover should be confirmed before the user acts.
        /// </summary>
        public string WichtigerHinweisBU =>
            "Sofern in dem berechneten Vertrag zusätzlicher Versicherungsschutz versichert ist, z .B. eine Beitragsbefreiung oder Kapital- oder Rentenleistungen bei Berufsunfähigkeit oder Erwerbsminderung, Erwerbsunfähigkeit, Grundfähigkeit, Todesfallleistung oder Leistungen bei Invalidität oder schwerer Krankheit oder sonstige hier nicht aufgeführte Risiken versichert sind, dann beachten Sie bitte unbedingt folgendes:\r\n" +
            "Ihr Versicherungsschutz in der bestehenden Form ändert sich oder erlischt vollständig, wenn Sie den bestehenden Vertrag verändern, beitragsfrei stellen oder kündigen.\r\n" +
            "Bevor Sie den bestehenden Vertrag verändern, beitragsfrei stellen oder kündigen muss zweifelsfrei sichergestellt sein, dass Sie benötigten Versicherungsschutz wiederum in vergleichbarer Güte von anderer Stelle erhalten. Änderungen des Gesundheitszustandes oder der Risikofaktoren der versicherten Person können eine neue Versicherbarkeit der gewünschten Versicherungsleistungen einschränken oder vollständig unmöglich machen. Deshalb ist zunächst sicher zu stellen, zu welchem Beitrag und zu welchen Bedingungen ein Neuabschluss überhaupt möglich ist.Der mögliche Neuabschluss sollte seitens einer Versicherungsgesellschaft bereits verbindlich, z .B.im Zuge einer Risikovoranfrage, bestätigt worden sein. Erst danach sollten Sie den bestehenden Vertrag verändern, beitragsfrei stellen oder kündigen.";

        /// <summary>
        /// Example for the last due date: with monthly payment the last premium falls one month
        /// before expiry, with annual payment one year before. HinweisSteuerlicheDaten is appended
        /// after a blank line, so the text is concatenated on every read.
        /// </summary>
        public string HinweisDatumDerAblaufleistung =>
            "Die letzte Beitragsfälligkeit bitte gemäß Beitragszahlweise eingeben:\r\n" +
            "Beispiel: Zahlweise monatlich, letzte Beitragszahlung ist der 01.12.2039 für\r\n" +
            "Ablaufdatum 01.01.2040.\r\n" +
            "Zahlweise jährlich, letzte Beitragszahlung ist der 01.01.2039 für\r\n" +
            "Ablaufdatum 01.01.2040.\r\n\r\n" + HinweisSteuerlicheDaten;

        /// <summary>
        /// Assumes that the first payment falls on the start date, and appends the same tax-data
        /// note as HinweisDatumDerAblaufleistung.
        /// </summary>
        public string HinweisVersicherungsbeginn =>
            "Tragen Sie hier das Datum des Versicherungsbeginns ein. Es wird unterstellt,\r\n" +
            "dass zum Versicherungsbeginn die erste Sparrate / Einmalanlage geleistet wurde.\r\n\r\n" + HinweisSteuerlicheDaten;

        /// <summary>
        /// Asks for the premium excluding add-on risks such as disability cover, because that
        /// premium is the basis of the tax calculation. The death risk and the accident risk with
        /// premium refund stay included.
        /// </summary>
        public string HinweisSparrate =>
            "Wichtig für die korrekte steuerliche Berechnung:\r\n" +
            "Geben Sie hier den Zahlbeitrag OHNE versicherte Zusatzrisiken, z .B. Invalidität, BU/EU o.ä. ein,\r\n" +
            "soweit der Beitrag für den Kapital bildenden Teil der Police aus demVersicherungsschein/Angebot/Antrag\r\n" +
            "ersichtlich ist.\r\n\r\n" +
            "Beitragsanteile für diejenigen Zusatzrisiken sind außer Betracht zu lassen, sofern das\r\n" +
            "Versicherungsunternehmen diesen Risiken Zusatzbeiträge auf Grund individueller\r\n" +
            "oder pauschaler Kalkulation zugeordnet hat.\r\n\r\n" +
            "Ausnahmen: Bei der Unfallversicherung mit garantierter Beitragsrückzahlung zählt das Unfallrisiko\r\n" +
            "wie das Todesfallrisiko der kapitalbildenden Lebensversicherung nicht zu den zusätzlichen Risiken,\r\n" +
            "deren Beitragsbestandteile außer Betracht zu lassen sind.";

        /// <summary>
        /// Has no access modifier and is therefore private; only the two date hints above use it.
        /// </summary>
        string HinweisSteuerlicheDaten =>
            "Die Daten von Versicherungsbeginn, Ablaufdatum, Alter des Versicherten bei Ablauf\r\n" +
            "und die Beitragszahlungsdauer sind die Voraussetzung für die steuerliche Behandlung\r\n" +
            "der Erträge.";

        /// <summary>
        /// Hint for entering today's savings rate, from which the starting rate is derived.
        /// </summary>
        public string HinweisHeuteSparrate =>
            "Klicken Sie hier, um die aktuelle Sparrate vorzugeben. Die Sparrate zu Beginn wird ermittelt.";

        /// <summary>
        /// Verbatim string without escapes or markup, shown together with HinweisAnlageverteilung2.
        /// </summary>
        public string HinweisAnlageverteilung1 =>
            @"Das systemische Renditeproblem der konventionellen Lebensversicherung resultiert aus der Niedrigzinsphase und den starren Anlagevorgaben der Anlageverordnung - AnlV in Verbindung mit § 215 VAG - Anlagegrundsätze für das gebundene Vermögen.";

        public string HinweisAnlageverteilung2 =>
        @"Die freie Wahl und Gewichtung der Anlageklassen ermöglicht i.d.R. eine wesentlich effektivere Chancen-/Risikoverteilung sowie eine Anpassung der Anlagestrategie an sich ändernde Marktbedingungen.";
    }
}
