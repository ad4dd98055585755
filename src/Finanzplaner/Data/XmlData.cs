/*
 * Holds the program's settings, the input data with the open case, and the usage counter, and
 * moves them to and from disk. Case files go from fall_laden to ReadFppxFileFromFile and then to
 * ReadFppxFileFromString, where XMlWriterReader fills Eingaben; old .fpk files instead go through
 * fpk_altfall_laden into a fresh case. Settings and print options are written and read by
 * XMlWriterReader against this instance, using the print objects the constructor registers once.
 * The GetXxxPO methods and GetCombinedPO only look up those stored objects by type, so every type
 * they ask for must be registered in InitPrintObjects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Finanzplaner.Allgemein;
using Finanzplaner.Data.XmlPrintObjects;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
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
        /// <summary>
        /// Filled once by InitPrintObjects and never cleared; each entry wraps one print object,
        /// and lookups scan it in registration order.
        /// </summary>
        private readonly List<XmlObject> _options_xml_objects = new List<XmlObject>();

        /// <summary>
        /// The constructor reads no files, so settings and print objects hold only their defaults
        /// until ReadOptionsRegistryVermittlerFiles is called.
        /// </summary>
        public XmlData()
        {
            // Each part starts with its own defaults; enable_Base64_encryption is the only thing
            // shared between XmlData instances.
            Einstellungen = new Einstellungen();
            Eingaben = new Daten();
            StatistikCounter = new StatistikCounter(true);
            InitPrintObjects();
        }

        /// <summary>
        /// Whether binary case files are written with a Base64 payload.
        /// </summary>
        public static bool enable_Base64_encryption { get; set; }

        /// <summary>
        /// Holds the options, broker data and registration; fall_neu and the settings writers read
        /// from here.
        /// </summary>
        public Einstellungen Einstellungen { get; set; }

        /// <summary>
        /// fall_neu and the loaders work on Eingaben.Fall, the case that is open.
        /// </summary>
        public Daten Eingaben { get; set; }

        public StatistikCounter StatistikCounter { get; set; }

        /// <summary>
        /// The print options that are stored in Optionen.xml (and in the print option files).
        /// </summary>
        public IEnumerable<XmlObject> options_xml_objects
        {
            // Handed out as IEnumerable, so users can enumerate the list but get no Add through
            // this property.
            get { return _options_xml_objects; }
        }

        #region Fall

        /// <summary>
        /// Starts a new, empty case with the default settings of the options.
        /// </summary>
        public void fall_neu()
        {
            // SetzeOptionen runs after the case is replaced, so the options reach the new case and
            // not the old one.
            Eingaben.Fall = new Fall(true);
            Eingaben.SetzeOptionen(Einstellungen.Optionen);
        }

        /// <summary>
        /// Loads a case file; an old .fpk file is imported. Problems go to errorHandler (the case
        /// was not loaded) or infoHandler (loaded, with a hint); either may be null.
        /// </summary>
        public void fall_laden(Action<string> errorHandler, Action<string> infoHandler, string filename)
        {
            // The extension test ignores case, so "ALT.FPK" is imported too. A null filename
            // counts as having no extension and is reported as not found further on, because
            // File.Exists(null) is false.
            if (string.Equals(Path.GetExtension(filename ?? ""), ".fpk", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    // Exceptions from fpk_altfall_laden pass up to here and become a single
                    // message. Because it calls fall_neu before parsing, a failure after that
                    // point leaves a new, partly filled case open.
                    fpk_altfall_laden(filename);
                }
                catch (Exception ex)
                {
                    // The message includes the file name and the exception text; with a null
                    // errorHandler the failure goes unnoticed.
                    errorHandler?.Invoke("Die Datei " + filename + " konnte nicht importiert werden: " + ex.Message);
                }
                // Returning here keeps an .fpk file from also being read as a case file below.
                return;
            }
            // fall_laden always passes false, so client and partner keep their places.
            ReadFppxFileFromFile(errorHandler, infoHandler, filename, false);
        }

        /// <summary>
        /// Reads a case file (binary or XML text) into Eingaben.Fall; see ReadFppxFileFromString.
        /// </summary>
        public void ReadFppxFileFromFile(Action<string> errorHandler, Action<string> infoHandler, string filename, bool tauscheKundePartner)
        {
            // A missing file is reported and leaves the open case untouched.
            if (!File.Exists(filename))
            {
                // The handler is optional; with a null errorHandler a missing file is simply
                // ignored.
                errorHandler?.Invoke("Die Datei " + filename + " wurde nicht gefunden.");
                return;
            }
            string inhalt = MyXmlReader.file_to_string(filename);
            // Empty content counts as unreadable, so an empty file never reaches the parser.
            if (string.IsNullOrEmpty(inhalt))
            {
                errorHandler?.Invoke("Die Datei " + filename + " konnte nicht gelesen werden.");
                return;
            }
            // inhalt is a string, so this calls the string overload directly, and the FPBX check
            // of the byte[] overload is not made on this path.
            ReadFppxFileFromString(errorHandler, infoHandler, inhalt, tauscheKundePartner);
        }

        /// <summary>
        /// Imports an old case of program version 2.x (.fpk, XML under /FINANZPLANER) into a new
        /// case through XmlAltfallParser: client and spouse, the retirement planning and the asset
        /// and national-debt tool. The old files are Windows-1252 text.
        /// </summary>
        public void fpk_altfall_laden(string filename)
        {
            // The whole file is decoded with that code page into one string before parsing starts.
            MyXmlReader reader = new MyXmlReader(File.ReadAllText(filename, Encoding.GetEncoding(1252)));
            // fall_neu comes first, so the parser fills a fresh case that already carries the
            // option defaults.
            fall_neu();
            // The parser writes into Eingaben, whose Fall is now the new case.
            new XmlAltfallParser(Eingaben).Laden(reader);
            // Runs only after the parser has filled everything, because relinking and the derived
            // values need the imported data.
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
                // Binary files start with the four ASCII bytes FPBX. Arrays shorter than four
                // bytes, or null, skip this test and are taken as UTF-8 text.
                if (daten != null && daten.Length >= 4 && Encoding.ASCII.GetString(daten, 0, 4) == "FPBX")
                {
                    // The binary reader gets the current enable_Base64_encryption setting and
                    // returns the XML text of the case.
                    xml = new BinaryFppxWriterReader(enable_Base64_encryption).ReadBinaryFppxToString(daten);
                }
                else
                {
                    // Null becomes an empty array, so null data decodes to an empty string instead
                    // of throwing.
                    xml = new UTF8Encoding(false).GetString(daten ?? new byte[0]);
                }
            }
            catch (Exception ex)
            {
                // Any decoding failure ends the load here, and the open case stays as it was.
                errorHandler?.Invoke("Die Falldatei ist beschädigt: " + ex.Message);
                return;
            }
            // This call is outside the try, so exceptions from the string overload are not caught
            // here.
            ReadFppxFileFromString(errorHandler, infoHandler, xml, tauscheKundePartner);
        }

        /// <summary>
        /// Reads a case from case file XML into Eingaben.Fall (older layouts are converted). With
        /// tauscheKundePartner, client and partner change places. A file that cannot be read
        /// leaves the open case as it was and is reported to errorHandler.
        /// </summary>
        public void ReadFppxFileFromString(Action<string> errorHandler, Action<string> infoHandler, string xml, bool tauscheKundePartner)
        {
            // A new XMlWriterReader is made for each call and given Eingaben, which it fills, so
            // no reader state carries over between loads.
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
            // Writes from Eingaben only; the settings in Einstellungen are saved by the separate
            // settings writers.
            return new XMlWriterReader().WriteFpkxFileToString(Eingaben);
        }

        /// <summary>
        /// Saves the open case as XML text.
        /// </summary>
        public void WriteFpkxFile(string filename)
        {
            // No binary writer is involved, so enable_Base64_encryption has no effect on this
            // path.
            MyXmlReader.string_to_file(WriteFpkxFileToString(), filename);
        }

        #endregion

        #region Einstellungen

        /// <summary>
        /// Writes the backup copies of Optionen, Vermittler and Registrierung.
        /// </summary>
        public void WriteBackup()
        {
            // Passes both Eingaben and Einstellungen, so the backup reflects the data in memory,
            // not the files just written.
            new XMlWriterReader().SaveOptionVermittlerRegistryBackup(Eingaben, Einstellungen);
        }

        public void WriteOptionsFiles(bool mitBackup)
        {
            // Writes only the option settings; the backup is made only if WriteSettings returns
            // normally, and an exception skips it.
            new XMlWriterReader().WriteSettings(this, Einstellungen, FileToSave.Option);
            if (mitBackup) WriteBackup();
        }

        public void WriteVermittlerFiles(bool mitBackup)
        {
            // The same as WriteOptionsFiles, but for the broker data (FileToSave.Vermittler).
            new XMlWriterReader().WriteSettings(this, Einstellungen, FileToSave.Vermittler);
            if (mitBackup) WriteBackup();
        }

        public void WriteRegistryFiles(bool mitBackup)
        {
            // The same pattern, for the registration data.
            new XMlWriterReader().WriteSettings(this, Einstellungen, FileToSave.Registry);
            if (mitBackup) WriteBackup();
        }

        public void WriteOptionsRegistryVermittlerFiles(bool mitBackup)
        {
            // FileToSave.All writes all three settings files in one call; if a backup is asked
            // for, it still runs once at the end.
            new XMlWriterReader().WriteSettings(this, Einstellungen, FileToSave.All);
            if (mitBackup) WriteBackup();
        }

        /// <summary>
        /// Reads Optionen.xml, Registrierung.xml and Vermittler.xml; missing files leave the
        /// defaults.
        /// </summary>
        public void ReadOptionsRegistryVermittlerFiles()
        {
            // Reads into this instance, so Einstellungen and the registered print objects are
            // filled from the files.
            new XMlWriterReader().ReadSettings(this);
        }

        /// <summary>
        /// Saves the print options to a file of their own.
        /// </summary>
        public void SavePrintOptions(string filename)
        {
            // Uses the same root name as Optionen.xml.
            MyXmlWriter writer = new MyXmlWriter("Optionen");
            // Adds every registered print object to the writer before anything is written.
            new XMlWriterReader().WriteXmlObjects(this, writer);
            writer.SetBasePath("/");
            // The base path is reset to the root before write(), and the text is taken only after
            // write() has run.
            writer.write();
            MyXmlReader.string_to_file(writer.get_xml_string(), filename);
        }

        /// <summary>
        /// Loads the print options from a file written by SavePrintOptions.
        /// </summary>
        public void LoadPrintOptions(string filename)
        {
            // The whole file is read into a string first; ReadXmlObjects then applies it to the
            // print objects registered on this instance.
            MyXmlReader reader = new MyXmlReader(MyXmlReader.file_to_string(filename));
            new XMlWriterReader().ReadXmlObjects(this, reader);
        }

        #endregion
            #region Druckobjekte

        /// <summary>
        /// One print object per calculator, each wrapped for Optionen.xml (under
        /// /Optionen/DRUCK/name), so the sections a user checks are kept and the print option
        /// files (SavePrintOptions/LoadPrintOptions) hold all of them.
        /// </summary>
        private void InitPrintObjects()
        {
            // Each name is the element the object is stored under, so it must stay the same: a
            // renamed entry no longer matches what earlier files hold under the old name. Each
            // print object type should appear only once, because GetPrintObject returns the first
            // match.
            _options_xml_objects.Add(new XmlCommonPO<versorgungsstatus_print_object>("VERSORGUNGSSTATUS"));
            _options_xml_objects.Add(new XmlCommonPO<aufwandsvergleich_print_object>("AUFWANDSVERGLEICH"));
            _options_xml_objects.Add(new XmlCommonPO<kundenverwaltung_print_object>("KUNDENVERWALTUNG"));
            _options_xml_objects.Add(new XmlCommonPO<abgeltungssteuer_print_object>("ABGELTUNGSSTEUER"));
            _options_xml_objects.Add(new XmlCommonPO<anforderungsprofil_print_object>("ANFORDERUNGSPROFIL"));
            _options_xml_objects.Add(new XmlCommonPO<ruhestandsdisplay_ms_print_object>("RUHESTANDSDISPLAY_MONATSSICHT"));
            _options_xml_objects.Add(new XmlCommonPO<basisrenten_print_object>("BASISRENTE"));
            _options_xml_objects.Add(new XmlCommonPO<bauspar_print_object>("BAUSPAR"));
            _options_xml_objects.Add(new XmlCommonPO<bedarfliquiditaet_print_object>("BEDARF_LIQUIDITAET"));
            _options_xml_objects.Add(new XmlCommonPO<besoldungs_print_object>("BESOLDUNG"));
            _options_xml_objects.Add(new XmlCommonPO<costaverage_print_object>("COSTAVERAGE"));
            _options_xml_objects.Add(new XmlCommonPO<daxchart_print_object>("DAX"));
            _options_xml_objects.Add(new XmlCommonPO<deckungsstock_lv_print_object>("DECKUNGSSTOCK_LV"));
            _options_xml_objects.Add(new XmlCommonPO<einkommensteuerrechner_print_object>("EINKOMMENSTEUERRECHNER"));
            _options_xml_objects.Add(new XmlCommonPO<einkommensentwicklung_print_object>("EINKOMMENSENTWICKLUNG"));
            _options_xml_objects.Add(new XmlCommonPO<erbfolge_print_object>("ERBFOLGE"));
            _options_xml_objects.Add(new XmlCommonPO<erbschaftsteuer_print_object>("ERBSCHAFTSTEUER"));
            _options_xml_objects.Add(new XmlCommonPO<erforderliche_einmalanlage_print_object>("ERFORDERLICHE_EINMALANLAGE"));
            _options_xml_objects.Add(new XmlCommonPO<sparplananlage_print_object>("SPARPLAN_ANLAGE"));
            _options_xml_objects.Add(new XmlCommonPO<erwerbsminderung_print_object>("ERWERBSMINDERUNG"));
            _options_xml_objects.Add(new XmlCommonPO<faktorverfahren_print_object>("FAKTORVERFAHREN"));
            _options_xml_objects.Add(new XmlCommonPO<foerderanalyse_print_object>("FOERDERANALYSE"));
            _options_xml_objects.Add(new XmlCommonPO<gehaltsrechner_print_object>("GEHALTSRECHNER"));
            _options_xml_objects.Add(new XmlCommonPO<gehaltsoptimierung_print_object>("GEHALTSOPTIMIERUNG"));
            _options_xml_objects.Add(new XmlCommonPO<gewerbesteuer_print_object>("GEWERBESTEUER"));
            _options_xml_objects.Add(new XmlCommonPO<günstigerprüfung_print_object>("GUENSTIGERPRUEFUNG"));
            _options_xml_objects.Add(new XmlCommonPO<hinweisaeg_print_object>("HINWEIS_AEG"));
            _options_xml_objects.Add(new XmlCommonPO<inflationsausgleich_print_object>("INFLATIONSAUSGLEICH"));
            _options_xml_objects.Add(new XmlCommonPO<inflationsrechner_print_object>("INFLATIONSRECHNER"));
            _options_xml_objects.Add(new XmlCommonPO<insolvenzgeldumlage_print_object>("INSOLVENZGELDUMLAGE"));
            _options_xml_objects.Add(new XmlCommonPO<kapitalbedarf_print_object>("KAPITALBEDARF"));
            _options_xml_objects.Add(new XmlCommonPO<kapitalverrentung_print_object>("KAPITALVERRENTUNG"));
            _options_xml_objects.Add(new XmlCommonPO<kostenrechner_print_object>("KOSTENRECHNER"));
            // lv2017_print_object is stored under LVCHECK, which shows that storage names and type
            // names need not agree.
            _options_xml_objects.Add(new XmlCommonPO<lv2017_print_object>("LVCHECK"));
            _options_xml_objects.Add(new XmlCommonPO<lvrvanalyse_print_object>("LVRVANALYSE"));
            _options_xml_objects.Add(new XmlCommonPO<multitool_print_object>("MULTITOOL"));
            _options_xml_objects.Add(new XmlCommonPO<nettorenten_print_object>("NETTORENTEN"));
            _options_xml_objects.Add(new XmlCommonPO<pkvvsgkv_print_object>("PKV_VS_GKV"));
            _options_xml_objects.Add(new XmlCommonPO<pensionsrechner_print_object>("PENSIONSRECHNER"));
            _options_xml_objects.Add(new XmlCommonPO<pflegetagegeld_print_object>("PFLEGETAGEGELD"));
            _options_xml_objects.Add(new XmlCommonPO<praemiensparen_print_object>("PRAEMIENSPAREN"));
            _options_xml_objects.Add(new XmlCommonPO<privatbilanz_print_object>("PRIVATBILANZ"));
            _options_xml_objects.Add(new XmlCommonPO<registrierung_print_object>("REGISTRIERUNG"));
            _options_xml_objects.Add(new XmlCommonPO<renditerechner_print_object>("RENDITERECHNER"));
            _options_xml_objects.Add(new XmlCommonPO<rentenbesteuerung_print_object>("RENTENBESTEUERUNG"));
            _options_xml_objects.Add(new XmlCommonPO<rentencheck_print_object>("RENTENCHECK"));
            _options_xml_objects.Add(new XmlCommonPO<rentenprognose_print_object>("RENTENPROGNOSE"));
            _options_xml_objects.Add(new XmlCommonPO<svrechengrössen_print_object>("SV_RECHENGROESSEN"));
            _options_xml_objects.Add(new XmlCommonPO<rentenwerte_print_object>("RENTENWERTE"));
            _options_xml_objects.Add(new XmlCommonPO<saldenliste_print_object>("SALDENLISTE"));
            _options_xml_objects.Add(new XmlCommonPO<sparzielfinanzierungs_print_object>("SPARZIELFINANZIERUNG"));
            _options_xml_objects.Add(new XmlCommonPO<vorfälligkeitsrechner_print_object>("VORFAELLIGKEIT"));
            _options_xml_objects.Add(new XmlCommonPO<umlaufrendite_print_object>("UMLAUFRENDITE"));
            _options_xml_objects.Add(new XmlCommonPO<unfallrenten_print_object>("UNFALLRENTEN"));
            _options_xml_objects.Add(new XmlCommonPO<vsa_print_object>("VSA"));
            _options_xml_objects.Add(new XmlCommonPO<vermieteteimmobilie_print_object>("VERMIETETE_IMMOBILIE"));
            _options_xml_objects.Add(new XmlCommonPO<witwenrenten_print_object>("WITWENRENTE"));
            _options_xml_objects.Add(new XmlCommonPO<zinsentnahme_print_object>("ZINSENTNAHME"));
            _options_xml_objects.Add(new XmlCommonPO<zinswaage_print_object>("ZINSWAAGE"));
            // erstinformation_print_object is stored under VERMITTLERVERWALTUNG.
            _options_xml_objects.Add(new XmlCommonPO<erstinformation_print_object>("VERMITTLERVERWALTUNG"));
            // These two use their own wrapper classes, take no name here, and are still found by
            // type in GetPrintObject.
            _options_xml_objects.Add(new XmlKapitalkontoPO());
            _options_xml_objects.Add(new XmlHistorischeChartsPO());
            _options_xml_objects.Add(new XmlCommonPO<ruhestandsdisplay_print_object>("RUHESTANDSDISPLAY"));
            _options_xml_objects.Add(new XmlCommonPO<garantie_simulation_print_object>("GARANTIESIMULATION"));
            _options_xml_objects.Add(new XmlCommonPO<erforderliche_sparrate_print_object>("ERFORDERLICHE_SPARRATE"));
            _options_xml_objects.Add(new XmlCommonPO<inflationsverlust_print_object>("INFLATIONSVERLUST"));
            // The calculators whose reports print and that the combined printout offers.
            _options_xml_objects.Add(new XmlCommonPO<lvrechner_print_object>("LVRECHNER"));
            _options_xml_objects.Add(new XmlCommonPO<riester_plus_print_object>("RIESTER_PLUS"));
            _options_xml_objects.Add(new XmlCommonPO<krankentagegeld_print_object>("KRANKENTAGEGELD"));
            _options_xml_objects.Add(new XmlCommonPO<pfaendungsschutz_print_object>("PFAENDUNGSSCHUTZ"));
            _options_xml_objects.Add(new XmlCommonPO<lebenserwartung_print_object>("LEBENSERWARTUNG"));
            _options_xml_objects.Add(new XmlCommonPO<bevölkerungspyramide_print_object>("BEVOELKERUNGSPYRAMIDE"));
            _options_xml_objects.Add(new XmlCommonPO<mietenkaufen_print_object>("MIETEN_KAUFEN"));
            _options_xml_objects.Add(new XmlCommonPO<steuerentlastungs_print_object>("STEUERENTLASTUNG"));
            _options_xml_objects.Add(new XmlCommonPO<firmenberechnung_print_object>("FIRMENBERECHNUNG"));
            _options_xml_objects.Add(new XmlCommonPO<finanzierungsmelrevo_print_object>("FINANZIERUNGSRECHNER"));
            _options_xml_objects.Add(new XmlCommonPO<vollmachten_print_object>("VOLLMACHTEN"));
            _options_xml_objects.Add(new XmlCommonPO<produktübersicht_print_object>("PRODUKTUEBERSICHT"));
            // Registered last; it is reachable through GetVersorgungswerkRentePO but is not part
            // of the combined printout.
            _options_xml_objects.Add(new XmlCommonPO<versorgungswerk_rente_print_object>("VERSORGUNGSWERK_RENTE"));
        }

        /// <summary>
        /// The stored print object of type T (the one Optionen.xml and the print option files
        /// fill).
        /// </summary>
        private T GetPrintObject<T>() where T : print_object
        {
            // Searches in registration order; the first wrapper whose inner type is exactly T
            // wins, so a subclass of T registered on its own would not match.
            foreach (XmlObject o in _options_xml_objects)
            {
                if ((Type)o.GetInnerObjectType() == typeof(T))
                    return (T)o.GetInnerObject();
            }
            // Reached when T was never registered. Every type asked for here, directly or through
            // a GetXxxPO method, needs its line in InitPrintObjects, or the call fails at run
            // time.
            throw new InvalidOperationException("Kein Druckobjekt " + typeof(T).Name + " registriert.");
        }

        /// <summary>
        /// The printout of all results of the case: the stored print objects of the calculators
        /// that have a report, each as a group (its entries are the calculator's own, so its
        /// settings carry over), after cover page and table of contents.
        /// </summary>
        public combined_print_object GetCombinedPO()
        {
            // Groups are added in this order under these titles; the titles are display text, not
            // the storage names used in InitPrintObjects.
            combined_print_object po = new combined_print_object();
            // Some groups use the GetXxxPO methods and some call GetPrintObject directly; both go
            // through the same lookup.
            po.Add("Ruhestandsplanung", GetPrintObject<ruhestandsdisplay_print_object>());
            po.Add("Einkommensteuerrechner", GetEinkommensteuerrechnerPO());
            po.Add("Einkommensentwicklung", GetEinkommensentwicklungPO());
            po.Add("Rentenbesteuerung", GetRentenbesteuerungPO());
            // No XmlCommonPO entry has kapitalkonto_print_object, so this group depends on the
            // XmlKapitalkontoPO wrapper.
            po.Add("Kapitalkonto", GetKapitalkontoPO());
            po.Add("Prämiensparen", GetPraemiensparenPO());
            po.Add("Zinswaage", GetZinswaagePO());
            po.Add("Umlaufrendite", GetUmlaufrenditePO());
            po.Add("Erbfolge", GetErbfolgePO());
            po.Add("Gehaltsrechner / bAV", GetPrintObject<gehaltsrechner_print_object>());
            po.Add("LV Rechner", GetPrintObject<lvrechner_print_object>());
            po.Add("Riester-Rechner", GetPrintObject<riester_plus_print_object>());
            po.Add("Krankentagegeldrechner", GetPrintObject<krankentagegeld_print_object>());
            po.Add("Garantie-Simulation", GetPrintObject<garantie_simulation_print_object>());
            po.Add("Firmenberechnung", GetPrintObject<firmenberechnung_print_object>());
            po.Add("Altersrenten-Check", GetPrintObject<rentencheck_print_object>());
            po.Add("Altersrenten-Prognose", GetPrintObject<rentenprognose_print_object>());
            po.Add("Pensions-Rechner", GetPrintObject<pensionsrechner_print_object>());
            po.Add("Erwerbsminderungsrente", GetPrintObject<erwerbsminderung_print_object>());
            po.Add("Hinterbliebenenrente", GetPrintObject<witwenrenten_print_object>());
            po.Add("Pflegetagegeldrechner", GetPrintObject<pflegetagegeld_print_object>());
            po.Add("Unfall-Renten-Rechner", GetPrintObject<unfallrenten_print_object>());
            po.Add("PKV vs. GKV", GetPrintObject<pkvvsgkv_print_object>());
            po.Add("Privatbilanz", GetPrintObject<privatbilanz_print_object>());
            po.Add("LV QuickCheck 2017", GetPrintObject<lv2017_print_object>());
            po.Add("AgSt, Kosten, FLV vs. Fonds", GetPrintObject<abgeltungssteuer_print_object>());
            po.Add("Faktorverfahren", GetPrintObject<faktorverfahren_print_object>());
            po.Add("Steuerentlastungsrechner", GetPrintObject<steuerentlastungs_print_object>());
            po.Add("Gewerbesteuer-Rechner", GetPrintObject<gewerbesteuer_print_object>());
            po.Add("Bauspar-Rechner", GetPrintObject<bauspar_print_object>());
            po.Add("Vorfälligkeitsrechner", GetPrintObject<vorfälligkeitsrechner_print_object>());
            po.Add("Mieten oder Kaufen", GetPrintObject<mietenkaufen_print_object>());
            po.Add("Vermietete Immobilie", GetPrintObject<vermieteteimmobilie_print_object>());
            po.Add("Pfändungsschutz", GetPrintObject<pfaendungsschutz_print_object>());
            po.Add("Lebenserwartung", GetPrintObject<lebenserwartung_print_object>());
            po.Add("SV-Rechengrößen", GetPrintObject<svrechengrössen_print_object>());
            po.Add("Bundesbesoldungstabellen", GetPrintObject<besoldungs_print_object>());
            po.Add("Bevölkerungspyramide", GetPrintObject<bevölkerungspyramide_print_object>());
            po.Add("Basis-Rente (Rürup)", GetPrintObject<basisrenten_print_object>());
            po.Add("Förderanalyse", GetPrintObject<foerderanalyse_print_object>());
            po.Add("Netto-Renten-Rechner", GetPrintObject<nettorenten_print_object>());
            po.Add("Cost-Average-Effekt", GetPrintObject<costaverage_print_object>());
            po.Add("Inflationsrechner", GetPrintObject<inflationsrechner_print_object>());
            po.Add("Inflationsverlust", GetPrintObject<inflationsverlust_print_object>());
            po.Add("Inflationsausgleich", GetPrintObject<inflationsausgleich_print_object>());
            po.Add("Sparzielfinanzierung", GetPrintObject<sparzielfinanzierungs_print_object>());
            po.Add("Multitool", GetPrintObject<multitool_print_object>());
            po.Add("Sparplan & Anlage", GetPrintObject<sparplananlage_print_object>());
            po.Add("Kapitalverrentung", GetPrintObject<kapitalverrentung_print_object>());
            po.Add("Kapitalbedarf", GetPrintObject<kapitalbedarf_print_object>());
            po.Add("Erforderliche Sparrate", GetPrintObject<erforderliche_sparrate_print_object>());
            po.Add("Erforderliche Einmalanlage", GetPrintObject<erforderliche_einmalanlage_print_object>());
            po.Add("Zinsentnahme", GetPrintObject<zinsentnahme_print_object>());
            po.Add("Renditerechner", GetPrintObject<renditerechner_print_object>());
            po.Add("Kosten-Rechner", GetPrintObject<kostenrechner_print_object>());
            po.Add("Finanzierungsrechner", GetPrintObject<finanzierungsmelrevo_print_object>());
            po.Add("Deckungsstock LV", GetPrintObject<deckungsstock_lv_print_object>());
            // Likewise, no XmlCommonPO entry has historischcharts_print_object, so this lookup
            // depends on XmlHistorischeChartsPO.
            po.Add("Historische Charts", GetPrintObject<historischcharts_print_object>());
            po.Add("DAX-, Gold-, REX-Chart", GetPrintObject<daxchart_print_object>());
            po.Add("Versorgungsstatus", GetPrintObject<versorgungsstatus_print_object>());
            po.Add("Bedarf und Liquidität", GetPrintObject<bedarfliquiditaet_print_object>());
            po.Add("VermögensStrukturAnalyse", GetPrintObject<vsa_print_object>());
            po.Add("Anforderungsprofil", GetPrintObject<anforderungsprofil_print_object>());
            po.Add("Erbschafts-/ Schenkungsst.", GetPrintObject<erbschaftsteuer_print_object>());
            po.Add("Vorsorgeverfügungen", GetPrintObject<vollmachten_print_object>());
            po.Add("Produktübersicht", GetPrintObject<produktübersicht_print_object>());
            // Any lookup above throws if its type is missing, so the combined printout needs all
            // of them registered. Registered objects not listed here, such as aufwandsvergleich,
            // kundenverwaltung, gehaltsoptimierung or saldenliste, are reached only through their
            // own getters.
            return po;
        }

        /// <summary>
        /// Each getter below is a typed shortcut for GetPrintObject. Adding a calculator takes a
        /// registration line in InitPrintObjects, a getter here and, if it should print with the
        /// rest, an Add in GetCombinedPO.
        /// </summary>
        public versorgungsstatus_print_object GetVersorgungsStatusPO()
        {
            return GetPrintObject<versorgungsstatus_print_object>();
        }

        /// <summary>
        /// Not part of the combined printout; only this getter reaches it.
        /// </summary>
        public aufwandsvergleich_print_object GetAufwandsvergleichPO()
        {
            return GetPrintObject<aufwandsvergleich_print_object>();
        }

        /// <summary>
        /// Stored under KUNDENVERWALTUNG and not a group of the combined printout.
        /// </summary>
        public kundenverwaltung_print_object GetKundenverwaltungPO()
        {
            return GetPrintObject<kundenverwaltung_print_object>();
        }

        public abgeltungssteuer_print_object GetAbgeltungssteuerPO()
        {
            return GetPrintObject<abgeltungssteuer_print_object>();
        }

        public anforderungsprofil_print_object GetAnforderungsprofilPO()
        {
            return GetPrintObject<anforderungsprofil_print_object>();
        }

        /// <summary>
        /// The monthly view, stored under RUHESTANDSDISPLAY_MONATSSICHT, is a separate object from
        /// the one GetRuhestandsdisplayPO returns.
        /// </summary>
        public ruhestandsdisplay_ms_print_object GetRuhestandsdisplay_MonatsSPO()
        {
            return GetPrintObject<ruhestandsdisplay_ms_print_object>();
        }

        public basisrenten_print_object GetBasisRentePO()
        {
            return GetPrintObject<basisrenten_print_object>();
        }

        public bauspar_print_object GetBausparPO()
        {
            return GetPrintObject<bauspar_print_object>();
        }

        /// <summary>
        /// Stored under BEDARF_LIQUIDITAET; its combined group is titled "Bedarf und Liquidität".
        /// </summary>
        public bedarfliquiditaet_print_object GetBedarfLiqPO()
        {
            return GetPrintObject<bedarfliquiditaet_print_object>();
        }

        public besoldungs_print_object GetBesoldungPO()
        {
            return GetPrintObject<besoldungs_print_object>();
        }

        public costaverage_print_object GetCostAveragePO()
        {
            return GetPrintObject<costaverage_print_object>();
        }

        public daxchart_print_object GetDAXPO()
        {
            return GetPrintObject<daxchart_print_object>();
        }

        public deckungsstock_lv_print_object GetDeckungsstockLV_PO()
        {
            return GetPrintObject<deckungsstock_lv_print_object>();
        }

        /// <summary>
        /// GetCombinedPO also uses this getter for its Einkommensteuerrechner group.
        /// </summary>
        public einkommensteuerrechner_print_object GetEinkommensteuerrechnerPO()
        {
            return GetPrintObject<einkommensteuerrechner_print_object>();
        }

        public einkommensentwicklung_print_object GetEinkommensentwicklungPO()
        {
            return GetPrintObject<einkommensentwicklung_print_object>();
        }

        public erbfolge_print_object GetErbfolgePO()
        {
            return GetPrintObject<erbfolge_print_object>();
        }

        public erbschaftsteuer_print_object GetErbschaftPO()
        {
            return GetPrintObject<erbschaftsteuer_print_object>();
        }

        public erforderliche_einmalanlage_print_object GetErforderlicheEinmalanlagePO()
        {
            return GetPrintObject<erforderliche_einmalanlage_print_object>();
        }

        public sparplananlage_print_object GetSparplanAnlagePO()
        {
            return GetPrintObject<sparplananlage_print_object>();
        }

        public erforderliche_sparrate_print_object GetErforderlicheSparratePO()
        {
            return GetPrintObject<erforderliche_sparrate_print_object>();
        }

        public erwerbsminderung_print_object GetErwerbsminderungsRentePO()
        {
            return GetPrintObject<erwerbsminderung_print_object>();
        }

        public faktorverfahren_print_object GetFaktorverfahrenPO()
        {
            return GetPrintObject<faktorverfahren_print_object>();
        }

        /// <summary>
        /// Returns foerderanalyse_print_object, stored under FOERDERANALYSE and titled
        /// Förderanalyse in the combined printout.
        /// </summary>
        public foerderanalyse_print_object GetFoerderrechnerPO()
        {
            return GetPrintObject<foerderanalyse_print_object>();
        }

        public gehaltsrechner_print_object GetGehaltsrechnerPO()
        {
            return GetPrintObject<gehaltsrechner_print_object>();
        }

        /// <summary>
        /// Stored under GEHALTSOPTIMIERUNG and not in the combined printout; the combined
        /// Gehaltsrechner group uses gehaltsrechner_print_object instead.
        /// </summary>
        public gehaltsoptimierung_print_object GetGehaltsOptPO()
        {
            return GetPrintObject<gehaltsoptimierung_print_object>();
        }

        public gewerbesteuer_print_object GetGewerbesteuerPO()
        {
            return GetPrintObject<gewerbesteuer_print_object>();
        }

        /// <summary>
        /// Returns günstigerprüfung_print_object, stored under GUENSTIGERPRUEFUNG.
        /// </summary>
        public günstigerprüfung_print_object GetRuerupGPPO()
        {
            return GetPrintObject<günstigerprüfung_print_object>();
        }

        /// <summary>
        /// Stored under HINWEIS_AEG and not in the combined printout.
        /// </summary>
        public hinweisaeg_print_object GetHinweisAEGPO()
        {
            return GetPrintObject<hinweisaeg_print_object>();
        }

        public inflationsausgleich_print_object GetInflationsausgleichPO()
        {
            return GetPrintObject<inflationsausgleich_print_object>();
        }

        public inflationsverlust_print_object GetinflationsverlustPO()
        {
            return GetPrintObject<inflationsverlust_print_object>();
        }

        public inflationsrechner_print_object GetInflationsrechnerPO()
        {
            return GetPrintObject<inflationsrechner_print_object>();
        }

        /// <summary>
        /// Returns insolvenzgeldumlage_print_object, stored under INSOLVENZGELDUMLAGE and not in
        /// the combined printout.
        /// </summary>
        public insolvenzgeldumlage_print_object GetInsoUmlagePO()
        {
            return GetPrintObject<insolvenzgeldumlage_print_object>();
        }

        public kapitalbedarf_print_object GetKapitalbedarfPO()
        {
            return GetPrintObject<kapitalbedarf_print_object>();
        }

        public kapitalverrentung_print_object GetKapitalverrentungPO()
        {
            return GetPrintObject<kapitalverrentung_print_object>();
        }

        public versorgungswerk_rente_print_object GetVersorgungswerkRentePO()
        {
            return GetPrintObject<versorgungswerk_rente_print_object>();
        }

        public kostenrechner_print_object GetKostenrechnerPO()
        {
            return GetPrintObject<kostenrechner_print_object>();
        }

        /// <summary>
        /// Stored under LVRVANALYSE; only this getter reaches it.
        /// </summary>
        public lvrvanalyse_print_object GetLVRVAnalysePO()
        {
            return GetPrintObject<lvrvanalyse_print_object>();
        }

        /// <summary>
        /// The same object the combined printout shows as "LV QuickCheck 2017".
        /// </summary>
        public lv2017_print_object GetLV2017PO()
        {
            return GetPrintObject<lv2017_print_object>();
        }

        /// <summary>
        /// Returns multitool_print_object, stored under MULTITOOL and listed in the combined
        /// printout as Multitool.
        /// </summary>
        public multitool_print_object GetFinanzrechnerPO()
        {
            return GetPrintObject<multitool_print_object>();
        }

        public nettorenten_print_object GetNettorentenPO()
        {
            return GetPrintObject<nettorenten_print_object>();
        }

        /// <summary>
        /// Stored under PKV_VS_GKV and shown in the combined printout as "PKV vs. GKV".
        /// </summary>
        public pkvvsgkv_print_object GetPKVvsGKVPO()
        {
            return GetPrintObject<pkvvsgkv_print_object>();
        }

        public pensionsrechner_print_object GetPensionsrechnerPO()
        {
            return GetPrintObject<pensionsrechner_print_object>();
        }

        public pflegetagegeld_print_object GetPflegetagegeldPO()
        {
            return GetPrintObject<pflegetagegeld_print_object>();
        }

        public praemiensparen_print_object GetPraemiensparenPO()
        {
            return GetPrintObject<praemiensparen_print_object>();
        }

        /// <summary>
        /// Returns privatbilanz_print_object, stored under PRIVATBILANZ.
        /// </summary>
        public privatbilanz_print_object GetPrivatbilanzkPO()
        {
            return GetPrintObject<privatbilanz_print_object>();
        }

        /// <summary>
        /// The registration print object, not part of the combined printout.
        /// </summary>
        public registrierung_print_object GetRegistrierungPO()
        {
            return GetPrintObject<registrierung_print_object>();
        }

        public renditerechner_print_object GetRenditePO()
        {
            return GetPrintObject<renditerechner_print_object>();
        }

        public rentenbesteuerung_print_object GetRentenbesteuerungPO()
        {
            return GetPrintObject<rentenbesteuerung_print_object>();
        }

        public rentencheck_print_object GetRentencheckPO()
        {
            return GetPrintObject<rentencheck_print_object>();
        }

        public rentenprognose_print_object GetRentenprognosePO()
        {
            return GetPrintObject<rentenprognose_print_object>();
        }

        /// <summary>
        /// Stored under RENTENWERTE and not in the combined printout.
        /// </summary>
        public rentenwerte_print_object GetRentenwertePO()
        {
            return GetPrintObject<rentenwerte_print_object>();
        }

        /// <summary>
        /// Stored under SALDENLISTE and not a group of the combined printout.
        /// </summary>
        public saldenliste_print_object GetSaldenlistePO()
        {
            return GetPrintObject<saldenliste_print_object>();
        }

        public sparzielfinanzierungs_print_object GetSparzielfinanzierungPO()
        {
            return GetPrintObject<sparzielfinanzierungs_print_object>();
        }

        /// <summary>
        /// Stored under VORFAELLIGKEIT and shown in the combined printout as Vorfälligkeitsrechner.
        /// </summary>
        public vorfälligkeitsrechner_print_object GetVorfaelligkeitPO()
        {
            return GetPrintObject<vorfälligkeitsrechner_print_object>();
        }

        public umlaufrendite_print_object GetUmlaufrenditePO()
        {
            return GetPrintObject<umlaufrendite_print_object>();
        }

        public unfallrenten_print_object GetUnfallrentenPO()
        {
            return GetPrintObject<unfallrenten_print_object>();
        }

        public vsa_print_object GetVSAPO()
        {
            return GetPrintObject<vsa_print_object>();
        }

        public vermieteteimmobilie_print_object GetVermieteteImmobiliePO()
        {
            return GetPrintObject<vermieteteimmobilie_print_object>();
        }

        public witwenrenten_print_object GetWitwenrentePO()
        {
            return GetPrintObject<witwenrenten_print_object>();
        }

        public zinsentnahme_print_object GetZinsentnahmePO()
        {
            return GetPrintObject<zinsentnahme_print_object>();
        }

        public zinswaage_print_object GetZinswaagePO()
        {
            return GetPrintObject<zinswaage_print_object>();
        }

        /// <summary>
        /// Returns erstinformation_print_object, stored under VERMITTLERVERWALTUNG.
        /// </summary>
        public erstinformation_print_object GetVermittlerverwaltungPO()
        {
            return GetPrintObject<erstinformation_print_object>();
        }

        /// <summary>
        /// Found only through the XmlKapitalkontoPO wrapper, because no XmlCommonPO entry has this
        /// type.
        /// </summary>
        public kapitalkonto_print_object GetKapitalkontoPO()
        {
            return GetPrintObject<kapitalkonto_print_object>();
        }

        /// <summary>
        /// Likewise depends on XmlHistorischeChartsPO; like every getter here, it throws
        /// InvalidOperationException if its type is not registered.
        /// </summary>
        public historischcharts_print_object GetHistorischeChartsPO()
        {
            return GetPrintObject<historischcharts_print_object>();
        }

        public bevölkerungspyramide_print_object GetBevölkerungspyramidePO()
        {
            return GetPrintObject<bevölkerungspyramide_print_object>();
        }

        public pfaendungsschutz_print_object GetPfändungsschutzPO()
        {
            return GetPrintObject<pfaendungsschutz_print_object>();
        }

        /// <summary>
        /// Stored under SV_RECHENGROESSEN, while the type name keeps the umlaut.
        /// </summary>
        public svrechengrössen_print_object GetSVRechengrössenPO()
        {
            return GetPrintObject<svrechengrössen_print_object>();
        }

        /// <summary>
        /// Stored under GARANTIESIMULATION and included in the combined printout as
        /// "Garantie-Simulation".
        /// </summary>
        public garantie_simulation_print_object GetGarantieSimulationPO()
        {
            return GetPrintObject<garantie_simulation_print_object>();
        }

        /// <summary>
        /// The full retirement display object, which opens the combined printout; it is separate
        /// from the monthly view of GetRuhestandsdisplay_MonatsSPO.
        /// </summary>
        public ruhestandsdisplay_print_object GetRuhestandsdisplayPO()
        {
            return GetPrintObject<ruhestandsdisplay_print_object>();
        }

        #endregion
    }
}
