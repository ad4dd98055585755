/*
 * Supplies fixed German texts for display: explanatory passages on how pension and other provision
 * contributions are deducted for tax, the disclaimers, and the help for the tax-advantage options.
 * Each text is a read-only string property, and related properties share a name prefix with a
 * trailing number. In most groups, number 1 is a short title and the higher numbers are its
 * paragraphs or list items in reading order. No property takes input or depends on another, so
 * they can be read in any order and any number of times. Several amounts appear in more than one
 * text, so they have to be edited together to stay consistent.
 */
using FPL = Finanzplaner;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Adds only get-only text properties to the results view model base and declares no fields of
    /// its own. Because the class is sealed, new texts go here rather than into a subclass.
    /// </summary>
    public sealed class BasisRenteTexte : FPL.ViewModel.ViewModelBaseResults
    {
        /// <summary>
        /// Does nothing beyond calling the base constructor. Every text is a literal returned
        /// straight from its getter, so nothing needs initialising first.
        /// </summary>
        public BasisRenteTexte() : base() { }

        /// <summary>
        /// Overall title. Like every getter below, it returns a string literal, which the runtime
        /// interns, so each call yields the same non-null, non-empty instance.
        /// </summary>
        public string Ueberschrift
        {
            get
            {
                return "Erläuterungen zum Bürgerentlastungsgesetz";
            }
        }

        /// <summary>
        /// Title of the group on the earlier rule. SteuerlicheBeruecksichtigung2 and
        /// SteuerlicheBeruecksichtigung3 follow as its paragraphs.
        /// </summary>
        public string SteuerlicheBeruecksichtigung1
        {
            get
            {
                return "Steuerliche Berücksichtigung von Beiträgen zur Kranken- und Pflegeversicherung bis 31.12.2009";
            }
        }
        /// <summary>
        /// States the two caps of the earlier rule, 2,400 € and 1,500 €. Vorsorgeaufwendungen7 and
        /// HinweisSonstigeVorsorgeaufwendungen repeat the same figures, so changing one amount
        /// means editing every text that quotes it.
        /// </summary>
        public string SteuerlicheBeruecksichtigung2
        {
            get
            {
                return "Bisher können privat und gesetzlich Versicherte Beiträge zur Kranken- und Pflegeversicherung zusammen mit den sonstigen Vorsorgeaufwendungen (z. B. Beiträge zur Arbeitslosenversicherung, Lebensversicherungen die bis einschl. 2004 abgeschlossen wurden, Unfall- oder Haftpflichtversicherung) nur bis zu einer Höhe von insgesamt 2.400 € oder 1.500 € als Sonderausgaben steuerlich berücksichtigen.";
            }
        }
        /// <summary>
        /// Assigns the two caps to groups of taxpayers: the higher one to those who finance their
        /// health insurance alone, the lower one to those who receive a tax-free subsidy or
        /// reimbursement.
        /// </summary>
        public string SteuerlicheBeruecksichtigung3
        {
            get
            {
                return "Die Höchstgrenze von 2.400 € gilt dabei für Steuerpflichtige, die ihre Krankenversicherung alleine finanzieren, zum Beispiel Selbständige. Die Grenze von 1.500 € gilt für Arbeitnehmer, die einen steuerfreien Zuschuss zu ihrer Krankenversicherung erhalten oder Versicherte mit Anspruch auf Kostenerstattung, wie z. B. Beihilfeberechtigte.";
            }
        }

        /// <summary>
        /// Title of the group describing the newer rule. Buergerentlastungsgesetzt2 to
        /// Buergerentlastungsgesetzt5 follow as its paragraphs, in order.
        /// </summary>
        public string Buergerentlastungsgesetzt1
        {
            get
            {
                return "Die neue Regelung aus dem Bürgerentlastungsgesetz ab 01.01.2010";
            }
        }
        /// <summary>
        /// Separates basic health and care contributions, which the text says are fully deductible,
        /// from comfort benefits, which it counts among the other contributions.
        /// </summary>
        public string Buergerentlastungsgesetzt2
        {
            get
            {
                return "Ab dem 01.01.2010 sind die Beiträge zur Basiskrankenversicherung (Art, Höhe und Umfang entsprechen den gesetzlichen Pflichtleistungen nach SGB V) und zur Pflegeversicherung in voller Höhe als Sonderausgaben abziehbar. Aufwendungen für KV-Komfortleistungen, z. B. Chefarztbehandlung, Einbettzimmer oder Krankentagegeld gehören zu den sonstigen Vorsorgeaufwendungen.";
            }
        }
        /// <summary>
        /// The raised caps are the earlier ones plus 400 € each: 2,400 + 400 = 2,800 for the
        /// self-financed case and 1,500 + 400 = 1,900 for the subsidised case.
        /// Buergerentlastungsgesetzt4 and HinweisSonstigeVorsorgeaufwendungen quote the same
        /// results.
        /// </summary>
        public string Buergerentlastungsgesetzt3
        {
            get
            {
                return "Für die sonstigen Vorsorgeaufwendungen (z. B. Beiträge zu KV-Komfortleistungen,  Arbeitslosenversicherung, Lebensversicherungen bis einschl. 2004 abgeschlossen, Unfall- oder Haftpflichtversicherung) steigen die Abzugsvolumina ab dem 01.01.2010 um je 400 €, also für Selbständige auf 2.800 € und für Arbeitnehmer und Beihilfeberechtigte auf 1.900 €.";
            }
        }
        /// <summary>
        /// Describes the order of filling the cap: basic contributions use it first, and other
        /// contributions only use what is left. For example, with a 1,900 € cap and 1,500 € of
        /// basic contributions, at most 400 € of other contributions count; with 2,000 € of basic
        /// contributions, none do.
        /// </summary>
        public string Buergerentlastungsgesetzt4
        {
            get
            {
                return "Eine steuerliche Abzugsfähigkeit dieser sonstigen Vorsorgeaufwendungen  ist nur noch dann gegeben, wenn die neu festgelegten Höchstbeträge von 2.800 € bzw. 1.900 € von den Beiträgen zur Basiskrankenversicherung und Pflegeversicherung noch nicht voll ausgeschöpft werden. Übersteigen die Beiträge jedoch die v. g.  Höchstgrenzen, entfällt ein weiterer Abzug der sonstigen Vorsorgeaufwendungen.";
            }
        }
        /// <summary>
        /// Last paragraph of the newer-rule group. It names the same old-versus-new comparison that
        /// Vebesserung2 and Vorsorgeaufwendungen8 describe, so edits to that explanation may need
        /// to touch all three.
        /// </summary>
        public string Buergerentlastungsgesetzt5
        {
            get
            {
                return "Weiterhin wird eine Günstigerprüfung durch das Finanzamt durchgeführt. Hier werden sämtliche Vorsorgeaufwendungen in den Grenzen der bis 2004 geltenden Höchstbeträge angesetzt, auch diejenigen zur Altersvorsorge der bestehenden Basisvorsorge nach § 10 Abs. 1 Nr. 2 a, b EStG (Schicht1), wenn dies gegenüber der Neuregelung vorteilhaft sein sollte.";
            }
        }

        /// <summary>
        /// Title of a group whose only paragraph is Vebesserung2.
        /// </summary>
        public string Vebesserung1
        {
            get
            {
                return "Verbesserung im Jahressteuergesetz 2007 mit Rückwirkung ab 01.01.2006";
            }
        }
        public string Vebesserung2
        {
            get
            {
                return "Mit dem JStG 2007 wurde die Günstigerprüfung verbessert. Insbesondere bei Selbständigen aber auch bei anderen Personengruppen wird erreicht, dass zusätzliche Beiträge zur Basisrente, im Rahmen des Höchstbetrages, immer mit mindestens dem gesetzlich vorgegebenen Prozentsatz als Vorsorgeaufwendungen steuerwirksam berücksichtigt werden. Diese Änderung stellt darüber hinaus sicher, dass die Neuregelung nicht zu Schlechterstellungen führt. Die Änderungen treten mit Wirkung vom 1. Januar 2006 in Kraft.";
            }
        }

        /// <summary>
        /// Title of the largest group. Vorsorgeaufwendungen2 to Vorsorgeaufwendungen9 follow as its
        /// paragraphs.
        /// </summary>
        public string Vorsorgeaufwendungen1
        {
            get
            {
                return "Günstigerprüfung für Vorsorgeaufwendungen";
            }
        }
        public string Vorsorgeaufwendungen2
        {
            get
            {
                return "Durch das Alterseinkünftegesetz ist ab dem Veranlagungszeitraum 2005 nicht nur die Besteuerung der Altersbezüge, sondern auch die steuerliche Berücksichtigung der Aufwendungen für die Altersvorsorge und die übrige Lebensvorsorge völlig neu geregelt worden.";
            }
        }
        /// <summary>
        /// Ends with a colon because it introduces the two categories described by
        /// Vorsorgeaufwendungen4 and Vorsorgeaufwendungen6, so these three texts are meant to be
        /// read together and in this order.
        /// </summary>
        public string Vorsorgeaufwendungen3
        {
            get
            {
                return "Seit dem 01.01.2005 wird die bislang geltende Abzugsmöglichkeit von Vorsorgeaufwendungen getrennt in:";
            }
        }
        /// <summary>
        /// First category named in Vorsorgeaufwendungen3. It is one long paragraph with no embedded
        /// line breaks, so any wrapping is left to the display.
        /// </summary>
        public string Vorsorgeaufwendungen4
        {
            get
            {
                return "Altersvorsorgeaufwendungen, z. B. gesetzliche Rentenversicherung, landwirtschaftliche Alterskasse, berufsständische Versorgungseinrichtungen und die private, kapitalgedeckte Leibrentenversicherung (sog. Rürup-Rente), welche nach dem  31.12.2004 abgeschlossen werden. Bei Rürup-Renten sind die erworbenen Anwartschaften nicht beleihbar, nicht vererblich, nicht veräußerbar, nicht übertragbar und nicht kapitalisierbar. Die Leistungen aus der Rürup-Rente werden ausschließlich in einer monatlichen, auf das Leben des Steuerpflichtigen bezogenen Leibrente, ab dem 60. Lebensjahr, seit dem 01.01.2012 ab dem 62. Lebensjahr erbracht. Versicherungsschutz in Form einer Berufsunfähigkeitsrente, Erwerbsminderungsrente oder Hinterbliebenenrente kann zusätzlich vereinbart werden.";
            }
        }

        /// <summary>
        /// Second category. The escaped quotes put literal quotation marks around the word alte in
        /// the displayed text.
        /// </summary>
        public string Vorsorgeaufwendungen6
        {
            get
            {
                return "Sonstige Vorsorgeaufwendungen für Kranken-, Pflege- oder Arbeitslosenversicherung oder Haftpflicht- und Risikoversicherungen, sowie \"alte\" Lebensversicherungen.";
            }
        }
        /// <summary>
        /// The higher cap is the lower one plus 900 €: 1,500 + 900 = 2,400. These match the figures
        /// in SteuerlicheBeruecksichtigung2 and SteuerlicheBeruecksichtigung3.
        /// </summary>
        public string Vorsorgeaufwendungen7
        {
            get
            {
                return "Für die sonstigen Vorsorgeaufwendungen beträgt der steuerwirksame Höchstabzugsbetrag bis zum Jahr 2010 1.500.- € pro Person, wenn Beiträge und / oder Leistungen zur Krankenversicherung nicht vollständig alleine getragen werden (z. B. sozialversicherungspflichtige Arbeitnehmer, Beihilfeberechtigte, Beamte, Rentner). Für alle anderen Steuerpflichtigen erhöht sich dieser Betrag um 900.- € auf maximal 2.400.- €. Bei zusammen veranlagten Ehegatten wird gesondert geprüft, ob die Voraussetzungen für den erhöhten Abzugsbetrag vorliegen. Vorsorgeaufwendungen werden bis zu diesen Höchstbeträgen in vollem Umfang berücksichtigt.";
            }
        }
        /// <summary>
        /// Explains the comparison in which the more favourable of the old and new deduction rules
        /// is applied.
        /// </summary>
        public string Vorsorgeaufwendungen8
        {
            get
            {
                return "Für die Altersvorsorgeaufwendungen und die sonstigen Vorsorgeaufwendungen wird für eine Übergangszeit bis 2019 eine Günstigerprüfung durch das Finanzamt durchgeführt, der zu Folge Vorsorgeaufwendungen mind. in der  im VZ 2004 geltenden Höhe abgezogen werden können, jedoch ab 2011 mit verminderten Höchstbeträgen für den Vorwegabzug. Ergibt die Prüfung, dass der Steuerpflichtige nach altem Recht mehr abziehen könnte, so gelten für Ihn weiterhin die alten Regelungen.";
            }
        }
        /// <summary>
        /// A caveat about the scope of the calculation, shown to the user as plain text. Nothing in
        /// this class enforces or checks what it says.
        /// </summary>
        public string Vorsorgeaufwendungen9
        {
            get
            {
                return "Das hier abgebildete Prüfungsverfahren berücksichtigt nicht die Überprüfung der Vorsorgepauschale. In der Praxis sind die nachgewiesenen Altersvorsorgeaufwendungen (z. B. Arbeitnehmeranteil zur ges. RV, Beiträge zu Versorgungswerken, etc.) zusammen mit den nachgewiesenen Sonstigen Vorsorgeaufwendungen i. d. R. höher, als die in Betracht kommende Vorsorgepauschale.";
            }
        }

        /// <summary>
        /// Title for Risikohinweis2.
        /// </summary>
        public string Risikohinweis1
        {
            get
            {
                return "Risikohinweis";
            }
        }
        /// <summary>
        /// Disclaimer paragraph. Its sentences largely match Wichtig2 followed by Wichtig4, so a
        /// wording change usually belongs in both places.
        /// </summary>
        public string Risikohinweis2
        {
            get
            {
                return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags-, und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.";
            }
        }

        /// <summary>
        /// Title of the group Wichtig2 to Wichtig4.
        /// </summary>
        public string Wichtig1
        {
            get
            {
                return "Wichtiger Hinweis";
            }
        }
        /// <summary>
        /// Differs from Risikohinweis2 in two ways: it adds the clause that the models rest on the
        /// user's own inputs, and it leaves out the tax-advice sentences, which Wichtig4 carries
        /// separately.
        /// </summary>
        public string Wichtig2
        {
            get
            {
                return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen, die auf Ihren Angaben beruhen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags-, und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert.";
            }
        }
        public string Wichtig3
        {
            get
            {
                return "Alle Berechnungen erfolgen trotz größter Sorgfalt unverbindlich und ohne Gewähr.";
            }
        }
        /// <summary>
        /// Same two sentences that close Risikohinweis2.
        /// </summary>
        public string Wichtig4
        {
            get
            {
                return "Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.";
            }
        }

        /// <summary>
        /// Title of the group explaining how the general tax advantage from already existing
        /// contributions can be counted.
        /// </summary>
        public string HinweisAEG_1
        {
            get
            {
                return "Berücksichtigung des generellen Steuervorteils gem. AltEinkG und BEG";
            }
        }
        /// <summary>
        /// Ends with a colon that introduces three variants, each a title with its description:
        /// HinweisAEG_3 with HinweisAEG_4 and HinweisAEG_5, HinweisAEG_6 with HinweisAEG_7 and
        /// HinweisAEG_8, and HinweisAEG_9 with HinweisAEG_10.
        /// </summary>
        public string HinweisAEG_2
        {
            get
            {
                return "Der generelle Steuervorteil aus bestehen Vorsorgeaufwendungen gem. Alterseinkünftegesetz (AltEinkG) und Bürgerentlastungsgesetz (BEG) bezieht sich immer auf die bereits vor Abschluss einer neuen Basisrente bestehenden Altersvorsorge- und Sonstigen Vorsorgeaufwendungen. Dieser generelle Steuervorteil kann in den drei folgenden Varianten berechnet werden:";
            }
        }
        /// <summary>
        /// Title of the first variant, which compares against the old rules.
        /// </summary>
        public string HinweisAEG_3
        {
            get
            {
                return "Vergleich zum 'alten' Recht vor 2005 bzw. 2010";
            }
        }
        public string HinweisAEG_4
        {
            get
            {
                return "Es wird der Steuervorteil aus bestehenden Vorsorgeaufwendungen ermittelt, in dem der steuerwirksame Betrag nach dem 'alten Recht' aus dem Jahr 2004 (Fragestellung: Was wäre, wenn das alte Recht noch gelten würde) mit dem steuerwirksamen Betrag nach dem aktuellen Recht gem. (AltEinkG) über die obligatorische Günstigerprüfung verglichen wird. In der Regel ergibt sich ein mit den Jahren steigender Steuervorteil nach aktuellem 'neuem' Recht, der als Beitragsentlastung in der Netto-Aufwandsberechnung und Gesamtrechnung gezeigt wird. Derselbe Sachverhalt gilt für das BEG im Vergleich zum Jahr vor 2010.";
            }
        }
        /// <summary>
        /// Returns exactly the same text as HinweisAEG_8, trailing space included, so a change
        /// meant for both variants has to be made twice.
        /// </summary>
        public string HinweisAEG_5
        {
            get
            {
                return "Der Steuervorteil aus dem konkreten Beitrag einer neuen Basisrente wird hinzugerechnet. ";
            }
        }
        /// <summary>
        /// Title of the second variant, which compares against the first contract year.
        /// </summary>
        public string HinweisAEG_6
        {
            get
            {
                return "Vergleich zum ersten Vertragsjahr";
            }
        }
        /// <summary>
        /// Here the advantage is a difference against the first contract year, so it is zero in
        /// that year by construction. For example, 3,000 € deductible in year one gives 3,000 −
        /// 3,000 = 0 €, and 3,400 € in the next year gives 400 €.
        /// </summary>
        public string HinweisAEG_7
        {
            get
            {
                return "Es wird der konkrete Steuervorteil aus bestehenden Vorsorgeaufwendungen gem. AltEinkG bzw. BEG mit Günstigerprüfung wie v.g. ermittelt, jedoch als Unterschiedsbetrag der steuerwirksamen Vorsorgeaufwendungen des ersten Vertragjahres. Im ersten Jahr der Betrachtung beträgt dieser Vorteil somit immer 0,00 €. Durch die bis zum Jahr 2025 auf 100% steigende, steuerwirksame Berücksichtigung der bestehenden Altersvorsorgeaufwendungen, die der Basisvorsorge dienen, zeigt das Ergebnis in den Folgejahren den 'echten' Liquiditätsgewinn aus Steuervorteilen bereits bestehender Vorsorgeaufwendungen gem. AltEinkG bzw. BEG.";
            }
        }
        public string HinweisAEG_8
        {
            get
            {
                return "Der Steuervorteil aus dem konkreten Beitrag einer neuen Basisrente wird hinzugerechnet. ";
            }
        }
        /// <summary>
        /// The third variant's title is just the word for no, because this option leaves the
        /// advantage from existing contributions out entirely. HinweisAEG_10 explains it.
        /// </summary>
        public string HinweisAEG_9
        {
            get
            {
                return "Nein";
            }
        }
        public string HinweisAEG_10
        {
            get
            {
                return "Bei dieser Option wird der Steuervorteil aus bereits bestehenden Vorsorgeaufwendungen gem. AltEinkG / BEG nicht berücksichtigt. Es werden ausschließlich die Steuervorteile gezeigt, die durch den konkreten Beitrag einer neuen Basisrente entstehen.";
            }
        }


        /// <summary>
        /// Heading of the list of other contributions. HinweisSonstigeVorsorgeaufwendungen is the
        /// introduction, HinweisSonstigeVorsorgeaufwendungen1 to
        /// HinweisSonstigeVorsorgeaufwendungen7 are the list entries, and
        /// HinweisSonstigeVorsorgeaufwendungenA is a separate note.
        /// </summary>
        public string HinweisSonstigeVorsorgeaufwendungenUeberschrift
        {
            get
            {
                return "Sonstige Vorsorgeaufwendungen (Jahresbeträge) nach § 10 Abs. 1 Nr. 3 a, b EStG";
            }
        }
        /// <summary>
        /// Holds four paragraphs separated by CR LF pairs inside the literal, so the display must
        /// honour line breaks for them to appear apart. The last paragraph ends with a colon that
        /// introduces list items 1 to 7.
        /// </summary>
        public string HinweisSonstigeVorsorgeaufwendungen
        {
            get
            {
                return "Bis einschließlich 2009 sind die sonstigen Vorsorgeaufwendungen für Arbeitnehmer mit steuerfreiem AG-Anteil zur KV oder Beihilfeberechtigte, bzw. mitversicherte Familienangehörige oder Rentner mit KV-Zuschuss bis max. 1.500 € abzugsfähig. Ab dem 01.01.2010 erhöht sich dieser Beitrag auf 1.900 €.\r\n\r\nSofern die Beiträge zur Krankenversicherung komplett vom Versicherten getragen werden, z. B. bei Selbständigen und Freiberuflern, beträgt der Anteil der abzugsfähigen sonstigen Vorsorgeaufwendungen in 2009 max. 2.400 € und ab dem Jahr 2010 max. 2.800 €.\r\n\r\nBeiträge zur Basiskranken- und Pflegeversicherung werden separat behandelt: Liegen die Beiträge zur GKV- und PKV-Basiskranken- und Pflegeversicherung, ausgenommen der Beitragsanteil für Komfortleistungen und Krankentagegeld über den vorgenannten Höchst-Abzugsbeträgen, so sind diese in voller Höhe steuerwirksam zu berücksichtigen.\r\n\r\nFolgende Beiträge sind als sonstige Vorsorgeaufwendungen steuerwirksam, z. B. für:";
            }
        }
        /// <summary>
        /// First list entry. Like items 2 to 7, it is a short label without a trailing full stop.
        /// </summary>
        public string HinweisSonstigeVorsorgeaufwendungen1
        {
            get
            {
                return "Erwerbsminderungsrenten- und Berufsunfähigkeitsversicherung";
            }
        }
        public string HinweisSonstigeVorsorgeaufwendungen2
        {
            get
            {
                return "Krankenzusatzversicherung, Krankentagegeld, Kur-Tagegeld";
            }
        }
        public string HinweisSonstigeVorsorgeaufwendungen3
        {
            get
            {
                return "Pflegezusatzversicherung";
            }
        }
        public string HinweisSonstigeVorsorgeaufwendungen4
        {
            get
            {
                return "Unfallversicherung";
            }
        }
        public string HinweisSonstigeVorsorgeaufwendungen5
        {
            get
            {
                return "Haftpflichtversicherung";
            }
        }
        public string HinweisSonstigeVorsorgeaufwendungen6
        {
            get
            {
                return "Risiko-Todesfallversicherungen";
            }
        }
        public string HinweisSonstigeVorsorgeaufwendungen7
        {
            get
            {
                return "Lebensversicherungsbeiträge, abgeschlossen bis 31. Dezember 2004 als Rentenversicherung gegen laufende Beitragsleistung ohne Kapitalwahlrecht";
            }
        }
        /// <summary>
        /// Note on premiums entered separately. At the 88 % stated in the text, a 1,000 € yearly
        /// premium counts as 880 €.
        /// </summary>
        public string HinweisSonstigeVorsorgeaufwendungenA
        {
            get
            {
                return "Beiträge zu Lebens- und Rentenversicherungen mit Kapitalwahlrecht die bis einschl. 2004 abgeschlossen wurden, sind separat als Jahresbeitrag zu erfassen. Dieser Beitrag wird nur mit 88% steuerlich berücksichtigt.";
            }
        }
    }
}
