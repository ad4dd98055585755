/*
 * Builds the HTML text of a GDPR data processing agreement from the text blocks and lists held in
 * an ADVVertragErgebnisse instance, along with two annexes: a subcontractor table and a table of
 * technical and organisational measures. The constructor stores the inputs and creates an empty
 * result object. Fuellen reads that result object and writes HTMLString,
 * HTMLStringUnterauftragsnehmer and HTMLStringTOM back into it. Each output is assembled in its
 * own StringBuilder, with fixed headings and tags and the result values inserted between them in
 * order. The nested ADVVertragEingaben class holds company, name and address fields, each starting
 * as an empty string.
 */
using System.Linq;
using System.Text;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Errechnet den individuellen Vertrag zur Abbildung der Vereinbarungen zum § 28 DSGVO und ähnlichen - zwischen dem Auftragraggeber und dem Auftragnehmer
    /// </summary>
    public class ADVVertrag
    {
        /// <summary>
        /// Result object that Fuellen both reads and writes. It is created in the constructor and
        /// can be replaced through Ergebnisse before Fuellen runs.
        /// </summary>
        private ADVVertragErgebnisse ergebnisse;
        private ADVVertragEingaben eingaben;
        public static readonly int ADVVersion = 1;
        /// <summary>
        /// Gets or sets das Ergebnis
        /// </summary>
        public ADVVertragErgebnisse Ergebnisse { get => ergebnisse; set => ergebnisse = value; }

        /// <summary>
        /// Erstellt eine neue Instanz vom ADV-Vertrag.
        /// </summary>
        public ADVVertrag(ADVVertragEingaben eingaben)
        {
            // The reference is stored as passed, without a null check.
            this.eingaben = eingaben;
            // Each instance gets its own result object, so two contracts only share one if
            // Ergebnisse is reassigned.
            this.Ergebnisse = new ADVVertragErgebnisse();
        }

        /// <summary>
        /// Füllt die einzelnen Felder.
        /// </summary>
        public void Fuellen()
        {
            // Zwischen is assigned just before its first use on the next lines, so a value set
            // beforehand is replaced on every call.
            Ergebnisse.Zwischen = "<p><b>Beispiel Planungsdienst GmbH</b>, vertr. durch den Geschäftsführer Herrn Max Mustermann, Musterweg 1, 12345 Musterstadt<br /><i>- „Auftragsverarbeiter“ im Sinne der DSGVO, nachfolgend „Auftragnehmer“ genannt -</i></p>";
            StringBuilder b = new StringBuilder();
            // Sections are appended in contract order, the preamble first and then § 1 to § 17.
            // Values are concatenated unchanged, so a null string becomes empty text and markup
            // inside a value is rendered as HTML.
            b.Append("<h1>Vertragsbedingungen für die Auftragsverarbeitung</h1>" + Ergebnisse.Zwischen);
            b.Append("<b>Präambel</b>" + Ergebnisse.P00_Präambel);
            b.Append("<b>§ 1 Begriffsbestimmungen</b>");
            b.Append(Ergebnisse.P01_Begriffsbestimmungen);
            b.Append("<b>§ 2 Gegenstand des Auftrages</b>");
            b.Append("<p>" + Ergebnisse.P02_GegenstandDesAuftrags + "</p>");

            b.Append("<p>a. Die Bezeichnung der Daten<br/>Personenstammdaten<ul>");
            // Writes one list item per entry. An empty list yields an empty ul, and a null list
            // would throw on Count.
            for (int i = 0; i < Ergebnisse.P02_A1_Personenstammdaten.Count; i++)
            {
                b.Append("<li>" + Ergebnisse.P02_A1_Personenstammdaten[i] + "</li>");
            }            
            b.Append("</ul></p>");

            b.Append("<p>Besondere Kategorien von Daten(arten), insbesondere<ul>");            
            // This category entry is fixed text and does not come from Ergebnisse.
            b.Append("<li>Versicherungstechnische und risikorelevante Daten, Gesundheitsdaten, insb. Körpergröße, Gewicht, mögliche Vorerkrankungen, Raucherstatus und risikorelevante Hobbies (wie etwa: Tauchen, Kampfsport, Fallschirmspringen, Freeclimbing, etc.)</li>");            
            b.Append("</ul></p>");
            
            b.Append("<p>Bei den Betroffenen der oben aufgelisteten Daten handelt es sich um:");
            b.Append("<ul>");            
            for (int i = 0; i < Ergebnisse.P02_A3_Betroffenendaten.Count; i++)
            {
                b.Append("<li>" + Ergebnisse.P02_A3_Betroffenendaten[i] + "</li>");
            }
            b.Append("</ul>");

            b.Append("<p>b. Der Zugriff auf die Daten bzw. die Datenerhebung geschieht wie folgt:<ul>");            
            // Only the first entry of P02_B_Zugriff is written. The collection needs at least one
            // element or the index throws, and any further entries are not shown.
            b.Append("<li>" + Ergebnisse.P02_B_Zugriff[0] + "</li>");
            b.Append("</ul></p>");

            b.Append("<p>c. Prüf- und Wartungsarbeiten <br/>");            
            // The free text stands before the bullet list built from the matching list property.
            b.Append(Ergebnisse.P02_C_PruefWartungstaetigfkeiten);
            b.Append("<ul>");
            for (int i = 0; i < Ergebnisse.P02_C_PruefWartungstaetigfkeitenListe.Count; i++)
            {
                b.Append("<li>" + Ergebnisse.P02_C_PruefWartungstaetigfkeitenListe[i] + "</li>");
            }            
            b.Append("</ul></p>");

            // Drittland
            b.Append("<p>d. Drittland");
            b.Append("<p>" + Ergebnisse.P02_4_Drittland + "</p>");

            // § 3 Verantwortlichkeit, Vertraulichkeit
            b.Append("<p><b>§ 3 Verantwortlichkeit, Vertraulichkeit</b></p>");
            // §§ 3, 4, 5, 7, 8 and 10 are written from individually numbered properties, so adding
            // a paragraph means adding both a property and an Append line here.
            b.Append("<p><ol>");
            b.Append("<li>" + Ergebnisse.P03_Vertraulichkeit1 + "</li>");
            b.Append("<li>" + Ergebnisse.P03_Vertraulichkeit2 + "</li>");
            b.Append("<li>" + Ergebnisse.P03_Vertraulichkeit3 + "</li>");            
            b.Append("</ol></p>");

            // § 4 Dauer des Auftrages
            b.Append("<p><b>§ 4 Dauer des Auftrages</b></p>");
            b.Append("<p><ol>");
            b.Append("<li>" + Ergebnisse.P04_DauerDesAuftrags1 + "</li>");
            b.Append("<li>" + Ergebnisse.P04_DauerDesAuftrags2 + "</li>");
            b.Append("<li>" + Ergebnisse.P04_DauerDesAuftrags3 + "</li>");
            b.Append("<li>" + Ergebnisse.P04_DauerDesAuftrags4 + "</li>");            
            b.Append("</ol></p>");

            // § 5 Weisungsbefugnis des Auftraggebers
            b.Append("<p><b>§ 5 Weisungsbefugnis des Auftraggebers</b></p>");
            b.Append("<p><ol>");
            b.Append("<li>" + Ergebnisse.P05_Weisungsbefugnis1 + "</li>");
            b.Append("<li>" + Ergebnisse.P05_Weisungsbefugnis2 + "</li>");
            b.Append("<li>" + Ergebnisse.P05_Weisungsbefugnis3 + "</li>");            
            b.Append("<li>" + Ergebnisse.P05_Weisungsbefugnis4 + "</li>");                        
            b.Append("</ol></p>");

            // § 6 Leistungsort
            b.Append("<p><b>§ 6 Leistungsort</b></p>");
            b.Append("<p>" + Ergebnisse.P06_Leistungsort + "</p>");

            // § 7 Pflichten des Auftragnehmers
            b.Append("<p><b>§ 7 Pflichten des Auftragnehmers</b></p>");
            b.Append("<p><ol>");
            b.Append("<li>" + Ergebnisse.P07_PflichtenDesAuftragsnehmers1 + "</li>");
            b.Append("<li>" + Ergebnisse.P07_PflichtenDesAuftragsnehmers2 + "</li>");
            b.Append("<li>" + Ergebnisse.P07_PflichtenDesAuftragsnehmers3 + "</li>");
            b.Append("<li>" + Ergebnisse.P07_PflichtenDesAuftragsnehmers4 + "</li>");
            b.Append("<li>" + Ergebnisse.P07_PflichtenDesAuftragsnehmers5 + "</li>");
            b.Append("<li>" + Ergebnisse.P07_PflichtenDesAuftragsnehmers6 + "</li>");
            b.Append("<li>" + Ergebnisse.P07_PflichtenDesAuftragsnehmers7 + "</li>");
            b.Append("<li>" + Ergebnisse.P07_PflichtenDesAuftragsnehmers8 + "</li>");
            b.Append("<li>" + Ergebnisse.P07_PflichtenDesAuftragsnehmers9 + "</li>");
            b.Append("</ol></p>");

            // § 8 Fernzugriff
            b.Append("<p><b>§ 8 Fernzugriff</b></p>");
            // The introductory text of § 8 precedes its numbered items.
            b.Append("<p>" + Ergebnisse.P8_Fernzugriff + "</p>");
            b.Append("<p><ol>");
            b.Append("<li>" + Ergebnisse.P08_Fernzugriff1 + "</li>");
            b.Append("<li>" + Ergebnisse.P08_Fernzugriff2 + "</li>");
            b.Append("<li>" + Ergebnisse.P08_Fernzugriff3 + "</li>");
            b.Append("<li>" + Ergebnisse.P08_Fernzugriff4 + "</li>");
            b.Append("<li>" + Ergebnisse.P08_Fernzugriff5 + "</li>");
            b.Append("<li>" + Ergebnisse.P08_Fernzugriff6 + "</li>");
            b.Append("</ol></p>");

            // § 9 Pflichten des Auftraggebers
            b.Append("<p><b>§ 9 Pflichten des Auftraggebers</b></p>");
            b.Append("<p><ol>");
            // ForEach keeps list order. An empty list gives an empty ol.
            Ergebnisse.P9_PflichtenAuftraggeber.ForEach(x => b.Append("<li>" + x + "</li>"));            
            b.Append("</ol></p>");            

            // § 10 Kontrollrechte des Auftraggebers
            b.Append("<p><b>§ 10 Kontrollrechte des Auftraggebers</b></p>");
            b.Append("<p><ol>");
            b.Append("<li>" + Ergebnisse.P10_KontrollrechteAuftraggebers1 + "</li>");
            b.Append("<li>" + Ergebnisse.P10_KontrollrechteAuftraggebers2 + "</li>");
            b.Append("<li>" + Ergebnisse.P10_KontrollrechteAuftraggebers3 + "</li>");
            b.Append("<li>" + Ergebnisse.P10_KontrollrechteAuftraggebers4 + "</li>");            
            b.Append("</ol></p>");            

            // § 11 Berichtigung, Beschränkung von Verarbeitung, Löschung und Rückgabe von Datenträgern
            b.Append("<p><b>§ 11 Berichtigung, Beschränkung von Verarbeitung, Löschung und Rückgabe von Datenträgern</b></p>");
            b.Append("<p><ol>");
            // Unlike §§ 12, 16 and 17, this loop follows the list's own Count, so any number of
            // items, including none, is written.
            for (int i = 0; i < Ergebnisse.P11_Berichtigung.Count; i++)
            {
                b.Append("<li>" + Ergebnisse.P11_Berichtigung[i] + "</li>");
            }
            b.Append("</ol></p>");

            // § 12 Unterauftragnehmer            
            b.Append("<p><b>§ 12 Unterauftragnehmer</b></p>");
            b.Append("<p><ol>");
            // The bound is fixed: i runs from 0 to 7. P12_Unterauftragnehmer must therefore hold
            // at least eight items or the index throws, and a ninth item would not appear.
            for (int i = 0; i < 8; i++)
            {
                b.Append("<li>" + Ergebnisse.P12_Unterauftragnehmer[i] + "</li>");
            }
            b.Append("</ol></p>");

            // § 13 Zurückbehaltungsrecht
            b.Append("<p><b>§ 13 Zurückbehaltungsrecht</b></p>");
            b.Append("<p>" + Ergebnisse.P13_Zurückbehaltungsrecht + "</p>");

            // § 14 Haftung
            b.Append("<p><b>§ 14 Haftung</b></p>");
            b.Append("<p>");
            b.Append(Ergebnisse.P14_Haftung);
            b.Append("</p>");

            // § 15 Schriftformklausel
            b.Append("<p><b>§ 15 Schriftformklausel</b></p>");
            b.Append("<p>" + Ergebnisse.P15_Schriftformklausel + "</p>");

            // § 16 Salvatorische Klausel
            b.Append("<p><b>§ 16 Salvatorische Klausel</b></p>");
            b.Append("<p><ol>");
            // The bound is inclusive: i takes 0, 1, 2 and 3. Four clauses are written, and at
            // least four entries are required.
            for (int i = 0; i <= 3; i++)
            {
                b.Append("<li>" + Ergebnisse.P16_SalvatorischeKlausel[i] + "</li>");
            }
            b.Append("</ol></p>");
            // § 17 Rechtswahl, Gerichtsstand
            b.Append("<p><b>§ 17 Rechtswahl, Gerichtsstand</b></p>");
            b.Append("<p><ol>");
            // Inclusive bound again: indices 0 and 1 are written, so two entries are required.
            for (int i = 0; i <= 1; i++)
            {
                b.Append("<li>" + Ergebnisse.P17_RechtswahlGerichtsstand[i] + "</li>");
            }
            b.Append("</ol></p>");


            // The finished contract body is stored here. The subcontractor and TOM annexes below
            // go into their own properties.
            Ergebnisse.HTMLString = b.ToString();



            //Unteraufragsnehmer
            StringBuilder c = new StringBuilder();
            // Builds a separate annex with one table row per ListeUnterauftragsehmer entry, in the
            // columns name, address and service. The header row uses td cells inside thead.
            c.Append("<h1>Liste der Unterauftragsnehmer</h1>");
            c.Append("<table width=\"100%\">");
            c.Append("<thead>");
            c.Append("<tr>");
            c.Append("<td>Unterauftragsnehmer</td><td>Anschrift</td><td>Leistung</td>");
            c.Append("</tr>");
            c.Append("</thead>");
            c.Append("<tbody>");
            // An empty subcontractor list produces a table containing only the header row.
            for (int i = 0; i < Ergebnisse.ListeUnterauftragsehmer.Count; i++)
            {
                c.Append("<tr>");
                c.Append("<td>" + Ergebnisse.ListeUnterauftragsehmer[i].Unterauftragsnehmer + "</td>");
                c.Append("<td>" + Ergebnisse.ListeUnterauftragsehmer[i].Anschrift + "</td>");
                c.Append("<td>" + Ergebnisse.ListeUnterauftragsehmer[i].Leistung + "</td>");
                c.Append("</tr>");
            }
            c.Append("</tbody>");
            c.Append("</table>");

            Ergebnisse.HTMLStringUnterauftragsnehmer = c.ToString();



            // TOM
            TOMErgebnisse tomErgebnisse = new TOMErgebnisse();
            // The TOM annex comes from a freshly constructed TOMErgebnisse, so its content depends
            // only on that class and not on Ergebnisse or the inputs.
            StringBuilder d = new StringBuilder();
            d.Append(tomErgebnisse.Uberschrift);

            // Local function that appends to the captured builder d. Each call writes one chapter:
            // a heading, an optional remark paragraph, then a table of numbered measures.
            void AppendKapitel(TOMKapitel tOMKapitel)
            {
                d.Append("<h3>" + tOMKapitel.Ueberschrift + "</h3>");

                // The remark paragraph is written only when the remark is neither null nor empty,
                // so no empty p is produced.
                if (!string.IsNullOrEmpty(tOMKapitel.Bemerkung))
                    d.Append("<p>" + tOMKapitel.Bemerkung + "</p>");
                

                d.Append("<table width=100%>");
                d.Append("<thead><tr>");
                d.Append("<th></th>");
                d.Append("<th>Maßnahme</th>");
                d.Append("<th>Beschreibung</th>");
                d.Append("</tr></thead>");
                d.Append("<tbody>");

                for (int i = 0; i < tOMKapitel.Massnahmen.Count; i++)
                {
                    d.Append("<tr>");
                    // Numbering starts at 1 and restarts in each chapter. A chapter with three
                    // measures shows 1., 2. and 3.
                    d.Append("<td style=\"center\">" + (i + 1).ToString() + ".</td>");
                    d.Append("<td>" + tOMKapitel.Massnahmen[i].Massnahme + "</td>");
                    d.Append("<td>" + tOMKapitel.Massnahmen[i].Beschreibung + "</td>");
                    d.Append("</tr>");
                }
                d.Append("</tbody>");
                d.Append("</table>");
            }

            // The nine chapters are appended in this fixed order, which sets their order in
            // HTMLStringTOM.
            AppendKapitel(tomErgebnisse.P01_Pseudonymisierung);
            AppendKapitel(tomErgebnisse.P02_Verschluesselung);
            AppendKapitel(tomErgebnisse.P03_GewaehrleistungDerVertraulichkeit);
            AppendKapitel(tomErgebnisse.P04_GewaehrleistungDerIntegritaet);
            AppendKapitel(tomErgebnisse.P05_GewaehrleistungDerVerfuegbarkeit);
            AppendKapitel(tomErgebnisse.P06_GewaehrleistungDerBelastbarkeit);
            AppendKapitel(tomErgebnisse.P07_Wiederherstellung);
            AppendKapitel(tomErgebnisse.P08Ueberpruefung);
            AppendKapitel(tomErgebnisse.P09Zertifizierungen);

            Ergebnisse.HTMLStringTOM = d.ToString();

        }

        /// <summary>
        /// Eingaben zum ADV-Vertrag
        /// </summary>
        public class ADVVertragEingaben
        {
            /// <summary>
            /// These fields start as empty strings, so each property returns a string rather than
            /// null until it is set.
            /// </summary>
            string firmenName = "";
            string vorname = "";
            string nachname = "";
            string plz = "";
            string ort = "";
            string strasse = "";
            /// <summary>
            /// Gets or sets the field.
            /// </summary>
            public string FirmenName { get => firmenName; set => firmenName = value; }
            /// <summary>
            /// Gets or sets the field.
            /// </summary>
            public string Vorname { get => vorname; set => vorname = value; }
            /// <summary>
            /// Gets or sets the field.
            /// </summary>
            public string Nachname { get => nachname; set => nachname = value; }
            /// <summary>
            /// Gets or sets the field.
            /// </summary>
            public string PLZ { get => plz; set => plz = value; }
            /// <summary>
            /// Gets or sets the field.
            /// </summary>
            public string Ort { get => ort; set => ort = value; }
            /// <summary>
            /// Gets or sets the field.
            /// </summary>
            public string Strasse { get => strasse; set => strasse = value; }

            /// <summary>
            /// Sets beispiel.
            /// </summary>
            public void SetzeBeispiel()
            {
                
            }

        }
    }
    
}
