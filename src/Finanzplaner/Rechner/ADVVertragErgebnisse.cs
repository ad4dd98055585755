/*
 * Holds the fixed German wording of a data-processing agreement under the DSGVO (GDPR). The text
 * is split into read-only properties named by paragraph number, P00 through P17, plus settable
 * slots for finished HTML strings. Single clauses are string properties. Clauses with several
 * points are List<string> getters that build a fresh list on every read, while the paragraph 2
 * categories live in fields that the constructor fills and callers may replace. Some texts are
 * HTML fragments with <p> or <br /> tags and others are plain sentences, so whatever renders them
 * has to treat the two kinds differently.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public class ADVVertragErgebnisse
    {
        /// <summary>
        /// The four string fields back HTMLString, HTMLStringUnterauftragsnehmer, HTMLStringTOM and
        /// Zwischen one to one. None has an initializer and the constructor never touches them, so
        /// each reads null until its setter is called.
        /// </summary>
        private string htmlString;
        private string htmlStringUnterauftragsnehmer;
        private string htmlStringTom;
        private string zwischen;
        /// <summary>
        /// The five list fields back the paragraph 2 properties. Unlike the other list properties,
        /// which rebuild their contents on every read, these hold one list per instance. Changes a
        /// caller makes with Add or Remove therefore persist, and every later reader of the same
        /// instance sees them.
        /// </summary>
        private List<string> personenstammdaten;
        private List<string> besondereDaten;
        private List<string> zugriff;
        private List<string> betroffenendaten;
        /// <summary>
        /// Backs P02_C_PruefWartungstaetigfkeitenListe, whose spelling differs from this field's,
        /// so searching for one name will not find the other.
        /// </summary>
        private List<string> pruefWartungstaetigkeitenListe;

        /// <summary>
        /// Gibt den Html-String für eine Webview oder einen Browser zurück.
        /// </summary>
        public string HTMLString

        {
            // Plain pass-through that returns exactly what was last assigned. No member of this
            // class builds this value from the paragraph properties.
            get { return htmlString; }
            set { htmlString = value; }
        }


        /// <summary>
        /// Gibt den Html-String für einen Untervertrag zurück. (Nur für Export)
        /// </summary>
        public string HTMLStringUnterauftragsnehmer

        {
            // Pass-through like HTMLString. The setter stores any value, including null, without
            // checking it.
            get { return htmlStringUnterauftragsnehmer; }
            set { htmlStringUnterauftragsnehmer = value; }
        }


        /// <summary>
        /// Gibt den Html-String für eine TOM-Anlage zurück. (Nur für Export)
        /// </summary>
        public string HTMLStringTOM

        {
            // Pass-through holder with no default, so it is null on a new instance like the other
            // HTML slots.
            get { return htmlStringTom; }
            set { htmlStringTom = value; }
        }


        public string Zwischen

        {
            // Plain pass-through to zwischen. The class never assigns a value of its own, so a new
            // instance returns null here.
            get { return zwischen; }
            set { zwischen = value; }
        }


        /// <summary>
        /// Describes the subcontractors as AVVUnterauftragsnehmer objects, each with a name, an
        /// address and a service description. This matches the list that the fifth entry of
        /// P12_Unterauftragnehmer places in Anhang 1.
        /// </summary>
        public List<AVVUnterauftragsnehmer> ListeUnterauftragsehmer

        {
            get
            {
                // A new list holding four new objects is built on every read. Two reads never
                // return the same reference, and edits to a returned item are lost. To change a
                // subcontractor, edit the initializers here.
                return new List<AVVUnterauftragsnehmer>()
                {new AVVUnterauftragsnehmer()
                {
                // The Anschrift values use <br /> tags as line separators, so they must be written
                // out as HTML, not escaped. The Leistung values are plain text.
                Unterauftragsnehmer = "Microsoft Ireland Operations Ltd.",
                Anschrift = "70 Sir John Rogerson´s Quay<br />Dublin 2<br />Ireland ",
                Leistung = "Bereitstellung der Microsoft Azure Deutschland Cloud"
                },
                new AVVUnterauftragsnehmer()
                {
                Unterauftragsnehmer = "Mittwald CM Service GmbH & CO.",
                Anschrift = "Königsberger Straße 4-6<br />32339 Espelkamp",
                Leistung = "Hosting der Website"
                },
                new AVVUnterauftragsnehmer()
                {
                Unterauftragsnehmer = "Verband der Vereine Creditreform e.V.",
                Anschrift = "Hellersbergstraße 12<br />D-41460 Neuss",
                Leistung = "Inkassodienstleister"
                },
                new AVVUnterauftragsnehmer()
                {
                Unterauftragsnehmer = "ActiveCampaign",
                Anschrift = "Block D<br />Iveagh Court Harcourt Road<br />Dublin 2",
                Leistung = "E-Mail-Versand, Marketing"
                }};
            }
        }


        /// <summary>
        /// Fills the five paragraph 2 lists through their property setters. Each instance gets its
        /// own lists, so editing or replacing one instance's categories leaves other instances
        /// unchanged.
        /// </summary>
        public ADVVertragErgebnisse()
        {
            // Each string is one list item even when it contains commas, so the first entry groups
            // several kinds of data in one line. The list has ten entries.
            P02_A1_Personenstammdaten = new List<string>() {"Namen, Geburtsdatum, Familienstand, Verwandtschaftsverhältnis, Adressstammdaten", "Kommunikationsdaten (z. B. Telefon, Fax, E-Mail, Social Media Kontaktdaten)", "Beruf und Stammdaten des Arbeitgebers", "Sozialversicherungsdaten", "Steuerdaten", "Einkommens-, Lohn - und Gehaltsdaten", "Einnahmen- bzw. Ausgaben", "Darlehen und Verbindlichkeiten", "Personenversicherungsverträge, Sachversicherungsverträge", "Geld- und Kapitalanlagen (z. B. Immobilien, Aktien, sonstige Vermögenswerte)"};
            // Three special categories of personal data, kept apart from the ten general
            // categories above.
            P02_A2_BesondereDaten = new List<string>() {"Herkunft", "Religionszugehörigkeit", "Gesundheitsdaten"};
            // Five groups of affected persons. Each setter only stores its list, so the order of
            // these assignments has no effect.
            P02_A3_Betroffenendaten = new List<string>() {"Kunden der Auftraggeber", "Auftraggeber", "Interessenten", "Beschäftigte", "Ansprechpartner"};
            // Holds a single sentence, but as a list it shares the List<string> shape of the other
            // paragraph 2 properties.
            P02_B_Zugriff = new List<string>() {"Übermittlung durch den Auftragnehmer an den Auftraggeber über die Eingabe und Erfassung dieser Daten in Eingabemasken über eine gesicherte Internetverbindung. Die Weitergabe von personenbezogenen Daten durch den Auftraggeber erfolgt ausschließlich in seinem Verantwortungsbereich."};

            // The three entries end in a semicolon, a semicolon and a full stop, so they read as
            // one enumerated sentence only in this order. Appending an entry means moving the
            // final full stop.
            P02_C_PruefWartungstaetigfkeitenListe = new List<string>() {"Prüfung/Wartung vor Ort, bei denen eine Zugriffsmöglichkeit auf personenbezogene Daten nicht ausgeschlossen werden kann;", "Hardware-Diagnose per Fernzugriff auf EDV-Kundensysteme, bei denen eine Zugriffsmöglichkeit auf personenbezogene Daten nicht ausgeschlossen werden kann;", "Software-Prüfung/Wartung per Fernzugriff, bei denen eine Zugriffsmöglichkeit auf personenbezogene Daten nicht ausgeschlossen werden kann."};
        }

        /// <summary>
        /// Two &lt;p&gt; paragraphs. The text refers to paragraph 2 by number and title, matching
        /// P02_GegenstandDesAuftrags, so renumbering the paragraphs means editing this literal too.
        /// </summary>
        public string P00_Präambel
        {
            get { return "<p>Diese Vertragsbedingungen für die Auftragsverarbeitung (AV-Vertrag) konkretisieren die datenschutzrechtlichen Verpflichtungen der Vertragsparteien, die sich aus den in § 2 \"Gegenstand des Auftrags\" dargestellten Leistungen ergeben. Der Lizenznehmer ist „Verantwortlicher“ im Sinne der DSGVO (nachfolgend „Auftraggeber“ genannt).</p><p>Sämtliche in diesen Vertragsbedingungen für die Auftragsverarbeitung beschriebenen Verpflichtungen finden Anwendung auf alle Tätigkeiten, die mit der Auftragserfüllung in Zusammenhang stehen und bei denen Mitarbeiterinnen und Mitarbeiter des Auftragnehmers oder durch den Auftragnehmer beauftragte Dritte mit personenbezogenen Daten des Auftraggebers in Berührung kommen bzw. kommen können.</p>";
            }
        }

        /// <summary>
        /// A single &lt;p&gt; fragment that defines no terms itself and points to Article 4 of the
        /// DSGVO instead.
        /// </summary>
        public string P01_Begriffsbestimmungen
        {
            get { return "<p>Es gelten die Begriffsbestimmungen entsprechend Art. 4 DSGVO.</p>"; }
        }

        /// <summary>
        /// Two &lt;p&gt; paragraphs. The second ends in a colon and introduces the category lists,
        /// so it reads as incomplete without them.
        /// </summary>
        public string P02_GegenstandDesAuftrags
        {
            get { return "<p>Gegenstand der Vereinbarung ist die Verarbeitung personenbezogener Daten (nachstehend „Daten“ genannt) durch den Auftragnehmer für den Auftraggeber in dessen Auftrag und nach dessen Weisung im Zusammenhang mit der Erbringung von Services in Ergänzung des Abschlusses einer Lizenz- und Nutzungsvereinbarung über den Zugang zu dem SaaS-Service \"FinanzPlaner Online\", im Folgenden „Hauptvertrag“ genannt. Die Vereinbarung gilt entsprechend auch für (Fern-) Prüfung und Wartung von Datenverarbeitungsanlagen, wenn dabei ein Zugriff auf personenbezogene Daten nicht ausgeschlossen werden kann.</p><p>Der Auftragnehmer erhält Zugriff (dadurch, dass der Auftraggeber ihm die Daten bereitstellt oder ihm einen Zugriff auf die Daten ermöglicht) auf folgende personenbezogene Daten, bzw. der Auftraggeber erlaubt dem Auftragnehmer, folgende personenbezogene Daten zu erheben:</p>"; }
        }

        /// <summary>
        /// A bare heading label with no markup, placed before the category lists.
        /// </summary>
        public string P02_GegenstandDesAuftragsA
        {
            get { return "Die Bezeichnung der Daten"; }
        }

        /// <summary>
        /// Getter and setter pass the list reference straight through. Assigning null is accepted,
        /// and later readers then get null.
        /// </summary>
        public List<string> P02_A1_Personenstammdaten
        {
            get { return personenstammdaten; }
            set { personenstammdaten = value; }
        }

        /// <summary>
        /// Same pass-through as P02_A1_Personenstammdaten, for the three special categories set in
        /// the constructor.
        /// </summary>
        public List<string> P02_A2_BesondereDaten
        {
            get { return besondereDaten; }
            set { besondereDaten = value; }
        }

        /// <summary>
        /// Pass-through for the access description, which the constructor sets to a list with one
        /// entry.
        /// </summary>
        public List<string> P02_B_Zugriff
        {
            get { return zugriff; }
            set { zugriff = value; }
        }

        /// <summary>
        /// Pass-through for the five groups of affected persons. It is declared after P02_B_Zugriff
        /// although its prefix is A3.
        /// </summary>
        public List<string> P02_A3_Betroffenendaten
        {
            get { return betroffenendaten; }
            set { betroffenendaten = value; }
        }

        /// <summary>
        /// A plain-text lead-in ending in a colon. Its items come from
        /// P02_C_PruefWartungstaetigfkeitenListe.
        /// </summary>
        public string P02_C_PruefWartungstaetigfkeiten
        {
            get { return "Der Auftragnehmer erbringt für den Auftraggeber folgende Prüf- bzw. Wartungstätigkeiten, bei denen eine Zugriffsmöglichkeit auf personenbezogene Daten nicht ausgeschlossen werden kann:"; }
        }

        /// <summary>
        /// Pass-through list whose entries carry their own closing punctuation, as set in the
        /// constructor.
        /// </summary>
        public List<string> P02_C_PruefWartungstaetigfkeitenListe
        {
            get { return pruefWartungstaetigkeitenListe; }
            set { pruefWartungstaetigkeitenListe = value; }
        }

        /// <summary>
        /// Plain text with no &lt;p&gt; wrapper, so unlike the HTML fragments it needs markup
        /// wherever it is placed.
        /// </summary>
        public string P02_4_Drittland
        {
            get { return "Die Erbringung der vertraglich vereinbarten Datenverarbeitung findet ausschließlich in einem Mitgliedstaat der Europäischen Union oder in einem anderen Vertragsstaat des Abkommens über den Europäischen Wirtschaftsraum statt. Jede Verlagerung in ein Drittland bedarf der vorherigen Zustimmung des Auftraggebers und der Einhaltung der unter den in Kapitel V der DSGVO enthaltenen besonderen Voraussetzungen."; }
        }

        /// <summary>
        /// The three P03 texts are plain sentences without tags, and the suffixes 1 to 3 tell them
        /// apart. This first one names the client as the controller under Article 4 No. 7.
        /// </summary>
        public string P03_Vertraulichkeit1
        {
            get { return "Der Auftraggeber ist im Rahmen dieses Vertrages für die Einhaltung der gesetzlichen Bestimmungen verantwortlich. Er ist „Verantwortlicher“ im Sinne des Art. 4 Ziff. 7 DSGVO. Der Auftraggeber ist auch für die Einhaltung der Informationspflichten gemäß Art. 12 ff. DSGVO verantwortlich."; }
        }

        public string P03_Vertraulichkeit2
        {
            get { return "Die Inhalte dieser Vertragsbedingungen für die Auftragsverarbeitung gelten entsprechend, wenn die Prüfung oder Wartung automatisierter Verfahren oder von Datenverarbeitungsanlagen im Auftrag vorgenommen wird und dabei ein Zugriff auf personenbezogene Daten nicht ausgeschlossen werden kann."; }
        }

        /// <summary>
        /// The longest P03 text. It makes each party responsible for binding its own staff to
        /// confidentiality, beyond the end of their work.
        /// </summary>
        public string P03_Vertraulichkeit3
        {
            get { return "Auftraggeber sowie Auftragnehmer müssen gewährleisten, dass sich die zur Verarbeitung der personenbezogenen Daten befugten Personen zur Vertraulichkeit verpflichtet haben oder einer angemessenen gesetzlichen Verschwiegenheitspflicht unterliegen. Dazu müssen alle Personen, die auftragsgemäß auf personenbezogene Daten des Auftraggebers zugreifen können, auf das Datengeheimnis verpflichtet und über ihre Datenschutzpflichten belehrt werden. Dabei ist jede Partei für die Verpflichtung des eigenen Personals zuständig. Ferner müssen die eingesetzten Personen darauf hingewiesen werden, dass das Datengeheimnis auch nach Beendigung der Tätigkeit fortbesteht."; }
        }

        /// <summary>
        /// P04 consists of four plain-text sentences. This first one ties the agreement's term to
        /// the main contract defined in P02_GegenstandDesAuftrags.
        /// </summary>
        public string P04_DauerDesAuftrags1
        {
            get { return "Die Laufzeit dieser Vertragsbedingungen für die Auftragsverarbeitung richtet sich nach der Laufzeit des Hauptvertrags."; }
        }

        public string P04_DauerDesAuftrags2
        {
            get { return "Es ist den Vertragspartnern bewusst, dass ohne Vorliegen eines gültigen Vertrages zu Auftragsverarbeitung, z. B. bei Beendigung des vorliegenden Vertragsverhältnisses, keine (weitere) Auftragsverarbeitung vom Auftragnehmer durchgeführt werden darf."; }
        }

        /// <summary>
        /// States that the right to immediate termination for good cause remains;
        /// P05_Weisungsbefugnis2 relies on this right.
        /// </summary>
        public string P04_DauerDesAuftrags3
        {
            get { return "Das Recht zur fristlosen Kündigung aus wichtigem Grund bleibt unberührt."; }
        }

        public string P04_DauerDesAuftrags4
        {
            // Requires written form for any termination; P15_Schriftformklausel sets the same rule
            // for changes to the agreement.
            get { return "Kündigungen bedürfen zu ihrer Wirksamkeit der Schriftform."; }
        }

        /// <summary>
        /// The four P05 properties are plain text. This one allows processing without an
        /// instruction only where the law compels it.
        /// </summary>
        public string P05_Weisungsbefugnis1
        {
            get { return "Der Umgang mit den Daten erfolgt ausschließlich im Rahmen der getroffenen Vereinbarungen und nach dokumentierter Weisung des Auftraggebers. Ausgenommen hiervon sind Sachverhalte, in denen dem Auftragnehmer eine Verarbeitung aus zwingenden rechtlichen Gründen auferlegt wird. Der Auftragnehmer unterrichtet soweit ihm möglich in derartigen Situationen den Auftraggeber vor Beginn der Verarbeitung über die entsprechenden rechtlichen Anforderungen."; }
        }

        public string P05_Weisungsbefugnis2
        {
            // Treats a change that the client insists on against the contractor's objection as
            // good cause for the immediate termination kept open in P04_DauerDesAuftrags3.
            get { return "Änderungen des Verarbeitungsgegenstandes und Verfahrensänderungen sind von der Weisungsbefugnis des Auftraggebers gedeckt und entsprechend zu dokumentieren. Bei einer vom Auftragnehmer als wesentlich angesehenen Änderung des Auftrags steht dem Auftragnehmer ein Widerspruchsrecht zu. Besteht der Auftraggeber trotz des Widerspruchs des Auftragnehmers auf der Änderung, so ist diese Änderung als wichtiger Grund anzusehen und erlaubt eine fristlose Kündigung der Vertragsbedingungen für die Auftragsverarbeitung sowie des entsprechenden Hauptvertrages."; }
        }

        public string P05_Weisungsbefugnis3
        {
            get { return "Mündliche Weisungen des Auftraggebers werden vom Auftraggeber in Textform per E-Mail bestätigt."; }
        }

        public string P05_Weisungsbefugnis4
        {
            // Refers to the contractor's current price list, as P10_KontrollrechteAuftraggebers4
            // does. The price list itself is not held in this class.
            get { return "Mehrkosten, die durch Weisungen des Auftraggebers entstehen, werden gemäß der aktuellen Preisliste des Auftragnehmers vom Auftraggeber erstattet."; }
        }

        /// <summary>
        /// The single P06 property, in plain text, on where the contractor and any subcontractors
        /// perform the services.
        /// </summary>
        public string P06_Leistungsort
        {
            get { return "Der Auftragnehmer wird die vertraglichen Leistungen in Deutschland erbringen. Etwaige Unterauftragnehmer erbringen die sie betreffenden Leistungen in der Europäischen Union (EU) oder im Europäischen Wirtschaftsraum (EWR) oder in einem Drittland. Erfolgt eine Leistungserbringung durch einen Unterauftragnehmer in einem Drittland, garantiert der Auftragnehmer die Einhaltung der diesbezüglichen Vorgaben der DSGVO und weist dies auf Verlangen nach."; }
        }

        /// <summary>
        /// P07 mixes formats: this first text is plain, while the texts numbered 2 to 9 are wrapped
        /// in &lt;p&gt;. Adding another paragraph tag around those would nest them.
        /// </summary>
        public string P07_PflichtenDesAuftragsnehmers1
        {
            get { return "Der Auftragnehmer darf Daten nur im Rahmen des Hauptvertrages und der Weisungen des Auftraggebers erheben, verarbeiten oder nutzen."; }
        }

        /// <summary>
        /// Two &lt;p&gt; paragraphs. The text refers to an attachment (Anlage) on technical and
        /// organisational measures and to Article 32 of the DSGVO.
        /// </summary>
        public string P07_PflichtenDesAuftragsnehmers2
        {
            get { return "<p>Der Auftragnehmer wird in seinem Verantwortungsbereich die innerbetriebliche Organisation so gestalten, dass sie den besonderen Anforderungen des Datenschutzes gerecht wird. Er wird technische und organisatorische Maßnahmen zur angemessenen Sicherung der Daten des Auftraggebers vor Missbrauch und Verlust treffen (vgl. Anlage zu diesem Vertrag), die den Anforderungen der entsprechenden datenschutzrechtlichen Bestimmungen entsprechen; diese Maßnahmen muss der Auftragnehmer auf Anfrage dem Auftraggeber und ggfs. Aufsichtsbehörden gegenüber nachweisen. Dieser Nachweis beinhaltet insbesondere die Umsetzung der aus Art. 32 DSGVO resultierenden Maßnahmen.</p><p>Die technischen und organisatorischen Maßnahmen unterliegen dem technischen Fortschritt und der Weiterentwicklung. Insoweit ist es dem Auftragnehmer gestattet, alternative, nachweislich adäquate Maßnahmen umzusetzen. Dabei muss sichergestellt sein, dass das vertraglich vereinbarte Schutzniveau nicht unterschritten wird. Wesentliche Änderungen sind zu dokumentieren.</p>"; }
        }

        public string P07_PflichtenDesAuftragsnehmers3
        {
            get { return "<p>Der Auftragnehmer selbst führt für die Verarbeitung ein Verzeichnis der bei ihm stattfindenden Verarbeitungstätigkeiten im Sinne des Art. 30 DSGVO.</p>"; }
        }

        public string P07_PflichtenDesAuftragsnehmers4
        {
            get { return "<p>Der Auftragnehmer ist verpflichtet, alle im Rahmen des Vertragsverhältnisses erlangten Kenntnisse von Betriebsgeheimnissen und Datensicherheitsmaßnahmen des Auftraggebers vertraulich zu behandeln.</p>"; }
        }

        /// <summary>
        /// Carries the data protection officer's details inline in the HTML, so a change of officer
        /// means editing this literal. The second paragraph covers the case where no officer is
        /// appointed.
        /// </summary>
        public string P07_PflichtenDesAuftragsnehmers5
        {
            get { return "<p>Als Datenschutzbeauftragter ist beim Auftragnehmer derzeit:<br />Dipl.-Ing. (FH) Erika Beispiel, MBA, Beispiel Datenschutz Ing.-Büro, datenschutz@beispiel.example<br />benannt.</p><p>Ein Wechsel des Datenschutzbeauftragten ist dem Auftraggeber unverzüglich schriftlich mitzuteilen. Der Auftragnehmer gewährleistet, dass die Anforderungen an den Datenschutzbeauftragten und seine Tätigkeit gemäß Art. 38 DSGVO erfüllt werden. Sofern kein Datenschutzbeauftragter beim Auftragnehmer benannt ist, benennt der Auftragnehmer dem Auftraggeber einen Ansprechpartner.</p>"; }
        }

        /// <summary>
        /// A single &lt;p&gt; paragraph on breach notification citing Articles 33 and 34. The
        /// fourth entry of P9_PflichtenAuftraggeber cites the same articles from the client's side.
        /// </summary>
        public string P07_PflichtenDesAuftragsnehmers6
        {
            get { return "<p>Der Auftragnehmer unterrichtet den Auftraggeber unverzüglich bei Verstößen des Auftragnehmers oder der bei ihm im Rahmen des Auftrags beschäftigten Personen gegen Vorschriften zum Schutz personenbezogener Daten des Auftraggebers oder der im Vertrag getroffenen Festlegungen. Er trifft die erforderlichen Maßnahmen zur Sicherung der Daten und zur Minderung möglicher nachteiliger Folgen für die Betroffenen und spricht sich hierzu unverzüglich mit dem Auftraggeber ab. Der Auftragnehmer unterstützt den Auftraggeber bei der Erfüllung der Informationspflichten gegenüber der jeweils zuständigen Aufsichtsbehörde bzw. den von einer Verletzung des Schutzes personenbezogener Daten Betroffenen nach Art. 33, 34 DSGVO.</p>"; }
        }

        public string P07_PflichtenDesAuftragsnehmers7
        {
            // Passes requests for correction or deletion that reach the contractor on to the
            // client; this matches the instruction-only rule in P11_Berichtigung.
            get { return "<p>Soweit ein Betroffener sich unmittelbar an den Auftragnehmer zwecks Berichtigung oder Löschung seiner Daten wenden sollte, wird der Auftragnehmer dieses Ersuchen unverzüglich an den Auftraggeber weiterleiten.</p>"; }
        }

        public string P07_PflichtenDesAuftragsnehmers8
        {
            // The contractor's help with giving information to a person is conditional on a
            // written request from the client.
            get { return "<p>Ist der Auftraggeber aufgrund geltender Datenschutzgesetze gegenüber einer betroffenen Person verpflichtet, Auskünfte zur Erhebung, Verarbeitung oder Nutzung von Daten dieser Person zu geben, wird der Auftragnehmer den Auftraggeber dabei unterstützen, diese Informationen bereitzustellen, vorausgesetzt der Auftraggeber hat den Auftragnehmer hierzu schriftlich aufgefordert.</p>"; }
        }

        public string P07_PflichtenDesAuftragsnehmers9
        {
            get { return "<p>Der Auftragnehmer wird den Auftraggeber unverzüglich darauf aufmerksam machen, wenn eine vom Auftraggeber erteilte Weisung seiner Meinung nach gegen gesetzliche Vorschriften verstößt. Der Auftragnehmer ist berechtigt, die Durchführung der entsprechenden Weisung solange auszusetzen, bis sie durch den Auftraggeber bestätigt oder geändert wird.</p>"; }
        }

        /// <summary>
        /// A lead-in ending in a colon for the six P08_Fernzugriff texts. Its prefix is P8, while
        /// those six texts use P08.
        /// </summary>
        public string P8_Fernzugriff
        {
            get { return "Für die Durchführung von Fernzugriffen bei der Prüfung und/oder Wartung automatisierter Verfahren oder von Datenverarbeitungsanlagen oder bei Fernzugriffen für andere Dienstleistungen gelten ergänzend folgende Rechte/ Pflichten des Auftraggebers/ Auftragnehmers:"; }
        }

        /// <summary>
        /// The six P08 points are plain text. Points 1 and 5 both require release by the client's
        /// responsible staff before any remote access.
        /// </summary>
        public string P08_Fernzugriff1
        {
            get { return "Fernzugriffe im Rahmen von Prüfungs - und / oder Wartungsarbeiten an Arbeitsplatzsystemen werden erst nach Freigabe durch den jeweiligen Berechtigten / zuständigen Mitarbeiter des Auftraggebers durchgeführt."; }
        }

        public string P08_Fernzugriff2
        {
            get { return "Fernzugriffe im Rahmen von Prüfungs - und / oder Wartungsarbeiten von automatisierten Verfahren oder von Datenverarbeitungsanlagen werden, sofern hierbei ein Zugriff auf personenbezogene Daten nicht sicher ausgeschlossen werden kann, ausschließlich mit Zustimmung des Auftraggebers ausgeführt."; }
        }

        public string P08_Fernzugriff3
        {
            get { return "Die Mitarbeiter des Auftragnehmers verwenden angemessene Identifizierungs - und Verschlüsselungsverfahren."; }
        }

        public string P08_Fernzugriff4
        {
            get { return "Vor Durchführung von Fernzugriffen werden sich Auftraggeber und Auftragnehmer über etwaig notwendige Datensicherheitsmaßnahmen in ihren jeweiligen Verantwortungsbereichen verständigen."; }
        }

        public string P08_Fernzugriff5
        {
            // The only P08 point that lets the client watch remote access from a monitor and stop
            // it at any time.
            get { return "Fernzugriffe im Rahmen von Prüfungs- und/oder Wartungsarbeiten werden erst nach Freigabe durch den jeweiligen Berechtigten / zuständigen Mitarbeiter des Auftraggebers durchgeführt. Der Auftraggeber ist berechtigt, Prüfungs- und Wartungsarbeiten vor, bei und nach Durchführung zu kontrollieren. Bei Fernzugriffen ist der Auftraggeber - soweit technisch möglich - berechtigt, diese von einem Kontrollbildschirm aus zu verfolgen und jederzeit abzubrechen."; }
        }

        public string P08_Fernzugriff6
        {
            // The last of the six points. It limits the use of granted access rights, in scope and
            // in time, to what the maintenance work needs.
            get { return "Der Auftragnehmer wird von den ihm eingeräumten Zugriffsrechten auf automatisierte Verfahren oder von Datenverarbeitungsanlagen(insb.IT-Systeme, Anwendungen) des Auftraggebers nur in dem Umfang -auch in zeitlicher Hinsicht -Gebrauch machen, wie dies für die ordnungsgemäße Durchführung der beauftragten Wartungs - und Prüfungsarbeiten notwendig ist."; }
        }

        /// <summary>
        /// Six obligations of the client, returned as a new list on each call, so a caller's edits
        /// never reach the stored wording. The prefix is P9, not P09.
        /// </summary>
        public List<string> P9_PflichtenAuftraggeber
        {
            get
            {
                // The first four entries are plain text, while the last two are HTML with several
                // <p> blocks. The items must be written out unescaped, and wrapping the last two
                // in a further paragraph tag would nest them.
                return new List<string>()
                        {
                            "Für die Beurteilung der Zulässigkeit der Datenverarbeitung sowie für die Wahrung der Rechte der Betroffenen ist der Auftraggeber allein verantwortlich. Der Auftraggeber wird in seinem Verantwortungsbereich dafür Sorge tragen, dass die gesetzlich notwendigen Voraussetzungen (z. B. durch Einholung von Einwilligungserklärungen für die Verarbeitung der Daten) geschaffen werden, damit der Auftragnehmer die vereinbarten Leistungen rechtsverletzungsfrei erbringen kann.",
                            "Der Auftraggeber hat den Auftragnehmer unverzüglich und vollständig zu informieren, wenn er bei der Prüfung der Auftragsergebnisse Fehler oder Unregelmäßigkeiten bzgl. datenschutzrechtlicher Bestimmungen feststellt.",
                            "Der Auftraggeber ist hinsichtlich der vom Auftragnehmer eingesetzten und vom Auftraggeber genehmigten Verfahren zur automatisierten Verarbeitung personenbezogener Daten datenschutzrechtlich verantwortlich und hat – neben der eigenen Verpflichtung des Auftragnehmers – ebenfalls die Pflicht zur Führung eines Verzeichnisses von Verarbeitungstätigkeiten.",
                            "Dem Auftraggeber obliegen die aus Art. 33, 34 DSGVO resultierenden Informationspflichten gegenüber der Aufsichtsbehörde bzw. den von einer Verletzung des Schutzes personenbezogener Daten Betroffenen.",
                           "<p>Der Auftraggeber ist verpflichtet, alle im Rahmen des Vertragsverhältnisses erlangten Kenntnisse von Betriebsgeheimnissen und Datensicherheitsmaßnahmen des Auftragnehmers vertraulich zu behandeln.</p><p>Weiterhin sind alle Personen des Auftraggebers bzgl. der Pflichten zur Wahrung von Geschäfts- und Betriebsgeheimnissen des Auftragnehmers zu verpflichten und müssen auf §4 GeschGehG hingewiesen werden.</p><p>Im Sinne dieses Gesetzes ist Geschäftsgeheimnis eine Information,<br />a) die weder insgesamt noch in der genauen Anordnung und Zusammensetzung ihrer Bestandteile den Personen in den Kreisen, die üblicherweise mit dieser Art von Informationen umgehen, allgemein bekannt oder ohne Weiteres zugänglich ist und daher von wirtschaftlichem Wert ist und <br />b) die Gegenstand von den Umständen nach angemessenen Geheimhaltungsmaßnahmen durch ihren rechtmäßigen Inhaber ist und<br />c) bei der ein berechtigtes Interesse an der Geheimhaltung besteht;</p>",
                           "<p>Der Auftraggeber stellt sicher, dass die aus Art. 32 DSGVO resultierenden Anforderungen bzgl. der Sicherheit der Verarbeitung seinerseits eingehalten werden. Insbesondere gilt dies für Fernzugriffe des Auftragnehmers auf die Datenbestände des Auftraggebers.</p><p>Erteilt der Auftraggeber Einzelweisungen, die über den vertraglich vereinbarten Leistungsumfang hinausgehen, sind die dadurch begründeten Kosten vom Auftraggeber zu tragen. Sofern der vereinbarte Leistungsumfang überschritten wird, ist hierzu vorab eine gesonderte schriftliche Vereinbarung zu treffen.</p>"
                        };
            }
        }

        /// <summary>
        /// Plain text that still contains a &lt;br /&gt; tag, so even this unwrapped string has to
        /// be written out as HTML.
        /// </summary>
        public string P10_KontrollrechteAuftraggebers1
        {
            get { return "Der Auftraggeber hat den Auftragnehmer unter dem Aspekt ausgewählt, dass dieser hinreichend Garantien dafür bietet, geeignete technische und organisatorische Maßnahmen so durchzuführen, dass die Verarbeitung im Einklang mit den Anforderungen der DSGVO erfolgt und den Schutz der Rechte der betroffenen Person gewährleistet.<br />Hierfür kann er sich nach rechtzeitiger Anmeldung zu den üblichen Geschäftszeiten ohne Störung des Betriebsablaufs persönlich oder durch einen sachkundigen Dritten, der nicht in einem Wettbewerbsverhältnis zum Auftragnehmer stehen darf, von der Einhaltung der vereinbarten Regelungen überzeugen. Eine Kontrolle kann verweigert werden, soweit Geschäftsgeheimnisse Dritter oder der Datenschutz Dritter durch Kontrollmaßnahmen beeinträchtigt oder verletzt würden."; }
        }

        public string P10_KontrollrechteAuftraggebers2
        {
            get { return "Die Durchführung der Auftragskontrolle mittels regelmäßiger Prüfungen durch den Auftraggeber im Hinblick auf die Vertragsausführung bzw. -erfüllung, insbesondere Einhaltung und ggf. notwendige Anpassung von Regelungen und Maßnahmen zur Durchführung des Auftrags wird vom Auftragnehmer unterstützt. Insbesondere verpflichtet sich der Auftragnehmer, dem Auftraggeber auf schriftliche Anforderung innerhalb einer angemessenen Frist alle Auskünfte zu geben, die zur Durchführung einer Kontrolle erforderlich sind."; }
        }

        public string P10_KontrollrechteAuftraggebers3
        {
            get { return "Der Auftraggeber hat den Auftragnehmer unverzüglich und vollständig zu informieren, wenn er bei der Prüfung Fehler oder Unregelmäßigkeiten bzgl. datenschutzrechtlicher Bestimmungen feststellt. "; }
        }

        public string P10_KontrollrechteAuftraggebers4
        {
            // Cites paragraph 10 by number, matching the P10 prefix, so renumbering this paragraph
            // means editing the literal.
            get { return "Mehraufwände für die Überprüfungsmaßnahme nach § 10 werden auf Basis der aktuellen Preisliste des Auftragnehmers vom Auftraggeber vergütet."; }
        }

        /// <summary>
        /// Eight entries on correction, deletion and handover of data, rebuilt on each read. The
        /// seventh is the only one wrapped in &lt;p&gt;.
        /// </summary>
        public List<string> P11_Berichtigung
        {
            get
            {
                // The order of entries in the initializer is the order of the returned list. The
                // blank lines inside it add no entries.
                return new List<string>()
                {


                    "Während der laufenden Beauftragung berichtigt, löscht oder sperrt der Auftragnehmer die vertragsgegenständlichen Daten nur auf Anweisung des Auftraggebers.",
                    "Sofern eine Vernichtung während der laufenden Beauftragung vorzunehmen ist, übernimmt der Auftragnehmer die nachweislich datenschutzkonforme Vernichtung von Datenträgern und sonstiger Materialien nur aufgrund entsprechender Einzelbeauftragung durch den Auftraggeber. Dies gilt nicht, sofern im Haupt-Vertrag bereits eine entsprechende Regelung getroffen worden ist.",
                    "In besonderen, vom Auftraggeber schriftlich zu bestimmenden Fällen, erfolgt eine Aufbewahrung bzw. Übergabe.",
                    "Nach Abschluss der Erbringung der Verarbeitungsleistungen muss der Auftragnehmer alle personenbezogenen Daten löschen, sofern nicht nach dem Unionsrecht oder dem für den Auftragnehmer geltendem nationalen Recht eine Verpflichtung zur Speicherung der personenbezogenen Daten besteht. ",
                    "Entstehen zusätzliche Kosten durch die Herausgabe oder Löschung der Daten, so trägt diese der Auftraggeber.",
                    "Soweit ein Transport des Speichermediums vor Löschung unverzichtbar ist, wird der Auftragnehmer angemessene Maßnahmen zu dessen Schutz, insbesondere gegen Entwendung, unbefugtem Lesen, Kopieren oder Verändern, treffen. Die Maßnahmen und die anzuwendenden Löschverfahren werden bei Bedarf ergänzend zu den Leistungsbeschreibungen konkretisierend vereinbart. Soweit ein Transport des Speichermediums vor Löschung unverzichtbar ist, wird der Auftragnehmer angemessene Maßnahmen zu dessen Schutz, insbesondere gegen Entwendung, unbefugtem Lesen, Kopieren oder Verändern, treffen. Die Maßnahmen und die anzuwendenden Löschverfahren werden bei Bedarf ergänzend zu den Leistungsbeschreibungen konkretisierend vereinbart.",
                    "<p>Der Auftraggeber kann jederzeit, d.h. sowohl während der Laufzeit als auch nach Beendigung des Vertrages, die Berichtigung, Löschung, Verarbeitungseinschränkung (Sperrung) und Herausgabe von Daten durch den Auftragnehmer verlangen, solange der Auftragnehmer die Möglichkeit hat, diesem Verlangen zu entsprechen.</p><p>Der Auftragnehmer berichtigt, löscht oder sperrt die vertragsgegenständlichen Daten, wenn der Auftraggeber dies anweist.</p>",
                    "Sollte dem Auftraggeber eine Rücknahme der Daten nicht möglich sein, wird er den Auftragnehmer rechtzeitig schriftlich informieren. Der Auftragnehmer ist dann berechtigt, personenbezogene Daten im Auftrag des Auftraggebers zu löschen."
                        };
            }
        }

        /// <summary>
        /// Eight entries on subcontracting, rebuilt on each read. The fifth points to Anhang 1 for
        /// the list that ListeUnterauftragsehmer provides.
        /// </summary>
        public List<string> P12_Unterauftragnehmer
        {
            get
            {
                // The sixth entry holds two paragraphs separated by CR LF pairs rather than tags.
                // When the text is output as HTML, those line breaks collapse into plain
                // whitespace.
                return new List<string>()
                {


                    "Der Auftragnehmer nimmt keinen Unterauftragnehmer ohne vorherige explizite schriftliche oder allgemeine schriftliche Genehmigung des Auftraggebers in Anspruch. Dies gilt in gleicher Weise für den Fall, dass weitere Unterauftragsverhältnisse durch Unterauftragnehmer begründet werden. Der Auftragnehmer stellt sicher, dass eine entsprechende Genehmigung des Auftragsgebers für alle im Zusammenhang mit der vertragsgegenständlichen Verarbeitung eingesetzten weiteren Unterauftragnehmer vorliegt.",
                    "Die nachfolgenden Regelungen finden sowohl für den Unterauftragnehmer als auch für alle in der Folge eingesetzten weiteren Unterauftragnehmer entsprechende Anwendung.",
                    "Im Fall einer allgemeinen schriftlichen Genehmigung informiert der Auftragnehmer den Auftraggeber immer über jede beabsichtigte Änderung in Bezug auf die Hinzuziehung oder die Ersetzung von Unterauftragnehmern, wodurch der Auftraggeber die Möglichkeit erhält, gegen derartige Änderungen Einspruch zu erheben. Verweigert der Auftraggeber durch seinen Einspruch die Zustimmung aus anderen als aus wichtigen Gründen, kann der Auftragnehmer den Vertrag zum Zeitpunkt des geplanten Einsatzes des Unterauftragnehmers kündigen.",
                    "Der Auftraggeber ist damit einverstanden, dass der Auftragnehmer zur Erfüllung seiner vertraglich vereinbarten Leistungen verbundene Unternehmen des Auftragnehmers zur Leistungserfüllung heranzieht. Hierbei muss jedoch jeder Unterauftragnehmer (verbundenes Unternehmen) vor Beauftragung dem Auftraggeber schriftlich angezeigt werden, sodass der Auftraggeber bei Vorliegen wichtiger Gründe die Beauftragung untersagen kann.",
                    "Zum Zeitpunkt des Abschlusses dieser Vereinbarung werden die vertraglich vereinbarten Leistungen bzw. die nachfolgend beschriebenen Leistungsteile unter Einschaltung eines Unterauftragnehmers durchgeführt. Die Liste der Unterauftragnehmer befindet sich im Anhang 1.",
                    "Der Auftragnehmer muss Unterauftragnehmer unter besonderer Berücksichtigung der Eignung hinsichtlich der Erfüllung der zwischen Auftraggeber und Auftragnehmer vereinbarten technischen und organisatorischen Maßnahmen gewissenhaft auswählen.\r\n\r\nSoweit der Auftraggeber Snapview einsetzt, sind weitere technische Einzelheiten in der Leistungsbeschreibung festgelegt, auf die ausdrücklich Bezug genommen wird. Die Vertragspartner sind sich einig, dass der Auftragnehmer keine eigene Leistungen anbietet, sondern die Leistungen vom Softwarehersteller Snapview stammen.",
                    "Ist der Auftragnehmer im Sinne dieser Vereinbarung befugt, die Dienste eines Unterauftragnehmers in Anspruch zu nehmen, um bestimmte Verarbeitungstätigkeiten im Namen des Auftraggebers auszuführen, so werden diesem Unterauftragnehmer im Wege eines Vertrags dieselben Pflichten auferlegt, die in dieser Vereinbarung zwischen dem Auftraggeber und dem Auftragnehmer festgelegt sind, insbesondere hinsichtlich der Anforderungen an Vertraulichkeit, Datenschutz und Datensicherheit zwischen den Vertragspartnern dieses Vertrages. Hierbei müssen ferner hinreichend Garantien dafür geboten werden, dass die geeigneten technischen und organisatorischen Maßnahmen so durchgeführt werden, dass die Verarbeitung entsprechend den Anforderungen der DSGVO erfolgt.",
                    "Ein zustimmungspflichtiges Unterauftragsnehmerverhältnis liegt nicht vor, wenn der Auftragnehmer Dritte im Rahmen einer Nebenleistung zur Hauptleistung beauftragt, wie beispielsweise bei Personal-, Post- und Versanddienstleistungen. Der Auftragnehmer ist jedoch verpflichtet, zur Gewährleistung des Schutzes und der Sicherheit der Daten des Auftraggebers auch bei fremd vergebenen Nebenleistungen angemessene und gesetzeskonforme vertragliche Vereinbarungen zu treffen sowie Kontrollmaßnahmen zu ergreifen."
                        };
            }
        }

        /// <summary>
        /// A single plain-text sentence that excludes any right of retention over the data and data
        /// carriers.
        /// </summary>
        public string P13_Zurückbehaltungsrecht
        {
            get { return "Die Einrede des Zurückbehaltungsrechts, gleich aus welchem Rechtsgrund, an den vertragsgegenständlichen Daten sowie an evtl. vorhandenen Datenträgern wird ausgeschlossen."; }
        }

        /// <summary>
        /// Leaves liability entirely to the main contract introduced in P02_GegenstandDesAuftrags.
        /// </summary>
        public string P14_Haftung
        {
            get { return "Für die Haftung gelten die Regelungen des Hauptvertrages."; }
        }

        /// <summary>
        /// Plain text that requires written form even for waiving the written-form requirement
        /// itself.
        /// </summary>
        public string P15_Schriftformklausel
        {
            get { return "Änderungen und Ergänzungen dieser Vereinbarung und aller ihrer Bestandteile – einschließlich etwaiger Zusicherungen des Auftragnehmers – bedürfen einer schriftlichen Vereinbarung und des ausdrücklichen Hinweises darauf, dass es sich um eine Änderung bzw. Ergänzung dieser Regelungen handelt. Das Schriftformerfordernis gilt auch für den Verzicht auf dieses Formerfordernis."; }
        }

        /// <summary>
        /// Four entries, built anew on each call. The fourth refers back to paragraph 16 section 1
        /// by number, tying it to the P16 prefix and to the position of the first entry.
        /// </summary>
        public List<string> P16_SalvatorischeKlausel
        {
            get
            {
                return new List<string>()
                {

                    "Sollten sich einzelne Bestimmungen dieser Vereinbarung ganz oder teilweise als unwirksam oder undurchführbar erweisen oder infolge Änderungen der Gesetzgebung nach Vertragsabschluss unwirksam oder undurchführbar werden, bleiben die übrigen Vertragsbestimmungen und die Wirksamkeit des Vertrages im Ganzen hiervon unberührt.",
                    "An die Stelle der unwirksamen oder undurchführbaren Bestimmung soll die wirksame und durchführbare Bestimmung treten, die dem Sinn und Zweck der nichtigen Bestimmung möglichst nahekommt.",
                    "Erweist sich der Vertrag als lückenhaft, gelten die Bestimmungen als vereinbart, die dem Sinn und Zweck des Vertrages entsprechen und im Falle des Bedachtwerdens vereinbart worden wären.",
                    "Existieren mehrere wirksame und durchführbare Bestimmungen, welche die unter § 16 Abs. 1 genannte unwirksame Regelung ersetzen können, so muss die Bestimmung gewählt werden, welche den Schutz der Patientendaten im Sinne dieses Vertrages am besten gewährleistet."
                        };
            }
        }

        /// <summary>
        /// Two short entries on governing law and place of jurisdiction, returned as a fresh list
        /// on each call.
        /// </summary>
        public List<string> P17_RechtswahlGerichtsstand
        {
            get
            {
                // Neither entry ends in a full stop, unlike most clause texts here, so any closing
                // punctuation has to be added where they are output.
                return new List<string>()
                {

                    "Es gilt deutsches Recht",
                    "Ausschließlicher Gerichtsstand und Erfüllungsort ist D-57072 Siegen"
                        };
            }
        }
    }
}
