/*
 * Works out where the program keeps its XML, INI and CSV files for the current edition and hands
 * them out as full paths. Path building in UpdatePaths runs both in the constructor and whenever
 * FPVersion is assigned, so every path property follows the edition. The options file, and any
 * file asked for through GetAppDataDirFile, moves from the per-user folder to the shared folder
 * when lizenz.ini sets GlobalOptions to true.
 */
using Finanzplaner;
using System;
using System.IO;

namespace Finanzplaner.Data
{
    /// <summary>
    /// Managed alle Pfade der xml Dateien.
    /// </summary>
    public sealed class XmlFilesOld
    {
        string _ProgramDataDir;
        string _AppDataDir;
        string _ProgramDataDirVB6;
        string _AppDataDirVB6;

        string _UserFiles;

        /// <summary>
        /// Assigning this field directly does not rebuild the paths; only the FPVersion setter
        /// calls UpdatePaths.
        /// </summary>
        public eFPVersion _FPVersion;

        public XmlFilesOld(bool createDirectoies = false)
        {
            // The starting edition comes from Registrierung.FPVersionStatic, and the paths are
            // built from it immediately.
            _FPVersion = Registrierung.FPVersionStatic;
            UpdatePaths();
            if (!createDirectoies) return;

            // Directory creation failures are swallowed, so the constructor does not throw because
            // of them.
            try
            {
                CreateDirectorys();
            }
            catch { }
        }

        public eFPVersion FPVersion
        {
            get { return _FPVersion; }
            set
            {

                _FPVersion = value;
                UpdatePaths();
            }
        }

        public string UserFiles
        {
            get { return _UserFiles; }
        }

        public string AppDataDir
        {
            get { return _AppDataDir; }
        }


        /// <summary>
        /// Builds three roots under "Velsavik": one shared for all users, one roaming per user, and
        /// one in the user's documents folder under "VelsaVik". The edition folder is nested inside
        /// each root. The VB6 folders always use "Finanzplaner", whatever the edition.
        /// </summary>
        private void UpdatePaths()
        {
            // The shared root is kept in _ProgramDataDir long enough to derive the VB6 folder from
            // it, before the edition folder is appended; reversing these lines would nest the VB6
            // folder under the edition.
            _ProgramDataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Velsavik");
            _ProgramDataDirVB6 = Path.Combine(_ProgramDataDir, "Finanzplaner");
            string version = "FinanzplanerSoftware";

            // Any value other than Standard or Basic falls through to "FinanzplanerPro".
            if (_FPVersion == eFPVersion.Standard)
                version = "FinanzplanerStandard";
            else if (_FPVersion == eFPVersion.Basic)
                version = "FinanzplanerBasic";
            else
                version = "FinanzplanerPro";


            _ProgramDataDir = Path.Combine(_ProgramDataDir, version);

            // Same order as above: the VB6 folder is taken from the bare root before the edition
            // folder is added.
            _AppDataDir = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Velsavik");
            _AppDataDirVB6 = Path.Combine(_AppDataDir, "Finanzplaner");
            _AppDataDir = Path.Combine(_AppDataDir, version);

            _UserFiles = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "VelsaVik");
            _UserFiles = Path.Combine(_UserFiles, version);
        }

        public string NewsFilename
        {
            // This file sits in a "News" subfolder of the per-user folder.
            get { return Path.Combine(_AppDataDir, "News\\News.xml"); }
        }

        public string RegistryFilename
        {
            get { return Path.Combine(_AppDataDir, "Registrierung.xml"); }
        }

        public string RegistryFilename_VB6
        {
            get { return Path.Combine(_AppDataDirVB6, "Registrierung.xml"); }
        }

        public string StatistikFilename
        {
            get { return Path.Combine(_AppDataDir, "Statistik.xml"); }
        }

        public string OptionsFilename
        {
            get
            {
                // Example: a lizenz.ini with [Main] GlobalOptions set to " TRUE " is trimmed and
                // lowercased to "true", which selects the shared Optionen.xml; a missing INI or
                // any other value gives the per-user one.
                string inifile = Path.Combine(_ProgramDataDir, "lizenz.ini");
                if (File.Exists(inifile))
                {
                    IniFile ini = new IniFile(inifile);

                    if (ini.IniReadValue("Main", "GlobalOptions").ToLower().Trim() == "true")
                    {
                        return Path.Combine(_ProgramDataDir, "Optionen.xml");
                    }
                }

                return Path.Combine(_AppDataDir, "Optionen.xml");
            }
        }

        /// <summary>
        /// Applies the same GlobalOptions rule as OptionsFilename to any file name, so
        /// GetAppDataDirFile("Optionen.xml") returns the same path as OptionsFilename.
        /// </summary>
        public string GetAppDataDirFile(string filename)
        {
            string inifile = Path.Combine(_ProgramDataDir, "lizenz.ini");
            if (File.Exists(inifile))
            {
                IniFile ini = new IniFile(inifile);

                if (ini.IniReadValue("Main", "GlobalOptions").ToLower().Trim() == "true")
                {
                    return Path.Combine(_ProgramDataDir, filename);
                }
            }

            return Path.Combine(_AppDataDir, filename);
        }

        public string OptionsFilename_VB6
        {
            get { return Path.Combine(_AppDataDirVB6, "Optionen.xml"); }
        }


        public string CSVLookupFile
        {
            get { return Path.Combine(_AppDataDir, "lookup2.csv"); }
        }
        public string VermittlerFilename
        {
            get { return Path.Combine(_AppDataDir, "Vermittler.xml"); }
        }

        public string LizenzIniFilename
        {
            get { return Path.Combine(_ProgramDataDir, "lizenz.ini"); }
        }


        /// <summary>
        /// This and the other AllUsers paths always point into the shared folder and ignore the INI
        /// switch.
        /// </summary>
        public string AllUsersOptionsFilename
        {
            get { return Path.Combine(_ProgramDataDir, "Optionen.xml"); }
        }

       

        public string AllUsersVermittlerFilename
        {
            get { return Path.Combine(_ProgramDataDir, "Vermittler.xml"); }
        }

        public string AllUsersRegistryFilename
        {
            get { return Path.Combine(_ProgramDataDir, "Registrierung.xml"); }
        }

        /// <summary>
        /// DirectoryInfo.Create also creates missing parent folders and does nothing for folders
        /// that already exist. An exception stops the remaining creations, and the constructor then
        /// swallows it.
        /// </summary>
        private void CreateDirectorys()
        {
            DirectoryInfo di = new DirectoryInfo(_AppDataDir);
            di.Create();

            di = new DirectoryInfo(_ProgramDataDir);
            di.Create();

            di = new DirectoryInfo(_AppDataDirVB6);
            di.Create();

            di = new DirectoryInfo(_ProgramDataDirVB6);
            di.Create();


            di = new DirectoryInfo(_UserFiles);
            di.Create();


        }
    }
}
