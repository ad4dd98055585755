/*
 * Holds fixed German explanatory texts as HTML fragments, one public static string per topic, for
 * display alongside a sustainability-preferences questionnaire. Nothing here computes anything:
 * each field is built from concatenated literals when the class is first used and is then read by
 * whatever presents it. The texts lean on each other: the general definition introduces the E, S
 * and G labels used later, the disclosure text ends by introducing the adverse-impacts topic, and
 * the taxonomy text lists the six environmental goals counted elsewhere. Editing one text may
 * therefore require a matching edit in another.
 */
namespace Finanzplaner.Rechner.Unzugeordnet.Nachhaltigkeitspraeferenzen
{
    /// <summary>
    /// The class is static and holds only fields, so it has no instances. Each field is a plain
    /// static string, not a constant or readonly, so an assignment anywhere replaces the text for
    /// every later reader in the process.
    /// </summary>
    public static class Erlaeuterungen
    {
        /// <summary>
        /// Each value is markup built from p, ul, li, br and a elements, so a consumer must insert
        /// it as HTML rather than as escaped text, or the tags would show literally. The + operator
        /// joins the pieces with no separator. That is why the first piece ends with a space before
        /// the next piece begins with a word; dropping that space would fuse the two words.
        /// </summary>
        public static string Vorbemerkung =
"<p>Das vorliegende Dokument stellt dar, ob und inwieweit Sie mit " +
"Ihren Anlage- und ggfs. sonstigen Finanzprodukten Nachhaltigkeitsziele verfolgen bzw. unterstützen wollen. Die hier zur Verfügung stehenden Produkte passen ggfs. nicht genau zu der Summe der Kriterien aus Ihren Nachhaltigkeitspräferenzen und Ihrem Risikoprofil. Die mögliche Diskrepanz ist im Beratungsgespräch mit Ihrem Berater zu besprechen und aufzulösen.</p>" +
"<p>Die Abfrage der Nachhaltigkeitspräferenzen sollte in regelmäßigen Abständen aktualisiert werden. Damit wird sichergestellt, dass Änderungen auf rechtlicher oder auf Produktseite wie auch Änderungen Ihrer Nachhaltigkeitspräferenzen Berücksichtigung erfahren.</p>"
;
        /// <summary>
        /// Holds two paragraphs: a confirmation statement and a separate attribution paragraph.
        /// Keeping them as two p elements makes the attribution render on its own line.
        /// </summary>
        public static string RechtswissenschaftlicherBestaetigungsvermerk =
"<p>Hiermit wird bestätigt, dass der Fragebogen zur Ermittlung der Nachfragepräferenzen im Sinne der Grundsätze guter wissenschaftlicher Praxis auf der Grundlage des geltenden europäischen und nationalen Rechts entwickelt wurde und damit geeignet ist, die Nachhaltigkeitspräferenzen entsprechend der Wünsche und Bedürfnisse der Kund*innen eindeutig, vollständig, richtig und verlässlich abzubilden.</p>" +
"<p>Prof. Dr. Erika Beispiel, Beispiel-Universität</p>";

        /// <summary>
        /// Uses a br inside one paragraph rather than two paragraphs, so the definition starts on a
        /// new line within the same block as the lead-in sentence. Here the space between the
        /// second and third pieces sits at the start of the third piece, so moving text between
        /// pieces must keep exactly one such space. The six environmental goals named in this text
        /// match the six list items in TaxonomieVerordnung.
        /// </summary>
        public static string UnspezifischNachhaltigeAnlage =
"<p>Wenn Kund:innen keine Schwerpunkte spezifizieren, ist ein angemessener Vorschlag für eine nachhaltige Anlage zu unterbreiten, welche die folgenden Kriterien berücksichtigt:" +
"<br />Eine nachhaltige Anlage in diesem Sinne verbessert die Nachhaltigkeit bei mindestens einem der sechs Umweltziele im Sinne von Art.9 Taxonomie VO, ohne eines dieser Ziele zu verschlechtern, und erfüllt in den Bereichen Soziales" +
" und Gute Unternehmensführung die internationalen Mindeststandards im Sinne von Art.18 Taxonomie VO.</p>"
;
        /// <summary>
        /// Contains the only hyperlink in the class. Its href is written with escaped double quotes
        /// and its target with single quotes, both valid HTML, and a target of _blank opens the
        /// link in a new browsing context. The last paragraph introduces the letters E, S and G,
        /// which TaxonomieVerordnung uses without explaining them.
        /// </summary>
        public static string Nachhaltigkeit =
"<p>Nachhaltigkeit wird definiert als „Prinzip, nach dem nicht mehr verbraucht werden darf, als jeweils nachwachsen, sich regenerieren, künftig wieder bereitgestellt werden kann“ [Duden]. " +
"Der Begriff Nachhaltigkeit wurde in der Forstwirtschaft des 18. Jahrhunderts entwickelt. Nachhaltig ist es, wenn nicht mehr Holz geschlagen wird als nachwächst.</p>" +
"<p>Im Laufe der letzten Jahrzehnte hat der Begriff inhaltlich eine Ausweitung auf ökonomische, ökologische und soziale Aspekte erfahren.</p>" +
"<p>Mit der im Jahr 2015 verabschiedeten Agenda 2030 hat sich die Weltgemeinschaft unter dem Dach der Vereinten Nationen zu 17 globalen Zielen für eine bessere Zukunft verpflichtet. Diese Ziele werden bezeichnet als „Ziele für nachhaltige Entwicklung“ (Sustainable Development Goals, SDGs - <a href=\"https://sdgs.un.org/goals\" target='_blank'>https://sdgs.un.org/goals</a>). " +
"Leitbild der Agenda 2030 ist es, weltweit ein menschenwürdiges Leben zu ermöglichen und gleichzeitig die natürlichen Lebensgrundlagen dauerhaft zu bewahren. Dabei unterstreicht die Agenda 2030 die gemeinsame Verantwortung aller Akteure: Politik, Wirtschaft, Wissenschaft, Zivilgesellschaft – und jedes einzelnen Menschen.</p>" +
"<p>In Europa hat sich eine Gliederung der vielfältigen Nachhaltigkeitsziele in die Themenkomplexe Ökologie/Umwelt (environment, E), soziale und gesellschaftliche Aspekte (social, S) sowie Prinzipien der guten Unternehmensführung (governance, G) durchgesetzt.</p>"
;
        /// <summary>
        /// Ends with an unordered list of six items, the environmental goals. Several paragraphs
        /// carry a trailing space before the closing p tag, which renders as nothing extra.
        /// </summary>
        public static string TaxonomieVerordnung =
"<p>Die EU-Taxonomie-Verordnung stellt seit dem Jahr 2022 einen zentralen Baustein des „Green Deals“ der EU dar. Die Verordnung wurde 2020 von der Europäischen Kommission " +
"verabschiedet und soll private Kapitalflüsse in ökologisch nachhaltige Wirtschaftsaktivitäten lenken. Der klimafreundliche Umbau sämtlicher Wirtschaftssektoren ist notwendig, um eine deutliche Reduzierung umweltschädlicher Treibhausgase zu erreichen. </p>" +
"<p>Die EU-Taxonomie-Verordnung bildet ein einheitliches EU-Klassifizierungssystem für die Einordnung von wirtschaftlichen Aktivitäten nach ihrer Nachhaltigkeit bzw. ihrem „grünen“ Charakter.</p>" +
"<p>Sie richtet sich an alle Finanzmarktteilnehmer und Emittenten in der EU, die nachhaltige Finanzprodukte anbieten. Dabei macht sie klare Vorgaben, die es potenziellen Investoren gestatten, möglichst objektiv genaueren Aufschluss über die Nachhaltigkeit ihrer Investitionen zu erlangen. Damit soll es Anlegern erleichtert werden, private Investments bzw. Kapitalströme in wirklich nachhaltige Finanzprodukte zu lenken.</p>" +
"<p>Als ökologisch nachhaltig im Sinne der Taxonomie-Verordnung gelten Anlagen in Unternehmen, die einen wesentlichen Beitrag zur Verwirklichung mindestens eines Umweltziels (z. B. Klimaschutz) leisten und kein Umweltziel (z. B. Vermeidung von Umweltverschmutzung) erheblich beeinträchtigen.</p>" +
"<p>Vorerst konzentriert sich diese Verordnung auf die Anforderungen des Umweltschutzes (E). Erst in späteren Stufen soll das Gerüst auch um Kriterien des sozialen Engagements (S) und der guten Unternehmensführung (G) erweitert werden. Allerdings müssen Unternehmen nach der aktuellen Taxonomie-Verordnung bereits jetzt bei den sozialen Standards und der guten Unternehmensführung einen Mindestschutz erfüllen, der sich aus völkerrechtlich verbindlichen Leitsätzen und Prinzipien ableitet. </p>" +
"<p>Die Taxonomie-Verordnung definiert folgende Umweltziele:</p>" +
"<ul><li>Klimaschutz</li><li>Anpassung an den Klimawandel</li><li>nachhaltige Nutzung und Schutz von Wasser- und Meeresressourcen</li><li>Übergang zu einer Kreislaufwirtschaft</li><li>Vermeidung und Verminderung der Umweltverschmutzung</li><li>Schutz und Wiederherstellung der Biodiversität und der Ökosysteme</li></ul>";

        /// <summary>
        /// The two list items are separated by a carriage return and line feed inside the string.
        /// HTML does not display whitespace between li elements, so this only affects the raw text.
        /// The final paragraph reads as a lead-in to PrincipleAdverseImpacts, which expands the
        /// same topic.
        /// </summary>
        public static string Offenlegungsverordnung =
"<p>Die Offenlegungsverordnung verpflichtet alle Finanzmarktteilnehmer und Emittenten in der EU, die nachhaltige Finanzprodukte anbieten, transparent darüber zu informieren, inwieweit sie Nachhaltigkeitsaspekte berücksichtigen.</p>" +
"<p>Eine nachhaltige Investition liegt nach der Offenlegungsverordnung dann vor, wenn in eine wirtschaftliche Tätigkeit investiert wird, die einen Beitrag (vgl. Taxonomie-Verordnung: wesentlicher Beitrag) zur Erreichung eines Umwelt- oder eines sozialen Ziels leistet, wobei eine gute Unternehmensführung vorausgesetzt wird.</p>" +
"<p>Wörtlich wird eine „nachhaltige Investition“ definiert als:</p>" +
"<ul><li>eine Investition in eine wirtschaftliche Tätigkeit, die zur Erreichung eines Umweltziels beiträgt, gemessen beispielsweise an Schlüsselindikatoren für Ressourceneffizienz bei der Nutzung von Energie, erneuerbarer Energie, Rohstoffen, Wasser und Boden, für die Abfallerzeugung, und Treibhausgasemissionen oder für die Auswirkungen auf die biologische Vielfalt und die Kreislaufwirtschaft,</li>\r\n<li>oder eine Investition in eine wirtschaftliche Tätigkeit, die zur Erreichung eines sozialen Ziels beiträgt, insbesondere eine Investition, die zur Bekämpfung von Ungleichheiten beiträgt oder den sozialen Zusammenhalt, die soziale Integration und die Arbeitsbeziehungen fördert oder eine Investition in Humankapital oder zugunsten wirtschaftlich oder sozial benachteiligter Bevölkerungsgruppen.</li></ul>" +
"<p>Dabei wird „vorausgesetzt, dass diese Investitionen keines der oben genannten Ziele erheblich beeinträchtigen und die Unternehmen, in die investiert wird, Verfahrensweisen einer guten Unternehmensführung anwenden, insbesondere bei soliden Managementstrukturen, den Beziehungen zu den Arbeitnehmern, der Vergütung von Mitarbeitern sowie der Einhaltung der Steuervorschriften“.</p>" +
"<p>Ein Teilbereich der Offenlegungsverordnung befasst sich mit den sogenannten wesentlichen nachteiligen Auswirkungen auf Nachhaltigkeitsfaktoren (Principle Adverse Impacts, PAIs).</p>"
;
        /// <summary>
        /// Alternates paragraphs and lists, so one sentence of the text is spread across three ul
        /// blocks joined by short connecting paragraphs. Reordering or removing any of these pieces
        /// would break that sentence.
        /// </summary>
        public static string PrincipleAdverseImpacts =
"<p>Für nachteilige Auswirkungen auf Nachhaltigkeitsfaktoren, die Anleger vermeiden wollen, wird der Begriff Principal Adverse Impacts (PAIs) verwendet.</p>" +
"<p>Ein Beispiel für den Umgang mit PAIs ist die Anlage in ein Unternehmen, das erheblich zur Kohlenstoffdioxidemission beiträgt oder unzureichende Schutzmaßnahmen für Wasser-, Abfall- oder landwirtschaftliche Praktiken aufweist. Das könnten auch Beteiligungen oberhalb einer Geringfügigkeitsschwelle in Sektoren/Branchen mit Verbindung zu umstrittenen Waffen, Atomwaffen, fossilen Brennstoffe, zivilen Schusswaffen und Tabak sein.</p>" +
"<p>Nachteilige Auswirkungen auf Nachhaltigkeitsfaktoren nach der Offenlegungsverordnung sind Auswirkungen</p>" +
"<ul><li>durch Treibhausgas-Emissionen und durch Emissionen im Allgemeinen,</li><li>durch fossile Brennstoffe, sowie</li><li>durch Abfall</li></ul>" +
"<p>und Auswirkungen</p>" +
"<ul><li>auf Biodiversität und</li><li>auf Wasser</li></ul>" +
"<p>sowie</p>" +
"<ul><li>der Umgang von Staaten mit Umwelt- und sozialen Fragen allgemein und</li><li>der Verbrauch von fossiler Energie und die Energieeffizienz im Immobilienbereich.</li></ul>" +
"<p>Banken und andere regulierte Finanzmarktakteure müssen eine Erklärung über die Beachtung der wichtigsten nachteiligen Auswirkungen von Investitionsentscheidungen auf Nachhaltigkeitsfaktoren veröffentlichen. Ab Ende 2022 soll ein technischer Regulierungsstandard regeln, über welche PAIs verpflichtend zu berichten ist und welche optional sind. Ab diesem Zeitpunkt sind die PAIs nicht bloß auf Unternehmensebene, sondern für jeden einzelnen Fonds zu erfassen, wenn er zu den „hellgrünen“ oder „dunkelgrünen“ Fonds mit Nachhaltigkeits-Ausrichtung zählt.</p>";

        /// <summary>
        /// Three paragraphs with no lists or links. The second gives examples for the first, and
        /// the third describes the commitment and the voting-rights route, so the order of the
        /// pieces carries the argument.
        /// </summary>
        public static string Transformation = 
"<p>Es gibt Wirtschaftstätigkeiten, die noch keinen wesentlichen Beitrag zu einem Umweltschutzziel leisten, aber auf dem Wege dazu sind. Unternehmen, die sich in einem derartigen Umstellungs- und Transformationsprozess befinden, können zwar noch nicht heute, aber aller Wahrscheinlichkeit nach in der Zukunft zu der Verwirklichung wichtiger Nachhaltigkeitsziele beitragen.</p>" +
"<p>Dies gilt beispielsweise für die Umstellung auf die Nutzung erneuerbarer Materialien oder die verstärkte Nutzung umweltverträglicher Technologien, der CO2-Abscheidung und -Nutzung oder Speicherung.</p>" +
"<p>Transformation beinhaltet eine verbindliche und durch Berichterstattung nachvollziehbare Verpflichtung in inhaltlicher, quantitativer und zeitlicher Hinsicht. Bei unzureichender Berichterstattung und/oder Offenlegung oder wenn die Herangehensweise eines Unternehmens nicht dem entspricht, was einer nachhaltigen langfristigen Wertschöpfung dienlich ist, können z. B. Kapitalanlagegesellschaften als Vertreter der Anleger unter Ausübung von Stimmrechten entsprechende Veränderungen bewirken (Stewardship-Prinzip).</p>";
    }
}
