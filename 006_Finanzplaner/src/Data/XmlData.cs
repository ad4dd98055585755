using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Data.Verwaltung;

namespace Finanzplaner.Data
{
    /// <summary>
    /// The data of the program: the settings (Optionen, Vermittler, Registrierung), the inputs
    /// with the open case, and the usage counts. Loads and saves the case files (.fppx/.fpsx/.fpbx
    /// as XML text or in binary form, old .fpk files for import) and the settings files.
    /// </summary>
    public sealed class XmlData
    {
        private readonly List<XmlObject> _options_xml_objects = new List<XmlObject>();

        public XmlData()
        {
            Einstellungen = new Einstellungen();
            Eingaben = new Daten();
            StatistikCounter = new StatistikCounter(true);
        }

        /// <summary>
        /// Whether binary case files are written with a Base64 payload.
        /// </summary>
        public static bool enable_Base64_encryption { get; set; }

        public Einstellungen Einstellungen { get; set; }

        public Daten Eingaben { get; set; }

        public StatistikCounter StatistikCounter { get; set; }

        /// <summary>
        /// The print options that are stored in Optionen.xml (and in the print option files).
        /// </summary>
        public IEnumerable<XmlObject> options_xml_objects
        {
            get { return _options_xml_objects; }
        }

        #region Fall

        /// <summary>
        /// Starts a new, empty case with the default settings of the options.
        /// </summary>
        public void fall_neu()
        {
            Eingaben.Fall = new Fall(true);
            Eingaben.SetzeOptionen(Einstellungen.Optionen);
        }

        /// <summary>
        /// Loads a case file; an old .fpk file is imported. Problems go to errorHandler (the case
        /// was not loaded) or infoHandler (loaded, with a hint); either may be null.
        /// </summary>
        public void fall_laden(Action<string> errorHandler, Action<string> infoHandler, string filename)
        {
            if (string.Equals(Path.GetExtension(filename ?? ""), ".fpk", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    fpk_altfall_laden(filename);
                }
                catch (Exception ex)
                {
                    errorHandler?.Invoke("Die Datei " + filename + " konnte nicht importiert werden: " + ex.Message);
                }
                return;
            }
            ReadFppxFileFromFile(errorHandler, infoHandler, filename, false);
        }

        /// <summary>
        /// Reads a case file (binary or XML text) into Eingaben.Fall; see ReadFppxFileFromString.
        /// </summary>
        public void ReadFppxFileFromFile(Action<string> errorHandler, Action<string> infoHandler, string filename, bool tauscheKundePartner)
        {
            if (!File.Exists(filename))
            {
                errorHandler?.Invoke("Die Datei " + filename + " wurde nicht gefunden.");
                return;
            }
            string inhalt = MyXmlReader.file_to_string(filename);
            if (string.IsNullOrEmpty(inhalt))
            {
                errorHandler?.Invoke("Die Datei " + filename + " konnte nicht gelesen werden.");
                return;
            }
            ReadFppxFileFromString(errorHandler, infoHandler, inhalt, tauscheKundePartner);
        }

        /// <summary>
        /// Imports an old .fpk case (INI text, Windows-1252) into a new case: the client's first
        /// and last name, and every entry as "[Abschnitt] Schlüssel = Wert" in the notes, so the
        /// adviser can check what was not converted.
        /// </summary>
        public void fpk_altfall_laden(string filename)
        {
            fall_neu();
            Fall fall = Eingaben.Fall;
            StringBuilder notizen = new StringBuilder("Import aus " + Path.GetFileName(filename) + ":\r\n");
            string abschnitt = "";
            foreach (string zeile in File.ReadAllLines(filename, Encoding.GetEncoding(1252)))
            {
                string z = zeile.Trim();
                if (z.StartsWith("[") && z.EndsWith("]"))
                {
                    abschnitt = z;
                    continue;
                }
                int gleich = z.IndexOf('=');
                if (gleich <= 0)
                {
                    continue;
                }
                string schluessel = z.Substring(0, gleich).Trim();
                string wert = z.Substring(gleich + 1).Trim();
                notizen.Append(abschnitt + " " + schluessel + " = " + wert + "\r\n");
                switch (schluessel.ToUpperInvariant())
                {
                    case "VORNAME":
                        fall.Kunde.Vorname = wert;
                        break;
                    case "NAME":
                    case "NACHNAME":
                        fall.Kunde.Nachname = wert;
                        break;
                }
            }
            fall.Notizen = notizen.ToString();
            UpdateNachFallGeladen();
        }

        /// <summary>
        /// Reads a case from the bytes of a case file (binary or XML text).
        /// </summary>
        public void ReadFppxFileFromString(Action<string> errorHandler, Action<string> infoHandler, byte[] daten, bool tauscheKundePartner)
        {
            string xml;
            try
            {
                if (daten != null && daten.Length >= 4 && Encoding.ASCII.GetString(daten, 0, 4) == "FPBX")
                {
                    xml = new BinaryFppxWriterReader(enable_Base64_encryption).ReadBinaryFppxToString(daten);
                }
                else
                {
                    xml = new UTF8Encoding(false).GetString(daten ?? new byte[0]);
                }
            }
            catch (Exception ex)
            {
                errorHandler?.Invoke("Die Falldatei ist beschädigt: " + ex.Message);
                return;
            }
            ReadFppxFileFromString(errorHandler, infoHandler, xml, tauscheKundePartner);
        }

        /// <summary>
        /// Reads a case from case file XML into Eingaben.Fall (older layouts are converted). With
        /// tauscheKundePartner, client and partner change places. A file that cannot be read
        /// leaves the open case as it was and is reported to errorHandler.
        /// </summary>
        public void ReadFppxFileFromString(Action<string> errorHandler, Action<string> infoHandler, string xml, bool tauscheKundePartner)
        {
            new XMlWriterReader().ReadFpkxFileFromString(errorHandler, infoHandler, xml, Eingaben, tauscheKundePartner, true);
        }

        /// <summary>
        /// Links every part of the loaded case to it again and updates the derived values.
        /// </summary>
        public void UpdateNachFallGeladen()
        {
            Eingaben.Fall.UpdateNachImport();
        }

        /// <summary>
        /// The open case as case file XML.
        /// </summary>
        public string WriteFpkxFileToString()
        {
            return new XMlWriterReader().WriteFpkxFileToString(Eingaben);
        }

        /// <summary>
        /// Saves the open case as XML text.
        /// </summary>
        public void WriteFpkxFile(string filename)
        {
            MyXmlReader.string_to_file(WriteFpkxFileToString(), filename);
        }

        #endregion

        #region Einstellungen

        /// <summary>
        /// Writes the backup copies of Optionen, Vermittler and Registrierung.
        /// </summary>
        public void WriteBackup()
        {
            new XMlWriterReader().SaveOptionVermittlerRegistryBackup(Eingaben, Einstellungen);
        }

        public void WriteOptionsFiles(bool mitBackup)
        {
            new XMlWriterReader().WriteSettings(this, Einstellungen, FileToSave.Option);
            if (mitBackup) WriteBackup();
        }

        public void WriteVermittlerFiles(bool mitBackup)
        {
            new XMlWriterReader().WriteSettings(this, Einstellungen, FileToSave.Vermittler);
            if (mitBackup) WriteBackup();
        }

        public void WriteRegistryFiles(bool mitBackup)
        {
            new XMlWriterReader().WriteSettings(this, Einstellungen, FileToSave.Registry);
            if (mitBackup) WriteBackup();
        }

        public void WriteOptionsRegistryVermittlerFiles(bool mitBackup)
        {
            new XMlWriterReader().WriteSettings(this, Einstellungen, FileToSave.All);
            if (mitBackup) WriteBackup();
        }

        /// <summary>
        /// Reads Optionen.xml, Registrierung.xml and Vermittler.xml; missing files leave the
        /// defaults.
        /// </summary>
        public void ReadOptionsRegistryVermittlerFiles()
        {
            new XMlWriterReader().ReadSettings(this);
        }

        /// <summary>
        /// Saves the print options to a file of their own.
        /// </summary>
        public void SavePrintOptions(string filename)
        {
            MyXmlWriter writer = new MyXmlWriter("Optionen");
            new XMlWriterReader().WriteXmlObjects(this, writer);
            writer.SetBasePath("/");
            writer.write();
            MyXmlReader.string_to_file(writer.get_xml_string(), filename);
        }

        /// <summary>
        /// Loads the print options from a file written by SavePrintOptions.
        /// </summary>
        public void LoadPrintOptions(string filename)
        {
            MyXmlReader reader = new MyXmlReader(MyXmlReader.file_to_string(filename));
            new XMlWriterReader().ReadXmlObjects(this, reader);
        }

        #endregion
    }
}
