using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Import of the customer master data file (Stammdaten, CSV) of the meinoffice broker software:
    /// one case file per customer in the standard folder. A customer whose case file already
    /// exists there (found by the customer number kept in Fall.CSVID) gets that file updated, any
    /// other customer a new file. Order of use: filename, parse_personen, import_dir,
    /// erstelle_datei_id_liste, update_or_create_files.
    /// </summary>
    public sealed class FinancePlanPlusImport
    {
        /// <summary>
        /// Marks the customer numbers of this import in Fall.CSVID, so they never meet the IDs of
        /// the general CSV import.
        /// </summary>
        private const string IdPraefix = "meinoffice-";

        private readonly XmlData _xmldata;
        private readonly List<Fall> _faelle = new List<Fall>();
        private readonly HashSet<string> _mitGeburtsdatum = new HashSet<string>();
        private List<import_helper_class> _id_liste = new List<import_helper_class>();
        private string _log = string.Empty;

        public int _dateien_erstellt;
        public int _dateien_aktualisiert;
        public string _complete_log = string.Empty;

        /// <summary>
        /// Progress of the running step (percent and text).
        /// </summary>
        public Del handler;

        /// <summary>
        /// Asked before an existing case file is overwritten; false skips that file.
        /// </summary>
        public BoolDel handlerAksOverride;

        /// <summary>
        /// The master data file (CSV, separator ";", header row, code page 1252).
        /// </summary>
        public string filename;

        /// <summary>
        /// The folder whose case files (*.fppx, subfolders included) are matched and where new ones
        /// are written.
        /// </summary>
        public string import_dir;

        public FinancePlanPlusImport(XmlData xmldata)
        {
            this._xmldata = xmldata;
        }

        /// <summary>
        /// True once a master data file that exists is chosen.
        /// </summary>
        public bool files_valid
        {
            get { return !string.IsNullOrEmpty(filename) && File.Exists(filename); }
        }

        /// <summary>
        /// The cases read by parse_personen, one a customer.
        /// </summary>
        public List<Fall> Faelle
        {
            get { return _faelle; }
        }

        /// <summary>
        /// Reads the master data file into one case a customer. The header row names the columns
        /// (Kundennummer, Anrede, Titel, Name or Nachname, Vorname, Geburtsdatum, Straße,
        /// Hausnummer, PLZ, Ort, Telefon, E-Mail, Familienstand, Beruf; any order, case and
        /// surrounding blanks ignored). A file without the columns Kundennummer and Name throws;
        /// a row without customer number is skipped, a value that cannot be read is logged and
        /// left out.
        /// </summary>
        public void parse_personen()
        {
            _faelle.Clear();
            _mitGeburtsdatum.Clear();
            _complete_log = string.Empty;
            string[] zeilen = File.ReadAllLines(filename, Encoding.GetEncoding(1252));
            if (zeilen.Length == 0)
            {
                throw new InvalidDataException("Die Stammdaten-Datei ist leer.");
            }
            Dictionary<string, int> spalten = new Dictionary<string, int>();
            string[] kopf = zeilen[0].Split(';');
            for (int i = 0; i < kopf.Length; i++)
            {
                string name = kopf[i].Trim().Trim('"').ToLowerInvariant();
                if (!spalten.ContainsKey(name))
                {
                    spalten.Add(name, i);
                }
            }
            int iKundennummer = Spalte(spalten, "kundennummer", "kunden-nr.", "kundennr");
            int iName = Spalte(spalten, "name", "nachname");
            if (iKundennummer < 0 || iName < 0)
            {
                throw new InvalidDataException("Die Stammdaten-Datei hat keine Spalten \"Kundennummer\" und \"Name\".");
            }
            int iAnrede = Spalte(spalten, "anrede");
            int iTitel = Spalte(spalten, "titel");
            int iVorname = Spalte(spalten, "vorname");
            int iGeburtsdatum = Spalte(spalten, "geburtsdatum");
            int iStrasse = Spalte(spalten, "straße", "strasse");
            int iHausnummer = Spalte(spalten, "hausnummer", "hausnr.");
            int iPLZ = Spalte(spalten, "plz");
            int iOrt = Spalte(spalten, "ort");
            int iTelefon = Spalte(spalten, "telefon");
            int iEMail = Spalte(spalten, "e-mail", "email");
            int iFamilienstand = Spalte(spalten, "familienstand");
            int iBeruf = Spalte(spalten, "beruf");

            CultureInfo de = new CultureInfo("de-DE");
            for (int z = 1; z < zeilen.Length; z++)
            {
                if (zeilen[z].Trim().Length == 0)
                {
                    continue;
                }
                string[] werte = zeilen[z].Split(';');
                string kundennummer = Wert(werte, iKundennummer);
                if (kundennummer.Length == 0)
                {
                    _complete_log += "Zeile " + (z + 1).ToString() + " ohne Kundennummer übersprungen.\r\n";
                    continue;
                }
                Fall f = new Fall(true);
                f.CSVID = IdPraefix + kundennummer;
                f.Kunde.Nachname = Wert(werte, iName);
                f.Kunde.Vorname = Wert(werte, iVorname);
                f.Kunde.Titel = Wert(werte, iTitel);
                if (iAnrede >= 0)
                {
                    try
                    {
                        f.Kunde.Anrede = AnredeConverter.ConvertFromFenmeliaCSV(Wert(werte, iAnrede));
                    }
                    catch (Exception)
                    {
                        _complete_log += kundennummer + ": Anrede \"" + Wert(werte, iAnrede) + "\" nicht verwertbar.\r\n";
                    }
                }
                DateTime geburtsdatum;
                if (iGeburtsdatum >= 0 && DateTime.TryParse(Wert(werte, iGeburtsdatum), de, DateTimeStyles.None, out geburtsdatum))
                {
                    f.Kunde.Geburtsdatum = geburtsdatum;
                    _mitGeburtsdatum.Add(f.CSVID);
                }
                else if (iGeburtsdatum >= 0 && Wert(werte, iGeburtsdatum).Length > 0)
                {
                    _complete_log += kundennummer + ": Geburtsdatum \"" + Wert(werte, iGeburtsdatum) + "\" nicht verwertbar.\r\n";
                }
                f.Kunde.Kontaktdaten.Anschrift.Strasse = Wert(werte, iStrasse);
                f.Kunde.Kontaktdaten.Anschrift.Hausnummer = Wert(werte, iHausnummer);
                f.Kunde.Kontaktdaten.Anschrift.PLZ = Wert(werte, iPLZ);
                f.Kunde.Kontaktdaten.Anschrift.Ort = Wert(werte, iOrt);
                f.Kunde.Kontaktdaten.TelefonPrivat = Wert(werte, iTelefon);
                f.Kunde.Kontaktdaten.EMail = Wert(werte, iEMail);
                f.Kunde.Zusatzangaben.Berufsangaben.AusgeuebterBeruf = Wert(werte, iBeruf);
                if (iFamilienstand >= 0 && Wert(werte, iFamilienstand).Length > 0)
                {
                    try
                    {
                        f.Familienstand = FamilienstandConverter.ConvertFromFenmeliaCSV(Wert(werte, iFamilienstand));
                    }
                    catch (Exception)
                    {
                        _complete_log += kundennummer + ": Familienstand \"" + Wert(werte, iFamilienstand) + "\" nicht verwertbar.\r\n";
                    }
                }
                _faelle.Add(f);
            }
        }

        /// <summary>
        /// Finds the case files in import_dir and its subfolders and groups them by Fall.CSVID, so
        /// that every file of a customer is updated. Each file is loaded into a separate XmlData;
        /// the open case stays as it is.
        /// </summary>
        public void erstelle_datei_id_liste()
        {
            _id_liste = new List<import_helper_class>();
            Melde(0, "Schritt 1/2: Durchsuche das Standardverzeichnis nach Kundendateien.");
            List<string> dateien = new List<string>(Directory.GetFiles(import_dir, "*.fppx", SearchOption.AllDirectories));
            XmlData d = new XmlData();
            for (int i = 0; i < dateien.Count; i++)
            {
                Melde(i * 100.0 / dateien.Count, "Schritt 1/2: Scanne die Kundendateien (" + i.ToString() + " / " + dateien.Count.ToString() + ")");
                bool fehler = false;
                d.fall_laden(s => fehler = true, null, dateien[i]);
                if (fehler)
                {
                    continue;
                }
                string id = d.Eingaben.Fall.CSVID;
                if (string.IsNullOrEmpty(id) || !id.StartsWith(IdPraefix))
                {
                    continue;
                }
                import_helper_class eintrag = _id_liste.Find(h => h.id == id);
                if (eintrag == null)
                {
                    eintrag = new import_helper_class();
                    eintrag.id = id;
                    _id_liste.Add(eintrag);
                }
                eintrag.filenames.Add(dateien[i]);
            }
        }

        /// <summary>
        /// Updates the files of known customers (master data only; the rest of the case stays) and
        /// writes a file "Nachname_Vorname_Kundennummer.fppx" for each new one. An existing file is
        /// overwritten only when handlerAksOverride allows it (or is not set). The counters and the
        /// log tell what was done.
        /// </summary>
        public void update_or_create_files()
        {
            _dateien_erstellt = 0;
            _dateien_aktualisiert = 0;
            for (int i = 0; i < _faelle.Count; i++)
            {
                Fall neu = _faelle[i];
                Melde(i * 100.0 / _faelle.Count, "Schritt 2/2: Erstellen und aktualisieren (" + (i + 1).ToString() + " / " + _faelle.Count.ToString() + ")");
                _log = string.Empty;
                import_helper_class eintrag = _id_liste.Find(h => h.id == neu.CSVID);
                if (eintrag != null)
                {
                    foreach (string datei in eintrag.filenames)
                    {
                        if (handlerAksOverride != null && !handlerAksOverride(datei))
                        {
                            continue;
                        }
                        _log = "Aktualisierung für Kundennummer " + neu.CSVID.Substring(IdPraefix.Length) + " (" + neu.Kunde.Nachname + ", " + neu.Kunde.Vorname + ")\r\n";
                        DateiAktualisieren(neu, datei);
                        _complete_log += _log;
                        _dateien_aktualisiert++;
                    }
                    continue;
                }
                _log = "Neue Datei für Kundennummer " + neu.CSVID.Substring(IdPraefix.Length) + " (" + neu.Kunde.Nachname + ", " + neu.Kunde.Vorname + ")\r\n";
                string name = FilenameCleaner.Clean(neu.Kunde.Nachname + "_" + neu.Kunde.Vorname + "_" + neu.CSVID.Substring(IdPraefix.Length));
                string datei_neu = Path.Combine(import_dir, name + ".fppx");
                if (File.Exists(datei_neu) && handlerAksOverride != null && !handlerAksOverride(datei_neu))
                {
                    continue;
                }
                neu.Notizen = _log;
                XMlWriterReader writer = new XMlWriterReader();
                MyXmlWriter doc = new MyXmlWriter("Finanzplaner");
                writer.WriteProperties(doc, new General(), "/Finanzplaner/General");
                writer.WriteProperties(doc, neu, "/Finanzplaner/Fall");
                doc.write();
                MyXmlReader.string_to_file(writer.RemoveOldAnzahlStuff(doc.xml_string), datei_neu);
                _dateien_erstellt++;
                _complete_log += _log;
            }
            Melde(100, "Fertig");
        }

        /// <summary>
        /// Loads the case file, takes over the master data of the import and appends the log to
        /// the notes.
        /// </summary>
        private void DateiAktualisieren(Fall neu, string datei)
        {
            XmlData d = new XmlData();
            d.fall_laden(null, null, datei);
            Fall alt = d.Eingaben.Fall;
            alt.Kunde.Anrede = neu.Kunde.Anrede;
            alt.Kunde.Titel = neu.Kunde.Titel;
            alt.Kunde.Nachname = neu.Kunde.Nachname;
            alt.Kunde.Vorname = neu.Kunde.Vorname;
            if (_mitGeburtsdatum.Contains(neu.CSVID))
            {
                alt.Kunde.Geburtsdatum = neu.Kunde.Geburtsdatum;
            }
            alt.Kunde.Kontaktdaten.Anschrift.Strasse = neu.Kunde.Kontaktdaten.Anschrift.Strasse;
            alt.Kunde.Kontaktdaten.Anschrift.Hausnummer = neu.Kunde.Kontaktdaten.Anschrift.Hausnummer;
            alt.Kunde.Kontaktdaten.Anschrift.PLZ = neu.Kunde.Kontaktdaten.Anschrift.PLZ;
            alt.Kunde.Kontaktdaten.Anschrift.Ort = neu.Kunde.Kontaktdaten.Anschrift.Ort;
            alt.Kunde.Kontaktdaten.TelefonPrivat = neu.Kunde.Kontaktdaten.TelefonPrivat;
            alt.Kunde.Kontaktdaten.EMail = neu.Kunde.Kontaktdaten.EMail;
            alt.Kunde.Zusatzangaben.Berufsangaben.AusgeuebterBeruf = neu.Kunde.Zusatzangaben.Berufsangaben.AusgeuebterBeruf;
            alt.Familienstand = neu.Familienstand;
            alt.Notizen += "--------------------------------------------\r\n Log Aktualisierung vom " + DateTime.Now.ToShortDateString() + "\r\n--------------------------------------------\r\n" + _log;
            d.WriteFpkxFile(datei);
        }

        private void Melde(double prozent, string text)
        {
            if (handler != null)
            {
                handler(prozent, text);
            }
        }

        /// <summary>
        /// Index of the first of the column names that the header holds, or -1.
        /// </summary>
        private static int Spalte(Dictionary<string, int> spalten, params string[] namen)
        {
            foreach (string name in namen)
            {
                int index;
                if (spalten.TryGetValue(name, out index))
                {
                    return index;
                }
            }
            return -1;
        }

        private static string Wert(string[] werte, int index)
        {
            if (index < 0 || index >= werte.Length)
            {
                return string.Empty;
            }
            return werte[index].Trim().Trim('"').Trim();
        }
    }
}
