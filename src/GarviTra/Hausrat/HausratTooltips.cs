/*
 * Supplies the help texts for the fields of the household contents insurance form, one read-only
 * string property per field, named after the field with a TT suffix. Each getter returns a fixed
 * German literal and reads no state, so the properties can be read in any order and give the same
 * text each time. Many texts carry inline HTML: br line breaks, strong damage examples, and a red
 * font tag marking a developer note appended to the customer text. Several properties return a
 * single space, and the ten Kr properties return identical text.
 */
namespace GarviTra.Hausrat
{
    /// <summary>
    /// The markup is inline in the strings, so a renderer that escapes HTML would show the tags
    /// literally.
    /// </summary>
    public static class HausratTooltips
    {
        
        /// <summary>
        /// The developer note says the field appears only when tariffs that need it are calculated,
        /// one insurer among them, and that it does not change the comparison result.
        /// </summary>
        public static string etageTT
        {
            get
            {
                return "In welcher Etage wohnen Sie im Haus. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> wird für einige Tarife zur Berechnung benötigt. Nur wenn diese Tarife mit berechent werden, erscheint dieses Feld. Die Asstel ist eine Gesellschaft die diesen Wert benötigt. (keine Auswirkung auf Vergleichsergebnis)";
            }
        }

        /// <summary>
        /// Defines what counts toward living area. Hobby rooms always count; cellar and storage
        /// rooms not used for living, unfinished attics, stairs, balconies, terraces, loggias and
        /// garages do not.
        /// </summary>
        public static string wohnflTT
        {
            get
            {
                return "Als Wohnfläche gilt die Grundfläche aller Räume der versicherten Wohnung. Räume, die zu Hobbyzwecken genutzt werden, gelten immer als Wohnfläche. Nicht zu berücksichtigen sind: Zubehörräume, Keller- und Speicherräume, die nicht zu Wohnzwecken genutzt werden, nicht ausgebaute Dachböden, Treppen, Balkone, Terrassen, Loggien, Garagen. ";
            }
        }
        /// <summary>
        /// Cellar living area is part of wohnfl, not an addition. An 80 qm flat with a 15 qm hobby
        /// room in the cellar is entered as wohnfl 80 and wohnfl_kg 15, not 95.
        /// </summary>
        public static string wohnfl_kgTT
        {
            get
            {
                return "Geben Sie hier eine eventl. Wohnfläche im Keller an. Diese muss aber im o.g. Feld schon enthalten sein. Definition siehe oben. (z .B. Hobbyraum) ";
            }
        }
        /// <summary>
        /// Together with wohnfl_kgTT this gives the rule wohnfl_kg &lt;= kellerfl and wohnfl_kg
        /// &lt;= wohnfl. A 30 qm cellar allows a cellar living area of up to 30 qm, while a 10 qm
        /// cellar with wohnfl_kg 15 breaks the rule.
        /// </summary>
        public static string kellerflTT
        {
            get
            {
                return "Geben Sie hier die gesamte Grundfläche Ihres Kellers in qm an. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Die Kellerfläche muss größer oder gleich der Wohnfläche im Keller sein (wohnfl_kg).";
            }
        }
       
        /// <summary>
        /// The note says an age entry is normally needed, but for one insurer the exact birth date
        /// field, described by geburtsdatumTT, is used instead.
        /// </summary>
        public static string alterTT
        {
            get
            {
                return "Junge Menschen bzw. Senioren erhalten bei verschiedenen Versicherern Rabatte. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wird i.d.R. benötigt, außer bei Interrisk, da benötigt man das genau Geburtsdatums Feld.";
            }
        }
        /// <summary>
        /// Quotes 600-800 EUR per qm for the waiver of underinsurance; at 70 qm that is a sum of
        /// 42,000 to 56,000 EUR.
        /// </summary>
        public static string uver_vTT
        {
            get
            {
                return "Wenn Sie keinen Unterversicherungsverzicht vereinbaren (je nach Anbieter 600-800 EUR/qm) kann es im Schadensfall Probleme geben. ";
            }
        }
        /// <summary>
        /// Ties the tariff group here to the one used for the customer's vehicle insurance: a
        /// public-service tariff there applies here too.
        /// </summary>
        public static string beamteTT
        {
            get
            {
                return "Wählen Sie hier Ihre Tarifzugehörigkeit. Wenn Sie für Ihr Fahrzeug den Öffentlichen-Dienst-Tarif erhalten, so gilt dieser auch hier. ";
            }
        }
        /// <summary>
        /// Differs from verssummeTT only by the word eigene in the last sentence. Both say that
        /// without an entered sum the waiver value is calculated at 600-700 EUR per qm, so 70 qm
        /// gives 42,000 to 49,000 EUR.
        /// </summary>
        public static string verssummeautoTT
        {
            get
            {
                return "Die vereinbarte Versicherungssumme bildet die Höchstentschädigungsgrenze nach einem Totalschaden. Wir empfehlen Unterversicherungsverzicht zu vereinbaren, damit nach einem Schaden durch den Versicherer keine Abzüge wegen möglicher Unterversicherung vorgenommen werden. Dieser Unterversicherungsverzicht erfordert je nach Anbieter und Tarif eine Versicherungssumme in Höhe von 600-700 EUR/qm Wohnfläche. Beachten Sie: Ohne eigene Eingabe der Versicherungssumme wird automatisch der richtige Wert für den Unterversicherungsverzicht ermittelt. ";
            }
        }
        public static string verssummeTT
        {
            get
            {
                return "Die vereinbarte Versicherungssumme bildet die Höchstentschädigungsgrenze nach einem Totalschaden. Wir empfehlen Unterversicherungsverzicht zu vereinbaren, damit nach einem Schaden durch den Versicherer keine Abzüge wegen möglicher Unterversicherung vorgenommen werden. Dieser Unterversicherungsverzicht erfordert je nach Anbieter und Tarif eine Versicherungssumme in Höhe von 600-700 EUR/qm Wohnfläche. Beachten Sie: Ohne Eingabe der Versicherungssumme wird automatisch der richtige Wert für den Unterversicherungsverzicht ermittelt. ";
            }
        }
        
        /// <summary>
        /// Overvoltage cover: electronic devices destroyed by a thunderstorm are paid only up to
        /// the sum the user selects.
        /// </summary>
        public static string ues_vTT
        {
            get
            {
                return "Geht z .B. TV, PC, Telefon oder andere elektronische Geräte durch ein Gewitter kaputt, wird der Schaden bis zur angegebenen Summe erstattet. ";
            }
        }
        /// <summary>
        /// Contains a damage example in strong tags. It states the night-clause window, 22:00 to
        /// 06:00, and the condition that the bicycle was locked.
        /// </summary>
        public static string fahrradTT
        {
            get
            {
                return "Auch bei Fahrraddiebstahl gilt Neuwertersatz. Achten Sie besonders auf Anbieter, die auf die Nachtzeitklausel verzichten und auch dann Schadenersatz leisten, wenn das Fahrrad in der Zeit zwischen 22:00-06:00 Uhr entwendet wurde. Bedingung: Das Fahrrad muss vor dem Diebstahl in geeigneter Weise gesichert (angeschlossen) gewesen sein.<br /><strong>Schaden-Beispiel:</strong><br />Sie fahren mit Ihrem Fahrrad einkaufen, schließen es vor dem Geschäft ordnungsgemäß an. Trotzdem wird Ihr Fahrrad gestohlen. ";
            }
        }
        public static string whgTT
        {
            get
            {
                return "Wählen Sie hier in welchem Haus sich die zu versichernde Wohnung befindet. ";
            }
        }
        /// <summary>
        /// Rule: in an apartment in a multi-family house only furniture glazing is covered; in an
        /// owner-occupied single-family house, building glazing is added.
        /// </summary>
        public static string glasTT
        {
            get
            {
                return "Bei Wohnung im Mehrfamilienhaus ist nur die Mobiliarverglasung versichert, im selbstgenutzten EFH zusätzlich die Gebäudeverglasung. ";
            }
        }
        /// <summary>
        /// Counting rule: each stove counts as one ceramic hob whatever its number of cooking
        /// zones, so two stoves are entered as 2. The note says the field serves one insurer and
        /// that other insurers' surcharges are not considered.
        /// </summary>
        public static string ceranTT
        {
            get
            {
                return "Ein Herd wird unabhängig von den Kochflächen als ein Ceran-Kochfeld gezählt. Wenn Sie mehrere Herde in Ihrer Wohnung betreiben, müssen Sie die Anzahl entsprechend angeben. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wurde speziell für HanseMerkur eingebaut, andere Gesellschaften werden mit eventuellen auf Preisen nicht berücksichtigt.";
            }
        }
        /// <summary>
        /// Takes the tank content in litres. The note matches ceranTT and limits the field to one
        /// insurer's pricing.
        /// </summary>
        public static string aquariumliterTT
        {
            get
            {
                return "Es kann ein Aquarium mitversichert werden, geben Sie bitte den Inhalt in Liter an. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Wurde speziell für HanseMerkur eingebaut, andere Gesellschaften werden mit eventuellen auf Preisen nicht berücksichtigt.";
            }
        }
        /// <summary>
        /// Lists natural hazards covered as an add-on, and states that storm and hail are already
        /// in basic cover, so choosing this does not add them.
        /// </summary>
        public static string elemTT
        {
            get
            {
                return "Dazu gehören Überschwemmung durch Witterungsniederschläge, oder Ausuferung von oberirdischen Gewässern, Schneedruck, Lawinen, Erdrutsch, Erdfall, Erdbeben. Sturm oder Hagelschäden sind schon in der normalen Versicherung enthalten!<br /><strong>Schaden-Beispiel:</strong><br />Durch starke Niederschläge wird Ihr Keller überflutet und die darin stehenden Möbel (z .B. Gefrierschrank) kommen zu Schaden. ";
            }
        }
        /// <summary>
        /// Gross negligence; the example given is intrusion through an open or tilted window while
        /// the policyholder was away for a long time.
        /// </summary>
        public static string grobTT
        {
            get
            {
                // Quotation marks are written as HTML entities (&quot;), which again assumes an
                // HTML renderer. The text names two choices, "ja" and "ja, nur bestmögliche",
                // which filter the listed tariffs differently.
                return "Wir empfehlen dringend, die Grobe Fahrlässigkeit mitzuversichern. Ein grob fahrlässiges Verhalten liegt beispielsweise vor, wenn Täter durch geöffnete oder gekippte Fenster bzw. Türen eindringen konnten, während der Versicherungsnehmer über einen längeren Zeitraum abwesend war. Die Auswahl &quot;ja&quot; bedeutet alle Tarife mit dieser Leistung werden angezeigt und bei der Auswahl &quot;ja, nur bestmögliche&quot; werden nur die Tarife angezeigt, die eine höchst mögliche Leistung anbieten.  ";
            }
        }
        /// <summary>
        /// Preselection field. The note says it only shows predefined lists of insurers and has no
        /// effect on the comparison result, so it can be left out in normal use.
        /// </summary>
        public static string HauptP_addTT
        {
            get
            {
                return "Wählen Sie eine Vorauswahl um den Vergleich zu vereinfachen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> dient zur Anzeige von vordefinierte Gesellschaftslisten, nicht notwendig im normalen Gebrauch (keine Auswirkung auf Vergleichsergebnis)";
            }
        }
        public static string rauch_vTT
        {
            get
            {
                return "In einer Heizung die befeuert wird entsteht durch sich entwickelnde Gase eine Verpuffung. ";
            }
        }
        public static string kfz_vTT
        {
            get
            {
                return "Fährt ein KFZ gegen Ihr Haus und es entsteht ein Schaden am Hausrat, wird dieser ersetzt. ";
            }
        }
        public static string bank_vTT
        {
            get
            {
                return "Wenn z .B. Ihr Schmuck aus dem Banktresor gestohlen wird. ";
            }
        }
        public static string dgar_vTT
        {
            get
            {
                return "Falls Ihre Sitzgruppe gestohlen wird, ist diese hier mitversichert. ";
            }
        }
        /// <summary>
        /// Theft from the washing line must be reported to the police to get compensation.
        /// </summary>
        public static string dkle_vTT
        {
            get
            {
                return "Falls Ihre Slips von der Leine gestohlen werden, muss das polizeilich gemeldet werden, wenn Sie Ersatz haben wollen. ";
            }
        }
        /// <summary>
        /// Rule: only consequential water damage is paid, not the waterbed itself.
        /// </summary>
        public static string was_vTT
        {
            get
            {
                return "Es werden nur die Folgen des Wasserschadens ersetzt, nicht das Wasserbett selbst. ";
            }
        }
        public static string seng_vTT
        {
            get
            {
                return "Darunter versteht man Schäden die ohne Feuer entstehen, sondern nur durch Hitzeeinwirkung. (z .B. Bügeleisen) ";
            }
        }
        /// <summary>
        /// Water lost through a long-running leak is paid up to the upper limit.
        /// </summary>
        public static string waver_vTT
        {
            get
            {
                return "Läuft längere Zeit Wasser weg, wird auch das bis zur Höchstgrenze erstattet. ";
            }
        }
        /// <summary>
        /// Business items kept in a home used for work are covered only up to a maximum amount
        /// under this add-on.
        /// </summary>
        public static string arb_vTT
        {
            get
            {
                return "Üben Sie Ihr Gewerbe aus Ihrer Wohnung aus, sind die gewerblichen Sachen bis zu einer Höchstgrenze bei diesem Einschluss mitversichert. ";
            }
        }
        public static string hot_vTT
        {
            get
            {
                return "Wird Ihre Wohnung z .B. nach einem Wasserschaden unbewohnbar, werden Hotelkosten ersetzt. ";
            }
        }
        /// <summary>
        /// Extra travel costs from a holiday are paid only after a major insured event.
        /// </summary>
        public static string reis_vTT
        {
            get
            {
                return "Wenn ein erheblicher Versicherungsfall eintritt werden Fahrtmehrkosten aus dem Urlaub ersetzt. ";
            }
        }
        /// <summary>
        /// All-risk cover: a loss counts as insured unless it is expressly excluded, instead of
        /// cover being limited to listed hazards.
        /// </summary>
        public static string all_vTT
        {
            get
            {
                return "Bei der Allgefahrendeckung handelt es sich um einen weitreichenden, über die Leistungen einer klassischen Versicherung hinausgehenden Versicherungsschutz. Auf die gewohnte Aufzählung von versicherten Gefahren, z. B. Feuer, Leitungswasser oder Sturm, wird verzichtet: Schäden – Zerstörung, Beschädigung und Abhandenkommen von versicherten Gegenständen – gelten als Folge aller Gefahren als versichert, soweit diese nicht explizit vom Versicherungsschutz ausgenommen sind. ";
            }
        }
        /// <summary>
        /// Solid construction with hard roofing is the normal case; a half-timbered house or a soft
        /// roof of reed, thatch or wood leads to a surcharge.
        /// </summary>
        public static string bauartTT
        {
            get
            {
                return "Die meisten Häuser sind massiv (aus Stein, Ziegel, Beton o. Ä.) gebaut und verfügen über eine harte Dachung, z .B. aus Ziegeln,  Metall, Beton, Schiefer. Sollten Sie aber z .B. in einem Fachwerkhaus wohnen oder Ihr Haus mit einer weichen Dachung z .B. aus Schilf, Reed, Holz ausgestattet sein, wird ein Zuschlag fällig. ";
            }
        }
        /// <summary>
        /// Returns a single space rather than an empty string, so string.IsNullOrEmpty is false for
        /// it while string.IsNullOrWhiteSpace is true. The same holds for the other one-space texts
        /// below.
        /// </summary>
        public static string bauart_text_linkTT
        {
            get
            {
                return " ";
            }
        }
        public static string bauart_linkTT
        {
            get
            {
                return " ";
            }
        }
        public static string rabattangabenTT
        {
            get
            {
                return " ";
            }
        }
        /// <summary>
        /// A three-year term can bring 10% off with some insurers: a 120 EUR yearly premium would
        /// become 108 EUR.
        /// </summary>
        public static string laufzeitTT
        {
            get
            {
                return "Sollten Sie eine Vertragslaufzeit von 3 Jahren wählen, können Sie bei einigen Versicherern mit einem Beitragsnachlaß in Höhe von 10% rechnen. ";
            }
        }
        /// <summary>
        /// A deductible lowers the premium but is paid by the customer after every claim.
        /// </summary>
        public static string selbstTT
        {
            get
            {
                return "Eine evtl. vereinbarte Selbstbeteiligung führt zu Beitragsnachlässen und muss durch Sie nach jedem Schadensfall in vereinbarter Höhe selbst tragen werden. ";
            }
        }
        /// <summary>
        /// The note says the claim-free answer is not carried into the application, yet it may
        /// affect premium or acceptance with some insurers.
        /// </summary>
        public static string schaeden5TT
        {
            get
            {
                return "Bei Schadenfreiheit gibt es bei einigen Tarifen einen Nachlass. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Angabe wird derzeit nicht in den Antrag übernommen, hat aber bei einigen Gesellschaften Einfluss auf die Prämie oder Annahme. (z .B. Interrisk)";
            }
        }
        /// <summary>
        /// Up to 25% off for a claim-free previous policy, so 200 EUR could fall to 150 EUR. As
        /// with schaeden5TT, the value is not carried into the application.
        /// </summary>
        public static string vorvers5TT
        {
            get
            {
                return "Haben Sie eine Vorversicherung, die bislang schadenfrei verlief, können Sie von verschiedenen Versicherern einen Rabatt bis 25% erhalten. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Angabe wird derzeit nicht in den Antrag übernommen, hat aber bei einigen Gesellschaften Einfluss auf die Prämie. (z .B. Interrisk)";
            }
        }
        /// <summary>
        /// Requires a valid e-mail address. The note says customer calculators need not ask, and
        /// the value is set to yes automatically.
        /// </summary>
        public static string papierlosTT
        {
            get
            {
                return "Voraussetzung für den Rabatt, ist die Angabe einer gültigen E-Mail-Adresse. Der gesamte Schriftwechsel erfolgt ausschließlich elektronisch. Einige Gesellschaften bieten nur noch diesen Weg an. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Für Endkunden-Rechner nicht zwingend erforderlich. Wird automatisch auf -ja- gesetzt.";
            }
        }
        public static string telefonberatungTT
        {
            get
            {
                return " ";
            }
        }
        public static string fehlendeadresseTT
        {
            get
            {
                return " ";
            }
        }
        public static string subheader_kombirabattTT
        {
            get
            {
                return " ";
            }
        }
        public static string kombirabatt_infotextTT
        {
            get
            {
                return " ";
            }
        }
        
        /// <summary>
        /// Introduces the Kr checkboxes below: more contracts with one insurer lower the price.
        /// </summary>
        public static string kombirabatteTT
        {
            get
            {
                return "Welche Verträge haben Sie schon oder haben vor, sie zu versichern? Je mehr Verträge Sie bei einer Gesellschaft haben, umso günstiger wird der Preis. ";
            }
        }
        /// <summary>
        /// The ten Kr texts from here on are word for word the same, so editing one leaves the
        /// others unchanged.
        /// </summary>
        public static string KrPHVTT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }
        public static string KrTIETT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }
        public static string KrHUGTT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }
        public static string KrOELTT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }
        public static string KrWGTT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }
        public static string KrWGGLSTT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }
        public static string KrHRTT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }
        public static string KrHRGLSTT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }
        public static string KrUNFTT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }
        public static string KrRSTT
        {
            get
            {
                return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. ";
            }
        }

        /// <summary>
        /// Best-performance guarantee: risks missing from the agreed contract are covered under the
        /// rules of a stronger, publicly available household tariff valid when the damage occurs.
        /// </summary>
        public static string evors_vTT
        {
            get
            {
                return "Kein Deckungsnachteil gegenüber Mitbewerbern im Schadenfall. Im Versicherungsfall gelten Risiken, die im Rahmen des vereinbarten Vertrages nicht eingeschlossen sind, jedoch durch einen leistungsstärkeren, allgemein und für jedermann zugänglichen Tarif zur Hausratversicherung zum Zeitpunkt des Schadeneintritts eingeschlossen wären, automatisch entsprechend den dortigen Regelungen mitversichert. ";
            }
        }
        /// <summary>
        /// Valuables cap: at 20-25% of the sum, a 50,000 EUR sum covers 10,000 to 12,500 EUR of
        /// valuables. Furniture never counts as valuables.
        /// </summary>
        public static string werts_vTT
        {
            get
            {
                return "Meist sind 20-25% der Versicherungssumme für Wertsachen mitversichert. Bargeld, Wertpapiere, Schmuck, Briefmarken, Münzen, Sachen aus Silber/Gold/Platin, Pelze, handgeknüpfte Teppiche, Kunstgegenstände (z .B. Gemälde, Plastiken), Sachen über 100 Jahre alt. Möbelstücke fallen nicht unter Wertsachen! ";
            }
        }
        public static string dieb_vTT
        {
            get
            {
                return "Einige Tarife schließen diesen Diebstahl bis zu einer begrenzten Summe mit ein. ";
            }
        }
        /// <summary>
        /// Electronics such as notebooks and cameras are usually excluded.
        /// </summary>
        public static string dkfz_vTT
        {
            get
            {
                return "Ausgeschlossen sind meist elektronische Geräte wie Notebook und Kameras. ";
            }
        }
        /// <summary>
        /// Door security is checked against these requirements after a burglary.
        /// </summary>
        public static string sich_vTT
        {
            get
            {
                return "Im Einbruchdiebstahl Falle wird überprüft ob die Türen diesen Ansprüchen gerecht werden. ";
            }
        }
        /// <summary>
        /// The note says the question only informs the customer; the full result is calculated
        /// whatever the answer.
        /// </summary>
        public static string meld_vTT
        {
            get
            {
                return "Diese Anforderung ist nützlich bei hohen Versicherungssummen oder besonderen Risiken. Im Normalfall spielt eine Meldeanlage im Schadensfall keine Rolle. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Frage dient zur Kundeninformation. Ergebnis wird trotzdem komplett berechnet. (keine Auswirkung auf Vergleichsergebnis)";
            }
        }
        /// <summary>
        /// Per the text, cover may end after 60 days of vacancy, and occupied means an adult sleeps
        /// there. The note says the question exists for logging under an EU directive.
        /// </summary>
        public static string bewo_vTT
        {
            get
            {
                return "Bei einigen Gesellschaften erlischt der Versicherungsschutz wenn die Wohnung länger als 60 Tage leer steht. Bewohnt heißt, dass eine erwachsene Person in der Wohnung übernachtet und sich dort im Normalfall aufhält. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Frage dient nur laut EU Richtlinie zur Protokollierung. Ergebnis wird trotzdem komplett berechnet. (keine Auswirkung auf Vergleichsergebnis)";
            }
        }
        /// <summary>
        /// Like meld_vTT, this is for information only and has no effect on the comparison.
        /// </summary>
        public static string tres_vTT
        {
            get
            {
                return "Ist im Normalfall uninteressant. Bei besonderen Risiken muss das gesondert behandelt werden. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Frage dient zur Kundeninformation. Ergebnis wird trotzdem komplett berechnet. (keine Auswirkung auf Vergleichsergebnis)";
            }
        }
        /// <summary>
        /// Carries the same logging-only note as bewo_vTT; insurers may still refuse higher risks.
        /// </summary>
        public static string feu_vTT
        {
            get
            {
                return "Es ist möglich, dass Versicherer bei erhöhtem Risiko den Vertrag ablehnen. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> Frage dient nur laut EU Richtlinie zur Protokollierung. Ergebnis wird trotzdem komplett berechnet. (keine Auswirkung auf Vergleichsergebnis)";
            }
        }

        #region Neue Tooltips:
        
        /// <summary>
        /// The note says one insurer needs the town, and that the field appears only when its
        /// tariffs are calculated.
        /// </summary>
        public static string ortTT
        {
            get
            {
                return "Der Ort Ihrer zu versichernden Wohnung. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> wird für einige Tarife zur Berechnung benötigt. Nur wenn diese Tarife mit berechent werden, erscheint dieses Feld. Die Interrisk ist eine Gesellschaft die diesen Wert benötigt. (keine Auswirkung auf Vergleichsergebnis)";
            }
        }
        public static string strasseTT
        {
            get
            {
                // The umlaut is written as the entity &szlig;, unlike the other texts. The
                // developer note requires street names to match the insurer's database, so this
                // field needs matching data and not free text.
                return "Die Stra&szlig;e Ihrer zu versichernden Wohnung. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> wird für einige Tarife zur Berechnung benötigt. Nur wenn diese Tarife mit berechent werden, erscheint dieses Feld. Die Interrisk ist eine Gesellschaft die diesen Wert benötigt. Beachten Sie dass die Strassennamen mit der DB der Interrisk übereinstimmen müssen. D.h. Sie müssen Ihre Strassennamen mit dieser DB abgleichen! (keine Auswirkung auf Vergleichsergebnis)";
            }
        }
        /// <summary>
        /// Carries the same note as ortTT, applied to the house number.
        /// </summary>
        public static string hnrTT
        {
            get
            {
                return "Die Hausnummer Ihrer zu versichernden Wohnung. <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> wird für einige Tarife zur Berechnung benötigt. Nur wenn diese Tarife mit berechent werden, erscheint dieses Feld. Die Interrisk ist eine Gesellschaft die diesen Wert benötigt. (keine Auswirkung auf Vergleichsergebnis)";
            }
        }
        /// <summary>
        /// Ends with a colon and a space rather than a full sentence, unlike the other texts.
        /// </summary>
        public static string bauart_textTT
        {
            get
            {
                return "Gewählte Bauart: ";
            }
        }      
        /// <summary>
        /// Has no customer sentence: after a leading space it starts straight with a br tag and the
        /// developer note, which names one insurer that needs the date.
        /// </summary>
        public static string geburtsdatumTT 
        { 
            get  
            { 
                return " <br><font color=\"#FF0000\">Hinweis für Entwickler:</font> wird für einige Tarife zur Berechnung benötigt. Nur wenn diese Tarife mit berechent werden, erscheint dieses Feld. Die VHV ist eine Gesellschaft die diesen Wert benötigt. (keine Auswirkung auf Vergleichsergebnis)";
            } 
        }
        /// <summary>
        /// Unlike the address texts above, the postcode is described as always required for risk
        /// rating and premium calculation.
        /// </summary>
        public static string plzTT
        {
            get
            {
                return "Die Postleitzahl Ihrer Wohnung wird für die Risikobeurteilung / Beitragsberechnung unbedingt benötigt. ";
            }
        }
        #endregion 

    }
}
