/*
 * Supplies the fixed text of a German data-protection measures document as nine chapters plus an
 * HTML title. Each chapter property on TOMErgebnisse builds a fresh TOMKapitel in its getter and
 * fills the chapter's Massnahmen list with TOMMassnahmen entries, each pairing a measure name with
 * a description. The classes keep no shared state, so results never depend on call order or on
 * earlier reads. Many descriptions and the title contain HTML markup, so whatever displays them
 * must emit them as HTML rather than encode them.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Exposes the chapters as nine separate read-only properties rather than a collection. A
    /// consumer that wants all of them must read each property in turn, and the chapter numbers
    /// exist only inside the heading text, not in any ordering the class enforces.
    /// </summary>
    public class TOMErgebnisse
    {

        /// <summary>
        /// Has nothing to initialise, because every value is produced on demand by the getters.
        /// </summary>
        public TOMErgebnisse()
        {
        }


        /// <summary>
        /// Chapter 1 with five entries. A new TOMKapitel is built on every read, so a caller that
        /// edits the returned list or strings changes only its own instance, and the next read
        /// yields the original text again.
        /// </summary>
        public TOMKapitel P01_Pseudonymisierung
        {
            get
            {
                // The Massnahmen = { ... } form is a collection initializer: it does not assign a
                // new list but calls Add on the list the TOMKapitel constructor already created,
                // so it relies on that constructor leaving Massnahmen non-null. The trailing comma
                // after the last entry is legal C# and adds nothing.
                TOMKapitel kapitel = new TOMKapitel() { Ueberschrift = "1. Pseudonymisierung", Massnahmen =  {
                    new TOMMassnahmen(){Massnahme="Rechnungen", Beschreibung="IBAN 14 Stellen in der Mitte werden mit XXX anonymisiert"},
                    new TOMMassnahmen(){Massnahme="Passwortübertragung", Beschreibung="SSL-Verschlüsselt mit TLS 1.2 als Minimalvoraussetzung"},
                    new TOMMassnahmen(){Massnahme="Passwortfelder", Beschreibung="Keine Anzeige im Klartext"},
                    new TOMMassnahmen(){Massnahme="Beratungssoftware", Beschreibung="Personenbezogene Daten können pseudonymisiert werden"},
                    new TOMMassnahmen(){Massnahme="Website", Beschreibung="Websites und Dienste sind nur über https erreichbar"},
                    }
                };

                return kapitel;
            }
        }

        /// <summary>
        /// Chapter 2 with three plain-text entries. Bemerkung keeps its empty-string default, as in
        /// chapters 1 through 6.
        /// </summary>
        public TOMKapitel P02_Verschluesselung
        {
            get
            {
                // Entries appear in the order they are written here, because List keeps insertion
                // order and nothing sorts them later.
                TOMKapitel kapitel = new TOMKapitel() { Ueberschrift = "2. Verschlüsselung", Massnahmen =  {
                    new TOMMassnahmen(){Massnahme="Website", Beschreibung="https-Zertifikat installiert"},
                    new TOMMassnahmen(){Massnahme="Notebooks", Beschreibung="BIOS-Passwort gesetzt Festplatten verschlüsselt (BitLocker)"},
                    new TOMMassnahmen(){Massnahme="Kundendaten", Beschreibung="werden bis auf wenige Stammdaten verschlüsselt in der Datenbank abgelegt"}
                    }
                };

                return kapitel;
            }
        }

        /// <summary>
        /// Chapter 3 is the largest, with thirteen entries.
        /// </summary>
        public TOMKapitel P03_GewaehrleistungDerVertraulichkeit
        {
            get
            {
                // Several descriptions here are HTML unordered lists built with ul and li tags. If
                // a consumer HTML-encodes them, the tags show up as literal text instead of bullet
                // points.
                TOMKapitel kapitel = new TOMKapitel() { Ueberschrift = "3. Gewährleistung der Vertraulichkeit", Massnahmen =  {
                    new TOMMassnahmen(){Massnahme="Bürozutritt", Beschreibung="<ul><li>Sicherheitsschloss Hauseingänge und Eingangstüren</li><li>IT/Empfang besetzt zu Bürozeiten</li><li>Richtlinien und Datenschutzverpflichtung für externe Dienstleister</li><li>Getrennter Besucherbereich Richtlinie für Besucherempfang</li></ul>"},
                    new TOMMassnahmen(){Massnahme="Gäste-WLAN", Beschreibung="Vom internen Netz getrenntes WLAN für Besucher, Gäste und Mitarbeiter"},
                    new TOMMassnahmen(){Massnahme="Alarmanlage", Beschreibung="Bewegungsmelder an allen Fenstern und Büro-Außentüren"},
                    new TOMMassnahmen(){Massnahme="Serverraum", Beschreibung="<ul><li>Getrennter Serverraum</li><li>verschließbar</li><li>Schlüsselausgabe an Berechtigte</li></ul>"},
                    new TOMMassnahmen(){Massnahme="Externe Backup-Platten", Beschreibung="<ul><li>Vor Inbetriebnahme formatiert</li><li>Lagerung in Save und Bank-Schließfach.</li></ul>"},
                    new TOMMassnahmen(){Massnahme="Passwörter", Beschreibung="Passwort-Richtlinie für alle Mitarbeiter."},
                    new TOMMassnahmen(){Massnahme="Datenzugriffe", Beschreibung="Es liegt ein Berechtigungskonzept mit Einzel- und Gruppenberechtigungen vor"},
                    new TOMMassnahmen(){Massnahme="Personalakten", Beschreibung="Verschließbar, Schlüsselausgabe an Berechtigte"},
                    new TOMMassnahmen(){Massnahme="Aktenvernichtung", Beschreibung="<ul><li>Aktenvernichter im Büro</li><li>Ordner und Datenträger an Spezialdienst</li></ul>"},
                    new TOMMassnahmen(){Massnahme="Bildschirmsperrung", Beschreibung="Nach Verlassen des Arbeitsplatzes Bildschirm und Tastatur/Maus gesperrt"},
                    new TOMMassnahmen(){Massnahme="Clean-Desk-Policy", Beschreibung="<ul><li>Keine überflüssigen Akten auf Schreibtischen</li><li>Nach Verlassen des Arbeitsplatzes keine Akten / Daten am Schreibtisch</li></ul>"},
                    new TOMMassnahmen(){Massnahme="Entwicklungsumgebung", Beschreibung="Es gibt die Trennung von Entwicklungs-, Test- und Produktionssystemen"},
                    new TOMMassnahmen(){Massnahme="Supportanfragen", Beschreibung="Endkundendaten werden ausschließlich anonymisiert übermittelt"}
                    }
                };

                return kapitel;
            }
        }

        /// <summary>
        /// Chapter 4 with seven entries, all plain text without markup.
        /// </summary>
        public TOMKapitel P04_GewaehrleistungDerIntegritaet
        {
            get
            {
                TOMKapitel kapitel = new TOMKapitel() { Ueberschrift = "4. Gewährleistung der Integrität", Massnahmen =  {
                    new TOMMassnahmen(){Massnahme="Datenträgerentsorgung", Beschreibung="Entsorgung erfolgt durch externen zertifizierten Dienstleister (5220.22-M Standard)"},
                    new TOMMassnahmen(){Massnahme="WLAN", Beschreibung="Verschlüsselung mit WPA2"},
                    new TOMMassnahmen(){Massnahme="Netzwerkverkehr", Beschreibung="Überwachung über Firewall"},
                    new TOMMassnahmen(){Massnahme="Protokollierung", Beschreibung="Es werden ausführliche Protokolle über sicherheitsrelevante Ereignisse erstellt"},
                    new TOMMassnahmen(){Massnahme="Injection / XSS", Beschreibung="Es wurde sichergestellt, dass kein ausführbarer Code in die Systeme eingeschleust werden kann"},
                    new TOMMassnahmen(){Massnahme="Software-Tests", Beschreibung="Durch geregelte Test- und Freigabeprozesse wird die Qualität der Software und der verarbeiteten Informationen sichergestellt"},
                    new TOMMassnahmen(){Massnahme="Dokumentenmanagementsystem", Beschreibung="ELO"}
                    }
                };

                return kapitel;
            }
        }

        /// <summary>
        /// Chapter 5 with seven entries.
        /// </summary>
        public TOMKapitel P05_GewaehrleistungDerVerfuegbarkeit
        {
            get
            {
                // The Backup description here is a separate literal that matches the Backup entry
                // of chapter 7 character for character. Editing one does not update the other, so
                // both must be changed together if they are to stay identical.
                TOMKapitel kapitel = new TOMKapitel() { Ueberschrift = "5. Gewährleistung der Verfügbarkeit", Massnahmen =  {
                    new TOMMassnahmen(){Massnahme="Backup", Beschreibung="<ul><li>tägliches inkrementelles Backup und regelmäßiges Vollbackup</li><li>regelmäßige Auslagerung von verschlüsselten Backups im Tresor</li><li>verschlüsseltes Cloud - Backup</li></ul>"},
                    new TOMMassnahmen(){Massnahme="Server-Festplatten", Beschreibung="RAID 01 und Raid5, Standby-Festplatten, 7/24-Festplatten für Serverbetrieb, SMART-Monitoring"},
                    new TOMMassnahmen(){Massnahme="Server-Raum", Beschreibung="klimatisiert, Rauchmelder"},
                    new TOMMassnahmen(){Massnahme="Wartungsvertrag DMS", Beschreibung="Support für Ausfälle"},
                    new TOMMassnahmen(){Massnahme="Virenscanner", Beschreibung="Sophos Endpointprotection auf allen Rechnern. Sophos Endpoint Protection Server. Mailscan via Office 365, Überwachung Internet via Sophos XG 210 Firewall"},
                    new TOMMassnahmen(){Massnahme="Redundante Internetanbindung", Beschreibung="Zugang via Kabelnetz (Unity Media) und DSL (Deutsche Telekom), Fallback-Lösung bei Ausfall"},
                    new TOMMassnahmen(){Massnahme="USV", Beschreibung="Unabhängige Stromversorgung für alle notwendigen Server- und Netzwerkkomponenten"}
                    }
                };

                return kapitel;
            }
        }

        /// <summary>
        /// Chapter 6 with five entries.
        /// </summary>
        public TOMKapitel P06_GewaehrleistungDerBelastbarkeit
        {
            get
            {
                // Unlike the ul/li lists elsewhere, these descriptions separate lines with br
                // tags, and the Updates entry forms a list by starting each line after a break
                // with a hyphen.
                TOMKapitel kapitel = new TOMKapitel() { Ueberschrift = "6. Gewährleistung der Belastbarkeit der Systeme und Dienste", Massnahmen =  {
                    new TOMMassnahmen(){Massnahme="Virenscanner", Beschreibung="Tägliche Aktualisierungen der Signaturen<br />Monitoring & Reporting<br />Warnmeldungen bei Erkennung"},
                    new TOMMassnahmen(){Massnahme="Firewall", Beschreibung="Erkennung, Reporting & Monitoring von Angriffen (Intrusion-Detection) <br />Abschaltung bei Überlastung(DDoS)<br />Load - Balancing"},
                    new TOMMassnahmen(){Massnahme="Updates", Beschreibung="Regelmäßige Prüfung und Installation von<br />- Firewall - Soft -/ Firmware - Updates<br />- Server Betriebssystem - Updates<br />- Anwendersoftware<br />- Client - Updates"},
                    new TOMMassnahmen(){Massnahme="Backup", Beschreibung="Läuft außerhalb der Geschäftszeiten"},
                    new TOMMassnahmen(){Massnahme="FinanzPlaner Online", Beschreibung="lastabhängiges Skalieren der Web-Applikation"}
                    }
                };

                return kapitel;
            }
        }

        /// <summary>
        /// Chapter 7 with two entries. It is the first chapter to set Bemerkung, an introductory
        /// sentence that a renderer can show before the entries.
        /// </summary>
        public TOMKapitel P07_Wiederherstellung
        {
            get
            {
                TOMKapitel kapitel = new TOMKapitel() { Ueberschrift = "7. Wiederherstellung", Bemerkung = "Die Verfügbarkeit der personenbezogenen Daten und der Zugang hierzu bei einem physischen oder technischen Zwischenfall kann durch folgende Maßnahmen rasch wiederhergestellt werden", Massnahmen =  {
                    new TOMMassnahmen(){Massnahme="Backup", Beschreibung="<ul><li>tägliches inkrementelles Backup und regelmäßiges Vollbackup</li><li>regelmäßige Auslagerung von verschlüsselten Backups im Tresor</li><li>verschlüsseltes Cloud - Backup</li></ul>"},
                    new TOMMassnahmen(){Massnahme="Hardwareüberwachung", Beschreibung="Benachrichtigung bei Ausfällen"}
                    }
                };

                return kapitel;
            }
        }

        /// <summary>
        /// Chapter 8 with seven entries and an introductory Bemerkung. Unlike chapters 1 to 7, this
        /// property name has no underscore after the number, so any code that finds chapters by
        /// name pattern must accept both forms.
        /// </summary>
        public TOMKapitel P08Ueberpruefung
        {
            get
            {
                TOMKapitel kapitel = new TOMKapitel() { Ueberschrift = "8. Überprüfung / Evaluierung der Wirksamkeit", Bemerkung = "Durch folgende Maßnahmen wird eine Bewertung und Evaluierung der Wirksamkeit der o.g. Maßnahmen sichergestellt", Massnahmen =  {
                    new TOMMassnahmen(){Massnahme="Backup", Beschreibung="Statusbericht des Zustandes"},
                    new TOMMassnahmen(){Massnahme="Festplatten-Monitoring", Beschreibung="Überprüfen der Festplatten auf Defekte"},
                    new TOMMassnahmen(){Massnahme="Firewall", Beschreibung="Reporting der Angriffsversuche"},
                    new TOMMassnahmen(){Massnahme="Virenscanner", Beschreibung="Reporting"},
                    new TOMMassnahmen(){Massnahme="Internes Meldewesen", Beschreibung="Mitarbeiter sind angehalten, bei Verdachtsmomenten Ihren Vorgesetzten oder den Datenschutzbeauftragten zu informieren"},
                    new TOMMassnahmen(){Massnahme="ISB", Beschreibung="Es wurde ein Informationssicherheitsbeauftrager (ISB) ernannt"},
                    new TOMMassnahmen(){Massnahme="Review-Prozess", Beschreibung="Der ISB führt regelmäßig Sicherheits-Audits durch und stößt Verbesserungen an"},
                    }
                };

                return kapitel;
            }
        }

        /// <summary>
        /// Chapter 9 with two entries. Its Bemerkung ends in a colon, leading into the entries that
        /// follow.
        /// </summary>
        public TOMKapitel P09Zertifizierungen
        {
            get
            {
                TOMKapitel kapitel = new TOMKapitel() { Ueberschrift = "9. Zertifizierungen, Dokumentationen & Sonstiges", Bemerkung = "Es liegen folgende Dokumentationen zu sonstigen Maßnahmen vor:", Massnahmen =  {
                    new TOMMassnahmen(){Massnahme="Azure", Beschreibung="Penetrationstest"},
                    new TOMMassnahmen(){Massnahme="Softwarezertifizierung", Beschreibung="DEFINO-Softwarezertifikat zur Basisfinanzanalyse: SW77230-2019-003"}
                    }
                };

                return kapitel;
            }
        }


        /// <summary>
        /// Gives the document title as a ready-made HTML fragment: an h1 heading followed by a
        /// paragraph of italic confirmation text. It is separate from the chapter properties and
        /// belongs to no TOMKapitel.
        /// </summary>
        public string Uberschrift
        {
            get
            {
                return "<h1>Technische und organisatorische Maßnahmen</h1><p><i>Der Verantwortliche bestätigt Maßnahmen zur Einhaltung der Anforderungen an die Sicherheit der Datenverarbeitung gemäß Artikel 32 EU DSGVO ergriffen zu haben.</i></p>";
            }
        }
    }

    /// <summary>
    /// Represents one chapter: a heading, an optional remark and its list of entries. All three are
    /// public mutable fields rather than properties, so any code holding an instance can change or
    /// replace them.
    /// </summary>
    public class TOMKapitel
    {
        /// <summary>
        /// Ueberschrift and Bemerkung start as empty strings, so a chapter that never sets them
        /// yields empty text rather than null.
        /// </summary>
        public string Ueberschrift = "";
        public string Bemerkung = "";
        public System.Collections.Generic.List<TOMMassnahmen> Massnahmen;

        /// <summary>
        /// Creates the list up front, which the collection initializers in the TOMErgebnisse
        /// getters depend on; the public field can still be reassigned to null afterwards.
        /// </summary>
        public TOMKapitel()
        {
            Massnahmen = new System.Collections.Generic.List<TOMMassnahmen>();
        }
    }

    /// <summary>
    /// Represents one entry of a chapter: a short measure name and its description, which may
    /// contain HTML.
    /// </summary>
    public class TOMMassnahmen
    {
        /// <summary>
        /// Both fields default to empty strings, so an entry created without setting them has
        /// empty, non-null text.
        /// </summary>
        public string Massnahme = "";
        public string Beschreibung = "";

        /// <summary>
        /// Does nothing; the field initializers above supply the defaults, and callers set values
        /// through object initializers.
        /// </summary>
        public TOMMassnahmen()
        {

        }
    }
}
