/*
 * Builds the fixed German question texts of a requirement profile and exposes them both as nine
 * named properties and as one ordered list. The constructor is the only place that fills anything:
 * it assigns nine KombinierteTexte objects through the property setters, which store them in the
 * private fields. It then collects those same references into Texte_Liste. Only the Beruf and
 * Ansparphase cells call out to Rechengroessen and Berechnungen for figures of the current year.
 * Every other cell is a literal string, so all later reads are plain field accesses with no
 * further computation.
 */
using System;
using System.Collections.Generic;
namespace Finanzplaner.Rechner.Anforderungsprofil
{
    /// <summary>
    /// Builds the question texts of the requirement profile. Each KombinierteTexte carries a title,
    /// the question, one cell for each of six product columns (Spalte1 to Spalte6), an optional
    /// note and the answer options. The texts are fixed at construction, so the year-dependent
    /// figures reflect the day the instance was created.
    /// </summary>
    public sealed class Texte
    {
        /// <summary>
        /// Each backing field is null until the constructor runs its setter. Every constructor path
        /// assigns all nine before building the list.
        /// </summary>
        private KombinierteTexte _texteBeruf;

        private KombinierteTexte _texteAuszahlung;

        private KombinierteTexte _texteKapital;

        private KombinierteTexte _texteVerfuegbarkeit;

        private KombinierteTexte _texteHartzIV;

        private KombinierteTexte _texteAnsparphase;

        private KombinierteTexte _texteBehAuszahlung;

        private KombinierteTexte _texteHinterB;

        private KombinierteTexte _texteRenteAusland;
        /// <summary>
        /// Public field, not a property. It is filled once at the end of the constructor with the
        /// same instances as the nine properties, in question order. Replacing a property later
        /// does not update this list.
        /// </summary>
        public List<KombinierteTexte> Texte_Liste;

        /// <summary>
        /// The order of steps matters. All nine property assignments must come before Texte_Liste
        /// is built, because the list reads the properties at that moment. If the list were moved
        /// earlier, it would capture nulls. A later assignment would not repair it.
        /// </summary>
        public Texte()
        {
            // num feeds only the Beruf text. The Ansparphase text makes its own call rather than
            // reusing this value.
            double num;
            // The year comes from the local machine date, so the quoted maximum follows the clock.
            // An instance kept across New Year shows the previous year's limit until it is
            // rebuilt.
            DateTime today = DateTime.Today;
            // The second argument is passed as 0.0 here and in the Ansparphase text below, so both
            // texts show the same maximum contribution for the current year.
            num = Rechengroessen.MaximalBeitragBasisRente(today.Year, 0.0);
            // "#,##0" rounds to a whole number and inserts the group separator of the current
            // culture, because ToString is called without a culture. For example, 12345.6 becomes
            // "12,346" under en-US and "12.346" under de-DE, so the same instance renders
            // differently by thread culture. Beruf is the only object here that sets Hinweis. The
            // other eight leave it unassigned.
            Texte_Beruf = new KombinierteTexte()
            {
                Titel = "Beruflicher Status",
                Frage = "Mein beruflicher Status für diese Planung ist:",
                Spalte1 = string.Concat("Jeder Einkommensteuerpflichtige im Rahmen des Höchstbetrages bis ", num.ToString("#,##0"), " Euro. Bei GGF + Beamten sind Kürzungen möglich."),
                Spalte2 = "Arbeitnehmer/Angestellter, RV-freie/-pflichtige GGF",
                Spalte3 = "Arbeitnehmer/Angestellter, RV-freie/-pflichtige GGF",
                Spalte4 = "Alle RV-Pflichtigen und Beamte. Nicht RV-Pflichtige nur bei RV-pfl. Ehegatten mit Riestervertrag",
                Spalte5 = "Jeder",
                Spalte6 = "Jeder",
                Hinweis = "Hinweis Riester-Förderung: Rentenversicherungsfreie Personen erlangen die mittelbare Riester-Förderung über den Ehegatten, sofern der Ehegatte riesterberechtigt ist und einen eigenen Riestervertrag hat. In diesem Fall beantworten Sie diese Frage nicht.",
                Auswahl = AntwortAnforderungsprofilConvertor.EnumItemsBeruf
            };
            // The age limits and the cut-off date in these texts are literal and are not derived
            // from the year.
            Texte_Auszahlung = new KombinierteTexte()
            {
                Titel = "Auszahlungszeitpunkt",
                Frage = "Steht heute fest, dass Sie Ihr Kapital inkl. Gewinn vor dem 62. Lebensjahr (Neuabschlüsse vor dem 01.01.2012 - 60. Lebensjahr) benötigen?",
                Spalte1 = "Nein, nicht möglich",
                Spalte2 = "Nein, nicht möglich",
                Spalte3 = "Nein, nicht möglich",
                Spalte4 = "Bei Kündigung vor Alter 62 (Neuabschlüsse vor dem 01.01.2012 gilt Alter 60) sind die Förderungen zurückzuzahlen",
                Spalte5 = "Laufzeit frei wählbar",
                Spalte6 = "Laufzeit frei wählbar",
                Auswahl = AntwortAnforderungsprofilConvertor.EnumItemsAlter
            };
            // Kapital, HartzIV, Ansparphase, BehAuszahlung and HinterB all take their options from
            // the same member, EnumItemsWichtig. Changing that member changes the answers offered
            // for all five questions at once.
            Texte_Kapital = new KombinierteTexte()
            {
                Titel = "Kapital oder Rente?",
                Frage = "Üblicherweise erhalten Sie die Auszahlungen im Alter als Rente. Ist Ihnen die Auszahlung als Einmalbetrag wichtig?",
                Spalte1 = "Nein, ausschließlich als Rentenzahlung",
                Spalte2 = "DV und PK bis zu 100 %; voll zu versteuern. Ausnahme PF: nur bis 30 % mgl.",
                Spalte3 = "bis zu 100% mgl; voll zu versteuern, aber Anwendung der ermäßigten Fünftelungregelung nach § 34 Abs. 1 EStG",
                Spalte4 = "bis zu 100%, Rückzahlung der Zulagen + Steuervorteile (wenn Kapitalausz. > 30%)",
                Spalte5 = "bis zu 100% mgl., bei Mindestlz. 12 Jahre + Alter 62 (Alter 60 für Neuabschlüsse vor 01.01.2012) sind 50% der Erträge steuerfrei (Halbeinkünfteverf.); sonst Erträge voll steuerpfl.",
                Spalte6 = "bis zu 100 % oder als Auszahlplan möglich",
                Auswahl = AntwortAnforderungsprofilConvertor.EnumItemsWichtig
            };
            // The property name carries an umlaut, while its backing field spells it as "ue". Code
            // that refers to the property must use the umlaut form.
            Texte_Verfügbarkeit = new KombinierteTexte()
            {
                Titel = "Verfügbarkeit",
                Frage = "Ist Ihnen die Verfügbarkeit Ihres Kapitals in der Ansparphase wichtig (ggf. mit Verlust)?",
                Spalte1 = "Nein, nicht möglich",
                Spalte2 = "Nein, nicht möglich",
                Spalte3 = "Nein, nicht möglich",
                Spalte4 = "möglich, aber förderschädlich. Bei Kündigung sind die Förderungen zurückzuzahlen.",
                Spalte5 = "Rückkaufswert bei Kündigung und Zweitmarktverkauf",
                Spalte6 = "vorhandenes Vermögen ist i.d.R. verfügbar. Kursabhängigkeit ist zu beachten.",
                Auswahl = AntwortAnforderungsprofilConvertor.EnumItemsVerfuegbarkeit
            };
            // The property keeps the name Texte_HartzIV while its title and cells speak of
            // Bürgergeld. Consumers must address it by the property name, not by the title.
            Texte_HartzIV = new KombinierteTexte()
            {
                Titel = "Bürgergeld Schutz",
                Frage = "Ist Ihnen der Schutz Ihrer Altersvorsorge bei Arbeitslosigkeit vor der Bürgergeld-Verwertung in der Ansparphase wichtig?",
                Spalte1 = "Bürgergeld-Verwertung möglich, wenn der Bürgergeld-Antrag wg. vorhandenen Rürup-Kapitals abgelehnt wird",
                Spalte2 = "Bürgergeld-Verwertung ausgeschlossen (§ 12 Abs. 2 Satz 1 Nr. 2 SGB II)",
                Spalte3 = "Bürgergeld-Verwertung ausgeschlossen (§ 12 Abs. 2 Satz 1 Nr. 2 SGB II)",
                Spalte4 = "Bürgergeld-Verwertung ausgeschlossen, sofern Guthaben aus geförderten Beiträgen stammt",
                Spalte5 = "geringer Grundfreibetrag + Altersvorsorge-Freibetrag für nicht pfändbares AV-Vermögen durch Verwertungsausschluss möglich.",
                Spalte6 = "geringer Grundfreibetrag. Sonst i.d.R. kein gesetzlicher Schutz vorhanden",
                Auswahl = AntwortAnforderungsprofilConvertor.EnumItemsWichtig
            };
            // The year is read again here instead of reusing today. Both reads agree unless
            // construction runs across midnight on New Year's Eve.
            int jahr = DateTime.Today.Year;
            // Spalte1 is assembled from three runtime values. First, the share returned for jahr
            // is multiplied by 100 and formatted with "0", which rounds to a whole percent, so
            // 0.94 becomes "94". Second, jahr is inserted as plain digits. Third, the maximum is
            // formatted like the Beruf cell. The closing phrase about 100 % in 2025 is literal
            // text and does not change with jahr.
            Texte_Ansparphase = new KombinierteTexte()
            {
                Titel = "Subventionen in der Ansparphase",
                Frage = "Sind Ihnen Steuervorteile / Förderung Ihrer Beiträge in der Ansparphase wichtig, unter Inkaufnahme einer evtl. höheren Besteuerung im Alter?",
                Spalte1 = string.Concat(
                    "Sonderausgabenabzug der Beiträge, bis ",
                    (Berechnungen.AnteilSonderausgabenBasisversorgung(jahr) * 100).ToString("0"),
                    "% für ",
                    jahr.ToString(),
                    " von max. ",
                    Rechengroessen.MaximalBeitragBasisRente(jahr, 0.0).ToString("#,##0"),
                    " €, auf 100 % in 2025 steigend."),
                Spalte2 = "Steuerfreiheit der Beiträge gem. § 3 Nr. 63 EStG bis zu 8% der BBG. SV-Freiheit bis 4% der BBG-West.",
                Spalte3 = "Steuerfreiheit der Beiträge (kein steuerpflichtiger Arbeitslohn, da kein Zufluss), SV-Freiheit bis 4% der BBG-West.",
                Spalte4 = "Förderung in Form von Grund- und Kinderzulagen und ggf. Sonderausgabenabzug der Beiträge.",
                Spalte5 = "Kein Sonderausgabenabzug der Beiträge",
                Spalte6 = "i.d.R. keine Steuerbegünstigung in der Ansparphase",
                Auswahl = AntwortAnforderungsprofilConvertor.EnumItemsWichtig
            };
            // All six cells here are literal. The year 2058 and the statutory references are typed
            // into the strings and do not follow the clock.
            Texte_BehAuszahlung = new KombinierteTexte()
            {
                Titel = "Steuerliche Behandlung der Rente",
                Frage = "Wie wichtig ist Ihnen eine steuer- und abgabengünstige Behandlung der Rente im Alter?",
                Spalte1 = "Nachgelagerte Besteuerung (Übergangsregelung, 100 % ab 2058 (gem. Wachstumschancengesetz)), keine KVdR-Pflicht für gesetzlich pflichtversicherte Rentner.",
                Spalte2 = "volle nachgelagerte Besteuerung + KVdR-Pflicht.",
                Spalte3 = "volle nachgelagerte Besteuerung + KVdR-Pflicht, bei Kapitalauszahlung Fünftelungregelung nach § 34 Abs. 1 EStG",
                Spalte4 = "volle nachgelagerte Besteuerung, keine KVdR-Pflicht für gesetzlich versicherte Rentner.",
                Spalte5 = "Günstigere Ertragsanteilbesteuerung nach § 22 EStG, keine KVdR-Pflicht für gesetzlich pflichtversicherte Rentner.",
                Spalte6 = "25 % Abgeltungssteuer + Soli + ggf. KiSt, keine KVdR-Pflicht für gesetzlich pflichtversicherte Rentner.",
                Auswahl = AntwortAnforderungsprofilConvertor.EnumItemsWichtig
            };
            // Same Auswahl member as Kapital. Only the wording of the question and the cells
            // differs.
            Texte_HinterB = new KombinierteTexte()
            {
                Titel = "Hinterbliebenenregelung",
                Frage = "Wie wichtig ist Ihnen die Todesfallauszahlung an andere Personen als Ehegatte, Partner oder Kinder?",
                Spalte1 = "Nur Ehegatte u. KiGeld berechtigte Kinder in Form von Rente.",
                Spalte2 = "Nur Ehegatte u. Lebensgefährte u. KiGeld berechtigte Kinder.",
                Spalte3 = "Nur Ehegatte u. Lebensgefährte u. KiGeld berechtigte Kinder.",
                Spalte4 = "grundsätzlich vererbbar. Förderanteil nur an den nicht getrennt lebenden Ehepartner vererbbar, andere Erben zahlen den Förderanteil zurück.",
                Spalte5 = "freie Begünstigung",
                Spalte6 = "freie Begünstigung",
                Auswahl = AntwortAnforderungsprofilConvertor.EnumItemsWichtig
            };
            // This is the only question whose Auswahl comes from EnumItemsJaNein; the other eight
            // use the Beruf, Alter, Verfuegbarkeit or Wichtig item sets.
            Texte_RenteAusland = new KombinierteTexte()
            {
                Titel = "Rente im Ausland",
                Frage = "Möchten Sie im Alter im Ausland leben und dort die Rente empfangen?",
                Spalte1 = "keine Einschränkung, sofern die Beträge an ein Versicherungsunternehmen mit Sitz in der EU/EWR gezahlt wurden und das Unternehmen die Erlaubnis zum Geschäftsbetrieb im Inland hat. (§ 10 Abs. 2 S. 1 Nr. 2 Buchst. a EStG)",
                Spalte2 = "keine Einschränkung",
                Spalte3 = "keine Einschränkung",
                Spalte4 = "keine Einschränkung in EU-Ausland (Urteil Europäischer Gerichtshof v. 10.09.2009, Aktenzeichen: C-269/07), sonst Förderschädlich",
                Spalte5 = "keine Einschränkung",
                Spalte6 = "keine Einschränkung",
                Auswahl = AntwortAnforderungsprofilConvertor.EnumItemsJaNein
            };
            // The order of this list defines the question order for consumers that iterate it. It
            // matches the field order and the slot order in ColumnErgebnisse. Keep all three
            // aligned when a question is added or moved.
            Texte_Liste = new List<KombinierteTexte>()
            {
                Texte_Beruf,
                Texte_Auszahlung,
                Texte_Kapital,
                Texte_Verfügbarkeit,
                Texte_HartzIV,
                Texte_Ansparphase,
                Texte_BehAuszahlung,
                Texte_HinterB,
                Texte_RenteAusland
            };
        }

        /// <summary>
        /// Like the other eight properties, this is a plain field accessor with no validation. The
        /// setter stores whatever it is given, null included. The getter returns the stored
        /// reference itself. Changing a member of that object, such as Titel, is therefore also
        /// visible through Texte_Liste, since the list holds the same instance.
        /// </summary>
        public KombinierteTexte Texte_Beruf
        {
            get
            {
                return _texteBeruf;
            }

            set
            {
                _texteBeruf = value;
            }
        }

        /// <summary>
        /// Same accessor pattern as Texte_Beruf. The object returned here is the second entry of
        /// Texte_Liste until the setter replaces it.
        /// </summary>
        public KombinierteTexte Texte_Auszahlung
        {
            get
            {
                return _texteAuszahlung;
            }

            set
            {
                _texteAuszahlung = value;
            }
        }

        /// <summary>
        /// Same accessor pattern. After construction it returns the third list entry, whose Spalte
        /// texts are all literal.
        /// </summary>
        public KombinierteTexte Texte_Kapital
        {
            get
            {
                return _texteKapital;
            }

            set
            {
                _texteKapital = value;
            }
        }

        /// <summary>
        /// Same accessor pattern over _texteVerfuegbarkeit. Renaming either side must keep the
        /// getter and setter pointing at that one field.
        /// </summary>
        public KombinierteTexte Texte_Verfügbarkeit
        {
            get
            {
                return _texteVerfuegbarkeit;
            }

            set
            {
                _texteVerfuegbarkeit = value;
            }
        }

        /// <summary>
        /// Same accessor pattern. It returns the fifth list entry until the setter replaces it.
        /// </summary>
        public KombinierteTexte Texte_HartzIV
        {
            get
            {
                return _texteHartzIV;
            }

            set
            {
                _texteHartzIV = value;
            }
        }

        /// <summary>
        /// Same accessor pattern. This getter does not recompute the year figures. Its Spalte1
        /// keeps the values formatted when the constructor ran, even if the date or culture has
        /// changed since.
        /// </summary>
        public KombinierteTexte Texte_Ansparphase
        {
            get
            {
                return _texteAnsparphase;
            }

            set
            {
                _texteAnsparphase = value;
            }
        }

        /// <summary>
        /// Same accessor pattern. It returns the seventh list entry until the setter replaces it.
        /// </summary>
        public KombinierteTexte Texte_BehAuszahlung
        {
            get
            {
                return _texteBehAuszahlung;
            }

            set
            {
                _texteBehAuszahlung = value;
            }
        }

        /// <summary>
        /// Same accessor pattern. It returns the eighth list entry until the setter replaces it.
        /// </summary>
        public KombinierteTexte Texte_HinterB
        {
            get
            {
                return _texteHinterB;
            }

            set
            {
                _texteHinterB = value;
            }
        }

        /// <summary>
        /// Same accessor pattern. After construction it returns the ninth and last entry of
        /// Texte_Liste.
        /// </summary>
        public KombinierteTexte Texte_RenteAusland
        {
            get
            {
                return _texteRenteAusland;
            }

            set
            {
                _texteRenteAusland = value;
            }
        }
    }
}
