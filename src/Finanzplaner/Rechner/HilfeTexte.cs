/*
 * Supplies the help texts shown for the planner's input fields, mostly as HTML fragments and some
 * as plain text. The constructor creates one object for each subject area and exposes it through a
 * settable property. The general field texts sit directly on this class as read-only string
 * properties that return fixed literals. KirchensteuerKappung is the exception: its getter runs
 * the Steuern calculation twice on a fixed example and writes the computed amounts into the text,
 * so that text follows whatever Steuern currently calculates.
 */
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Callers reach area-specific texts through the nested objects, for example Kinder or KV, and
    /// general field texts directly on this class.
    /// </summary>
    public sealed class HilfeTexte
    {
        /// <summary>
        /// Creates every nested help object up front, so none of the area properties starts out
        /// null. Their setters are public, so code holding this instance can still replace or clear
        /// them later.
        /// </summary>
        public HilfeTexte()
        {
            BedarfLiquiditaet = new HilfeBedarfLiquiditaet();
            Ruhestandsdisplay = new HilfeRuhestandsdisplay();
            HilfeKTG = new HilfeKTG();
            Einnahmen = new HilfeEinnahme();
            Ausgaben = new HilfeAusgaben();
            Gehaltsrechner = new HilfeTexteGehaltsrechner();
            Kinder = new HilfeTexteKinder();
            KV = new HilfeTexteKV();
            EUBU = new HilfeEUBU();
            Darlehen = new HilfeTexteDarlehen();
            Kontaktdaten = new HilfeTexteKontaktdaten();
            Immobilien = new HilfeTexteImmobilien();
            Zusatzangaben = new HilfeZusatzangaben();
            Vorsorge = new HilfeVorsorge();
            Todesfalleistungen = new HilfeTodesfalleistungen();
            FinanzAnalyse = new HilfeFinanzAnalyse();
            HilfeEinkommenView = new HilfeEinkommenView();
            Pflegetagegeldrechner = new HilfePflegeTagegeldRechner();
            HilfeVermoegenswerte = new HilfeVermoegenswerte();
            HilfeSteuern = new HilfeSteuern();
            DAX = new DAXHilfeTexte();
            HilfeVersicherung = new HilfeVersicherung();
            Beamte = new HilfeTexteBeamte();
            KostenRechnerErfassung = new HilfeKostenRechnerKostenerfassung();
            KVdRHinweis = new KVdRHinweis();
        }

        /// <summary>
        /// Each of these properties holds the texts of one area. A replacement assigned through the
        /// public setter is what every later read through this instance sees.
        /// </summary>
        public HilfeKTG HilfeKTG { get; set; }

        public HilfeRuhestandsdisplay Ruhestandsdisplay { get; set; }

        public HilfeBedarfLiquiditaet BedarfLiquiditaet { get; set; }

        public HilfeFinanzAnalyse FinanzAnalyse { get; set; }

        public HilfeAusgaben Ausgaben { get; set; }

        public HilfeTexteBeamte Beamte { get; set; }

        public HilfeEinnahme Einnahmen { get; set; }

        public DAXHilfeTexte DAX { get; set; }

        public HilfeTexteGehaltsrechner Gehaltsrechner { get; set; }

        public HilfeTexteKinder Kinder { get; set; }

        public HilfeTexteKV KV { get; set; }

        public HilfeEUBU EUBU { get; set; }

        public HilfeTexteDarlehen Darlehen { get; set; }

        public HilfeTexteKontaktdaten Kontaktdaten { get; set; }

        public HilfeTexteImmobilien Immobilien { get; set; }

        public HilfeZusatzangaben Zusatzangaben { get; set; }

        public HilfeVorsorge Vorsorge { get; set; }

        public HilfeKostenRechnerKostenerfassung KostenRechnerErfassung { get; set; }

        public HilfeTodesfalleistungen Todesfalleistungen { get; set; }

        public HilfeEinkommenView HilfeEinkommenView { get; set; }

        public HilfePflegeTagegeldRechner Pflegetagegeldrechner { get; set; }

        public HilfeVermoegenswerte HilfeVermoegenswerte { get; set; }

        public HilfeSteuern HilfeSteuern { get; set; }

        public HilfeVersicherung HilfeVersicherung { get; set; }

        public KVdRHinweis KVdRHinweis { get; set; }

        //Ruhestandsplaner
        public string BeruecksichtigenInKapitalkonto
            =>
                "<p>Mit dieser Option können Sie festlegen, ob die Auszahlung bei der Berechnung des Kapitalkontos im Rechner Ruhestandsplanung berücksichtigt werden soll. Handelt es sich bei der Auszahlung um Geld, welches bereits für einen anderen Zweck als der Ausfinanzierung des Ruhestands gebunden ist, z. B. Ablösung eines Darlehens oder Kauf eines KFZs etc., muss die Vorgabe auf ‚nein‘ gesetzt werden.</p><p>Achtung diese Option hat nur Auswirkungen auf Auszahlungen, die innerhalb der Ansparphase anfallen.</p>";

        //Protokoll
        public string Prognosedatum
            =>
                "<p>Tragen Sie hier das Prognosedatum ein.<br>Das Prognosedatum ist unter anderem relevant für:</p><ul><li>Die Rechengrößen zur Sozialversicherung (wie z .B.: Beitragsbemessungsgrenzen, Beitragssatz zur Renten-, Pflege-, Arbeitslosenversicherung, Bezugsgröße)</li><li>Steuertabelle für die Einkommenssteuerberechnung</li><li>Programmablaufplan für die Lohnsteuerberechnung im Gehaltsrechner</li></ul></p>";

        //Persönliche Angaben
        public string Anrede
            =>
                "<p>Geben Sie hier die Anrede an. Aus der Anrede wird das Geschlecht abgeleitet, das für die statistische Lebenserwartung, sowie die Lebenserwartung nach der Sterbetafel DAV2004R und Unisex relevant ist.</p>";

        /// <summary>
        /// Expression-bodied with no backing field, so each read returns the same literal. Like
        /// most texts here it is an HTML paragraph.
        /// </summary>
        public string Vorname
            =>
                "<p>Geben Sie hier den Vornamen inkl. weitere ggf. vorhandener Zunamen ein. Tipp: Erfassen Sie stets auch den Vornamen, damit Ausdrucke und Dokumente jederzeit korrekt auf Ihren Kunden personalisiert werden können.</p>";

        /// <summary>
        /// Unlike Vorname, this paragraph has no closing full stop before the tag. Keep the
        /// surrounding &lt;p&gt; tags intact when editing the wording.
        /// </summary>
        public string Nachname
            =>
                "<p>Erfassen Sie hier den Nachnamen. Die Eingabe an dieser Stelle wird auch zur Personalisierung bei Ausdrucken verwendet</p>";

        /// <summary>
        /// Describes a search button next to the field. The text only explains it; this class holds
        /// no list of professions.
        /// </summary>
        public string AktuellerBeruf
            =>
                "<p>Hier ist der aktuell ausgeübte Beruf einzutragen. Tipp: Sie können über die nebenstehende Schaltfläche in einer Liste von Berufen suchen und den gewünschten Beruf direkt übernehmen.</p>";

        /// <summary>
        /// The option name inside the literal is surrounded by escaped quotes (\"), which must stay
        /// escaped when editing, or the string literal ends early.
        /// </summary>
        public string Familienstand
            =>
                "<p>Erfassen Sie hier den Familienstand, der zum Prognosezeitpunkt vorlag. Aus dem Familienstand ergibt sich die Veranlagungsart bei der Berechnung der Steuer.</p><p>Bei Verheirateten wird dabei standardmäßig das Splittingverfahren angewendet.</p><p>Bei Verheirateten mit getrennter Veranlagung wählen Sie den Familienstand <b>\"eheähnliche Gemeinschaft\"</b> aus.</p>";

        /// <summary>
        /// Plain text without paragraph tags, unlike most entries. VWLAGAnteil, VWLANAnteil,
        /// KirchenSteuerHinweisBundesland, Mindestlohn, AbweichenderStundenLohn, the three KindPKV
        /// texts and the first three BU texts are plain text as well.
        /// </summary>
        public string Titel => "Geben Sie den Titel Ihres Mandaten ein (z .B. Dr., Prof.).";

        /// <summary>
        /// The threshold of 50 percent appears only in the wording. Nothing in this class reads the
        /// degree of disability or applies that threshold.
        /// </summary>
        public string GradDerBehinderung
            =>
                "<p>Hier können Sie den Grad der Behinderung (GdB) erfassen. Dieser kann Auswirkungen auf einen steuerlichen Freibetrag gem. § 33b EStG haben. Ab einem GdB von 50% hat dies Auswirkungen auf den frühestmöglichen Rentenbeginn, sowie die Höhe der Abschläge in diesem Fall.</p>";

        /// <summary>
        /// Lists the calculations that depend on the birth date as an HTML bullet list inside the
        /// text, so the string mixes paragraph and list markup.
        /// </summary>
        public string Geburtsdatum
            =>
                "<p>Bitte geben Sie hier das Geburtsdatum der zu berechnenden Person an.</p><p>Das Geburtsdatum wird für verschiedene Berechnungen benötigt wie z. B.:</p><ul><li>Berechnung des Regelrentenbeginns</li><li>Berechnung des Altersentlastungsbetrages</li><li>Bestimmung der statistischen Lebenserwartung</li><li>Dauer der Ansparphase (Bis Ruhestandsbeginn)</li><li>Anspruchsprüfung auf große bzw. kleine Witwenrente</li></ul>";

        public string Geburtsort
            =>
                "<p>Erfassen Sie hier den Geburtsort Ihres Mandanten.</p>";

        public string Hochzeitsdatum
            =>
                "<p>Erfassen Sie hier das Hochzeitsdatum Ihres Mandanten.</p>";

        public string Geburtsname
            =>
                "<p>Erfassen Sie hier den Geburtsnamen Ihres Mandanten.</p>";

        /// <summary>
        /// Refers to a button for further profession details, using the civil service pay grade as
        /// an example. The matching texts for civil servants are reached through the Beamte
        /// property.
        /// </summary>
        public string Berufsgruppe
            =>
                "<p>Hier wählen Sie die aktuelle Berufsgruppe aus. Daraus werden  die steuer- und sozialversicherungsrechtliche Behandlung der dazugehörigen Einkünfte abgeleitet.</p><p>Über die Schaltfläche können Sie weitere berufsspezifische Details erfassen. Bei Beamten z. B. die Besoldungsordnung/-gruppe.</p>";

        /// <summary>
        /// Mentions the employer's seat in another federal state. The detailed explanation of that
        /// case is the separate KirchenSteuerHinweisBundesland text.
        /// </summary>
        public string Kirchensteuerpflichtig
            =>
                "<p>Hier können Sie angeben, ob eine Kirchensteuerpflicht Ihres Mandanten besteht.</p><p>Sofern sich der Unternehmenssitz des Arbeitsgebers in einem anderen Bundesland als die Arbeitsstätte Ihres Mandanten befindet, können Sie das über die Schaltfläche erfassen.</p>";

        /// <summary>
        /// Unlike every other text here, this getter computes. It combines a literal introduction
        /// with amounts from two tax runs, so the example figures change whenever the Steuern
        /// calculation or its tables change.
        /// </summary>
        public string KirchensteuerKappung
        {
            get
            {
                // Opens a second paragraph for the example, which stays open until the closing tag
                // appended at the end. The state, the 200,000 income and the Grundtabelle named in
                // this literal must match the inputs set in the next statement, or the text would
                // describe a different case from the one it computes.
                var s =
                    "<p>Hier können Sie angeben, ob die Kappung der Kirchensteuer angesetzt werden soll. Die Kappung erfolgt auf Antrag und zeigt nur bei hohen Einkommen eine Auswirkung. Wird die Kappung beantrag, ist nicht die Einkommenssteuer die Basis der Kirchensteuerberechnung, sondern das zu versteuernde Einkommen. Der Kappungssatz der Kirchensteuer hängt vom Bundesland ab. </p><p>Beispiel:<br /> 200.000 € zu versteuerndes Einkommen (zvE), Grundtabelle, NRW<br /><br />";

                // A new Steuern object is built on every read, so nothing is cached and each
                // access repeats both calculations. Only Bundesland, Einkommen and Steuertabelle
                // are set; every other input keeps whatever SteuernEingaben initialises it to.
                var steuern = new Steuern
                {
                    Eingaben = new SteuernEingaben { Bundesland = eBundesland.NordrheinWestfalen, Einkommen = 200000, Steuertabelle = eSteuerTabelle.Grundtabelle }
                };
                // The first run uses the capping flag at its initial value; the second run
                // switches it on. Results are read from Ergebnisse after each Berechnen call.
                steuern.Berechnen();
                // The tax amounts are read into locals before the second run. The later read of
                // KiSt after that run is meant to give the capped amount, while these locals keep
                // the uncapped pair for the text and for the difference.
                var est = steuern.Ergebnisse.ESt;
                var kist = steuern.Ergebnisse.KiSt;
                // Every amount in the text is formatted with toEuroString and
                // eStringFormatZero.value, so all four figures look the same.
                s += "Einkommensteuer " + est.toEuroString(eStringFormatZero.value) + ", Kirchensteuer  " +
                     kist.toEuroString(eStringFormatZero.value) + "<br />";

                // Only the capping flag changes on the same input object, so the two church tax
                // results differ solely by that option.
                steuern.Eingaben.KirchensteuerKappung = true;
                steuern.Berechnen();

                // Church tax from the second run, with capping switched on.
                var kappung = steuern.Ergebnisse.KiSt;
                s += "Kirchensteuer auf (zvE) = " + kappung.toEuroString(eStringFormatZero.value) + "<br /><br />";
                // The advantage is simply kist minus kappung. For example, if the first run gave
                // 5,000 € church tax and the capped run 4,200 €, the sentence would state 800 €.
                // The difference is printed as computed, without any sign adjustment.
                s += "Durch den Antrag auf Kappung der Kirchensteuer ergibt sich in diesem Fall also ein Vorteil von " +
                     (kist - kappung).toEuroString(eStringFormatZero.value) + ".";
                // Closes the example paragraph opened in the introductory literal, keeping the
                // HTML balanced.
                s += "</p>";
                return s;
            }
        }

        //Einkommen
        public string Einkommen => "<p>Tragen Sie hier die Einkünfte, <u>vor</u> Steuern und Sozialabgaben Ihres Mandanten ein.</p>";

        /// <summary>
        /// Plain text. VWLANAnteil below uses the same sentence with only the employer/employee
        /// word swapped.
        /// </summary>
        public string VWLAGAnteil => "Erfassen Sie hier den Arbeitgeberanteil zur VWL/VBL";

        public string VWLANAnteil => "Erfassen Sie hier den Arbeitnehmeranteil zur VWL/VBL";

        /// <summary>
        /// States that tax class VI cannot be selected and points to the tab for further income.
        /// </summary>
        public string Lohnsteuerklasse
            =>
                "<p>Erfassen Sie hier die Lohnsteuerklasse.</p><p>Die <b>Steuerklasse VI (6)</b> steht hier nicht zu Auswahl. Ein zweites Arbeitsverhältnis würde über den Reiter 'weitere Einkünfte' erfasst.</p>";

        //Gehaltsangaben
        public string Kinderfreibetrag
            =>
                "<p>Bei Steuerklasse verheiratet 3 / 5 </ br>Bei Eheleuten mit den Steuerklassen <b>III (3)</b> und <b>V (5)</b> hingegen wird der gesamte <b>Kinderfreibetrag</b> komplett bei dem Partner mit der <b>Steuerklasse III (3)</b> berücksichtigt. Für unverheiratete Paare mit der <b>Steuerklasse I (1)</b> oder <b>II (2)</b> gilt pro Kind der Zähler <b>0,5</b>.</p><p>Bei Steuerklasse verheiratet 4 / 4</ br>Besonderheit: Eltern erhalten für jedes Kind einen vollen <b>Kinderfreibetrag</b>. Bei verheirateten Paaren, die beide die <b>Steuerklasse IV (4)</b> haben, wird der gleiche <b>Kinderfreibetrag</b> angerechnet. Hier wird bei einem Kind der Zähler <b>1,0</b> und bei zwei Kindern entsprechend der Zähler 2,0 für jedes Elternteil gerechnet.</p>";

        /// <summary>
        /// Explains that a factor of 1.000 means no factor procedure. This class only displays
        /// that; it does not check or compute the factor.
        /// </summary>
        public string SteuerklasseFaktor
            =>
                "<p>Anstelle der Steuerklassenkombination III/V können Arbeitnehmer-Ehegatten ab dem Kalenderjahr 2010 auch die Steuerklassenkombination IV/IV mit Faktor wählen. Durch das Faktorverfahren wird erreicht, dass bei jedem Ehegatten die steuerentlastenden Vorschriften (insbesondere der Grundfreibetrag) beim eigenen Lohnsteuerabzug berücksichtigt werden (Anwendung der Steuerklasse IV). Mit dem Faktor (0,…) wird außerdem die steuermindernde Wirkung des Splittingverfahrens beim Lohnsteuerabzug berücksichtigt.</p><p>Der Faktor 1,000 bedeutet, dass kein Faktorverfahren angewendet wird.</p>";

        /// <summary>
        /// The church tax rates of 8 and 9 percent appear only as text here, so a change of those
        /// rates needs a manual edit of this string.
        /// </summary>
        public string KirchenSteuerHinweisBundesland
            =>
                "Sofern der Unternehmenssitz des Arbeitgebers Ihres Mandanten in einem anderem Bundesland liegt als dessen Arbeitsstätte, wählen Sie hier bitte das entsprechende Bundesland aus. In Bayern und Baden-Württemberg beträgt der Kirchensteuersatz 8%; in den übrigen Bundesländern 9%.";

        /// <summary>
        /// Describes both Ja and Nein in separate bold-labelled paragraphs so the meaning of each
        /// choice is visible.
        /// </summary>
        public string AbweichendesGehalt
            =>
                "<p>Tragen Sie hier ein, ob Sie abweichende Angaben für das steuer- und sozialversicherungspflichtige Gehalt verwenden möchten.</p><p><b>Nein</b> = Es wird mit den ermittelten Daten gerechnet</p><p><b>Ja</b> = die zuvor ermittelten Daten werden ignoriert und mit der neuen Vorgabe gerechnet</p>";

        //Zusatzangaben
        public string ZusatzangabenFirmeneintritt
            =>
                "<p>Tragen Sie hier das Datum des Firmeneintritts Ihres Mandanten ein. Diese Eingabe ist besonders wichtig, sofern der Beginn unterjährig im zu betrachtenden Jahr stattgefunden hat. So ergibt sich z. B. bei einem monatlichen Brutto von 3.000 € und einem Eintrittsdatum vom 01.10 des Jahres ein Jahresbrutto im ersten Jahr von 9.000 €.</p>";

        /// <summary>
        /// States that the forecast date is assumed when no entry is made. This class does not
        /// apply that default itself.
        /// </summary>
        public string BeamteDiensteintritt
            =>
                "<p>Tragen Sie hier den Eintritt Ihres Mandanten in das Berufsleben ein. Wenn kein Eintrag gemacht wurde, wird das Prognosedatum unterstellt.</p>";

        //Krankenversicherung
        public string Krankenversicherung
            =>
                "<p>Wählen Sie hier den Krankenversicherungsstatus aus. Weitere Details erfassen Sie unter dem weißen Blatt neben der Auswahl.</p><p><b>Tipps</b></p><p>Bei <b>gesetzlich</b> Versicherten achten Sie darauf, den korrekten Zusatzbeitrag der Krankenkasse einzutragen.</p><p>Die Beiträge von <b>privat</b> Versicherten werden in Beiträge zu Basis- und Komfortleistungen aufgeteilt, da nur Beiträge zu Basis-Leistungen steuerlich abzugsfähig sind. Falls auch Beiträge für Kinder zu berücksichtigen sind, erfassen Sie diese in der Maske \"Kinder\".</p>";

        //Kostenrechnung
        public string Mindestlohn => "Tragen Sie hier den tariflichen Mindestlohn ein. Existiert keiner tragen Sie den gesetzlichen Mindestlohn ein.";

        /// <summary>
        /// Plain text describing a manual override of the computed hourly wage.
        /// </summary>
        public string AbweichenderStundenLohn => "Weicht der errechnete Stundenlohn vom tatsächlichen Stundenlohn Ihres Mandanten ab, können Sie den Wert hier korrigieren.";

        /// <summary>
        /// Refers to the option 'selbst definiert' in typographic single quotes, which must match
        /// the wording of the list entry the user sees.
        /// </summary>
        public string Zusatzversorgungskasse
            =>
                "<p>Wählen Sie hier aus, ob für Ihren Mandanten ein Anspruch aus einer Zusatzversorgungskasse (ZVK) besteht.</p><p>Sofern die gewünschte ZVK nicht in der Liste enthalten ist, wählen Sie ‚selbst definiert‘ aus und erfassen Sie die konkreten Umlagesätze der ZVK über die Schaltfläche neben der Listenauswahl.</p>";

        //Private Altersvorsorge
        public string Depotwert
            =>
                "<p>Damit eine Berechnung der Auszahlungsphase erfolgen kann, geben Sie hier bitte den erwarteten Depotwert zum Auszahlungsbeginn ein! Die Verrentung des Depotwertes wird gemäß der gewählten Auszahlung, Zahlweise und Rendite errechnet. Den Verlauf können Sie über die Schaltfläche mit der Lupe einsehen.</p><p>Sofern der Depotwert automatisch anhand der Einzahlungen/Rendite ermittelt werden soll, setzen Sie die Vorgabe „Automatische Rechnen“ bitte auf „ja“. In diesem Fall wird die aus dem Depotwert resultierende Renten-/Auszahlungsdauer an die hier angenommenen Lebenserwartung angepasst.</p><p>Wenn Sie den Auszahlungsbetrag oder den Depotwert zum Auszahlungsbeginn unabhängig von der Funktion „Automatisch rechnen“ selbst eingegeben, so kann sich eine von der angenommenen Lebenserwartung kürzere oder längere Verrentungsdauer/Auszahlplandauer ergeben.</p>";

        /// <summary>
        /// The Achtung label is a bold element placed between two paragraphs, not inside one, so
        /// edits should keep that structure.
        /// </summary>
        public string Auszahlungsbetrag
            =>
                "<p>Gemeint ist hier die Bruttorente/Bruttoauszahlung gem. Zahlungsweise.</p><p>Sofern die Bruttorente/Bruttoauszahlung nicht anhand einer Renteninformation vorliegt, kann über den Taschenrechner ganz rechts eine Schätzung über die Altersrentenprognose vorgenommen werden.</p><b>Achtung:</b><p>Die erfasste Bruttorente wird nicht durch Verschieben des Ruhestandes angepasst. Es wird keine Kürzung der vorgezogenen Rente und die entgangenen Entgeltpunkte berücksichtigt. Hierzu können Sie die Schätzung der Altersrentenprognose nutzen.</p>";

        /// <summary>
        /// The three KindPKV texts share their closing sentence and differ only in the contribution
        /// part they name: basic benefits, comfort benefits or long-term care.
        /// </summary>
        public string KindPKVBeitragBasis => "Tragen Sie hier nur den Beitragsanteil der Basisleistungen für das Kind ein. Der Anteil des Mandanten wird unter den Einkommensdaten erfasst.";

        public string KindPKVBeitragKomfort => "Tragen Sie hier nur den Beitragsanteil der Komfortleistungen für das Kind ein. Der Anteil des Mandanten wird unter den Einkommensdaten erfasst.";

        public string KindPKVBeitragPflege => "Tragen Sie hier nur den Beitragsanteil der Pflege für das Kind ein. Der Anteil des Mandanten wird unter den Einkommensdaten erfasst.";

        public string BUGarantierteRente
            =>
                "Tragen Sie hier die garantierte Rente im Leistungsfall ein.";

        public string BUUeberschussRente
            =>
                "Tragen Sie hier die Rente mit Überschüssen im Leistungsfall ein.";

        /// <summary>
        /// Describes benefit from a stated care level onward. The text itself does not name a
        /// specific level.
        /// </summary>
        public string BUPflege
            =>
                "Erfassen Sie hier, ob die Versicherung auch im Pflegefall leistet. Falls ja, wird die versicherte Rente ab der ausgewiesenen Pflegestufe berücksichtigt.";

        /// <summary>
        /// Explains both selectable thresholds: with the half option the contract pays on half or
        /// full reduced earning capacity, with the full option only on full.
        /// </summary>
        public string BULeistungAB
            =>
                "<p>Geben Sie hier an, ab welcher gesetzlichen Erwerbsminderungsrente der Vertrag leistet.</p><p>Bei „halber EM“ leistet der Vertrag bei voller und halber EM.</p><p>Bei „voller EM“ nur bei voller EM.</p>";
    }
}
