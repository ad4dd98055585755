namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Objekt mit der Liquiditätshilfe.
    /// </summary>
    public sealed class HilfeBedarfLiquiditaet
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="HilfeBedarfLiquiditaet"/> Klasse.
        /// </summary>
        public HilfeBedarfLiquiditaet()
        {
            //// da nichts benoetigt wird, hier auch nichts hinterlegt
        }

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisWohnen =>
                @"<p>Erfassen Sie hier alle Kosten, die im Zusammenhang mit Wohnen stehen. Dies sind unter anderem:<ul><li>Miete</li><li>Finanzierung für eine eigengenutzte Immobilie</li><li>Anschaffungskosten für Möbel, Haushaltsgeräte</li><li>Kosten für Haushaltshilfe, Gärtner</li></ul></p>";

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisNebenkosten => "<p>Erfassen Sie hier die Wohn-Nebenkosten. Dies sind unter anderem Kosten für Strom, Wasser, Gas, Öl, ...</p>";

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisLebenshaltungSelbst =>
                @"<p>Erfassen Sie hier Ihre Lebenshaltungskosten. Diese beinhalten unter anderem:<ul><li>Lebensmittel</li><li>Körperpflege</li><li>Kleidung</li><li>Gesundheit</li></ul></p>";

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisLebenshaltungKinder =>
                "<p>Erfassen Sie hier die Lebenshaltungskosten für die Kinder. Diese umfassen auch die" +
                              " Kindergartengebühren, weitere Kosten für Schulmaterialien, Hobbys der Kinder...</p>";

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisMobilitaet
        {
            // Getter with a body rather than an expression body like its neighbours. It takes no
            // state, so it returns the same text on every call.
            get
            {
                // All parts are string literals, so C# joins them into one constant at compile
                // time. Splitting them over lines costs nothing at run time. The list items appear
                // in the order written, and the snippet must end with "</ul></p>" so the list
                // closes inside the paragraph.
                return "<p>Erfassen Sie hier alle Kosten zum Thema Mobilität. Dies sind z .B.:" +
                        "<ul><li>KFZ</li>" +
                        "<li>Kfz-Unterhalt inkl. Treibstoff</li>" +
                        "<li>Kfz-Versicherung</li>" +
                        "<li>Bahncard</li>" +
                        "<li>Bus- und Bahnfahrkarten</li></ul></p>";
            }
        }

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisUrlaub => "<p>Erfassen Sie hier die üblichen Ausgaben Ihres Mandanten im Zusammenhang mit Urlaub.</p>";

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisHobbys => "<p>Hier können Sie die Kosten für Hobbys Ihres Mandanten hinterlegen.</p>";

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisAnsparratenKurzMittelfristig => "<p>Erfassen Sie hier die Ausgaben Ihres Mandanten für kurz- und mittelfristige Sparprozesse.</p>";

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisAnsparratenAltersvorsorge => "<p>Erfassen Sie hier die monatlich durchschnittlichen Beiträge für die Versicherungen zur Altersvorsorge Ihres Mandanten.</p>";

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisSachversicherungen
        {
            // Getter with no state. Each call yields the same constant HTML, so callers may cache
            // or compare it freely.
            get
            {
                // The literals are joined into one compile-time constant. When adding an item,
                // keep it between the opening "<ul>" and the closing "</ul></p>". A stray or
                // missing tag changes how the help panel renders everything after it.
                return "<p>Erfassen Sie hier alle Beiträge zu Sach- und Haftpflichtversicherungen. Wie z .B.:" +
                         "<ul><li>Haftpflicht</li>" +
                            "<li>Hausrat</li>" +
                             "<li>Glas</li>" +
                             "<li>Wohngebäude</li>" +
                             "<li>Rechtsschutz</li></ul></p>";
            }
        }

        /// <summary>
        /// Gets the information panel text for Personenversicherungen category.
        /// </summary>
        public string HinweisPersonenversicherungen
        {
            // Getter with no state that always returns the same constant text. Its English summary
            // differs from the German ones of its neighbours, but its behaviour is the same.
            get
            {
                // The nine list items are joined into one literal at compile time and shown in
                // this order. The insurance names are user-facing German text, so they are not
                // keys. Renaming one changes only what is displayed. The "<ul>" sits inside the
                // "<p>", so the closing pair "</ul></p>" must stay last.
                return "<p>Erfassen Sie hier alle Beiträge zu Personenversicherungen. Das sind:" +
                         "<ul><li>Berufsunfähigkeitsversicherung</li>" +
                            "<li>Erwerbsunfähigkeitsversicherung</li>" +
                             "<li>Dread-Disease-Versicherung</li>" +
                             "<li>Grundfähigkeitsversicherung</li>" +
                             "<li>Lebens- und Rentenversicherung</li>" +
                             "<li>Private Unfallversicherung</li>" +
                             "<li>Krankenvoll- und Krankenzusatzversicherung</li>" +
                             "<li>Pflegeversicherung</li>" +
                             "<li>Sterbegeldversicherung</li></ul></p>";
            }
        }

        /// <summary>
        /// Gibt details zur Katergorie zurück.
        /// </summary>
        public string HinweisDarlehen =>
"<p>Erfassen Sie hier alle Zahlungen zur Tilgung von Krediten und anderen Verbindlichkeiten.</p>" +
"<p><b>Achtung:</b> Zahlungen für Darlehen, die zur Finanzierung einer eigengenutzten Immobilie dienen, sollten unter dem Punkt 'Wohnen' erfasst werden.</p>";

        /// <summary>
        /// Gets the sonstige Kosten tip.
        /// </summary>
        public string HinweisSonstigeKosten => @"<p>Erfassen Sie hier alle weiteren regelmäßigen Ausgaben.</p>";

        /// <summary>
        /// Gets the BW von fremdgenutzten Immobilie tip.
        /// </summary>
        public string HinweisBewirtschaftungskostenFremdgenutzteImmobilie => @"<p>Erfassen Sie hier Bewirtschaftungskosten von fremdgenutzten Immobilien.</p>";

        /// <summary>
        /// Gets the Unterhaltsverpflichtungen tip.
        /// </summary>
        public string HinweisUnterhaltsverpflichtungen => @"<p>Erfassen Sie hier monatliche Unterhaltsverpflichtungen.</p>";
    }
}
