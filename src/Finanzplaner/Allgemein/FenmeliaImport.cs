/*
 * Imports customers and their contracts from semicolon-separated CSV exports into case files with
 * the .fppx extension, either updating the case files already found for a customer number or
 * writing a new one. The file-name properties share a 13-character timestamp, so setting one can
 * fill in the others through guess_file_names. Calls must come in order: parseStammdatenPersonen
 * fills _list_personen, parse_vertraege attaches contracts to those persons,
 * erstelle_datei_fenmelia_id_liste maps customer numbers to existing files under import_dir, and
 * update_or_create_files writes the result. Loading and updating case files goes through the
 * shared _xmldata, so the case open before a run is serialized to a string first and read back at
 * the end.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;
using System.IO;
using System.Windows;
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// View model for one import run, raising change notifications through ViewModelBase so a bound
    /// view sees file names, the validity flag and the option flag change.
    /// </summary>
    public sealed class FenmeliaImport : ViewModelBase
    {
	/// <summary>
	/// Shared application data; fall_laden and WriteFpkxFile on it replace and save its Eingaben,
	/// which is why the scan and update methods back up and restore the open case.
	/// </summary>
	XmlData _xmldata;
		bool _KeineSicherheitsabfrage;
		string _fn_stammdaten_personenakte;
		string _fn_eigenvertragsdaten;
		string _fn_fremdvertragsdaten; 
                /// <summary>
                /// Root directory searched recursively for existing .fppx files and the directory
                /// where new case files are written; must point to an existing directory before the
                /// scan runs.
                /// </summary>
                string _import_dir;
		/// <summary>
		/// Persons read from the master data file, kept unique by Kundennummer, with contracts
		/// added later by parse_vertraege; created once in the constructor and never cleared here,
		/// so repeated parses add to the same list.
		/// </summary>
		List<FenmeliaImportPerson> _list_personen;
		/// <summary>
		/// Paths of every .fppx file found under import_dir; rebuilt on each scan.
		/// </summary>
		List<String> _file_list;
		/// <summary>
		/// Map from customer number to the case files holding it; null until
		/// erstelle_datei_fenmelia_id_liste has run, and is_in_list and get_from_list need it set.
		/// </summary>
		List<import_helper_class> fenmelia_helper_list;
                /// <summary>
                /// Count of new case files written in the last update_or_create_files run; reset at
                /// its start.
                /// </summary>
                public int _dateien_erstellt;
                /// <summary>
                /// Counts files, not customers: one customer with three existing case files adds
                /// three.
                /// </summary>
                public int _dateien_aktualisiert;
                /// <summary>
                /// Log for the person or file being processed; reset before each one, appended to
                /// by person_to_fall and vertrag_to_vorsorge, and finally written into the case
                /// notes.
                /// </summary>
                string _log;
                /// <summary>
                /// Collects the per-person logs across update runs; entries for new files get an
                /// extra line break.
                /// </summary>
                string _complete_log;

        public FenmeliaImport(XmlData xmldata)
        {
		this._xmldata=xmldata;
            _list_personen = new List<FenmeliaImportPerson>();
            // Set through the property rather than the field so the change notification fires.
            KeineSicherheitsabfrage = false;
        }

        public bool KeineSicherheitsabfrage
        {
            get { return _KeineSicherheitsabfrage; }
            set
            {
                _KeineSicherheitsabfrage = value;
                base.OnPropertyChanged("KeineSicherheitsabfrage");
            }
        }

        /// <summary>
        /// Path of the master data CSV with person rows. Changing it also tells the view that
        /// files_valid may have changed and tries to derive the other two paths; the value must be
        /// at least 17 characters long or the Substring in guess_file_names throws.
        /// </summary>
        public string fn_stammdaten_personenakte
        {
            get { return _fn_stammdaten_personenakte; }
            set
            {
                // The equality guard stops the setter-to-guess_file_names-to-setter recursion: a
                // sibling path set from inside guess_file_names calls back into it once, and any
                // further assignment of the same value is a no-op.
                if (_fn_stammdaten_personenakte != value)
                {
                    _fn_stammdaten_personenakte = value;
                    base.OnPropertyChanged("fn_stammdaten_personenakte");
                    base.OnPropertyChanged("files_valid");
                    guess_file_names(value);
                }
            }
        }

        /// <summary>
        /// Path of the CSV with the own-contract rows read by parse_vertraege; behaves like
        /// fn_stammdaten_personenakte, including the minimum length.
        /// </summary>
        public string fn_eigenvertragsdaten
        {
            get { return _fn_eigenvertragsdaten; }
            set
            {
                if (_fn_eigenvertragsdaten != value)
                {
                    _fn_eigenvertragsdaten = value;
                    base.OnPropertyChanged("fn_eigenvertragsdaten");
                    base.OnPropertyChanged("files_valid");
                    guess_file_names(value);
                }
            }
        }

        /// <summary>
        /// Path of the third export file; it is checked for existence by check_files and filled in
        /// the same way as the other two paths.
        /// </summary>
        public string fn_fremdvertragsdaten
        {
            get { return _fn_fremdvertragsdaten; }
            set
            {
                if (_fn_fremdvertragsdaten != value)
                {
                    _fn_fremdvertragsdaten = value;
                    base.OnPropertyChanged("fn_fremdvertragsdaten");
                    base.OnPropertyChanged("files_valid");
                    guess_file_names(value);
                }
            }
        }

        /// <summary>
        /// Only notifies; the directory is not checked until scan_existing_files uses it.
        /// </summary>
        public string import_dir
        {
            get { return _import_dir; }
            set
            {
                if (_import_dir != value)
                {
                    _import_dir = value;
                    base.OnPropertyChanged("import_dir");
                }
            }
        }

        /// <summary>
        /// Computed on every read by checking the disk: true only when all three paths point to
        /// existing files, and any exception from check_files is turned into false.
        /// </summary>
        public bool files_valid
        {
            get
            {
                try
                {
                    check_files();
                }
                catch
                {
                    return false;
                }
                return true;
            }
        }


        /// <summary>
        /// Derives the three export paths from any one of them. The timestamp is the 13 characters
        /// that end four characters before the end, which skips an extension such as ".csv": for
        /// "D:\exp\OnlineSystemDatenexport-Fremdvertragsdaten-1234567890123.csv" it yields
        /// "1234567890123", and all three paths are built in "D:\exp" with their fixed prefixes.
        /// </summary>
        private void guess_file_names(string fn)
        {
            string verzeichnis = Path.GetDirectoryName(fn);
            int l = fn.Length;
            string zeitstempel = fn.Substring(l - 17, 13);
            // The separator is a literal backslash, and the prefixes must match the export names
            // exactly, including "Eigenvertragdaten" in the second one.
            string pfadStammdaten = verzeichnis + "\\OnlineSystemDatenexport-StammdatenPersonenakte-" + zeitstempel + ".csv";
            string pfadEigenvertragsdaten = verzeichnis + "\\OnlineSystemDatenexport-Eigenvertragdaten-" + zeitstempel + ".csv";
            string pfadFremdvertragsdaten = verzeichnis + "\\OnlineSystemDatenexport-Fremdvertragsdaten-" + zeitstempel + ".csv";
            // A path is filled only while it is still null or empty and only if the derived file
            // exists, so a name the user already chose is never replaced.
            if ((_fn_stammdaten_personenakte == null) || (_fn_stammdaten_personenakte == String.Empty))
            {
                if (File.Exists(pfadStammdaten))
                {
                    // Assigning through the property re-enters guess_file_names with this path;
                    // since it has the same timestamp, the nested call derives the same paths and
                    // the change guards end it.
                    this.fn_stammdaten_personenakte = pfadStammdaten;
                }
            }
            if ((_fn_eigenvertragsdaten == null) || (_fn_eigenvertragsdaten == String.Empty))
            {
                if (File.Exists(pfadEigenvertragsdaten))
                {
                    this.fn_eigenvertragsdaten = pfadEigenvertragsdaten;
                }
            }
            if ((_fn_fremdvertragsdaten == null) || (_fn_fremdvertragsdaten == String.Empty))
            {
                if (File.Exists(pfadFremdvertragsdaten))
                {
                    this.fn_fremdvertragsdaten = pfadFremdvertragsdaten;
                }
            }
            // Raised once more because the assignments above may have changed nothing, yet the
            // view should re-read the flag after any guess.
            base.OnPropertyChanged("files_valid");
        }

        /// <summary>
        /// Unlike guess_file_names, this sets all three paths unconditionally from the timestamp in
        /// fn, overwriting earlier choices, and then throws if any of the derived files is missing.
        /// </summary>
        public void loadFiles(String fn)
        {
            string verzeichnis = Path.GetDirectoryName(fn);
            int l = fn.Length;
            string zeitstempel = fn.Substring(l - 17, 13);
            this.fn_stammdaten_personenakte = verzeichnis + "\\OnlineSystemDatenexport-StammdatenPersonenakte-" + zeitstempel + ".csv";
            this.fn_eigenvertragsdaten = verzeichnis + "\\OnlineSystemDatenexport-Eigenvertragdaten-" + zeitstempel + ".csv";
            this.fn_fremdvertragsdaten = verzeichnis + "\\OnlineSystemDatenexport-Fremdvertragsdaten-" + zeitstempel + ".csv";
            this.check_files();
        }

        /// <summary>
        /// Checks the three paths in a fixed order and throws a plain Exception naming the first
        /// missing one; File.Exists returns false for a null path, so an unset name also throws.
        /// </summary>
        public void check_files()
        {
            if (!File.Exists(_fn_stammdaten_personenakte))
            {
                throw new Exception("Die Datei \"" + _fn_stammdaten_personenakte + "\" wurde nicht gefunden!");
            }
            if (!File.Exists(_fn_eigenvertragsdaten))
            {
                throw new Exception("Die Datei \"" + _fn_eigenvertragsdaten + "\" wurde nicht gefunden!");
            }
            if (!File.Exists(_fn_fremdvertragsdaten))
            {
                throw new Exception("Die Datei \"" + _fn_fremdvertragsdaten + "\" wurde nicht gefunden!");
            }
        }

        /// <summary>
        /// Collects the .fppx files directly in import_dir, then those in every subdirectory level
        /// below it; errors at the top level are not caught here and reach the caller.
        /// </summary>
        private void scan_existing_files()
        {
            _file_list = new List<string>();
            // The search pattern is matched per directory only; the recursion below covers
            // subdirectories, so top-level files are not listed twice.
            string[] fl = Directory.GetFiles(import_dir, "*.fppx");
            foreach (var f in fl)
            {
                _file_list.Add(f);
            }
            DirSearchRec(import_dir,"*.fppx");
        }

        /// <summary>
        /// Depth-first walk: for each subdirectory its matching files are added before descending
        /// into it. Because the whole loop sits in one try, an exception such as a denied directory
        /// ends the walk of the remaining sibling directories at that level, while files already
        /// added stay in the list.
        /// </summary>
        private void DirSearchRec(string dir, string ext)
        {
            try
            {
                string[] fl = Directory.GetDirectories(dir);
                foreach (var f in fl)
                {
                    String[] fl2 = Directory.GetFiles(f, ext);
                    foreach (var f2 in fl2)
                    {
                        _file_list.Add(f2);
                    }
                    DirSearchRec(f,ext);
                }
            }
            catch { }
        }


        /// <summary>
        /// Builds a map from customer number to every case file that holds it, so that one customer
        /// can have several files. Each file is loaded into the shared _xmldata, which replaces the
        /// case that was open. The open case is restored at the end of this method.
        /// </summary>
        public void erstelle_datei_fenmelia_id_liste()
        {
            // A fresh list on each call, so the mapping reflects only the current scan.
            fenmelia_helper_list = new List<import_helper_class>();
            scan_existing_files();
            XMlWriterReader rwr = new XMlWriterReader();
            // The open case is serialized before the loop because every fall_laden below replaces
            // _xmldata.Eingaben.
            string backup = rwr.WriteFpkxFileToString(_xmldata.Eingaben);
            // Kept so it can be put back after the restore at the end of the method.
            string last = _xmldata.Einstellungen.Optionen.LetzterKunde;
            int count = _file_list.Count;
            int i = 0;
            foreach (var f in _file_list)
            {
                double percent = (double)i * 100.0 / (double)count;
                // Each file is fully loaded just to read its customer number; a file that fails to
                // load throws out of this method before the open case is restored.
                _xmldata.fall_laden(null, null, f);
                string kid = _xmldata.Eingaben.Fall.FenmeliaKundennummer;
                bool is_in_list = false;
                // Linear search, so n files cost up to n*(n-1)/2 comparisons; files whose customer
                // number is equal, including an empty one, end up in the same entry.
                foreach (var h in fenmelia_helper_list)
                {
                    if (h.id == kid)
                    {
                        is_in_list = true;
                        h.filenames.Add(f);
                        break;
                    }
                }
                if (is_in_list == false)
                {
                    import_helper_class hel = new import_helper_class();
                    hel.id = kid;
                    hel.filenames.Add(f);
                    fenmelia_helper_list.Add(hel);
                }
                i++;
            }
            // Reads the serialized case back into the same Eingaben object that the loop
            // overwrote.
            rwr.ReadFpkxFileFromString(null, null, backup, _xmldata.Eingaben, false, false);
            _xmldata.Einstellungen.Optionen.LetzterKunde = last;
        }

        /// <summary>
        /// Needs erstelle_datei_fenmelia_id_liste to have run first, or fenmelia_helper_list is
        /// null. Writes one file for each new customer and updates every existing file of a known
        /// customer.
        /// </summary>
        public void update_or_create_files()
        {
            int count = fenmelia_helper_list.Count;
            int i = 0;
            XMlWriterReader rwr = new XMlWriterReader();
            string backup = string.Empty;
            // Needed because person_to_existing_file loads each target file into _xmldata,
            // replacing the case the user had open.
            backup = rwr.WriteFpkxFileToString(_xmldata.Eingaben);
            string last = _xmldata.Einstellungen.Optionen.LetzterKunde;
            _dateien_erstellt = 0;
            _dateien_aktualisiert = 0;
            // Iterates the persons from parseStammdatenPersonen; if that has not run, nothing is
            // written.
            foreach (var pers in _list_personen)
            {
                double percent = (double)i * 100.0 / (double)count;
                // A known customer has each of its existing files updated in turn, and no new file
                // is written for it.
                if (is_in_list(pers.Kundennummer) == true)
                {
                    foreach (var s in get_from_list(pers.Kundennummer).filenames)
                    {
                        bool ksa = this.KeineSicherheitsabfrage;
                        // Reset per file, so each updated file gets in its notes only the log of
                        // its own update.
                        _log = String.Empty;
                        _log += "Starte Aktualisierung für Kundennummer " + pers.Kundennummer + " (" + pers.Name + ", " + pers.Vorname + ")\r\n";
                        // Loads the file into _xmldata, merges the person and contracts and saves
                        // it back to the same path.
                        person_to_existing_file(pers, s);
                        _complete_log += _log;
                        _dateien_aktualisiert++;
                    }
                    i++;
                    // Skips the new-file branch below for customers that already have files.
                    continue;
                }
                count++;
                _log = String.Empty;
                _log += "Starte Erstverarbeitung für Kundennummer " + pers.Kundennummer + " (" + pers.Name + ", " + pers.Vorname + ")\r\n";
                // New files go directly into import_dir and are named from Name, Vorname and
                // Kundennummer; for Name "X", Vorname "Y" and Kundennummer "42" the file is
                // "X_Y_42.fppx".
                person_to_new_file(pers, Path.Combine(this.import_dir, pers.Name + "_" + pers.Vorname + "_" + pers.Kundennummer + ".fppx"));
                _dateien_erstellt++;
                _complete_log += _log + Environment.NewLine;
                i++;
            }
            // Restores the case that was open before the run, as in
            // erstelle_datei_fenmelia_id_liste.
            rwr.ReadFpkxFileFromString(null, null, backup, _xmldata.Eingaben, false, false);
            _xmldata.Einstellungen.Optionen.LetzterKunde = last;
        }

        /// <summary>
        /// Linear lookup in fenmelia_helper_list by exact, case-sensitive string comparison.
        /// </summary>
        bool is_in_list(string id)
        {
            foreach (var h in fenmelia_helper_list)
            {
                if (id == h.id) return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first entry with this customer number, or null; update_or_create_files calls
        /// it only after is_in_list returned true.
        /// </summary>
        import_helper_class get_from_list(string id)
        {
            foreach (var h in fenmelia_helper_list)
            {
                if (id == h.id) return h;
            }
            return null;
        }

        /// <summary>
        /// Reads the contract CSV and attaches each accepted row to the already-parsed person with
        /// the same customer number, so parseStammdatenPersonen must run first. Twelve columns are
        /// required; the four Riester columns are optional only as a group. Any failure is rethrown
        /// as a plain Exception with a German message, and contracts attached before the failure
        /// stay attached.
        /// </summary>
        public void parse_vertraege()
        {
            int iKundennummer = -1;
            int iVertragsnummer = -1;
            int iGesellschaft = -1;
            int iProdukt = -1;
            int iSparte = -1;
            int iBeginn = -1;
            int iAblauf = -1;
            int iGuthaben = -1;
            int iVersicherungs_Deckungs_Summe = -1;
            int iBeitrag = -1;
            int iZahlweise = -1;
            int iAblauf_Bindefrist = -1;
            int iRiester_Dauerzulagenvertrag_Vorhanden = -1;
            int iRiester_Beitragsjahr = -1;
            int iRiester_Datum_der_Verarbeitung = -1;
            int iRiester_Hoehe_der_Zulage = -1;
            // Starts true and is cleared after the header check if any Riester column is missing.
            bool riester_vorhanden = true;
            try
            {

                using (StreamReader sr = new StreamReader(this._fn_eigenvertragsdaten, TextEncodings.GetDefaultEncoding()))
                {
                    #region Kopfzeile lesen und prüfen
                    int index = 0;
                    try
                    {
                        // An empty file makes ReadLine return null, and the resulting exception is
                        // reported by the catch below as a first-line error.
                        String[] lnh = sr.ReadLine().Split(new char[] { ';' });
                        // index and i advance together, so index is the column position; a header
                        // name that appears twice keeps its last position.
                        for (int i = 0; i < lnh.Length; i++,index++)
                        {
                            string cur = lnh[i];
                            if (cur == null) continue;
                            // Switching on length, then first character, narrows the candidates
                            // before the exact, case-sensitive string comparison. Inside a switch,
                            // continue moves on to the next header column of the for loop.
                            switch (cur.Length)
                            {
                                case 12:
                                    switch (cur[0])
                                    {
                                        case 'K':
                                            if (cur == "Kundennummer") { iKundennummer = index; continue; }
                                            continue;
                                        case 'G':
                                            if (cur == "Gesellschaft") { iGesellschaft = index; continue; }
                                            continue;
                                    }
                                    continue;
                                case 14:
                                    switch (cur[0])
                                    {
                                        case 'V':
                                            switch (cur)
                                            {
                                                case "Vertragsnummer":
                                                    iVertragsnummer = index;
                                                    continue;
                                            }
                                            continue;
                                        case 'G':
                                            switch (cur)
                                            {
                                                case "Guthaben/Summe":
                                                    iGuthaben = index;
                                                    continue;
                                            }
                                            continue;
                                    }
                                    continue;
                                case 7:
                                    switch (cur[0])
                                    {
                                        case 'P':
                                            switch (cur)
                                            {
                                                case "Produkt":
                                                    iProdukt = index;
                                                    continue;
                                            }
                                            continue;
                                        case 'B':
                                            if (cur == "Beitrag") { iBeitrag = index; continue; }
                                            continue;
                                    }
                                    continue;
                                case 6:
                                    switch (cur[0])
                                    {
                                        case 'S':
                                            if (cur == "Sparte") { iSparte = index; continue; }
                                            continue;
                                        case 'B':
                                            if (cur == "Beginn") { iBeginn = index; continue; }
                                            continue;
                                        case 'A':
                                            switch (cur)
                                            {
                                                case "Ablauf":
                                                    iAblauf = index;
                                                    continue;
                                            }
                                            continue;
                                    }
                                    continue;
                                case 28:
                                    switch (cur)
                                    {
                                        case "Versicherungs-/Deckungssumme":
                                            iVersicherungs_Deckungs_Summe = index;
                                            continue;
                                    }
                                    continue;
                                case 9:
                                    switch (cur)
                                    {
                                        case "Zahlweise":
                                            iZahlweise = index;
                                            continue;
                                    }
                                    continue;
                                case 17:
                                    if (cur == "Ablauf Bindefrist") { iAblauf_Bindefrist = index; continue; }
                                    continue;
                                case 46:
                                    switch (cur)
                                    {
                                        case "Riester Zulagen: Dauerzulagenvertrag vorhanden":
                                            iRiester_Dauerzulagenvertrag_Vorhanden = index;
                                            continue;
                                    }
                                    continue;
                                case 29:
                                    if (cur == "Riester-Zulagen: Beitragsjahr") { iRiester_Beitragsjahr = index; continue; }
                                    continue;
                                case 39:
                                    if (cur == "Riester-Zulagen: Datum der Verarbeitung") { iRiester_Datum_der_Verarbeitung = index; continue; }
                                    continue;
                                case 32:
                                    switch (cur)
                                    {
                                        case "Riester-Zulagen: Höhe der Zulage":
                                            iRiester_Hoehe_der_Zulage = index;
                                            continue;
                                    }
                                    continue;
                                default:
                                    continue;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The new exception carries only the original message text (plus the inner
                        // message), and the outer catch wraps it again, so an empty file yields
                        // "Fehler öffnen/lesen der Datei / Fehler beim lesen der ersten Zeile / "
                        // followed by the system message.
                        sr.Close();
                        string ex = "Fehler beim lesen der ersten Zeile / " + e.Message;
                        if (e.InnerException != null)
                        {
                            ex += " / " + e.InnerException.Message;
                        }
                        throw new Exception(ex);
                    }
                    // Missing required columns abort the whole parse before any data row is read;
                    // this exception is also wrapped by the outer catch.
                    if (iKundennummer == -1 || iVertragsnummer == -1 || iGesellschaft == -1 || iProdukt == -1 ||
                        iSparte == -1 || iBeginn == -1 || iAblauf == -1 || iGuthaben == -1 ||
                        iVersicherungs_Deckungs_Summe == -1 || iBeitrag == -1 || iZahlweise == -1 || iAblauf_Bindefrist == -1
                         )
                    {
                        throw new Exception("Die Kopfzeile der Datei mit den Vertragsdaten ist ungültig");
                    }
                    else
                    {
                        // Any single missing Riester column disables all four, so their contract
                        // fields stay unset and the Riester override in vertrag_to_vorsorge cannot
                        // apply.
                        if ((iRiester_Dauerzulagenvertrag_Vorhanden == -1) ||
                            (iRiester_Beitragsjahr == -1) ||
                            (iRiester_Datum_der_Verarbeitung == -1) ||
                            (iRiester_Hoehe_der_Zulage == -1)
                            )
                        {
                            riester_vorhanden = false;
                        }
                    }
                    #endregion
                    // Reads data rows until the end of the stream.
                    while (sr.Peek() >= 0)
                    {

                        FenmeliaImportVertrag ver = new FenmeliaImportVertrag();
                        // Fields are split on every semicolon with no quote handling; a row with
                        // fewer fields than the highest column index needed throws, which ends the
                        // whole parse through the outer catch.
                        String[] line = sr.ReadLine().Split(new char[] { ';' });
                        ver.Kundennummer = line[iKundennummer];
                        ver.Vertragsnummer = line[iVertragsnummer];
                        ver.Gesellschaft = line[iGesellschaft];
                        ver.Produkt = line[iProdukt];
                        ver.Sparte = line[iSparte];
                        ver.Beginn = line[iBeginn];
                        ver.Ablauf = line[iAblauf];
                        ver.Guthaben = line[iGuthaben];
                        ver.Versicherungs_Deckungs_Summe = line[iVersicherungs_Deckungs_Summe];
                        ver.Beitrag = line[iBeitrag];
                        ver.Zahlweise = line[iZahlweise];
                        ver.Ablauf_Bindefrist = line[iAblauf_Bindefrist];
                        if (riester_vorhanden == true)
                        {
                            ver.Riester_Dauerzulagenvertrag_Vorhanden = line[iRiester_Dauerzulagenvertrag_Vorhanden];
                            ver.Riester_Beitragsjahr = line[iRiester_Beitragsjahr];
                            ver.Riester_Datum_der_Verarbeitung = line[iRiester_Datum_der_Verarbeitung];
                            ver.Riester_Hoehe_der_Zulage = line[iRiester_Hoehe_der_Zulage];
                        }
                        // Rows for which is_valid_and_relevant returns false are dropped here,
                        // before any person lookup.
                        if (ver.is_valid_and_relevant())
                        {
                            // Rows whose customer number has no parsed person are dropped. Because
                            // persons are unique by number, at most one person matches.
                            foreach (var p in _list_personen)
                            {
                                if (p.Kundennummer == ver.Kundennummer)
                                {
                                    bool gefundenvertrag = false;
                                    foreach (var v in p.Vertraege)
                                    {
                                        if (v.Vertragsnummer == ver.Vertragsnummer)
                                        {
                                            gefundenvertrag = true; break;
                                        }
                                    }
                                    // A contract number already present for the person keeps its
                                    // first row; later duplicates are ignored.
                                    if (gefundenvertrag == false)
                                    {
                                        p.Vertraege.Add(ver);
                                    }
                                }
                            }
                        }
                    }
                    // Closed explicitly, though the using block would also dispose the reader.
                    sr.Close();
                }
            }
            catch (Exception e)
            {
                string ex = "Fehler öffnen/lesen der Datei / " + e.Message;
                if (e.InnerException != null)
                {
                    ex += " / " + e.InnerException.Message;
                }
                throw new Exception(ex);
            }
        }

        /// <summary>
        /// Parses the master data file set in fn_stammdaten_personenakte into _list_personen.
        /// </summary>
        public void parseStammdatenPersonen()
        {
            parse_personen(this._fn_stammdaten_personenakte);
        }

        /// <summary>
        /// Reads the person CSV; all sixteen columns are required and there is no optional group.
        /// Header matching, splitting and error wrapping work as in parse_vertraege.
        /// </summary>
        private void parse_personen(String filename)
        {
            int iKundennummer = -1;
            int iAnrede = -1;
            int iName = -1;
            int iVorname = -1;
            int iGeburtsdatum = -1;
            int iStraße_Hausnummer = -1;
            int iPLZ = -1;
            int iOrt = -1;
            int iOrtsteil = -1;
            int iFamilienstand = -1;
            int iTelefon = -1;
            int iEMail = -1;
            int iBerufsgruppe = -1;
            int iTaetigkeit = -1;
            int iBundesland = -1;
            int iJahreseinkommen_Brutto = -1;
            try
            {
                using (StreamReader sr = new StreamReader(filename, TextEncodings.GetDefaultEncoding()) )
                {
                    #region Kopfzeile lesen und prüfen
                    int index = 0;
                    try
                    {
                        String[] lnh = sr.ReadLine().Split(new char[] { ';' });
                        for (int i = 0; i < lnh.Length; i++, index++ )
                        {
                            string cur = lnh[i];
                            if (cur == null) continue;
                            switch(cur.Length)
                            {
                                case 12:
                                    switch (cur[0])
                                    {
                                        case 'G':
                                            if (cur == "Geburtsdatum") { iGeburtsdatum = index; continue; }
                                            continue;
                                        case 'K':
                                            switch (cur)
                                            {
                                                case "Kundennummer":
                                                    iKundennummer = index;
                                                    continue;
                                            }
                                            continue;
                                        case 'B':
                                            switch (cur)
                                            {
                                                case "Berufsgruppe":
                                                    iBerufsgruppe = index;
                                                    continue;
                                            }
                                            continue;
                                        case 'T':
                                            if (cur == "Telefon (HH)") { iTelefon = index; continue; }
                                            continue;
                                    }
                                    continue;
                                // Lengths listed here without a comparison skip the column, as the
                                // default case does.
                                case 5:
                                    continue;
                                case 3:
                                    switch (cur[0])
                                    {
                                        case 'P':
                                            switch (cur)
                                            {
                                                case "PLZ":
                                                    iPLZ = index;
                                                    continue;
                                            }
                                            continue;
                                        case 'O':
                                            if (cur == "Ort") { iOrt = index; continue; }
                                            continue;
                                    }
                                    continue;
                                case 4:
                                    switch (cur)
                                    {
                                        case "Name":
                                            iName = index;
                                            continue;
                                    }
                                    continue;
                                case 7:
                                    if (cur == "Vorname") { iVorname = index; continue; }
                                    continue;
                                case 15:
                                    switch (cur)
                                    {
                                        case "Straße, Hausnr.":
                                            iStraße_Hausnummer = index;
                                            continue;
                                    }
                                    continue;
                                case 6:
                                    switch (cur[0])
                                    {
                                        case 'E':
                                            if (cur == "E-Mail") { iEMail = index; continue; }
                                            continue;
                                        case 'A':
                                            switch (cur)
                                            {
                                                case "Anrede":
                                                    iAnrede = index;
                                                    continue;
                                            }
                                            continue;
                                    }
                                    continue;
                                case 8:
                                    switch (cur)
                                    {
                                        case "Ortsteil":
                                            iOrtsteil = index;
                                            continue;
                                    }
                                    continue;
                                case 13:
                                    switch (cur)
                                    {
                                        case "Familienstand":
                                            iFamilienstand = index;
                                            continue;
                                    }
                                    continue;
                                case 9:
                                    continue;
                                case 10:
                                    continue;
                                case 11:
                                    continue;
                                case 20:
                                    switch (cur)
                                    {
                                        case "Derzeitige Tätigkeit":
                                            iTaetigkeit = index;
                                            continue;
                                    }
                                    continue;
                                case 24:
                                    if (cur == "Bundesland (Arbeitgeber)") { iBundesland = index; continue; }
                                    continue;
                                case 14:
                                    continue;
                                case 23:
                                    if (cur == "Jahreseinkommen: brutto") { iJahreseinkommen_Brutto = index; continue; }
                                    continue;
                                case 21:
                                    continue;
                                case 22:
                                    continue;
                                default:
                                    continue;
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        sr.Close();
                        string ex="Fehler beim lesen der ersten Zeile / " +e.Message;
                        if(e.InnerException != null)
                        {
                            ex += " / "+e.InnerException.Message;
                        }
                        throw new Exception(ex);
                    }
                    // A single missing header aborts the parse before any person is added.
                    if (   iKundennummer == -1 || iAnrede == -1 || iName == -1 || iVorname == -1 || iGeburtsdatum == -1
                        || iStraße_Hausnummer == -1 || iPLZ == -1 || iOrt == -1 || iOrtsteil == -1 || iFamilienstand == -1
                        || iTelefon == -1 || iEMail == -1 || iBerufsgruppe == -1 || iTaetigkeit == -1 || iBundesland == -1
                        || iJahreseinkommen_Brutto == -1
                        )
                    {
                        throw new Exception("Die Kopfzeile der Datei mit den Personendaten ist ungültig");
                    }
                    #endregion
                    
                    while (sr.Peek() >= 0)
                    {
                        FenmeliaImportPerson pers = new FenmeliaImportPerson();
                        // Split on every semicolon; a short row throws and ends the parse, keeping
                        // persons already added.
                        String[] line = sr.ReadLine().Split(new char[] { ';' });
                        pers.Kundennummer = line[iKundennummer];
                        pers.Anrede = line[iAnrede];
                        pers.Name = line[iName];
                        pers.Vorname = line[iVorname];
                        pers.Geburtsdatum = line[iGeburtsdatum];
                        pers.Straße_Hausnummer = line[iStraße_Hausnummer];
                        pers.PLZ = line[iPLZ];
                        pers.Ort = line[iOrt];
                        pers.Ortsteil = line[iOrtsteil];
                        pers.Familienstand = line[iFamilienstand];
                        pers.Telefon = line[iTelefon];
                        pers.EMail = line[iEMail];
                        pers.Berufsgruppe = line[iBerufsgruppe];
                        pers.Taetigkeit = line[iTaetigkeit];
                        pers.Bundesland = line[iBundesland];
                        pers.Jahreseinkommen_Brutto = line[iJahreseinkommen_Brutto];
                        // The first row seen for a customer number wins; later rows with that
                        // number, including those from an earlier call, are ignored.
                        if (check_kunde_schon_vorhanden(pers.Kundennummer) == false)
                        {
                            _list_personen.Add(pers);
                        }
                    }
                    sr.Close();
                }
            }
            catch(Exception e)
            {
                string ex = "Fehler öffnen/lesen der Datei / " + e.Message;
                if (e.InnerException != null)
                {
                    ex += " / " + e.InnerException.Message;
                }
                throw new Exception(ex);
            }
        }

        bool check_kunde_schon_vorhanden(string kundennummer)
        {
            foreach (var p in _list_personen )
            {
                if (p.Kundennummer == kundennummer)
                {
                    return true; 
                }
            }
            return false; 
        }

        /// <summary>
        /// Writes every parsed person as a new case file under a fixed directory path, ignoring
        /// import_dir and any existing case files; contracts appear only if parse_vertraege ran
        /// first.
        /// </summary>
        public void write_all_kunden()
        {
            foreach (var v in this._list_personen)
            {
                person_to_new_file(v, "c:\\fenmelia\\out\\"+v.Name + "_"+v.Vorname +"_"+ v.Kundennummer+".fppx");
            }
        }

        /// <summary>
        /// Copies one contract into the given Vorsorge and returns that same object, so it serves
        /// both new and existing entries. Each parsed field has its own try block: a value that
        /// fails to parse only adds a log line, and the target keeps its previous value, which for
        /// an existing contract means the old data stays.
        /// </summary>
        Vorsorge vertrag_to_vorsorge(FenmeliaImportVertrag vertrag,Vorsorge vorsorge)
        {
            _log += " Starte einlesen von Vertrag (Vertragsnummer " + vertrag.Vertragsnummer + ")\r\n";
            try
            {
                // DateTime.Parse and Double.Parse use the current culture, so the CSV must match
                // the machine's date and number format.
                DateTime dt = DateTime.Parse(vertrag.Beginn);
                vorsorge.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = dt;
            }
            catch
            {
                _log += "  Fehler: Kann Beginn nicht verwerten (Wert war: " + vertrag.Beginn + ")\r\n";
            }
            try
            {
                DateTime dt = DateTime.Parse(vertrag.Ablauf);
                vorsorge.ZahlungsstromEinzahlungsphase.EndZeitpunkt = dt;
            }
            catch
            {
                _log += "  Fehler: Kann Ablauf nicht verwerten (Wert war: " + vertrag.Ablauf + ")\r\n";
            }
            // Ablauf is used twice: as the end of the payment phase and as the start of the payout
            // phase.
            try
            {
                DateTime dt = DateTime.Parse(vertrag.Ablauf);
                vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = dt;
            }
            catch
            {
                _log += "  Fehler: Kann Ablauf nicht verwerten (Wert war: " + vertrag.Ablauf + ")\r\n";
            }
            try
            {
                double d = Double.Parse(vertrag.Beitrag);
                vorsorge.ZahlungsstromEinzahlungsphase.Betrag=d;
            }
            catch
            {
                _log += "  Fehler: Kann Beitrag nicht verwerten (Wert war: " + vertrag.Beitrag + ")\r\n";
            }
            try
            {
                double d = Double.Parse(vertrag.Guthaben);
                // The imported Guthaben value is stored as the surrender value.
                vorsorge.Rueckkaufswert=d;
            }
            catch
            {
                _log += "  Fehler: Kann Guthaben nicht verwerten (Wert war: " + vertrag.Guthaben + ")\r\n";
            }
            try
            {
                eZahlungsweise zw = ZahlungsweiseConverter.ConvertFromFenmeliaCSV(vertrag.Zahlweise);
                vorsorge.ZahlungsstromEinzahlungsphase.Zahlungsweise = zw;
            }
            catch
            {
                _log += "  Fehler: Kann Zahlweise nicht verwerten (Wert war: " + vertrag.Zahlweise + ")\r\n";
            }
            // These three text fields are copied as they are, without parsing, and always
            // overwrite the target.
            vorsorge.Vertragsnummer=vertrag.Vertragsnummer;
            vorsorge.Gesellschaft=vertrag.Gesellschaft;
            vorsorge.Beschreibung = vertrag.Produkt;
            try
            {
                eVorsorgeart va = VorsorgeartConverter.ConvertFromFenmeliaCSV(vertrag.Produkt);
                vorsorge.Vorsorgeart = va;
                // Only the exact text "Ja" forces the private Riester type. It sits in the same
                // try as the product conversion, so if Produkt cannot be converted the override is
                // skipped too; without Riester columns the field is unset and does not compare
                // equal.
                if (vertrag.Riester_Dauerzulagenvertrag_Vorhanden == "Ja")
                {
                    vorsorge.Vorsorgeart=eVorsorgeart.RiesterRentePrivat;
                }
            }
            catch
            {
                _log += "  Fehler: Kann Produkt nicht verwerten (Wert war: " + vertrag.Produkt + ")\r\n";
            }
            
            return vorsorge;
        }

        
        /// <summary>
        /// Copies one person's master data into the given case and returns the same case; like
        /// vertrag_to_vorsorge, each converted field fails on its own with a log line and leaves
        /// the old value in place.
        /// </summary>
        Fall person_to_fall(FenmeliaImportPerson person,Fall f)
        {
            f.FenmeliaKundennummer = person.Kundennummer;
            try
            {
                f.Kunde.Anrede= AnredeConverter.ConvertFromFenmeliaCSV(person.Anrede);
            }
            catch
            {
                _log += "  Fehler: Kann Anrede nicht verwerten (Wert war: " + person.Anrede + ")\r\n";
            }
            f.Kunde.Nachname=person.Name;
            f.Kunde.Vorname=person.Vorname;
            try
            {
            	DateTime dt=DateTime.Parse(person.Geburtsdatum);
                f.Kunde.Geburtsdatum=dt;
            }
            catch
            {
                _log += "  Fehler: Kann Geburtsdatum nicht verwerten (Wert war: " + person.Geburtsdatum + ")\r\n";
            }
            f.Kunde.Kontaktdaten.Anschrift.Strasse=person.Straße_Hausnummer;
            f.Kunde.Kontaktdaten.Anschrift.PLZ=person.PLZ;
            string ort = person.Ort;
            // The district is appended with a hyphen unless it is empty or equal to the town: Ort
            // "A" with Ortsteil "B" gives "A-B", while Ortsteil "A" leaves "A".
            if (person.Ortsteil.Length > 0)
            {
                if (person.Ort != person.Ortsteil)
                {
                    ort += "-" + person.Ortsteil;
                }
            }
            f.Kunde.Kontaktdaten.Anschrift.Ort = ort;
            try
            {
                f.Familienstand = FamilienstandConverter.ConvertFromFenmeliaCSV(person.Familienstand);
            }
            catch
            {
                _log += "  Fehler: Kann Familienstand nicht verwerten (Wert war: " + person.Familienstand + ")\r\n";
            }
            f.Kunde.Kontaktdaten.TelefonPrivat=person.Telefon;
            f.Kunde.Kontaktdaten.EMail=person.EMail;
            f.Kunde.Zusatzangaben.Berufsangaben.AusgeuebterBeruf=person.Taetigkeit;
            try
            {
                f.Kunde.Berufsgruppe=BerufsgruppeConverter.ConvertFromFenmeliaCSV(person.Berufsgruppe);
            }
            catch
            {
                _log += "  Fehler: Kann Berufsgruppe nicht verwerten (Wert war: " + person.Berufsgruppe + ")\r\n";
            }
            try
            {
                f.Kunde.Bundesland=BundeslandConverter.ConvertFromFenmeliaCSV(person.Bundesland);
            }
            catch
            {
                _log += "  Fehler: Kann Bundesland nicht verwerten (Wert war: " + person.Bundesland + ")\r\n";
            }
            try
            {
                // The annual gross income is stored as a monthly amount: "36000" becomes 3000.
                f.Kunde.Gehaltsangaben.Bruttogehalt=Double.Parse(person.Jahreseinkommen_Brutto)/12.0;
            }
            catch
            {
                _log += "  Fehler: Kann Bruttogehalt nicht verwerten (Wert war: " + person.Jahreseinkommen_Brutto + ")\r\n";
            }
            return f;
            
        }

         /// <summary>
         /// Builds a fresh case from the person and contracts and writes it as XML with General and
         /// Fall sections. The notes are set after the contract loop so they hold the whole log,
         /// including the start line written by update_or_create_files.
         /// </summary>
         void person_to_new_file(FenmeliaImportPerson person,String filename)
        {
            Fall f=person_to_fall(person, new Fall(true));
            Vorsorgen v = new Vorsorgen();
            MyXmlWriter m;
            foreach(var ver in person.Vertraege)
            {
                // Contracts were already filtered when parsed; an exception while converting one
                // is swallowed, so that contract is missing from the file without a log line.
                if (ver.is_valid_and_relevant())
                {
                    try
                    {
                        f.Vorsorgen.Liste.Add(vertrag_to_vorsorge(ver,new Vorsorge()));
                        Console.WriteLine("Vorsorge für "+person.Name+", "+person.Vorname+" hinzugefügt");
                    }
                    catch
                    {
                    }
                }
            }	
            f.Notizen=_log;
            XMlWriterReader rw = new XMlWriterReader();
            m=new MyXmlWriter("Finanzplaner");
            rw.WriteProperties(m, new General(), "/Finanzplaner/General", false, false, null, false);
            // The Fall object is written under "/Finanzplaner/Fall" next to a default General
            // block.
            rw.WriteProperties(m, f, "/Finanzplaner/Fall", false, false, null, false);
            m.write();
            // The XML text is passed through RemoveOldAnzahlStuff before being saved to filename.
            MyXmlReader.string_to_file(rw.RemoveOldAnzahlStuff(m.xml_string), filename);
			 
		}

         /// <summary>
         /// Loads the file into the shared _xmldata and edits its case in place, so the save at the
         /// end writes back the merged data. Contracts are matched by contract number: each
         /// existing entry with that number is updated, unmatched contracts are added, and existing
         /// contracts absent from the import remain.
         /// </summary>
         void person_to_existing_file(FenmeliaImportPerson person, String filename)
        {
            
            _xmldata.fall_laden(null, null, filename);
            Fall f = person_to_fall(person,_xmldata.Eingaben.Fall);

            foreach (var ver in person.Vertraege)
            {
                if (ver.is_valid_and_relevant())
                {
                    try
                    {
                        bool hinzugefuegt = false;
                        foreach (var vor in f.Vorsorgen)
                        {
                            // No break here, so every existing entry sharing the contract number
                            // is updated.
                            if (vor.Vertragsnummer == ver.Vertragsnummer)
                            {
                                vertrag_to_vorsorge(ver, vor);
                                hinzugefuegt = true;
                                Console.WriteLine("Vorsorge für " + person.Name + ", " + person.Vorname + " aktualisiert");
                            }
                        }
                        if (hinzugefuegt == false)
                        {
                            f.Vorsorgen.Liste.Add(vertrag_to_vorsorge(ver, new Vorsorge()));
                            Console.WriteLine("Vorsorge für " + person.Name + ", " + person.Vorname + " hinzugefügt");
                        }
                    }
                    catch
                    {
                    }
                }
            }
            {
                // Existing notes are kept; the update log is appended below a separator line with
                // the current date.
                f.Notizen += "--------------------------------------------\r\n Log aktualisierung vom "+DateTime.Now.ToShortDateString()+Environment.NewLine+ "--------------------------------------------\r\n" + _log;
                // Saves the loaded and merged data back over the same file.
                _xmldata.WriteFpkxFile(filename);
            }
        }
    }
}
