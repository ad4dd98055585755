namespace Finanzplaner
{
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Auswahl des Bundeslandes
    /// </summary>
    public enum eBundesland
    {
        /// <summary>
        /// keine Angabe
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe = 0,

        /// <summary>
        /// Baden-Württemberg
        /// </summary>
        [StringValue("Baden-Württemberg")]
        BadenWuerttemberg,

        /// <summary>
        /// Bayern
        /// </summary>
        [StringValue("Bayern")]
        Bayern,

        /// <summary>
        /// Berlin-Ost
        /// </summary>
        [StringValue("Berlin (Ost)")]
        BerlinOst,

        /// <summary>
        /// Berlin-West
        /// </summary>
        [StringValue("Berlin (West)")]
        BerlinWest,

        /// <summary>
        /// Brandenburg
        /// </summary>
        [StringValue("Brandenburg")]
        Brandenburg,

        /// <summary>
        /// Bremen
        /// </summary>
        [StringValue("Bremen")]
        Bremen,

        /// <summary>
        /// Hamburg
        /// </summary>
        [StringValue("Hamburg")]
        Hamburg,

        /// <summary>
        /// Hessen
        /// </summary>
        [StringValue("Hessen")]
        Hessen,

        /// <summary>
        /// Mecklenburg-Vorpommern
        /// </summary>
        [StringValue("Mecklenburg-Vorpommern")]
        MecklenburgVorpommern,

        /// <summary>
        /// Niedersachsen
        /// </summary>
        [StringValue("Niedersachsen")]
        Niedersachsen,

        /// <summary>
        /// Nordrhein-Westfalen
        /// </summary>
        [StringValue("Nordrhein-Westfalen")]
        NordrheinWestfalen,

        /// <summary>
        /// Rheinland-Pfalz
        /// </summary>
        [StringValue("Rheinland-Pfalz")]
        RheinlandPfalz,

        /// <summary>
        /// Saarland
        /// </summary>
        [StringValue("Saarland")]
        Saarland,

        /// <summary>
        /// Sachsen
        /// </summary>
        [StringValue("Sachsen")]
        Sachsen,

        /// <summary>
        /// Sachsen-Anhalt
        /// </summary>
        [StringValue("Sachsen-Anhalt")]
        SachsenAnhalt,

        /// <summary>
        /// Schleswig-Holstein
        /// </summary>
        [StringValue("Schleswig-Holstein")]
        SchleswigHolstein,

        /// <summary>
        /// Thüringen
        /// </summary>
        [StringValue("Thüringen")]
        Thueringen,

        /// <summary>
        /// Ost
        /// </summary>
        [StringValue("Ost", true)]
        Ost,

        /// <summary>
        /// West
        /// </summary>
        [StringValue("West", true)]
        West,
    }

    /// <summary>
    /// Auswahl des Bundeslandes, welche Besoldungstabelle genutzt wird
    /// </summary>
    public enum eBundeslandBesoldungstabelle
    {
        /// <summary>
        /// Baden-Württemberg
        /// </summary>
        [StringValue("Baden-Württemberg")]
        BadenWuerttemberg,

        /// <summary>
        /// Bayern
        /// </summary>
        [StringValue("Bayern")]
        Bayern,

        /// <summary>
        /// Berlin
        /// </summary>
        [StringValue("Berlin")]
        Berlin,

        /// <summary>
        /// Brandenburg
        /// </summary>
        [StringValue("Brandenburg")]
        Brandenburg,

        /// <summary>
        /// Bremen
        /// </summary>
        [StringValue("Bremen")]
        Bremen,

        /// <summary>
        /// Hamburg
        /// </summary>
        [StringValue("Hamburg")]
        Hamburg,

        /// <summary>
        /// Hessen
        /// </summary>
        [StringValue("Hessen")]
        Hessen,

        /// <summary>
        /// Mecklenburg-Vorpommern
        /// </summary>
        [StringValue("Mecklenburg-Vorpommern")]
        MecklenburgVorpommern,

        /// <summary>
        /// Niedersachsen
        /// </summary>
        [StringValue("Niedersachsen")]
        Niedersachsen,

        /// <summary>
        /// Nordrhein-Westfalen
        /// </summary>
        [StringValue("Nordrhein-Westfalen")]
        NordrheinWestfalen,

        /// <summary>
        /// Rheinland-Pfalz
        /// </summary>
        [StringValue("Rheinland-Pfalz")]
        RheinlandPfalz,

        /// <summary>
        /// Saarland
        /// </summary>
        [StringValue("Saarland")]
        Saarland,

        /// <summary>
        /// Sachsen
        /// </summary>
        [StringValue("Sachsen")]
        Sachsen,

        /// <summary>
        /// Sachsen-Anhalt
        /// </summary>
        [StringValue("Sachsen-Anhalt")]
        SachsenAnhalt,

        /// <summary>
        /// Schleswig-Holstein
        /// </summary>
        [StringValue("Schleswig-Holstein")]
        SchleswigHolstein,

        /// <summary>
        /// Thüringen
        /// </summary>
        [StringValue("Thüringen")]
        Thueringen,

        /// <summary>
        /// Bund
        /// </summary>
        [StringValue("Bund")]
        Bund,

        /// <summary>
        /// Postnachfolgeunternehmen
        /// </summary>
        [StringValue("Postnachfolgeunternehmen")]
        Post,
    }

    /// <summary>
    /// Die möglichen Beitragsoptionen bei der Capital Allianz
    /// </summary>
    public enum eCABeitragsoptionen
    {
        /// <summary>
        /// Obne Garantie
        /// </summary>
        [StringValue("keine Garantie")]
        ohneGarantie,

        /// <summary>
        /// Garantie für stabilen Beitrag
        /// </summary>
        [StringValue("Beitragsgarantie")]
        Beitragsgarantie,

        /// <summary>
        /// Garantie für die Beibehaltung höchster monatlicher Beiträge
        /// </summary>
        [StringValue("Höchststandgarantie")]
        Hoechststandgarantie,
    }

    /// <summary>
    /// Mögliche Vorgaben bei der Cost Average Darstellung
    /// </summary>
    public enum eCostAverageAuswahl
    {
        /// <summary>
        /// Kauft monatlich einen Anteil
        /// </summary>
        [StringValue("kauft monatlich je einen Anteil")]
        kauftMonatlich,

        /// <summary>
        /// investiert einmalig 500 Euro
        /// </summary>
        [StringValue("investiert einmalig 500 Euro")]
        investiertEinmalig,
    }

    /// <summary>
    /// Der Zeitraum, von dem die DAX-Zahlen entstammen
    /// </summary>
    public enum eDAXVorgabe
    {
        /// <summary>
        /// Der Zeitraum des besten Verlaufs
        /// </summary>
        [StringValue("bester Zeitraum")]
        besterZeitraum,

        /// <summary>
        /// Der Zeitraum des schlechtesten Verlaufs
        /// </summary>
        [StringValue("schlechtester Zeitraum")]
        schlechtesterZeitraum,

        /// <summary>
        /// Der Zeitraum, der weniger als 10 Jahre zurückliegt
        /// </summary>
        [StringValue("letzter Zeitraum")]
        letzterZeitraum,
    }

    /// <summary>
    /// Art des Darlehens
    /// </summary>
    public enum eDarlehenTyp
    {
        /// <summary>
        /// Ohne Angabe
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe,

        /// <summary>
        /// Für Immobilienkredite
        /// </summary>
        [StringValue("Immobiliendarlehen")]
        ImmobilienDarlehen,

        /// <summary>
        /// Für Privatkredite
        /// </summary>
        [StringValue("Konsumentenkredit")]
        Konsumentenkredit,

        /// <summary>
        /// Für alle nicht gelisteten Darlehen
        /// </summary>
        [StringValue("Sonstiges Darlehen")]
        SonstigesDarlehen,

        /// <summary>
        /// Für alle Kreditkartenkredite
        /// </summary>
        [StringValue("Dispositionskredit")]
        Dispositionskredit,

        /// <summary>
        /// Für Bürgschaften, die laut Kunde kein Geldfluss z. B. für Hausverkauf haben
        /// </summary>
        [StringValue("Bürgschaft")]
        Buergschaft,
        [StringValue("Annuitätendarlehen")]
        AnnuitaetenDarlehen,
    }

    /// <summary>
    /// Mögliche Darstellungen des Krankentagegeldverlaufes
    /// </summary>
    public enum eDarstellungKTG
    {
        /// <summary>
        /// Monatsdarstellung - Aufbau-, Leistungsphase auf einer Monatsbasis
        /// </summary>
        [StringValue("Monatsdarstellung")]
        monatsdarstellung,

        /// <summary>
        /// Gesamtdarstellung - Aufbau-, Leistungsphase als Gesamtbetrag
        /// </summary>
        [StringValue("Gesamtdarstellung")]
        gesamtdarstellung,

        /// <summary>
        /// Verlauf über die Jahre
        /// </summary>
        [StringValue("Verlauf")]
        verlauf,
    }

    /// <summary>
    /// Darstellungen bei der Planung der Ruhestandsaufteilung
    /// </summary>
    public enum eDarstellungRuhestandsdisplay
    {
        /// <summary>
        /// Fokus auf allen Konten
        /// </summary>
        [StringValue("Kapitalkonto")]
        Kapitalkonto,

        /// <summary>
        /// Fokus auf allen Renten
        /// </summary>
        [StringValue("Klassisch")]
        Klassisch,

        /// <summary>
        /// Versorgungs-Situation
        /// </summary>
        [StringValue("Versorgungssituation")]
        Versorgungssituation,

        /// <summary>
        /// Fokus auf allen aktiven Verträgen
        /// </summary>
        [StringValue("Vertragsansicht")]
        Vertragsansicht,

        /// <summary>
        /// Differenzdarstellung
        /// </summary>
        [StringValue("Differenz")]
        Differenz,

        /// <summary>
        /// Einnahmen- und Ausgabenveränderung:
        /// </summary>
        [StringValue("Ein/Ausgaben")]
        EinAusgaben,

        /// <summary>
        /// Veränderung des Bruttobedarfes und des Einkommens
        /// </summary>
        [StringValue("Bedarf/Einnahmen")]
        Kaufkraft,

        /// <summary>
        /// Einnahmen- und Ausgabenveränderung: Gesamt
        /// </summary>
        [StringValue("Ein/Ausgaben Gesamt")]
        EinAusgabenKomplett,

        /// <summary>
        /// Schutzbrief: nur die Jahre der Rentenphase sind markierbar (fpChart_Ruhestandsdisplay)
        /// </summary>
        [StringValue("Schutzbrief")]
        Schutzbrief,

        /// <summary>
        /// Tabelle ohne Aufteilung nach Zuständen; ein Klick öffnet keine Jahresansicht
        /// </summary>
        [StringValue("Tabelle")]
        TableWithoutStates,

        /// <summary>
        /// Tabelle mit Aufteilung nach Zuständen; ein Klick öffnet keine Jahresansicht
        /// </summary>
        [StringValue("Tabelle mit Zuständen")]
        TableWithStates,

        /// <summary>
        /// Wertverlauf: die Jahre zählen ab dem Rentenbeginn
        /// </summary>
        [StringValue("Wertverlauf")]
        Wertverlauf,
    }

    /// <summary>
    /// Die zu wählende Art der Datenschutzvorschrift DSGVO
    /// </summary>
    public enum eDatenschutzArt
    {
        /// <summary>
        /// Unlike the other selection lists here, these members carry no StringValue attribute, so
        /// any display text has to come from somewhere other than that attribute. Pseudonymisierung
        /// is the first member and therefore has the implicit value 0, which also makes it the
        /// default of an unassigned field of this type.
        /// </summary>
        Pseudonymisierung,
        /// <summary>
        /// Anonymisierung has the implicit value 1. If the numeric value is stored or exchanged
        /// anywhere, swapping these two lines would silently flip the meaning of existing data. New
        /// members belong after this one.
        /// </summary>
        Anonymisierung,
    }

    /// <summary>
    /// Deckungssummenart für die Ratschläge
    /// </summary>
    public enum eDeckungssummeArt
    {
        /// <summary>
        /// pauschal
        /// </summary>
        [StringValue("pauschal")]
        pauschal,

        /// <summary>
        /// unbegrenzt
        /// </summary>
        [StringValue("unbegrenzt")]
        unbegrenzt,


        /// <summary>
        /// Personen, Sach, Vermögensschäden
        /// </summary>
        [StringValue("Personen/Sach/Vermögen")]
        detailliert,
    }

    /// <summary>
    /// Typen von Dokumenten
    /// </summary>
    public enum eDokumententyp
    {
        /// <summary>
        /// nicht spezifiziert
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe,

        /// <summary>
        /// ein Angebot eines Versicherers
        /// </summary>
        [StringValue("Angebot")]
        Angebot,

        /// <summary>
        /// die Kopie eines Ausweises
        /// </summary>
        [StringValue("Personalausweis")]
        Personalausweis,

        /// <summary>
        /// die Kopie des Führerscheins
        /// </summary>
        [StringValue("Führerschein")]
        Fuehrerschein,

        /// <summary>
        /// ein Gehaltsnachweis
        /// </summary>
        [StringValue("Gehaltsnachweis")]
        Gehaltsnachweis,

        /// <summary>
        /// ein Steuerunterlagen
        /// </summary>
        [StringValue("Steuerunterlagen")]
        Steuerunterlagen,

        /// <summary>
        /// die Vertragsunterlagen eines Wettbewerbers
        /// </summary>
        [StringValue("Fremdvertragsunterlagen")]
        Fremdvertragsunterlagen,

        /// <summary>
        /// das Lösungskonzept des Beraters
        /// </summary>
        [StringValue("Lösungskonzept")]
        Loesungskonzept,

        /// <summary>
        /// die Beratungsdokumentation
        /// </summary>
        [StringValue("Beratungsdokumentation")]
        Beratungsdokumentation,

        /// <summary>
        /// abgeschlossene Beschwerde oder Reklamation
        /// </summary>
        [StringValue("Beschwerde/Reklamation abgeschlossen")]
        BeschhwerdeReklamationAbgeschlossen,

        /// <summary>
        /// Dokumente zu laufenden und geschlossenen Verträgen
        /// </summary>
        [StringValue("Unterlagen zu laufenden Verträgen")]
        UnterlagenZuLaufendenVertraegen,

        /// <summary>
        /// Antrag
        /// </summary>
        [StringValue("Antrag")]
        Antrag,

        /// <summary>
        /// Renteninfo
        /// </summary>
        [StringValue("Rentenauskunft/Information")]
        RentenAuskunftInformation,

        /// <summary>
        /// Ausdruck
        /// </summary>
        [StringValue("Ausdruck")]
        Ausdruck,

        /// <summary>
        /// Datenerfassungsbogen
        /// </summary>
        [StringValue("Datenerfassungsbogen")]
        Datenerfassungsbogen,

        /// <summary>
        /// User-Avatar
        /// </summary>
        [StringValue("UserAvatar")]
        UserAvatar,

        /// <summary>
        /// Companylogo
        /// </summary>
        [StringValue("Unternehmenslogo")]
        CompanyLogo,

        /// <summary>
        /// DashboardTitelbild
        /// </summary>
        [StringValue("DashboardTitelbild")]
        DashboardTitleImage,
    }

    /// <summary>
    /// für die Analyse möglichen Versicherungen im Bereich bAV
    /// </summary>
    public enum eDurchfuehrungsweg_bAV
    {
        /// <summary>
        /// keiner
        /// </summary>
        [StringValue("keiner")]
        keiner,

        /// <summary>
        /// Direktversicherung
        /// </summary>
        [StringValue("Direktversicherung")]
        Direktversicherung,

        /// <summary>
        /// Direktversicherung § 40b AN trägt Pauschsteuer
        /// </summary>
        [StringValue("Direktversicherung § 40b (AN trägt PauschSt.)")]
        Direktversicherung_40b_AN,

        /// <summary>
        /// Direktversicherung § 40b AG trägt Pauschsteuer
        /// </summary>
        [StringValue("Direktversicherung § 40b (AG trägt PauschSt.)")]
        Direktversicherung_40b_AG,

        /// <summary>
        /// Pensionsfonds
        /// </summary>
        [StringValue("Pensionsfonds")]
        Pensionsfonds,

        /// <summary>
        /// Pensionskasse
        /// </summary>
        [StringValue("Pensionskasse")]
        Pensionskasse,

        /// <summary>
        /// Pensionszusage
        /// </summary>
        [StringValue("Pensionszusage")]
        Pensionszusage,

        /// <summary>
        /// Direktzusage
        /// </summary>
        [StringValue("Direktzusage")]
        Direktzusage,

        /// <summary>
        /// Unterstützungskasse
        /// </summary>
        [StringValue("Unterstützungskasse")]
        Unterstüzungskasse,
    }

    /// <summary>
    /// Arten der Leistungen im Erwerbsminderungsfall
    /// </summary>
    public enum eEMLeistung
    {
        /// <summary>
        /// keine Leistung vorhanden
        /// </summary>
        [StringValue("nie")]
        nie,

        /// <summary>
        /// Nur halbe EM-Rente
        /// </summary>
        [StringValue("halbe EM")]
        halbeErwerbsminderung,

        /// <summary>
        /// Volle EM-Rente
        /// </summary>
        [StringValue("volle EM")]
        volleErwerbsminderung,
    }

    /// <summary>
    /// Definition des Angenommenen Ausstattungsstandes im EM-Fall
    /// </summary>
    public enum eEMRentenAnnahme
    {
        /// <summary>
        /// Ohne Ansatz
        /// </summary>
        [StringValue("keine")]
        keine,

        /// <summary>
        /// Nur halbe EM-Rente und einfacher BU-Schutz
        /// </summary>
        [StringValue("halbe EM-Rente")]
        halbeEMRente,

        /// <summary>
        /// Nur halbe EM-Rente und doppelter BU-Schutz
        /// </summary>
        [StringValue("volle EM-Rente")]
        volleEMRente,

        /// <summary>
        /// individuell angegebene BU-Rente
        /// </summary>
        [StringValue("BU-Rente")]
        BURente,

        /// <summary>
        /// ohne EM- oder BU-Schutz
        /// </summary>
        [StringValue("ohne Anspruch")]
        ohneAnspruch,
    };

    /// <summary>
    /// Angabe des Eigentumsverhältnisses
    /// </summary>
    public enum eEigentumsverhaeltnis
    {
        /// <summary>
        /// bisher nicht gesetzt
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe,

        /// <summary>
        /// bewohnt aufgrund von Mietverhältnis
        /// </summary>
        [StringValue("Miete")]
        Miete,

        /// <summary>
        /// im Eigentum befindliche Immobilie
        /// </summary>
        [StringValue("Eigentum")]
        Eigentum,

        /// <summary>
        /// des Mieters selbst, der Partner oder Kind
        /// </summary>
        [StringValue("Nutzung")]
        Nutzung,
    }

    /// <summary>
    /// This list has neither a summary nor StringValue attributes, so it offers no display text
    /// through that attribute. The values are implicit: Einkommen is 0 and zuVersteuerndesEinkommen
    /// is 1.
    /// </summary>
    public enum eEinkommenVorgabe
    {
        /// <summary>
        /// Einkommen is the first member with value 0, so it is what a new or unset field of this
        /// type holds. Code that treats 0 as "not chosen" would read this as plain income.
        /// </summary>
        Einkommen,
        /// <summary>
        /// The member name is used as it stands. Its value 1 depends only on its position after
        /// Einkommen, so inserting a member above it shifts it.
        /// </summary>
        zuVersteuerndesEinkommen,
    }

    /// <summary>
    /// Der Zeitpunkt der Einzahlungen der einzelnen Beiträge
    /// </summary>
    public enum eEinzahlungsart
    {
        /// <summary>
        /// zu Beginn des Zeitraumes
        /// </summary>
        [StringValue("vorschüssig")]
        vorschüssig,


        /// <summary>
        /// am Ende des Zeitraumes
        /// </summary>
        [StringValue("nachschüssig")]
        nachschüssig,
    }

    /// <summary>
    /// die Erwerbsart einer Immobilie
    /// </summary>
    public enum eErbschaftSchenkung
    {
        /// <summary>
        /// Erbschaft
        /// </summary>
        [StringValue("Erbschaft")]
        Erbschaft,

        /// <summary>
        /// Schenkung
        /// </summary>
        [StringValue("Schenkung")]
        Schenkung,
    }

    /// <summary>
    /// enum der das Analyseergebnis widerspiegelt
    /// </summary>
    public enum eErgebnisAnforderungsprofil
    {
        /// <summary>
        /// von unbekannt über erfüllt
        /// </summary>
        [StringValue("")]
        Unbekannt,

        /// <summary>
        /// erfüllt
        /// </summary>
        [StringValue("erfüllt")]
        Erfuellt,

        /// <summary>
        /// über bedingt erfüllt
        /// </summary>
        [StringValue("bedingt erfüllt")]
        Bedingt,

        /// <summary>
        /// bis nicht erfüllt
        /// </summary>
        [StringValue("nicht erfüllt")]
        nichtErfuellt,
    }

    /// <summary>
    /// Ausweis der Beiträge im Fall nber FG KV Grenze
    /// </summary>
    public enum eFGKVAusweisBeitraege
    {
        /// <summary>
        /// Als Sozialversicherungsbeitrag nach Steuer
        /// </summary>
        [StringValue("Steuer/Sozialversicherung")]
        SteuerSozialversicherung,

        /// <summary>
        /// Als Entnahme nach Sozialversicherung und nach Steuer
        /// </summary>
        [StringValue("Netto Be/Abzüge")]
        NettoBeAbzeuge,

        /// <summary>
        /// Als Zuschuß nach Sozialversicherung und nach Steuer
        /// </summary>
        [StringValue("Netto Be/Abzüge (Zuschuss)")]
        NettoBeAbzeugeZuschuss,

        /// <summary>
        /// Weder Sozialversicherung noch Steuer
        /// </summary>
        [StringValue("nicht Ausweisen")]
        NichtAusweisen,

        /// <summary>
        /// Nicht angegeben
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe,
    }

    /// <summary>
    /// Welche FGKV - Grenze muss man vorhalten
    /// </summary>
    public enum eFGKVGrenze
    {
        /// <summary>
        /// Freiwillig versichert, wenn die Einkommensgrenze von 75% der Bewertungsgrundlage nicht voraussichtlich in den nübchsten 5 Jahren unterschritten wird
        /// </summary>
        [StringValue("75% der Bezugsgröße")]
        Grenze75,

        /// <summary>
        /// Freiwillig versichert, wenn die Einkommensgrenze von 50% der Bewertungsgrundlage nicht voraussichtlich in den nübchsten 5 Jahren überschritten wird
        /// </summary>
        [StringValue("50% der Bezugsgröße")]
        Grenze50,
    }

    /// <summary>
    /// Die verschiedenen Versionen, die bei der Auslieferung des CPP-Client angeboten werden
    /// </summary>
    public enum eFPVersion
    {
        /// <summary>
        /// Classic - reduzierter Umfang
        /// </summary>
        [StringValue("FinanzPlaner Classic")]
        Classic,

        /// <summary>
        /// Basic - keine Datenbankfunktionalität
        /// </summary>
        [StringValue("FinanzPlaner Basic")]
        Basic,

        /// <summary>
        /// Standard - keine Adminbereich
        /// </summary>
        [StringValue("FinanzPlaner Standard")]
        Standard,

        /// <summary>
        /// PROfessional - alle Funktionen enthalten
        /// </summary>
        [StringValue("FinanzPlaner PROfessional")]
        PROfessional,

        // Further names of the editions that callers use; each has the value and text of its edition.
        [StringValue("FinanzPlaner PROfessional")]
        Pro = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        Professional = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        AllIn = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        FPV_V1519 = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        FPLight = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        PlanerPro = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        FinanzPlaner = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        FPExpert = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        Vollversion = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        FP_EXPERTEN = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        FPArchitekt = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        Profiversion = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        Profi = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        FPPro = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        FPPRO = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        FP_Pro = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        ePro = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        pro = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        professionell = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        Premium = PROfessional,
        [StringValue("FinanzPlaner PROfessional")]
        P = PROfessional,
        [StringValue("FinanzPlaner Standard")]
        FinanzplanerStd = Standard,
        [StringValue("FinanzPlaner Standard")]
        FP_Standard = Standard,
        [StringValue("FinanzPlaner Standard")]
        FPStandard = Standard,
        [StringValue("FinanzPlaner Standard")]
        STD = Standard,
        [StringValue("FinanzPlaner Standard")]
        Std = Standard,
        [StringValue("FinanzPlaner Standard")]
        standard = Standard,
        [StringValue("FinanzPlaner Standard")]
        eStandard = Standard,
        [StringValue("FinanzPlaner Standard")]
        STANDARD = Standard,
        [StringValue("FinanzPlaner Standard")]
        fpS = Standard,
        [StringValue("FinanzPlaner Basic")]
        FPBasis = Basic,
        [StringValue("FinanzPlaner Basic")]
        basic = Basic,
        [StringValue("FinanzPlaner Basic")]
        eBasic = Basic,
        [StringValue("FinanzPlaner Basic")]
        BASIC = Basic,
        [StringValue("FinanzPlaner Basic")]
        fpB = Basic,

        // Names that callers test for and that name no edition above: no licence sets them.
        [StringValue("Unregistriert")]
        Unregistriert = 4,
        [StringValue("Starter")]
        Starter = 5,
        [StringValue("Einsteiger")]
        Einsteiger = 6,
        [StringValue("Megalight")]
        Megalight = 7,
        [StringValue("Free")]
        Free = 8,
        [StringValue("ECON")]
        ECON = 9,
        [StringValue("Mieter")]
        Mieter = 10,
        [StringValue("Steuerberater")]
        Steuerberater = 11,
        [StringValue("Unternehmerversion")]
        Unternehmerversion = 12,
    }

    /// <summary>
    /// Antwortmöglichkeiten auf die Frage nach dem Familienstand des Kunden
    /// </summary>
    public enum eFamilienstand
    {
        /// <summary>
        /// keine Angabe
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe,

        /// <summary>
        /// nie verheiratet
        /// </summary>
        [StringValue("ledig")]
        ledig,

        /// <summary>
        /// verheiratet und nicht geschieden
        /// </summary>
        [StringValue("verheiratet")]
        verheiratet,

        /// <summary>
        /// Ehepartner ist verstorben
        /// </summary>
        [StringValue("verwitwet")]
        verwitwet,

        /// <summary>
        /// geschieden
        /// </summary>
        [StringValue("geschieden")]
        geschieden,

        /// <summary>
        /// von Ehepartner getrennt lebend
        /// </summary>
        [StringValue("getrennt lebend")]
        getrenntLebend,

        /// <summary>
        /// eheähnliche Gemeinschaft
        /// </summary>
        [StringValue("eheähnliche Gemeinschaft")]
        eheaehnlicheGemeinschaft,

        /// <summary>
        /// eingetragene Lebenspartnerschaft
        /// </summary>
        [StringValue("eingetragene Lebenspartnerschaft")]
        eingetrageneLebenspartnerschaft,
    };

    /// <summary>
    /// Dateiarten, bei den dem Kunden hochladbare Dateien
    /// </summary>
    public enum eFileType
    {
        /// <summary>
        /// für Datei andere Endung
        /// </summary>
        [StringValue("other")]
        other,

        /// <summary>
        /// jpg
        /// </summary>
        [StringValue("jpg")]
        jpg,

        /// <summary>
        /// jpeg
        /// </summary>
        [StringValue("jpeg")]
        jpeg,

        /// <summary>
        /// png
        /// </summary>
        [StringValue("png")]
        png,

        /// <summary>
        /// doc
        /// </summary>
        [StringValue("doc")]
        doc,

        /// <summary>
        /// docx
        /// </summary>
        [StringValue("docx")]
        docx,

        /// <summary>
        /// ppt
        /// </summary>
        [StringValue("ppt")]
        ppt,

        /// <summary>
        /// pptx
        /// </summary>
        [StringValue("pptx")]
        pptx,

        /// <summary>
        /// xls
        /// </summary>
        [StringValue("xls")]
        xls,

        /// <summary>
        /// xlsx
        /// </summary>
        [StringValue("xlsx")]
        xlsx,

        /// <summary>
        /// csv
        /// </summary>
        [StringValue("csv")]
        csv,

        /// <summary>
        /// txt
        /// </summary>
        [StringValue("txt")]
        txt,

        /// <summary>
        /// pdf
        /// </summary>
        [StringValue("pdf")]
        pdf,

        /// <summary>
        /// für WebP-Bilder
        /// </summary>
        [StringValue("webp")]
        webp,
    }

    /// <summary>
    /// Die möglichen Bewertungen in der Kundenfinanzanalyse
    /// </summary>
    public enum eFinanzAnalyseBewertung
    {
        /// <summary>
        /// bisher nicht ausgewählt
        /// </summary>
        [StringValue("-")]
        nichtBeantwortet,

        /// <summary>
        /// prüfen
        /// </summary>
        [StringValue("prüfen")]
        pruefen,

        /// <summary>
        /// optimieren
        /// </summary>
        [StringValue("optimieren")]
        optimieren,

        /// <summary>
        /// in Ordnung
        /// </summary>
        [StringValue("in Ordnung")]
        inOrdnung,

        /// <summary>
        /// unzureichend
        /// </summary>
        [StringValue("unzureichend")]
        unzureichend,

        /// <summary>
        /// Informationsmangel
        /// </summary>
        [StringValue("Infos fehlen")]
        InfosFehlen,
    }

    /// <summary>
    /// Aussagen zur Empfehlung
    /// </summary>
    public enum eFinanzAnalyseEmpfehlung
    {
        /// <summary>
        /// keine Angabe
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe,

        /// <summary>
        /// Empfehlung umdecken
        /// </summary>
        [StringValue("umdecken")]
        umdecken,

        /// <summary>
        /// Empfehlung eindecken
        /// </summary>
        [StringValue("eindecken")]
        eindecken,

        /// <summary>
        /// Empfehlung beenden
        /// </summary>
        [StringValue("beenden")]
        beenden,

        /// <summary>
        /// Empfehlung anpassen
        /// </summary>
        [StringValue("anpassen")]
        anpassen,

        /// <summary>
        /// Empfehlung beibehalten
        /// </summary>
        [StringValue("beibehalten")]
        beibehalten,
    }

    /// <summary>
    /// Information zur Einstellung des Kunden zur Empfehlung aus den Analysen
    /// </summary>
    public enum eFinanzAnalyseKundenwunsch
    {
        /// <summary>
        /// The attributes are written inline here, but they work the same way as the stacked form
        /// used elsewhere. einverstanden comes first and has the value 0. That makes it the default
        /// of an unassigned field of this type. So a missing customer answer reads as agreement,
        /// not as "offen". Reordering the list would change that default and any stored values.
        /// </summary>
        [StringValue("einverstanden")] einverstanden,
        /// <summary>
        /// The identifier uses an underscore while the display text uses a space. Code that matches
        /// on the display text must use "nicht einverstanden" exactly, and code that matches on the
        /// member name must use nicht_einverstanden.
        /// </summary>
        [StringValue("nicht einverstanden")] nicht_einverstanden,
        /// <summary>
        /// offen is last, with the implicit value 2, and has no trailing comma. When a member is
        /// appended after it, a comma must be added here. Appending keeps the values 0 to 2 of the
        /// existing members unchanged, while inserting before this line would renumber it.
        /// </summary>
        [StringValue("offen")] offen

    }

    /// <summary>
    /// die möglichen Darstellungen der Produkte nach Renditeklasse in der Finanzanalyse
    /// </summary>
    public enum eFinanzAnalyseRenditeKlasse
    {
        /// <summary>
        /// Renditeklasse 1 (mit Beitragsgarantie)
        /// </summary>
        [StringValue("Renditeklasse 1 (mit Beitragsgarantie)")]
        RenditeKlasse1,

        /// <summary>
        /// Renditeklasse 2 (keine/geringe Beitragsgarantie)
        /// </summary>
        [StringValue("Renditeklasse 2 (keine/geringe Beitragsgarantie)")]
        RenditeKlasse2,
    }

    /// <summary>
    /// In der Finanzanalyse die Bereich welcher die Analyse gemacht wird
    /// </summary>
    public enum eFinanzAnalyseThemenbereich
    {
        /// <summary>
        /// Absicherung
        /// </summary>
        [StringValue("Absicherung")]
        Absicherung,

        /// <summary>
        /// Vorsorge
        /// </summary>
        [StringValue("Vorsorge")]
        Vorsorge,

        /// <summary>
        /// Vermögensplanung
        /// </summary>
        [StringValue("Vermögensplanung")]
        Vermögensplanung,
    }

    /// <summary>
    /// Die Wichtigkeiten, welche zur Analyse im Formular auswählbar sind
    /// </summary>
    public enum eFinanzAnalyseWichtigkeit
    {
        /// <summary>
        /// nicht ausgewählt
        /// </summary>
        [StringValue("-")]
        undefiniert,

        /// <summary>
        /// unwichtig
        /// </summary>
        [StringValue("unwichtig")]
        unwichtig,

        /// <summary>
        /// weniger wichtig
        /// </summary>
        [StringValue("weniger wichtig")]
        wenigerWichtig,


        /// <summary>
        /// wichtig
        /// </summary>
        [StringValue("wichtig")]
        wichtig,

        /// <summary>
        /// sehr wichtig
        /// </summary>
        [StringValue("sehr wichtig")]
        sehrWichtig,

        /// <summary>
        /// extrem wichtig
        /// </summary>
        [StringValue("extrem wichtig")]
        extremWichtig,
    }
}
