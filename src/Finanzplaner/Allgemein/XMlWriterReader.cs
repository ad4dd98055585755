/*
 * Reads and writes the application's settings as XML: options, registration ("Registrierung"),
 * broker data ("Vermittler") and a statistics counter. Objects are serialized through MyXmlWriter
 * with WriteProperties under a root path such as "/Optionen", and read back with MyXmlReader and
 * ReadProperties. Save paths first ask HasAccessToWrite and return without writing when it reports
 * false. ReadSettings loads the options, registration and broker files in that order. Older files
 * with uppercase elements (/OPTIONEN, /FREISCHALTUNG) are read field by field. Two regex helpers
 * rewrite repeated list entries into numbered X0, X1 tags preceded by an Anzahl count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;



namespace Finanzplaner.Allgemein
{
    public sealed partial class XMlWriterReader
    {
        private bool stateFlag;
        /// <summary>
        /// Filled in parallel by the xml_test_helper methods: entry i is a matched text block and
        /// the same index in replacedBlocks holds its rewritten form. Both lists are recreated at
        /// the start of each such call.
        /// </summary>
        private List<string> originalBlocks;
        private List<string> replacedBlocks;
        private const string Separator = "~_~";
        private bool secondaryStateFlag;

        private SortedDictionary<string, OpenData> openDataByKey = new SortedDictionary<string, OpenData>();



        public XMlWriterReader()
        {

        }

        private static List<string> sharedEntries = new List<string>();

        /// <summary>
        /// Returns true whenever the rights check reports write permission, with or without read
        /// permission; read-only or no rights give false. With ForceSave and a nonexistent file,
        /// the check runs on the file's parent directory instead. Any exception from the lookup,
        /// such as a malformed path, also gives false.
        /// </summary>
        public static bool HasAccessToRead(string path, bool ForceSave = false)
        {
            bool result = false;


            try
            {
                if (ForceSave)
                {
                    if (!System.IO.File.Exists(path))
                    {
                        FileInfo file = new FileInfo(path);
                        // FileInfo does not need the file to exist, so its Directory supplies the
                        // folder whose rights are checked.
                        path = file.Directory.FullName;
                    }
                }

                var v = new Security.UserFileAccessRights(path);

                if (v.canWrite() && v.canRead())
                {
                    result = true;
                }
                else if (v.canWrite())
                {
                    result = true;
                }
                else if (v.canRead())
                {
                    result = false;
                }
                else
                    result = false;

            }
            catch
            {
                result = false;
                return result;
            }



            return result;
        }

        /// <summary>
        /// Treats the directory as writeable whenever its access control list can be retrieved.
        /// GetAccessControl throws when rights are missing or the directory does not exist, and
        /// both catch branches turn that into false. The individual rules in the returned
        /// DirectorySecurity are not inspected.
        /// </summary>
        public static bool IsDirectoryWriteable(string dir)
        {
            try
            {
                System.Security.AccessControl.DirectorySecurity ds = Directory.GetAccessControl(dir);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }


        /// <summary>
        /// For a path that does not exist yet, the parent directory decides, and a missing parent
        /// raises an exception instead of returning false. For an existing file, HasAccessToRead
        /// decides, and a file with the read-only attribute is refused even when the rights would
        /// allow writing. ForceSave only changes HasAccessToRead for missing files, which this
        /// branch never passes, so it has no effect here.
        /// </summary>
        public static bool HasAccessToWrite(string path, bool ForceSave = false)
        {
            if (!System.IO.File.Exists(path))
            {
                // A bare file name or a root path gives no usable directory here, and
                // Directory.Exists is then false, so the exception below is thrown.
                var v = System.IO.Path.GetDirectoryName(path);

                if (!System.IO.Directory.Exists(v))
                {
                    throw new Exception("Verzeichnis " + v + " existiert nicht!");
                }

                return IsDirectoryWriteable(v);
            }
            else
            {
                var result = HasAccessToRead(path, ForceSave);


                if (result)
                {
                    FileInfo f = new FileInfo(path);
                    if (f.IsReadOnly == true)
                    {
                        return false;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Recursively reads the selected flag of each print option and returns whether at least
        /// one entry of this list ended up selected. Leaf entries read an element named after their
        /// description. A group with child args is selected exactly when one of its descendants is,
        /// and its key becomes an extra path segment. The key mirrors WritePrintArgs: commas become
        /// XXXX, spaces become underscores, then upper case, so "Zins, fest" becomes
        /// "ZINSXXXX_FEST".
        /// </summary>
        private bool ReadPrintArgs(List<Finanzplaner.PDFGenerator.print_args_entry> entries, string basePath, Finanzplaner.Data.MyXmlReader reader)
        {
            bool anySelected;
            anySelected = false;

            foreach (Finanzplaner.PDFGenerator.print_args_entry bo in entries)
            {
                // Reset on every iteration because the recursive call below leaves base_path on
                // the child path. Without this, later siblings would be looked up under the last
                // group's path.
                reader.base_path = basePath;
                string key = bo.description.Replace(",", "XXXX").Replace(" ", "_").ToUpper();

                // A missing or unreadable element leaves bo.selected at its previous value and does not
                // stop the remaining entries.
                try
                {
                    if (bo.args != null)
                    {

                        string file = basePath + "/" + key;

                        bo.selected = this.ReadPrintArgs(bo.args, file, reader);

                    }
                    else
                    {
                        bo.selected = Finanzplaner.Extensions.toBoolean(reader.get_value(key));
                    }
                }
                catch
                {

                }

                // A group counts through the value returned by its recursive call, and a leaf
                // through the flag it just read or kept.
                if ((bo.selected == true))
                {
                    anySelected = true;
                }
            }
            return anySelected;
        }

        /// <summary>
        /// Writes the print option tree in the layout ReadPrintArgs expects. Groups with args only
        /// extend the path, and leaves alone produce elements that hold their selected value. An
        /// underscore in a description is rejected because spaces are encoded as underscores, so
        /// "A_B" and "A B" would map to one key. A tilde is rejected as well. The exception stops
        /// all remaining writes.
        /// </summary>
        private void WritePrintArgs(List<Finanzplaner.PDFGenerator.print_args_entry> entries, string basePath, Finanzplaner.Data.MyXmlWriter writer)
        {
            foreach (Finanzplaner.PDFGenerator.print_args_entry bo in entries)
            {
                if (bo.args != null)
                {
                    if (bo.description.Contains("_"))
                    {
                        throw new Exception("das Zeichen \"_\" ist in der Beschreibung von Druckoptionen nicht erlaubt!");
                    }

                    if (bo.description.Contains("~"))
                    {
                        throw new Exception("das Zeichen \"XXXX\" ist in der Beschreibung von Druckoptionen nicht erlaubt!");
                    }

                    string key = (bo.description.Replace(",", "XXXX")).Replace(' ', '_').ToUpper();

                    string file = basePath + "/" + key;

                    this.WritePrintArgs(bo.args, file, writer);


                    continue;
                }
                
                {
                    if (bo.description.Contains("_"))
                    {
                        throw new Exception("das Zeichen \"_\" ist in der Beschreibung von Druckoptionen nicht erlaubt!");
                    }

                    if (bo.description.Contains("~"))
                    {
                        throw new Exception("das Zeichen \"XXXX\" ist in der Beschreibung von Druckoptionen nicht erlaubt!");
                    }

                    string key = (bo.description.Replace(",", "XXXX")).Replace(' ', '_').ToUpper();
                    // The base path is set right before each leaf element, so recursion into an
                    // earlier group cannot leave the writer pointing at that group's path.
                    writer.SetBasePath(basePath);

                    writer.add_element(key, bo.selected);
                }

            }

        }

        /// <summary>
        /// Each registered option object serializes itself into writer, in list order.
        /// </summary>
        internal void WriteXmlObjects(Finanzplaner.Data.XmlData data, Finanzplaner.Data.MyXmlWriter writer)
        {
            foreach (Finanzplaner.Data.XmlObject o in data.options_xml_objects)
            {
                o.WriteToXmlWriter(writer);
            }
        }

        /// <summary>
        /// Each option object updates itself from reader. The second argument is false exactly when
        /// the object's inner type is a combined_print_object, and true for all others.
        /// </summary>
        internal void ReadXmlObjects(Finanzplaner.Data.XmlData data, Finanzplaner.Data.MyXmlReader reader)
        {
            foreach (Finanzplaner.Data.XmlObject o in data.options_xml_objects)
            {
                var v = o.GetInnerObjectType() is Finanzplaner.PDFGenerator.combined_print_object;
                o.UpdateFromXmlParser(reader, !v);
            }
        }

        /// <summary>
        /// Serializes the counter's properties under /Statistik and writes them to the statistics
        /// file. Both try blocks swallow every exception, including the missing-directory exception
        /// from HasAccessToWrite. The caller cannot tell a skipped or failed save from a successful
        /// one.
        /// </summary>
        public void SaveCounterStatistik(Finanzplaner.Data.StatistikCounter SC)
        {
            try
            {
                var Files = new Finanzplaner.Data.XmlFiles();

                if (!HasAccessToWrite(Files.StatistikFilename, true))
                {
                    return;
                }

                try
                {
                    var optionen_writer = new Finanzplaner.Data.MyXmlWriter("Statistik");

                    WriteProperties(optionen_writer, SC, "/Statistik");

                    optionen_writer.SetBasePath("/");
                    optionen_writer.write();

                    Finanzplaner.Data.MyXmlReader.string_to_file(optionen_writer.get_xml_string(), Files.StatistikFilename);
                }
                catch
                {

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Requires write permission on the statistics file even though it only reads, so a
        /// read-only file is never loaded. The HasAccessToWrite call sits outside the try, so its
        /// missing-directory exception reaches the caller. Read and parse errors inside the try are
        /// swallowed.
        /// </summary>
        public void LoadCounterStatistik(Finanzplaner.Data.StatistikCounter SC)
        {
            var Files = new Finanzplaner.Data.XmlFiles();
            if (!HasAccessToWrite(Files.StatistikFilename, true))
            {
                return;
            }

            try
            {
                Finanzplaner.Data.MyXmlReader reader = new Finanzplaner.Data.MyXmlReader(Finanzplaner.Data.MyXmlReader.file_to_string(Files.StatistikFilename));

                ReadProperties(reader, SC, "/Statistik", true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns the STANDARDVERZEICHNIS value from the older options file. When the file content
        /// is empty or the element cannot be read, it returns the fixed German message instead, so
        /// callers always get a displayable string.
        /// </summary>
        public static string GetStandardVerzeichnis()
        {
            string result = "";
            var _files = new Finanzplaner.Data.XmlFiles();
            string content = Finanzplaner.Data.MyXmlReader.file_to_string(_files.OptionsFilename_VB6);
            string verzeichnis = "Verzeichnis kann nicht ausgelesen werden";

            if (content == String.Empty)
            {
                result = verzeichnis;
            }
            else
            {
                Finanzplaner.Data.MyXmlReader reader = new Finanzplaner.Data.MyXmlReader(content);

                try
                {
                    result = reader.get_value("/OPTIONEN/MAIN/STANDARDVERZEICHNIS");
                }
                catch
                {
                    result = verzeichnis;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the options XML in memory without touching disk. Every serializer in this class
        /// uses the same sequence: WriteProperties, SetBasePath("/"), write(), then
        /// get_xml_string() to fetch the generated text.
        /// </summary>
        public string get_optionen_xml_as_string(Finanzplaner.Data.Einstellungen einstellungen)
        {
            var optionen_writer = new Finanzplaner.Data.MyXmlWriter("Optionen");
            WriteProperties(optionen_writer, einstellungen.Optionen, "/Optionen");
            optionen_writer.SetBasePath("/");
            optionen_writer.write();
            return optionen_writer.get_xml_string();
        }

        public string get_vermittler_xml_as_string(Finanzplaner.Data.Einstellungen einstellungen)
        {
            var optionen_writer = new Finanzplaner.Data.MyXmlWriter("Vermittler");
            // The Vermittler and Registrierung writers use a root path with a trailing slash,
            // while the matching loaders read "/Vermittler" and "/Registrierung" without one. Both
            // forms are used together throughout this class.
            WriteProperties(optionen_writer, einstellungen.Vermittler, "/Vermittler/");
            optionen_writer.SetBasePath("/");
            optionen_writer.write();
            return optionen_writer.get_xml_string();
        }

        public string get_reg_xml_as_string(Finanzplaner.Data.Einstellungen einstellungen)
        {
            var optionen_writer = new Finanzplaner.Data.MyXmlWriter("Registrierung");
            WriteProperties(optionen_writer, einstellungen.Registrierung, "/Registrierung/");
            optionen_writer.SetBasePath("/");
            optionen_writer.write();
            return optionen_writer.get_xml_string();
        }



        /// <summary>
        /// Counterpart of get_optionen_xml_as_string: parses xml_string and fills
        /// einstellungen.Optionen in place from /Optionen.
        /// </summary>
        public void load_optionen_from_string(string xml_string, Finanzplaner.Data.Einstellungen einstellungen)
        {
            var mr = new Finanzplaner.Data.MyXmlReader(xml_string);
            ReadProperties(mr, einstellungen.Optionen, "/Optionen", true);
        }

        public void load_vermittler_from_string(string xml_string, Finanzplaner.Data.Einstellungen einstellungen)
        {
            var mr = new Finanzplaner.Data.MyXmlReader(xml_string);
            ReadProperties(mr, einstellungen.Vermittler, "/Vermittler", true);
        }

        public void load_reg_from_string(string xml_string, Finanzplaner.Data.Einstellungen einstellungen)
        {
            var mr = new Finanzplaner.Data.MyXmlReader(xml_string);
            ReadProperties(mr, einstellungen.Registrierung, "/Registrierung", true);
        }

        /// <summary>
        /// Writes three backup files into the app-data directory: options with the historical
        /// charts nested under /Optionen/HistorischeCharts, then Vermittler, then Registrierung.
        /// One permission check on the directory covers all three, and when it fails none is
        /// written.
        /// </summary>
        public void SaveOptionVermittlerRegistryBackup(Finanzplaner.Data.Daten daten_kern, Finanzplaner.Data.Einstellungen einstellungen)
        {
            var Files = new Finanzplaner.Data.XmlFiles();

            if (!HasAccessToWrite(Files.AppDataDir, true))
            {
                return;
            }

            var optionen_writer = new Finanzplaner.Data.MyXmlWriter("Optionen");

            WriteProperties(optionen_writer, einstellungen.Optionen, "/Optionen");
            WriteProperties(optionen_writer, daten_kern.HistorischeCharts, "/Optionen/HistorischeCharts");

            optionen_writer.SetBasePath("/");
            optionen_writer.write();

            // The backup files use fixed names inside AppDataDir and overwrite any earlier backup
            // of the same name.
            Finanzplaner.Data.MyXmlReader.string_to_file(optionen_writer.get_xml_string(), Path.Combine(Files.AppDataDir, "Optionen_Backup.xml"));

            // --------------------------------- Vermittler
            optionen_writer = new Finanzplaner.Data.MyXmlWriter("Vermittler");

            WriteProperties(optionen_writer, einstellungen.Vermittler, "/Vermittler/");

            optionen_writer.write();

            Finanzplaner.Data.MyXmlReader.string_to_file(optionen_writer.get_xml_string(), Path.Combine(Files.AppDataDir, "Vermittler_Backup.xml"));

            // --------------------------------- Registrierung
            optionen_writer = new Finanzplaner.Data.MyXmlWriter("Registrierung");

            WriteProperties(optionen_writer, einstellungen.Registrierung, "/Registrierung/");

            optionen_writer.write();

            Finanzplaner.Data.MyXmlReader.string_to_file(optionen_writer.get_xml_string(), Path.Combine(Files.AppDataDir, "Registrierung_Backup.xml"));




        }

        /// <summary>
        /// Saves the options file, or the file named by KommtAusLadeAlterDaten when that is not
        /// null. The option objects, Optionen and the historical charts all go into one document
        /// with root Optionen.
        /// </summary>
        private void WriteOptions(Finanzplaner.Data.XmlData data, Finanzplaner.Data.Einstellungen einstellungen, Finanzplaner.Data.XmlFiles files, Finanzplaner.Data.MyXmlWriter writer, string KommtAusLadeAlterDaten = null)
        {
            string _filename = files.OptionsFilename;

            if (KommtAusLadeAlterDaten != null)
            {
                _filename = KommtAusLadeAlterDaten;
            }



            if (!HasAccessToWrite(_filename, true))
            {
                return;
            }

            // The writer parameter is replaced by a new instance, so nothing written into the
            // caller's writer reaches this file.
            writer = new Finanzplaner.Data.MyXmlWriter("Optionen");

            foreach (var o in data.options_xml_objects)
            {
                o.WriteToXmlWriter(writer);
            }

            WriteProperties(writer, einstellungen.Optionen, "/Optionen");
            WriteProperties(writer, data.Eingaben.HistorischeCharts, "/Optionen/HistorischeCharts");

            writer.SetBasePath("/");
            writer.write();

            Finanzplaner.Data.MyXmlReader.string_to_file(writer.get_xml_string(), _filename);
        }

        /// <summary>
        /// Saves Registrierung to the registry file after its own permission check, using a fresh
        /// writer as WriteOptions does.
        /// </summary>
        private void WriteRegistration(Finanzplaner.Data.Daten daten, Finanzplaner.Data.Einstellungen einstellungen, Finanzplaner.Data.XmlFiles files, Finanzplaner.Data.MyXmlWriter writer)
        {
            if (!HasAccessToWrite(files.RegistryFilename, true))
            {
                return;
            }

            writer = new Finanzplaner.Data.MyXmlWriter("Registrierung");

            WriteProperties(writer, einstellungen.Registrierung, "/Registrierung/");

            writer.write();

            Finanzplaner.Data.MyXmlReader.string_to_file(writer.get_xml_string(), files.RegistryFilename);
        }

        /// <summary>
        /// Saves Vermittler to the broker file after its own permission check, using a fresh
        /// writer.
        /// </summary>
        private void WriteVermittler(Finanzplaner.Data.Daten daten, Finanzplaner.Data.Einstellungen einstellungen, Finanzplaner.Data.XmlFiles files, Finanzplaner.Data.MyXmlWriter writer)
        {
            if (!HasAccessToWrite(files.VermittlerFilename, true))
            {
                return;
            }
            writer = new Finanzplaner.Data.MyXmlWriter("Vermittler");

            WriteProperties(writer, einstellungen.Vermittler, "/Vermittler/");

            writer.write();

            Finanzplaner.Data.MyXmlReader.string_to_file(writer.get_xml_string(), files.VermittlerFilename);
        }

        /// <summary>
        /// Dispatches on fts. All writes the options, registration and broker files in that order,
        /// and each has its own permission check, so a denied file does not stop the later ones.
        /// The other cases write a single file, and any other value returns without writing. path
        /// only redirects the options file, and only for FileToSave.Option.
        /// </summary>
        public void WriteSettings(Finanzplaner.Data.XmlData daten_kern, Finanzplaner.Data.Einstellungen einstellungen, FileToSave fts, string path = null)
        {
            Finanzplaner.Data.XmlFiles _files = new Finanzplaner.Data.XmlFiles();

            Finanzplaner.Data.MyXmlWriter writer = new Finanzplaner.Data.MyXmlWriter("");

            switch (fts)
            {
                case FileToSave.All:
                    {
                        // The option objects written here go into the local writer. The options
                        // file receives them through WriteOptions, which builds its own writer.
                        this.WriteXmlObjects(daten_kern, writer);

                        this.WriteOptions(daten_kern, einstellungen, _files, writer);

                        this.WriteRegistration(daten_kern.Eingaben, einstellungen, _files, writer);

                        this.WriteVermittler(daten_kern.Eingaben, einstellungen, _files, writer);
                        break;
                    }
                case FileToSave.Option:
                    {
                        this.WriteOptions(daten_kern, einstellungen, _files, writer, path);
                        break;
                    }
                case FileToSave.Registry:
                    {
                        this.WriteRegistration(daten_kern.Eingaben, einstellungen, _files, writer);
                        break;
                    }
                case FileToSave.Vermittler:
                    {
                        this.WriteVermittler(daten_kern.Eingaben, einstellungen, _files, writer);
                        break;
                    }
                default:
                    {
                        return;
                    }
            }

        }

        /// <summary>
        /// Migrates registration data from the older registry file into the current one. Each field
        /// under /FREISCHALTUNG/MAIN is read in its own try, so a missing element leaves that
        /// property as a new Registrierung has it. The result is then serialized under
        /// /Registrierung/. The older file is read before the permission check, so it is parsed
        /// even when the result cannot be saved.
        /// </summary>
        public void ConvertRegistryVB6()
        {
            Finanzplaner.Data.XmlFiles files;
            files = new Finanzplaner.Data.XmlFiles();

            Finanzplaner.Data.MyXmlReader reader = new Finanzplaner.Data.MyXmlReader(Finanzplaner.Data.MyXmlReader.file_to_string(files.RegistryFilename_VB6));

            Finanzplaner.Registrierung e = new Finanzplaner.Registrierung();
            try
            {
                reader.base_path = "/FREISCHALTUNG/MAIN";
            }
            catch
            {

            }
            try
            {
                // Element names are the property names in upper case, except E-MAIL for EMail, FAX
                // for Telefax and INSTITUT for Kreditinstitut.
                e.EMail = reader.get_value("E-MAIL");
            }
            catch
            {

            }
            try
            {
                e.Telefax = reader.get_value("FAX");
            }
            catch
            {

            }
            try
            {
                e.Internet = reader.get_value("INTERNET");
            }
            catch
            {

            }
            try
            {
                e.Ort = reader.get_value("ORT");
            }
            catch
            {

            }
            try
            {
                e.PLZ = reader.get_value("PLZ");
            }
            catch
            {

            }
            try
            {
                e.Strasse = reader.get_value("STRASSE");
            }
            catch
            {

            }
            try
            {
                e.Telefon = reader.get_value("TELEFON");
            }
            catch
            {

            }
            try
            {
                e.Firma = reader.get_value("FIRMA");
            }
            catch
            {

            }
            try
            {
                e.Nachname = reader.get_value("NACHNAME");
            }
            catch
            {

            }
            try
            {
                e.Vorname = reader.get_value("VORNAME");
            }
            catch
            {

            }
            try
            {
                e.BLZ = reader.get_value("BLZ");
            }
            catch
            {

            }
            try
            {
                e.Kontonummer = reader.get_value("KONTONUMMER");
            }
            catch
            {

            }
            try
            {
                e.Kontoinhaber = reader.get_value("KONTOINHABER");
            }
            catch
            {

            }
            try
            {
                e.Kreditinstitut = reader.get_value("INSTITUT");
            }
            catch
            {

            }

            // HasAccessToWrite throws when the registry file's directory is missing, and that
            // exception is not caught here.
            if (!HasAccessToWrite(files.RegistryFilename, true))
            {
                return;
            }

            var optionen_writer = new Finanzplaner.Data.MyXmlWriter("Registrierung");

            WriteProperties(optionen_writer, e, "/Registrierung/");

            optionen_writer.write();

            Finanzplaner.Data.MyXmlReader.string_to_file(optionen_writer.get_xml_string(), files.RegistryFilename);
        }

        /// <summary>
        /// Reads older-format options and registration from the two given paths into the supplied
        /// objects. Print settings come from /OPTIONEN/AUSDRUCK, logo path and frame from
        /// /OPTIONEN/LAYOUT, and registration from /FREISCHALTUNG/MAIN with the element names
        /// ConvertRegistryVB6 uses. Every value has its own try, so an absent element leaves the
        /// target property unchanged.
        /// </summary>
        public void ReadSettings_Old(string alternativeOptionsPath, string alternativeRegistryPath, Finanzplaner.Data.Options optionen, Finanzplaner.Registrierung registrierung)
        {

            Finanzplaner.Data.XmlFiles files = new Finanzplaner.Data.XmlFiles();



            string optionFile = alternativeOptionsPath;
            string regFile = alternativeRegistryPath;



            Finanzplaner.Data.MyXmlReader reader = new Finanzplaner.Data.MyXmlReader(Finanzplaner.Data.MyXmlReader.file_to_string(optionFile));
            try
            {
                reader.base_path = "/OPTIONEN/AUSDRUCK";
            }
            catch
            {

            }

            try
            {
                optionen.Kopfzeile = reader.get_value("KOPFZEILE");
            }
            catch
            {

            }
            try
            {
                optionen.Fusszeile = reader.get_value("FUSSZEILE");
            }
            catch
            {

            }
            try
            {
                // A flag is true only for the exact text "True". "true", "1" or an empty value all
                // give false.
                optionen.LogoDrucken = (reader.get_value("LOGODRUCKEN") == "True" ? true : false);
            }
            catch
            {

            }
            try
            {
                optionen.OptAusdruck = (reader.get_value("OPTIMIERTER_AUSDRUCK") == "True" ? true : false);
            }
            catch
            {

            }

            try
            {
                // Switching base_path lets the following relative names resolve inside the LAYOUT
                // section of the same document.
                reader.base_path = "/OPTIONEN/LAYOUT";
            }
            catch
            {

            }

            try
            {
                optionen.LogoPath = reader.get_value("LOGO");
            }
            catch
            {

            }
            try
            {
                optionen.LogoRahmen = (reader.get_value("LOGORAHMEN") == "True" ? true : false);
            }
            catch
            {

            }

            // Registrierung aus XML Datei fuellen

            reader = new Finanzplaner.Data.MyXmlReader(Finanzplaner.Data.MyXmlReader.file_to_string(regFile));

            try
            {
                // A new reader on the registry file is needed, so base_path refers to that
                // document rather than the options file.
                reader.base_path = "/FREISCHALTUNG/MAIN";
            }
            catch
            {

            }
            try
            {
                registrierung.EMail = reader.get_value("E-MAIL");
            }
            catch
            {

            }
            try
            {
                registrierung.Telefax = reader.get_value("FAX");
            }
            catch
            {

            }
            try
            {
                registrierung.Internet = reader.get_value("INTERNET");
            }
            catch
            {

            }
            try
            {
                registrierung.Ort = reader.get_value("ORT");
            }
            catch
            {

            }
            try
            {
                registrierung.PLZ = reader.get_value("PLZ");
            }
            catch
            {

            }
            try
            {
                registrierung.Strasse = reader.get_value("STRASSE");
            }
            catch
            {

            }
            try
            {
                registrierung.Telefon = reader.get_value("TELEFON");
            }
            catch
            {

            }
            try
            {
                registrierung.Firma = reader.get_value("FIRMA");
            }
            catch
            {

            }
            try
            {
                registrierung.Nachname = reader.get_value("NACHNAME");
            }
            catch
            {

            }
            try
            {
                registrierung.Vorname = reader.get_value("VORNAME");
            }
            catch
            {

            }
            try
            {
                registrierung.BLZ = reader.get_value("BLZ");
            }
            catch
            {

            }
            try
            {
                registrierung.Kontonummer = reader.get_value("KONTONUMMER");
            }
            catch
            {

            }
            try
            {
                registrierung.Kontoinhaber = reader.get_value("KONTOINHABER");
            }
            catch
            {

            }
            try
            {
                registrierung.Kreditinstitut = reader.get_value("INSTITUT");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the three settings files into data. Each comes from its default file unless an
        /// alternative path is given. Order: options and historical charts, addon flags, option
        /// objects, registration, then broker data. When a file's content is null or empty, an
        /// empty document with the expected root element is generated in its place, so
        /// ReadProperties still receives a parseable document.
        /// </summary>
        public void ReadSettings(
            Finanzplaner.Data.XmlData data,
            string alternativeOptionsPath = null,
            string alternativeRegistryPath = null,
            string alternativeVermittlerPath = null
            )
        {
            Finanzplaner.Data.XmlFiles files = new Finanzplaner.Data.XmlFiles();
            string path_to_main = alternativeOptionsPath == null ? files.OptionsFilename : alternativeOptionsPath;
            string path_to_registry = alternativeRegistryPath != null ? alternativeRegistryPath : files.RegistryFilename;
            string path_to_vermittler = alternativeVermittlerPath == null ? files.VermittlerFilename : alternativeVermittlerPath;

            string XMLFile = string.Empty;



            XMLFile = Finanzplaner.Data.MyXmlReader.file_to_string(path_to_main);

            if ((XMLFile == null) || (XMLFile.Length == 0))
            {
                Finanzplaner.Data.MyXmlWriter optionen_writer = new Finanzplaner.Data.MyXmlWriter("Optionen");
                optionen_writer.write();
                XMLFile = optionen_writer.get_xml_string();
            }

            Finanzplaner.Data.MyXmlReader reader = new Finanzplaner.Data.MyXmlReader(XMLFile);

            ReadProperties(reader, data.Einstellungen.Optionen, "/Optionen", true);

            // The historical charts live inside the options document, so they are read with the
            // same reader under a sub-path.
            ReadProperties(reader, data.Eingaben.HistorischeCharts, "/Optionen/HistorischeCharts", true);

            // Addons setzen!
            try
            {
                // AddonsString is split on semicolons and each code must match a whole token;
                // "A;B" gives {"A","B"}, so "AB" matches neither. If the split throws, for example
                // on a null string, the catch skips all addon flags. This method only ever sets
                // the static flags to true and never clears them.
                var split = data.Einstellungen.Optionen.AddonsString.Split(';');
                if (split.Contains("P23DLJ"))
                {
                    //Registrierung der Entgeltumwandlungsoptimierung
                    Finanzplaner.Registrierung.DruckEntgeltoptimierung = true;
                }
                if (split.Contains("DLWES81"))
                {
                    //Registrierung der Entgeltumwandlungsoptimierung M+V
                    Finanzplaner.Registrierung.DruckEntgeltoptimierungMV = true;
                }
                if (split.Contains("RI294G"))
                {
                    //Registrierung des SVBAV Treasury Tools
                    Finanzplaner.Registrierung.DruckSVBAV = true;
                }
            }
            catch
            {
            }

            // Option objects read from the options document after Optionen has been filled.
            this.ReadXmlObjects(data, reader);



            XMLFile = Finanzplaner.Data.MyXmlReader.file_to_string(path_to_registry);

            // Same empty-file fallback as for the options file, this time with root Registrierung.
            if ((XMLFile == string.Empty) || (XMLFile == null))
            {
                Finanzplaner.Data.MyXmlWriter optionen_writer = new Finanzplaner.Data.MyXmlWriter("Registrierung");
                optionen_writer.write();
                XMLFile = optionen_writer.get_xml_string();
            }

            reader = new Finanzplaner.Data.MyXmlReader(XMLFile);

            ReadProperties(reader, data.Einstellungen.Registrierung, "/Registrierung", true);

            // Vermittler laden

            XMLFile = Finanzplaner.Data.MyXmlReader.file_to_string(path_to_vermittler);

            if ((XMLFile == string.Empty) || (XMLFile == null))
            {
                Finanzplaner.Data.MyXmlWriter optionen_writer = new Finanzplaner.Data.MyXmlWriter("Vermittler");
                optionen_writer.write();
                XMLFile = optionen_writer.get_xml_string();
            }

            reader = new Finanzplaner.Data.MyXmlReader(XMLFile);

            ReadProperties(reader, data.Einstellungen.Vermittler, "/Vermittler", true);

            // Runs after the plain broker properties are filled and is given the broker document's
            // reader.
            this.AktualisiereVermittler(data.Einstellungen.Vermittler, reader);
        }

        /// <summary>
        /// Returns the raw text of filename as MyXmlReader.file_to_string reads it.
        /// </summary>
        public string GetXMLString(string filename)
        {
            return Finanzplaner.Data.MyXmlReader.file_to_string(filename);
        }

        /// <summary>
        /// Rewrites list blocks whose container is Sondertilgungen. The pattern matches the
        /// container tag, optional whitespace, the first ELEMENT entry, and then lazily up to the
        /// first &lt;/ELEMENT&gt; followed by whitespace and any closing tag. Singleline lets .
        /// span newlines. Inside each block, every entry is renamed to its index and a count is
        /// prepended. Whitespace between entries is dropped, and the closing tag is rebuilt from
        /// the opening name. ELEMENT is inserted into the patterns unescaped, so regex
        /// metacharacters in it act as pattern syntax.
        /// </summary>
        public string xml_test_helper_workaround(string ganze_datei_new_style, string listenname, string ELEMENT = "ELEMENT")
        {

            originalBlocks = new List<string>();
            replacedBlocks = new List<string>();

            // alle Unterlisteneinträge extrahieren und ersetzen

            string ganze_datei_new_style_ = ganze_datei_new_style;

            string search_for_all = "<Sondertilgungen>\\s*(<" + ELEMENT + ">).+?(</" + ELEMENT + ">)\\s*<[/]+\\w+>";

            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(search_for_all);

            System.Text.RegularExpressions.MatchCollection mc_all = System.Text.RegularExpressions.Regex.Matches(ganze_datei_new_style, search_for_all, System.Text.RegularExpressions.RegexOptions.Singleline);
            foreach (System.Text.RegularExpressions.Match m_all in mc_all)
            {
                string ganzerData_ = m_all.Value;

                string ersetztes_ergebnis_ = string.Empty;

                originalBlocks.Add(ganzerData_);

                string gesuchter_tag_ = string.Empty;

                System.Text.RegularExpressions.Regex r2 = new System.Text.RegularExpressions.Regex("^<\\w+>");

                // A block always begins with its container's opening tag, so the first match
                // exists. Cutting one character from each end turns "<Sondertilgungen>" into
                // "Sondertilgungen".
                gesuchter_tag_ = r2.Matches(ganzerData_)[0].Value;

                gesuchter_tag_ = gesuchter_tag_.Substring(1, gesuchter_tag_.Length - 2);

                string search_all = "<" + ELEMENT + ">.+?</" + ELEMENT + ">";

                System.Text.RegularExpressions.Regex r3 = new System.Text.RegularExpressions.Regex(search_all);
                System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(ganzerData_, search_all, System.Text.RegularExpressions.RegexOptions.Singleline);

                string r_strs_0 = "<" + listenname + "><Liste>";
                string r_strs_1 = "<Anzahl>";

                int LL = mc.Count;

                string r_strs_2 = LL.ToString();
                string r_strs_3 = r_strs_0 + r_strs_1 + r_strs_2 + "</Anzahl>";

                int il_counter = 0;

                ersetztes_ergebnis_ = "<" + gesuchter_tag_ + ">";

                // For
                // "<Sondertilgungen><ELEMENT>a</ELEMENT><ELEMENT>b</ELEMENT></Sondertilgungen>"
                // the result becomes
                // "<Sondertilgungen><Anzahl>2</Anzahl><X0>a</X0><X1>b</X1></Sondertilgungen>".
                ersetztes_ergebnis_ = ersetztes_ergebnis_ + "<Anzahl>" + mc.Count.ToString() + "</Anzahl>";

                foreach (System.Text.RegularExpressions.Match m in mc)
                {
                    string value_ = m.Value;

                    System.Text.RegularExpressions.Regex rd = new System.Text.RegularExpressions.Regex("<" + ELEMENT + ">");

                    // Every ELEMENT tag inside this entry, including a nested one, receives the
                    // same index, X followed by il_counter.
                    value_ = rd.Replace(value_, "<X" + il_counter.ToString() + ">");

                    System.Text.RegularExpressions.Regex rd2 = new System.Text.RegularExpressions.Regex("</" + ELEMENT + ">");
                    value_ = rd2.Replace(value_, "</X" + il_counter.ToString() + ">");

                    ersetztes_ergebnis_ = ersetztes_ergebnis_ + value_;

                    il_counter++;
                }

                ersetztes_ergebnis_ = ersetztes_ergebnis_ + "</" + gesuchter_tag_ + ">";

                replacedBlocks.Add(ersetztes_ergebnis_);
            }

            // string.Replace swaps every occurrence of a block. Identical blocks are all converted
            // on their first pass, and a later pass for the same text finds nothing left to
            // replace.
            int i_counter_ = 0;

            while (i_counter_ < replacedBlocks.Count)
            {
                ganze_datei_new_style_ = ganze_datei_new_style_.Replace(originalBlocks[i_counter_], replacedBlocks[i_counter_]);
                i_counter_++;
            }

            return ganze_datei_new_style_;

        }

        /// <summary>
        /// Same rewrite as xml_test_helper_workaround, except the container may be any single-word
        /// tag. The first ELEMENT must follow its opening tag with only whitespace in between, so
        /// the direct parent of the first entry is taken as the container. Nested outer elements
        /// cannot match, because another tag stands between them and the entry.
        /// </summary>
        public string xml_test_helper(string ganze_datei_new_style, string listenname, string ELEMENT = "ELEMENT")
        {

            originalBlocks = new List<string>();
            replacedBlocks = new List<string>();

            // alle Unterlisteneinträge extrahieren und ersetzen

            string ganze_datei_new_style_ = ganze_datei_new_style;

            string search_for_all = "<\\w+>\\s*(<" + ELEMENT + ">).+?(</" + ELEMENT + ">)\\s*<[/]+\\w+>";

            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(search_for_all);

            System.Text.RegularExpressions.MatchCollection mc_all = System.Text.RegularExpressions.Regex.Matches(ganze_datei_new_style, search_for_all, System.Text.RegularExpressions.RegexOptions.Singleline);
            foreach (System.Text.RegularExpressions.Match m_all in mc_all)
            {
                string ganzerData_ = m_all.Value;

                string ersetztes_ergebnis_ = string.Empty;

                originalBlocks.Add(ganzerData_);

                string gesuchter_tag_ = string.Empty;

                System.Text.RegularExpressions.Regex r2 = new System.Text.RegularExpressions.Regex("^<\\w+>");

                // The match begins with the container's own opening tag, so stripping its brackets
                // yields the name used to close the rebuilt block.
                gesuchter_tag_ = r2.Matches(ganzerData_)[0].Value;

                gesuchter_tag_ = gesuchter_tag_.Substring(1, gesuchter_tag_.Length - 2);

                string search_all = "<" + ELEMENT + ">.+?</" + ELEMENT + ">";

                System.Text.RegularExpressions.Regex r3 = new System.Text.RegularExpressions.Regex(search_all);
                System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(ganzerData_, search_all, System.Text.RegularExpressions.RegexOptions.Singleline);

                string r_strs_0 = "<" + listenname + "><Liste>";
                string r_strs_1 = "<Anzahl>";

                int LL = mc.Count;

                string r_strs_2 = LL.ToString();
                string r_strs_3 = r_strs_0 + r_strs_1 + r_strs_2 + "</Anzahl>";

                int il_counter = 0;

                ersetztes_ergebnis_ = "<" + gesuchter_tag_ + ">";

                ersetztes_ergebnis_ = ersetztes_ergebnis_ + "<Anzahl>" + mc.Count.ToString() + "</Anzahl>";

                foreach (System.Text.RegularExpressions.Match m in mc)
                {
                    string value_ = m.Value;

                    System.Text.RegularExpressions.Regex rd = new System.Text.RegularExpressions.Regex("<" + ELEMENT + ">");

                    value_ = rd.Replace(value_, "<X" + il_counter.ToString() + ">");

                    System.Text.RegularExpressions.Regex rd2 = new System.Text.RegularExpressions.Regex("</" + ELEMENT + ">");
                    value_ = rd2.Replace(value_, "</X" + il_counter.ToString() + ">");

                    ersetztes_ergebnis_ = ersetztes_ergebnis_ + value_;

                    il_counter++;
                }

                ersetztes_ergebnis_ = ersetztes_ergebnis_ + "</" + gesuchter_tag_ + ">";

                replacedBlocks.Add(ersetztes_ergebnis_);
            }

            // Blocks are substituted in the order they were found. Each index pairs an original
            // block with its rewritten form.
            for (int i_counter_ = 0; i_counter_ < replacedBlocks.Count; i_counter_++)
            {
                ganze_datei_new_style_ = ganze_datei_new_style_.Replace(originalBlocks[i_counter_], replacedBlocks[i_counter_]);
            }

            return ganze_datei_new_style_;
        }
    }
}
