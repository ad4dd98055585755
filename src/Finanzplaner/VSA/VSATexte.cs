/*
 * Supplies the fixed German wording of a wealth-structure analysis report as string properties,
 * grouped by topic: introduction, public debt, inflation, real versus nominal asset split, interim
 * conclusion, disclaimer, federal spending and life-insurance portfolio split. Every getter except
 * two returns a literal. The class does no formatting, ordering or calculation, so the layout code
 * that reads these properties decides where each text appears. Within most groups, the unsuffixed
 * property is a short heading and the numbered ones are its paragraphs. Staatsverschuldung8 and
 * Staatsverschuldung9 are the only state: plain auto-properties that hold whatever a caller
 * assigns.
 */
namespace Finanzplaner.VSA
{
    /// <summary>
    /// Sealed and nearly stateless, so any number of instances return identical text, except for
    /// the two settable properties, which are per instance.
    /// </summary>
    public sealed class VSATexte
    {
        /// <summary>
        /// Sets nothing, so Staatsverschuldung8 and Staatsverschuldung9 start as null until a
        /// caller assigns them.
        /// </summary>
        public VSATexte()
        { }

        /// <summary>
        /// The heading for the opening section; Einleitung2 is its body paragraph.
        /// </summary>
        public string Einleitung
        {
            get { return "Einleitung zur Vermögensstrukturanalyse (VSA)"; }
        }

        public string Einleitung2
        {
            // A literal string is the same interned instance on every call, so repeated reads cost
            // nothing and compare equal by reference as well as by value.
            get { return "Albert Einstein bezeichnete einst den Zinseszinseffekt als 'größte mathematische Entdeckung aller Zeiten'. Heute ist dieser Zinseszinseffekt bezogen auf die Staatsschulden jedoch ein gigantisches wirtschaftspolitisches Risiko und wirkt weit in die Zukunft."; }
        }

        public string Staatsverschuldung
        {
            // The heading for the public-debt group; Staatsverschuldung2 to Staatsverschuldung7
            // are its body paragraphs, in reading order.
            get { return "Problem der gigantischen Staatsverschuldung"; }
        }

        public string Staatsverschuldung2
        {
            get { return "Die politische Antwort auf die im Jahr 2008 geplatzte Immobilienblase in den USA und die dadurch ausgelöste globale Finanz- und Wirtschaftskrise (Subprimekrise) war nahezu weltweit der Beginn einer staatlichen 'Schuldenorgie'."; }
        }

        public string Staatsverschuldung3
        {
            // Continues the sentence flow of Staatsverschuldung2 and opens with a causal
            // connective, so it reads correctly only directly after that paragraph.
            get { return "Denn Staaten leihen das Kapital für die notwendigen Konjunkturpakete und die Finanzierung der Staatshaushalte vorrangig über die Ausgabe von festverzinslichen Geldwertpapieren in Form von Staatsanleihen. Diese Anleihen werden überwiegend von institutionellen Anlegern, wie z .B. Versicherungen, Pensionsfonds oder Hedgefonds und privaten Anlegern gekauft, weil die 'Käufer als Kreditgeber' für diese Staatsschulden, zumindest bei soliden Staaten, eine sichere Rückzahlung erwarten. Für die erhoffte Rückzahlungssicherheit akzeptieren diese Anleger vergleichsweise niedrige Renditen."; }
        }

        public string Staatsverschuldung4
        {
            // Names specific countries inside the literal; changing them means editing this
            // string, as no list or parameter feeds it.
            get { return "Gibt es in Zeiten drohender Inflation und mangelndem Vertrauen in die Wirtschaft und Staat nur wenige oder keine Abnehmer dieser Staatsanleihen, müssen die Staaten immer höhere Zinsangebote machen, um überhaupt noch 'frisches' Geld zu bekommen, wie z .B. aktuell die Probleme der PIIGS-Staaten Griechenland und Spanien, sowie Portugal, Italien und Irland."; }
        }

        public string Staatsverschuldung5
        {
            // Starts with "Folge:" and states the consequence of Staatsverschuldung4, so the two
            // belong together in that order.
            get { return "Folge: Durch steigende Zinsausgaben werden die Staatsschulden immer teurer, die Neuverschuldung steigt weiter, denn alte Schulden müssen mitfinanziert werden."; }
        }

        public string Staatsverschuldung6
        {
            // Opens with a back-reference ("Hierzu"), so it only makes sense placed right after
            // content that gives the amount it adds to; on its own it has no antecedent.
            get { return "Hierzu sind noch geschätzte ca. 2.000 Mrd. € aus zukünftigen Verpflichtungen aus Beamten-Pensionen hinzuzurechnen."; }
        }

        public string Staatsverschuldung7
        {
            // The closing paragraph of the debt narrative, ending the chain begun in
            // Staatsverschuldung2.
            get { return "Die Versuche, die Schuldenberge zu reduzieren, führen zwangsweise zur Konsolidierung der Haushalte, was wiederum soziale Einschnitte nach sich zieht, wie z .B. die Kürzung von Löhnen, Gehältern, Renten und Sozialleistungen sowie Erhöhung und Neueinführung von Steuern; jetzt wird die Staatsverschuldung zum großen Problem."; }
        }

        /// <summary>
        /// Unlike its neighbours, this is a read-write auto-property with no fixed text; it returns
        /// exactly what was last assigned, or null if nothing was.
        /// </summary>
        public string Staatsverschuldung8 { get; set; }

        /// <summary>
        /// Behaves like Staatsverschuldung8: caller-assigned, null by default. A renderer that
        /// reads it without an assignment receives null, not an empty string.
        /// </summary>
        public string Staatsverschuldung9 { get; set; }

        public string Staatsverschuldung10
        {
            // A short label rather than a paragraph; its length suggests a caption, not body text.
            get { return "Pro Kopf Verschuldung"; }
        }

        public string Inflation
        {
            // The heading for the inflation group; Inflation2 to Inflation4 and Inflation6 to
            // Inflation9 carry its text.
            get { return "Problem der drohenden Inflation"; }
        }

        public string Inflation2
        {
            get { return "Durch die Finanzierung von Konjunkturprogrammen, staatlicher Stützungsfinanzierungen notleidender Großkonzerne und der Neuverschuldung der Staatshaushalte dreht sich die weltweite Schuldenspirale immer schneller. Gelddrucken ohne den Gegenwert einer wachsenden Wirtschaft ist die Folge. Die Geldmenge an Papier- und Giralgeld wächst schneller als die Menge der produzierten Waren und Dienstleistungen."; }
        }

        public string Inflation3
        {
            // Starts with "Folge:" as the consequence of Inflation2, so it follows that paragraph
            // directly.
            get { return "Folge: Die Preise steigen. Es droht die Geldentwertung durch Inflation."; }
        }

        public string Inflation4
        {
            // Ends in two questions addressed to the reader, which Inflation6 and Inflation7 then
            // answer, so those should follow it.
            get { return "Für Sie als Anleger stellt sich die Frage, wie Sie Ihre vorhandenen Vermögenswerte und Rentenanwartschaften unter dem Aspekt von Unsicherheit langfristig schützen können? Wie agieren Sie nachhaltig und werthaltig in diesen wirtschaftlich und politisch unsicheren Zeiten?"; }
        }

        public string Inflation6
        {
            // Introduces the real-versus-nominal split that the Vermoegensaufteilung group then
            // develops.
            get { return "Getreu dem Motto 'quer denken - klar sehen' selektieren wir Ihr Vermögen in die Grundbestandteile der realen Sachwerte und der nominalen, inflationsabhängigen Buch-, bzw. Nominalwerte."; }
        }

        public string Inflation7
        {
            get { return "Unter diesen Aspekten lässt sich die aktuelle Struktur ihres bestehenden Vermögens ermitteln und die zukünftige strategische Ausrichtung strukturiert planen."; }
        }

        public string Inflation8
        {
            // The embedded \n splits the quotation over two lines; a renderer that wraps text
            // itself must keep that break, or the quote runs together on one line.
            get { return "'Wer sein Vermögen schützen will,\nglaubt gar nichts, sondern rechnet mit allem.'"; }
        }

        public string Inflation9
        {
            // The attribution line for Inflation8, also split with \n; placed beneath the
            // quotation, the two form one block.
            get { return "Mayer Amschel Rothschild,\nGründer der Rothschild-Dynastie, 1744-1812"; }
        }

        public string Vermoegensaufteilung
        {
            // The heading for the asset-split group; Vermoegensaufteilung2 to
            // Vermoegensaufteilung7 are its paragraphs.
            get { return "Aufteilung des Vermögens in reale und nominale Vermögenswerte"; }
        }

        public string Vermoegensaufteilung2
        {
            get { return "Unter Einbeziehung der Aspekte Staatsverschuldung und Inflation wird deutlich, dass eine dezidierte Aufteilung  zwischen nominalen Geldwerten und realen Sachwerten notwendig ist. Nur so ist das Erkennen von Risiken und die Vermögenssicherung bei Kaufkraftverlust möglich."; }
        }

        public string Vermoegensaufteilung3
        {
            // Ends by announcing an imbalance shown next ("folgendes"), so this text must sit
            // directly before whatever content presents that split.
            get { return "Typischerweise besteht in der durchschnittlichen Vermögensaufteilung folgendes Ungleichgewicht zu Gunsten der inflationsgefährdeten Geldwerte."; }
        }

        public string Vermoegensaufteilung4
        {
            // Ends with a colon introducing the points that follow; Vermoegensaufteilung5 and
            // Vermoegensaufteilung6 are those points and belong after it in that order.
            get { return "Bei der Betrachtung Geldwerte (Nominale Vermögenswerte) Geld, Lebensversicherungen, Renten und Pensionen sollten daher zwingend folgende Aspekte Berücksichtigung finden:"; }
        }

        public string Vermoegensaufteilung5
        {
            get { return "Geldwerte sind i.d.R. auf Papier gedruckte nominale Zahlungsversprechen und gelten in Abhängigkeit von dem Vertrauen in den Schuldner dieser Zahlungsversprechen als sicher."; }
        }

        public string Vermoegensaufteilung6
        {
            // The 75% figure is part of the literal, not a value this class computes or exposes;
            // changing it means editing the string.
            get { return "75% der Vermögenswerte werden in Deutschland in dem Bereich nominaler Zahlungsversprechen investiert. Allerdings bleiben hier die Faktoren Inflation und die Kursverlustrisiken bei steigenden Zinsen unberücksichtigt."; }
        }

        public string Vermoegensaufteilung7
        {
            // The 50% : 50% split is likewise text only; no property here returns it as a number
            // for a calculation.
            get { return "Bei einer Entscheidung unter Unsicherheit bzgl. der zukünftigen wirtschaftlichen und politischen Entwicklungen würde der rational denkende Anleger sein Vermögen sicher gleichmäßig, also 50% : 50% verteilen, um eine möglichst gleichmäßige Chancen- / Risikoverteilung zu erreichen."; }
        }

        public string Vermoegensverteilung
        {
            // The heading for the section on capturing existing assets; Vermoegensverteilung2 and
            // Vermoegensverteilung3 are its paragraphs, while Vermoegensverteilung4 is a separate
            // short label.
            get { return "Vermögensaufteilung unter derzeitigen und künftigen Unsicherheiten"; }
        }

        public string Vermoegensverteilung2
        {
            get { return "Um eine zu Ihrer Gesamtvermögenssituation passende Anlagestrategie zu entwickeln, ist es zunächst  wichtig, Ihre bereits bestehenden Vermögenswerte vollständig zu erfassen und auf ihre Zugehörigkeit zu den Bereichen der nominalen Geldwerte und der realen Sachwerte zu analysieren und zuzuordnen."; }
        }

        public string Vermoegensverteilung3
        {
            // Refers back to the asset classes just mentioned, so it follows
            // Vermoegensverteilung2.
            get { return "Hierzu ist es natürlich erforderlich, dass Sie die Aufteilung der Vermögensklassen kennen."; }
        }

        public string Zwischenfazit
        {
            // The heading text equals the property name; Zwischenfazit2 to Zwischenfazit4 form its
            // body.
            get { return "Zwischenfazit"; }
        }

        public string Zwischenfazit2
        {
            // Describes the "first step" of the analysis; Portfolioaufteilung3 refers to the
            // "second step", so the two sections are meant to be read in that order.
            get { return "Um eine Analyse Ihrer Vermögensstruktur vornehmen zu können, werden in einem ersten Schritt die bereits vorhandenen Vermögenswerte in ihre Bestandteile zerlegt und so der jeweiligen Seite (real/nominal) zugeordnet. Erst jetzt ist die Erkennung von Ungleichgewichten sowie eine Handlungsempfehlung möglich."; }
        }

        public string Zwischenfazit3
        {
            // States the general rule that wrappers such as funds or insurance are split into
            // underlying classes; Zwischenfazit4 gives the worked example of a mixed fund split
            // into shares and fixed-income securities.
            get { return "Fonds, Zertifikate, Beteiligungen und Versicherungen stellen lediglich rechtliche Verpackungen von Vermögensklassen dar, welche sich wiederum einer der beiden Seiten zuordnen lassen."; }
        }

        public string Zwischenfazit4
        {
            get { return "Beispiel: Ein gemischter Investmentfonds ist die Verpackung für eine Mischung aus Aktien und festverzinslichen Wertpapieren. In der Analyse wird diese Hülle gemäß der aktuellen Struktur in diese beiden Klassen zerlegt und deren Wert der jeweiligen Kategorie zugerechnet."; }
        }

        public string Disclaimer
        {
            // The heading for the legal notice; Disclaimer2 to Disclaimer11 are its paragraphs,
            // kept as separate properties so the layout can break pages between them.
            get { return "Disclaimer"; }
        }

        public string Disclaimer2
        {
            // Disclaimer2, Disclaimer5 and Disclaimer6 are the only disclaimer texts that name the
            // issuing firm, so a change of firm name means editing those three literals.
            get { return "Die VelsaVik GmbH übernimmt keine Haftung für die Verwendung des vorliegenden Dokuments oder seines Inhaltes. Alle Informationen und Daten in diesem Dokument stammen aus den Angaben des Interessenten und aus Quellen, die der Herausgeber zum Zeitpunkt der Erstellung dieses Dokuments für zuverlässig erachtet. Trotzdem kann keine Gewähr für deren Richtigkeit, Genauigkeit, Vollständigkeit und Angemessenheit übernommen werden – weder ausdrücklich noch stillschweigend."; }
        }

        public string Disclaimer3
        {
            get { return "Dieses Dokument stellt weder ein Angebot zum Kauf oder Verkauf irgendeines Wertpapiers dar, noch enthält es die Grundlage für einen Vertrag oder eine Verpflichtung irgendeiner Art."; }
        }

        public string Disclaimer4
        {
            // The longest disclaimer paragraph; a layout with fixed-height boxes must allow for
            // its length or it will be clipped.
            get { return "Keinesfalls stellt dieses Dokument eine Anlageberatung dar und kann eine solche auch nicht ersetzen. Investitionsentscheidungen müssen auf Grundlage des Verkaufsprospektes erfolgen, der von dem Emittenten genehmigt und bei der zuständigen Wertpapieraufsicht hinterlegt ist. Sie dürfen nicht auf Grundlage des vorliegenden Dokuments erfolgen. Die besprochenen Investments können für den einzelnen Anleger, je nach Risikoklasse, Anlageziel und finanzieller Lage, unpassend sein. Jeder Leser, vor allem jeder Privatanleger, ist dringend gehalten, sich vor jeder Investitionsentscheidung umfassend zu informieren und vor der Erteilung einer Order den Ratschlag der Bank, des Brokers oder des Investment- respektive Vermögensberaters einzuholen."; }
        }

        public string Disclaimer5
        {
            get { return "Die VelsaVik GmbH ist nicht verantwortlich für Konsequenzen, speziell für Verluste, welche durch die Verwendung oder die Unterlassung der Verwendung aus den in diesem Dokument enthaltenen Ansichten und Rückschlüssen folgen bzw. folgen könnten. Zurückliegende Wert-, Preis- oder Kursentwicklungen geben keine Anhaltspunkte auf die zukünftige Entwicklung des Investments. Die VelsaVik GmbH übernimmt keine Garantie dafür, dass der angedeutete Ertrag oder die genannten Kursziele erreicht werden."; }
        }

        public string Disclaimer6
        {
            // Contains a legal section reference inside the literal; it is plain text and is not
            // linked or checked anywhere in this class.
            get { return "Es ist möglich, dass die VelsaVik GmbH, ein verbundenes Unternehmen, Anteilseigner, Führungskräfte oder Angestellte Käufe oder Verkäufe in einem in dieser Publikation beschriebenen oder damit verbundenen Wertpapieren, Rohstoffen, Fonds oder Unternehmen tätigen oder getätigt haben oder in anderer Weise Anteile an Unternehmen, Rohstoffen oder Fonds dieser Publikation hält. Nähere Informationen enthalten die Hinweise nach §34bWpHG."; }
        }

        public string Disclaimer7
        {
            // Restricts distribution in one jurisdiction; Disclaimer8 and Disclaimer9 cover
            // others, and the three read as one block.
            get { return "Dieses Dokument und die darin enthaltenen Informationen sind in Großbritannien nur zur Verteilung an Personen bestimmt, die berechtigte Personen oder freigestellte Personen im Sinne des Financial Service Act 1986 oder eines auf seiner Grundlage erfolgten Beschlusses sind oder an Personen, die in Artikel 11 (3) des Financial Services Act 1986 (Investment Advertisement-Exemptions) oder 1996 in der derzeit gültigen Fassung beschrieben sind. Anderen Personen oder Personengruppen darf dieses Dokument weder direkt noch indirekt übermittelt werden."; }
        }

        public string Disclaimer8
        {
            get { return "Dieses Dokument darf weder direkt noch indirekt in die USA oder Kanada oder an US-Amerikaner oder eine Person, die ihren Wohnsitz in Kanada hat, übermittelt werden, noch in deren Territorium gebracht oder verteilt werden."; }
        }

        public string Disclaimer9
        {
            get { return "Die Verteilung dieses Dokuments und der darin enthaltenen Informationen in andere Gerichtsbarkeiten kann durch Gesetze beschränkt sein und Personen, in deren Besitz dieses Dokument gelangt, sollten sich über etwaige Beschränkungen informieren und diese einhalten. Jedes Versäumnis, diese Beschränkung zu beachten, kann eine Verletzung der US-amerikanischen oder kanadischen Wertpapiergesetze oder der Gesetze einer anderen Gerichtsbarkeit darstellen."; }
        }

        public string Disclaimer10
        {
            // Says all calculations are model illustrations, which is the caveat for any computed
            // figures the report shows alongside these texts.
            get { return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags-, und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater."; }
        }

        public string Disclaimer11
        {
            // The closing disclaimer paragraph, ending with the confidentiality assurance, so it
            // reads as the last text of the notice.
            get { return "Diese Auswertung ist eine unverbindliche Vorausschau. Sie basiert auf dem heutigen Datenstand und den für die Zukunft getroffenen Planungsannahmen. Änderungen in der Zukunft sind höchstwahrscheinlich und erfordern eine aktualisierte Planungsrechnung. Demnach muss die Haftung für den Eintritt der unverbindlichen Prognoseergebnisse und den damit getroffenen Anlageentscheidungen ausgeschlossen werden. Die vertrauliche Behandlung Ihrer Angaben sichern wir Ihnen selbstverständlich zu."; }
        }

        public string Ausgabenstruktur
        {
            // A title for a federal-spending section; Ausgabenstruktur2 is a second title, not
            // body text.
            get { return "Ausgabenstruktur des Bundes"; }
        }

        public string Ausgabenstruktur2
        {
            get { return "Sparmaßnahmen des Bundeshaushalt"; }
        }

        public string Portfolioaufteilung
        {
            // The heading for the life-insurance group; Portfolioaufteilung2 to
            // Portfolioaufteilung4 are its paragraphs.
            get { return "Portfolioaufteilung der dt. Lebensversicherung"; }
        }

        public string Portfolioaufteilung2
        {
            get { return "Lebensversicherungen sind das beliebteste Sparvehikel der Deutschen und müssen aufgrund ihres daraus resultierenden Anteils am Gesamtvermögen bei der Vermögensanalyse besonders betrachtet werden."; }
        }

        public string Portfolioaufteilung3
        {
            // Describes the "second step", which builds on the first step described in
            // Zwischenfazit2: surrender values are split by an industry average.
            get { return "Im Rahmen der BRALAREX Vermögensstrukturanalyse werden im zweiten Schritt zusätzlich die Rückkaufswerte bestehender Lebensversicherungen gemäß dem Branchenschnitt in Ihre Bestandteile zerlegt und der jeweiligen Kategorie zugerechnet."; }
        }

        public string Portfolioaufteilung4
        {
            // Covers unit-linked policies, which are split by their actual funds rather than by
            // the average named in Portfolioaufteilung3.
            get { return "Fondsgebundene Versicherungen werden gemäß der aktuell verwendeten Fonds und deren Anlagen aufgeschlüsselt."; }
        }

        public string Vermoegensverteilung4
        {
            // A bare label that differs from the Vermoegensverteilung heading text, so the two are
            // not interchangeable in the layout.
            get { return "Vermögensverteilung"; }
        }
    }
}
