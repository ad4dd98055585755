/*
 * Holds a comparison sheet of ten investment products, each described by one Produktdetails object
 * whose nine text fields (name, estimated return, term, costs on payment, taxable share, security,
 * availability, advantages, disadvantages) are filled by the constructor with German display
 * strings. All content is set during construction, so a new instance is complete at once and needs
 * no further calls. Each instance creates its own ten Produktdetails objects, so changing the
 * entries of one overview leaves other instances untouched. The figures are plain text, not
 * numbers, and one closing note in Hinweis belongs to the overview as a whole.
 */
namespace Finanzplaner.Rechner.Produktuebersicht
{
    /// <summary>
    /// Sealed class with public get/set properties over private fields and no validation, so after
    /// construction a caller may replace any product entry, or the note, with another object or
    /// with null.
    /// </summary>
    public sealed class Produktuebersicht
    { 
        /// <summary>
        /// Backing fields for the ten product properties; the constructor writes them only through
        /// the properties, so any logic later added to a setter would also run during construction.
        /// </summary>
        private Produktdetails _banksparplan;
        private Produktdetails _geldmarktfonds;
        private Produktdetails _kapitalLebensVersicherung;
        private Produktdetails _rentenVersicherung;
        private Produktdetails _britischeLebensversicherung;
        private Produktdetails _fondsgebundeneLebensversicherung;
        private Produktdetails _immobilienfonds;
        private Produktdetails _rentenfonds;
        private Produktdetails _aktienfonds;
        private Produktdetails _privateEquity;
        /// <summary>
        /// Holds a single disclaimer that belongs to the overview as a whole rather than to one
        /// product.
        /// </summary>
        private string _hinweis;

        /// <summary>
        /// Fills the entries in a fixed order, each block creating a new Produktdetails and then
        /// assigning all nine text fields; nothing checks completeness, so a block that skipped a
        /// field would leave it at whatever Produktdetails gives it by default.
        /// </summary>
        public Produktuebersicht() 
        {
            // The member assignments that follow work because the getter returns the very object
            // just stored, so the entry is never null between these lines.
            Banksparplan = new Produktdetails();
            Banksparplan.Name = "Banksparplan";
            // Returns are ranges written with a German decimal comma and a percent sign, for
            // example "0 - 1,0%"; they are labels, so nothing here can compare or sort products by
            // return.
            Banksparplan.Geschaetzte_Rendite = "0 - 1,0%";
            Banksparplan.Laufzeit = "ab 2 Jahre";
            Banksparplan.Kosten_auf_Einzahlung = "meist kostenlos (evtl. Kontoführungsgebühr)";
            // Banksparplan and Geldmarktfonds carry the identical tax text, and the three fund
            // entries below repeat its 25% wording, so a change to that wording has to be made in
            // each literal separately.
            Banksparplan.Steuerpflichtiger_Anteil = "Erträge voll steuerpflichtig, ab 2009 25% Abgeltungssteuer (zzgl. Soli ggf. KiSt)";
            Banksparplan.Sicherheit = "garantiert";
            Banksparplan.Verfuegbarkeit = "schlecht, oft mit Verlust von Schlußbonus verbunden";
            Banksparplan.Vorteile = "Abschluss meist kostenlos; Vorzeitige Kündigung bei einigen Anbietern möglich; kein Risiko";
            Banksparplan.Nachteile = "Zinsen sind steuerpflichtig, bei Ausschüttung von Zins und Zinseszins am Laufzeitsende ist der Sparer-Pauschbetrag schnell überschritten.";

            Geldmarktfonds = new Produktdetails();
            Geldmarktfonds.Name = "Geldmarktfonds";
            // This is the only return text with a negative value and with extra max and min
            // figures in parentheses, so here a hyphen can also be a minus sign and does not
            // reliably separate the ends of a range.
            Geldmarktfonds.Geschaetzte_Rendite = "-1,08 % (Max 4,62 %, min -3,04 %)";
            Geldmarktfonds.Laufzeit = "beliebig";
            Geldmarktfonds.Kosten_auf_Einzahlung = "meist kostenlos";
            Geldmarktfonds.Steuerpflichtiger_Anteil = "Erträge voll steuerpflichtig, ab 2009 25% Abgeltungssteuer (zzgl. Soli ggf. KiSt)";
            Geldmarktfonds.Sicherheit = "sehr gut";
            Geldmarktfonds.Verfuegbarkeit = "sehr gut";
            // The escaped quotes put literal quotation marks around the word parken in the
            // resulting text.
            Geldmarktfonds.Vorteile = "jederzeit verfügbar, bestens zum \"parken\" geeignet.";
            Geldmarktfonds.Nachteile = "Anlage bietet keinen Inflationsschutz. Zinsen sind komplett steuerpflichtig.";

            KapitalLebensVersicherung = new Produktdetails();
            KapitalLebensVersicherung.Name = "Kapitallebensversicherung";
            KapitalLebensVersicherung.Geschaetzte_Rendite = "0,25 % - 1 %";
            KapitalLebensVersicherung.Laufzeit = "ab 12 Jahre";
            KapitalLebensVersicherung.Kosten_auf_Einzahlung = "3,5 - 20% je nach Versicherungsschutz";
            // Unlike most tax texts, this one states conditions (a minimum term and a minimum age)
            // under which the tax treatment changes, all as prose with no separate fields.
            KapitalLebensVersicherung.Steuerpflichtiger_Anteil = "Mindestlaufzeit 12 Jahre und Mindestablaufalter 60 (bei Abschluss ab 2012 Alter 62), dann Steuer nach Halbeinkünfteverfahren. Bei Ablauf vor Alter 60 (bzw. 62 ab 2012) oder einer Laufzeit kleiner 12 Jahre ist die Differenz zwischen Einzahlung und Auszahlung komplett steuerpflichtig. Ab dem 01.01.2009 gilt die Abgeltungssteuer.";
            // Embeds \r\n line breaks, giving seven lines with one guaranteed rate each and the
            // newest first; a display that ignores CRLF would run the lines together.
            KapitalLebensVersicherung.Sicherheit = "garantiert, 0,9% ab 01.2017\r\ngarantiert, 1,25% ab 01.2015\r\ngarantiert, 1,75% ab 01.2012\r\n2,25% von 07.2007 bis 12.2011\r\n2,75% von 01.2004 bis 06.2007\r\n3,25% von 07.2000 bis 12.2003\r\n4,0% von 07.1994 bis 06.2000";
            // The same availability text is used for KapitalLebensVersicherung, RentenVersicherung
            // and BritischeLebensversicherung, each as its own literal.
            KapitalLebensVersicherung.Verfuegbarkeit = "schlecht, geringe Rückkaufswerte. Bei Beleihung Zinsen und Kosten für Policendarlehen.";
            KapitalLebensVersicherung.Vorteile = "Geringes Risiko; für Sparanteil des Beitrags Mindestverzinsung von 0,9% ab 2017 garantiert auf Sparanteil; Hinterbliebenen-Absicherung integriert; Teil der Ablaufleistung garantiert.";
            KapitalLebensVersicherung.Nachteile = "Vorzeitige Kündigung bringt erhebliche Einbußen (Rückkaufswert).";

            RentenVersicherung = new Produktdetails();
            RentenVersicherung.Name = "Rentenversicherung";
            RentenVersicherung.Geschaetzte_Rendite = "0 - 3,0%";
            RentenVersicherung.Laufzeit = "beliebig";
            RentenVersicherung.Kosten_auf_Einzahlung = "3,5 - 15%, je nach zusätzl. Versicherungsschutz";
            // The 18% share for a 65-year-old is copied prose inside the text, not a value
            // computed anywhere in this class.
            RentenVersicherung.Steuerpflichtiger_Anteil = "Kapitalabfindung wird versteuert wie Kapital-LV. Laufende Renten werden mit dem Ertragsanteil versteuert. Dieser beträgt z .B. für einen 65-jährigen Rentenempfänger nur 18% der bezogenen Rente.";
            // Identical to KapitalLebensVersicherung.Sicherheit, including the CRLF separators;
            // the two literals are independent, so an update to the rate table has to touch both.
            RentenVersicherung.Sicherheit = "garantiert, 0,9% ab 01.2017\r\ngarantiert, 1,25% ab 01.2015\r\ngarantiert, 1,75% ab 01.2012\r\n2,25% von 07.2007 bis 12.2011\r\n2,75% von 01.2004 bis 06.2007\r\n3,25% von 07.2000 bis 12.2003\r\n4,0% von 07.1994 bis 06.2000";
            RentenVersicherung.Verfuegbarkeit = "schlecht, geringe Rückkaufswerte. Bei Beleihung Zinsen und Kosten für Policendarlehen.";
            RentenVersicherung.Vorteile = "Geringes Risiko; (bei Rentenzahlung wird Ertragsanteil altersabhängig besteuert); für Sparanteil des Beitrags Mindestverzinsung von 0,9% ab 2017 garantiert; Teil der Rente garantiert.";
            RentenVersicherung.Nachteile = "Vorzeitige Kündigung bringt erhebliche Einbußen (Rückkaufswert).";

            BritischeLebensversicherung = new Produktdetails();
            BritischeLebensversicherung.Name = "Britische Lebensversicherung";
            BritischeLebensversicherung.Geschaetzte_Rendite = "0 - 4,5%";
            BritischeLebensversicherung.Laufzeit = "ab 12 Jahre";
            BritischeLebensversicherung.Kosten_auf_Einzahlung = "3,5 - 15% je nach Versicherungsschutz";
            // Refers the reader to the LV and RV entries instead of repeating their tax rules, so
            // its meaning depends on the KapitalLebensVersicherung and RentenVersicherung texts
            // above.
            BritischeLebensversicherung.Steuerpflichtiger_Anteil = "Für britische LV-/RV- Versicherungen, die in Deutschland angeboten werden, gilt deutsches Vertrags- / Versicherungs- und Steuerrecht (siehe LV und RV).";
            BritischeLebensversicherung.Sicherheit = "gut, da Beitrags- oder Höchststandgarantie vereinbart werden kann. Jährlich deklarierter Wertzuwachs bei With-Profit-Policen gilt nach Zuteilung als garantiert.";
            BritischeLebensversicherung.Verfuegbarkeit = "schlecht, geringe Rückkaufswerte. Bei Beleihung Zinsen und Kosten für Policendarlehen.";
            BritischeLebensversicherung.Vorteile = "Gute Chancen auf Wertzuwachs, da überwiegend langfristig in Aktien investiert wird. Ausgleich kurzfristiger Marktschwankungen zugunsten konstanter Langzeitperformance durch Smoothing-Verfahren.";
            BritischeLebensversicherung.Nachteile = "Vorzeitige Kündigung bringt erhebliche Einbußen (Rückkaufswert), da ein erheblicher Teil des Gesamtertrags auf den Schlussgewinn entfällt.";

            FondsgebundeneLebensversicherung = new Produktdetails();
            FondsgebundeneLebensversicherung.Name = "Fondsgebundene Lebensversicherung";
            FondsgebundeneLebensversicherung.Geschaetzte_Rendite = "0 - 8%";
            FondsgebundeneLebensversicherung.Laufzeit = "ab 12 Jahre";
            FondsgebundeneLebensversicherung.Kosten_auf_Einzahlung = "3,5 - 20% je nach Versicherungsschutz";
            // Repeats the minimum-term and minimum-age conditions of KapitalLebensVersicherung in
            // shorter wording and adds a sentence on lifelong pensions.
            FondsgebundeneLebensversicherung.Steuerpflichtiger_Anteil = "Mindestlaufzeit 12 Jahre und Mindestablaufalter 60 (ab 2012 Alter 62), dann Steuer nach HEV. Bei Ablauf vor Alter 60 (bzw. 62 ab 2012) oder einer Laufzeit kleiner 12 Jahre ist die Differenz zwischen Einzahlung und Auszahlung komplett steuerpflichtig. Ab dem 01.01.2009 gilt die AgSt. Lebenslange Renten werden mit dem Ertragsanteil versteuert.";
            FondsgebundeneLebensversicherung.Sicherheit = "gut, da Beitrags- oder Höchststandgarantie vereinbart werden kann. Zusätzliche Sicherheit durch Streuung auf versch. Fonds in einer Police.";
            FondsgebundeneLebensversicherung.Verfuegbarkeit = "Fondsguthaben kann meist zins- u. kostenfrei verfügt werden.";
            FondsgebundeneLebensversicherung.Vorteile = "Bei Ablauf Wahl zwischen Bargeld, Wertpapieren oder Rente. Steuerfreie Teilentnahmen möglich. Während der Laufzeit ist kostenfreie Umschichtung in andere Aktien- oder Rentenfonds möglich. Kombination verschiedener Fonds in einer Police möglich. Günstige Durchschnittskurse bei Sparplänen (Cost-Averaging-Effekt).";
            FondsgebundeneLebensversicherung.Nachteile = "Vorzeitige Kündigung bringt erhebliche Einbußen (Rückkaufswert).";

            Immobilienfonds = new Produktdetails();
            Immobilienfonds.Name = "Immobilienfonds";
            Immobilienfonds.Geschaetzte_Rendite = "0 - 5,0%";
            Immobilienfonds.Laufzeit = "beliebig";
            Immobilienfonds.Kosten_auf_Einzahlung = "5 - 5,5%";
            Immobilienfonds.Steuerpflichtiger_Anteil = "Kapitalerträge (ohne HEV) i.S. § 20 EStG (erweitert), inländische Mieterträge, sonstige Erträge, 25% Abgeltungssteuer (zzgl. Soli ggf. KiSt)";
            Immobilienfonds.Sicherheit = "gut";
            Immobilienfonds.Verfuegbarkeit = "gut, relativ kontinuierliche Erträge.";
            // Immobilienfonds, Rentenfonds and Aktienfonds open their advantages with the same
            // sentence; the Aktienfonds text appends two more.
            Immobilienfonds.Vorteile = "Flexible Laufzeit; Veränderung der Sparrate möglich; Sonderzahlungen und Entnahmen möglich.";
            Immobilienfonds.Nachteile = "Erträge sind bei Überschreitung des Sparer-Pauschbetrag steuerpflichtig.";

            Rentenfonds = new Produktdetails();
            Rentenfonds.Name = "Rentenfonds";
            Rentenfonds.Geschaetzte_Rendite = "0 - 3,0%";
            Rentenfonds.Laufzeit = "beliebig";
            Rentenfonds.Kosten_auf_Einzahlung = "2,5 - 5%";
            Rentenfonds.Steuerpflichtiger_Anteil = "Zinserträge u. Kursgewinne sind bei Erwerb nach dem 31.12.2008 voll steuerpflichtig, 25% Abgeltungssteuer (zzgl. Soli ggf. KiSt)";
            Rentenfonds.Sicherheit = "gut, jedoch Kursrisiko in Phasen steigender Zinsen.";
            Rentenfonds.Verfuegbarkeit = "gut, relativ kontinuierliche Erträge.";
            Rentenfonds.Vorteile = "Flexible Laufzeit; Veränderung der Sparrate möglich; Sonderzahlungen und Entnahmen möglich.";
            // The double space after Zinserträge is part of the literal and reaches the output
            // unchanged.
            Rentenfonds.Nachteile = "Zinserträge sind  bei Überschreitung des Sparer-Pauschbetrag steuerpflichtig. Kursrisiko in Phasen steigender Zinsen.";

            Aktienfonds = new Produktdetails();
            Aktienfonds.Name = "Aktienfonds";
            Aktienfonds.Geschaetzte_Rendite = "0 - 8%";
            Aktienfonds.Laufzeit = "beliebig";
            Aktienfonds.Kosten_auf_Einzahlung = "3 - 6,5%";
            Aktienfonds.Steuerpflichtiger_Anteil = "Zins- und Dividendenerträge sowie Veräußerungsgewinne sind bei Erwerb nach dem 31.12.2008 voll steuerpflichtig, 25% Abgeltungssteuer (zzgl. Soli ggf. KiSt)";
            Aktienfonds.Sicherheit = "gering bis mittel, Risikobegrenzung bei mittel- bis langfristiger Anlagedauer.";
            Aktienfonds.Verfuegbarkeit = "mittel- bis langfristige Anlage. Kurs- und Renditerisiko sinkt mit zunehmender Laufzeit.";
            Aktienfonds.Vorteile = "Flexible Laufzeit; Veränderung der Sparrate möglich; Sonderzahlungen und Entnahmen möglich; Anlagestrategie mit individueller Anpassung des Risikos möglich. Günstige Durchschnittskurse bei Sparplänen (Cost-Averaging-Effekt).";
            Aktienfonds.Nachteile = "Entwicklung an den Börsen nicht vorhersehbar; Dividenden und Zinserträge sind bei Überschreitung des Sparer-Pauschbetrages steuerpflichtig.";

            // The property is Private_Equity while its field is _privateEquity; for the other
            // entries, field and property names match apart from the leading underscore and case.
            Private_Equity = new Produktdetails();
            Private_Equity.Name = "Private Equity";
            Private_Equity.Geschaetzte_Rendite = "0 - 15%";
            Private_Equity.Laufzeit = "ab 10 Jahre";
            Private_Equity.Kosten_auf_Einzahlung = "5 - 15%";
            Private_Equity.Steuerpflichtiger_Anteil = "Bei GmbH 50% der Verlust- / Gewinnzuweisung (Halbeinkünfteverfahren n. § 15 EstG.) Bei KG kein steuerlicher Verlustausgleich, laufende Einkünfte nach § 20 EstG steuerpflichtig (Einkünfte aus Gewerbebetrieb).";
            // This security text cites a study as its source instead of giving a plain rating word
            // as most other entries do.
            Private_Equity.Sicherheit = "Dachfondsinvestitionen lt. Studie von Dr. T. Weidig und P.-Y. Mathonet, sehr gut.";
            Private_Equity.Verfuegbarkeit = "schlecht, mittel- bis langfristige Anlage. Anlagehorizont mindestens 10 Jahre.";
            Private_Equity.Vorteile = "Über das Dachfondskonzept Zugang für Privatanleger in Anlageklasse mit überdurchschnittlicher Renditeerwartung. Hohe Sicherheit bei Dachfonds. Steuerfreie Entnahmemöglichkeit.";
            Private_Equity.Nachteile = "Intransparente Anlageklasse. Vorzeitige Kündigung bringt erhebliche Einbußen.";

            // Set last, after all ten entries; its as-of wording covers every figure above, so
            // editing an entry's figures leaves this note out of step unless it is edited too.
            Hinweis = "Alle Angaben erfolgen trotz größter Sorgfalt ohne Gewähr. Stand Dezember 2022";
        }

        /// <summary>
        /// Each of the eleven properties below is a plain get/set over its field with no null check
        /// and no copy: a caller receives the same Produktdetails object this instance holds and
        /// can change its fields in place.
        /// </summary>
        public Produktdetails Banksparplan
        {
            get
            {
                return _banksparplan;
            }
            set
            {
                _banksparplan = value;
            }
        }

        public Produktdetails Geldmarktfonds
        {
            get
            {
                return _geldmarktfonds;
            }
            set
            {
                _geldmarktfonds = value;
            }
        }

        public Produktdetails KapitalLebensVersicherung
        {
            get
            {
                return _kapitalLebensVersicherung;
            }
            set
            {
                _kapitalLebensVersicherung = value;
            }
        }

        public Produktdetails RentenVersicherung
        {
            get
            {
                return _rentenVersicherung;
            }
            set
            {
                _rentenVersicherung = value;
            }
        }

        public Produktdetails BritischeLebensversicherung
        {
            get
            {
                return _britischeLebensversicherung;
            }
            set
            {
                _britischeLebensversicherung = value;
            }
        }

        public Produktdetails FondsgebundeneLebensversicherung
        {
            get
            {
                return _fondsgebundeneLebensversicherung;
            }
            set
            {
                _fondsgebundeneLebensversicherung = value;
            }
        }

        public Produktdetails Immobilienfonds
        {
            get
            {
                return _immobilienfonds;
            }
            set
            {
                _immobilienfonds = value;
            }
        }

        public Produktdetails Rentenfonds
        {
            get
            {
                return _rentenfonds;
            }
            set
            {
                _rentenfonds = value;
            }
        }

        public Produktdetails Aktienfonds
        {
            get
            {
                return _aktienfonds;
            }
            set
            {
                _aktienfonds = value;
            }
        }

        public Produktdetails Private_Equity
        {
            get
            {
                return _privateEquity;
            }
            set
            {
                _privateEquity = value;
            }
        }

        /// <summary>
        /// Accepts null or an empty string without complaint, replacing the disclaimer set in the
        /// constructor.
        /// </summary>
        public string Hinweis
        {
            get
            {
                return _hinweis;
            }
            set
            {
                _hinweis = value;
            }
        }
    }
}
