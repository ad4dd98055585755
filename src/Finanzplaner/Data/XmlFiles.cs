/*
 * Works out the file-system locations the program uses. There is a machine-wide folder under
 * CommonApplicationData, a per-user folder under ApplicationData and a documents folder under
 * Personal, plus two older "Finanzplaner" folders that sit beside the first two. The constructor
 * fixes all base paths once, and the properties join them with fixed file names. OptionsFilename
 * and GetAppDataDirFile choose between the machine-wide and per-user folders on each call, based
 * on the GlobalOptions entry in lizenz.ini. When asked to, the constructor also creates the
 * folders and grants the built-in Users group Modify rights on the two main ones.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Security.AccessControl;


namespace Finanzplaner.Data
{
    public sealed class XmlFiles
    {
        string _dataDir;
        string _userDir;
        /// <summary>
        /// Resolves to &lt;CommonApplicationData&gt;\Velsavik\Finanzplaner.
        /// </summary>
        string _allUsersVb6Path;
        /// <summary>
        /// Resolves to &lt;ApplicationData&gt;\Velsavik\Finanzplaner and serves as the base for the
        /// *_VB6 properties.
        /// </summary>
        string _applicationErrorFilePath;
        string _UserFilesPath;

        public XmlFiles(Boolean createDirectoies = false)
        {
            // At this point _dataDir holds only <CommonApplicationData>\Velsavik. That lets the
            // older path be derived from it before the "FinanzplanerSoftware" segment is appended
            // further down. Reordering these steps would change both paths.
            this._dataDir = System.IO.Path.Combine(
                   Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                   "Velsavik");

            _allUsersVb6Path = System.IO.Path.Combine(_dataDir, "Finanzplaner");

            // Das soll auch die Vista-Ordner verwenden
            this._userDir = System.IO.Path.Combine(
             Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
             "Velsavik");

            _applicationErrorFilePath = System.IO.Path.Combine(_userDir, "Finanzplaner");

            string sFinPlanerStr = "FinanzplanerSoftware";

            // Final values: _dataDir becomes
            // <CommonApplicationData>\Velsavik\FinanzplanerSoftware, and _userDir becomes
            // <ApplicationData>\Velsavik\FinanzplanerSoftware.
            this._dataDir = System.IO.Path.Combine(this._dataDir, sFinPlanerStr);
            this._userDir = System.IO.Path.Combine(this._userDir, sFinPlanerStr);

            _UserFilesPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
               "VelsaVik");

            this._UserFilesPath = System.IO.Path.Combine(_UserFilesPath, sFinPlanerStr);

            // Errors that reach this point from CreateDirs are swallowed, so the constructor does
            // not throw because of folder creation.
            if (createDirectoies)
            {
                try
                {
                    CreateDirs();
                }
                catch { }
            }
        }

        public string ProgramDataDir { get { return _dataDir; } }

        public string UserFiles { get { return _UserFilesPath; } }

        public string AppDataDir { get { return _userDir; } }


        public string NewsFilename
        {
            get
            {
                // The file name includes a "News" subfolder beneath the per-user folder.
                return System.IO.Path.Combine(_userDir, "News\\News.xml");
            }
        }

        public string RegistryFilename
        {
            get
            {
                return System.IO.Path.Combine(_userDir, "Registrierung.xml");
            }
        }

        public string RegistryFilename_VB6
        {
            get
            {
                return System.IO.Path.Combine(_applicationErrorFilePath, "Registrierung.xml");
            }
        }

        public string StatistikFilename
        {
            get
            {
                return System.IO.Path.Combine(_userDir, "Statistik.xml");
            }
        }

        public string OptionsFilename
        {
            get
            {
                // lizenz.ini is read again on every access, so changing the file affects later
                // calls without rebuilding this object.
                string licenceFile = System.IO.Path.Combine(_dataDir, "lizenz.ini");


                if (File.Exists(licenceFile))
                {
                    IniFile licenceIniFile = new IniFile(licenceFile);

                    string globaloptions = licenceIniFile.IniReadValue("Main", "GlobalOptions");

                    // Comparison ignores case and surrounding whitespace. For example, " TRUE "
                    // selects the machine-wide Optionen.xml, the same path as
                    // AllUsersOptionsFilename. A value of "yes", or a missing lizenz.ini, falls
                    // back to the per-user file.
                    if (globaloptions.ToLower().Trim() == "true")
                    {
                        return System.IO.Path.Combine(_dataDir, "Optionen.xml");
                    }

                }

                return System.IO.Path.Combine(_userDir, "Optionen.xml");

            }
        }

        /// <summary>
        /// Applies the same GlobalOptions decision as OptionsFilename to any file name the caller
        /// passes in.
        /// </summary>
        public string GetAppDataDirFile(string filename)
        {
            string licenceFile = System.IO.Path.Combine(_dataDir, "lizenz.ini");


            if (File.Exists(licenceFile))
            {
                IniFile licenceIniFile = new IniFile(licenceFile);

                string globaloptions = licenceIniFile.IniReadValue("Main", "GlobalOptions");

                if (globaloptions.ToLower().Trim() == "true")
                {
                    return System.IO.Path.Combine(_dataDir, filename);
                }

            }

            return System.IO.Path.Combine(_userDir, filename);
        }

        public string OptionsFilename_VB6
        {
            get
            {
                return System.IO.Path.Combine(_applicationErrorFilePath, "Optionen.xml");
            }
        }

        public string CSVLookupFile
        {
            get
            {
                return System.IO.Path.Combine(_userDir, "lookup2.csv");
            }
        }
        
        public string VermittlerFilename
        {
            get
            {
                return System.IO.Path.Combine(_userDir, "Vermittler.xml");
            }
        }

        public string LizenzIniFilename
        {
            get
            {
                return System.IO.Path.Combine(_dataDir, "lizenz.ini");
            }
        }

        public string AllUsersOptionsFilename
        {
            get
            {
                return System.IO.Path.Combine(_dataDir, "Optionen.xml");
            }
        }

        public string AllUsersVermittlerFilename
        {
            get
            {
                return System.IO.Path.Combine(_dataDir, "Vermittler.xml");
            }
        }

        public string AllUsersRegistryFilename
        {
            get
            {
                return System.IO.Path.Combine(_dataDir, "Registrierung.xml");
            }
        }



        void CreateDirs()
        {

            DirectoryInfo dirInfo;

            // Each of the two main folders is handled in its own try block. A failure on one, for
            // example missing rights on the machine-wide folder, therefore still lets the other be
            // attempted. Because the inner catch swallows a failed Create, SetAccessFor still runs
            // on that folder.
            try
            {

                // Create DataDirectory
                dirInfo = new DirectoryInfo(_userDir);

                try
                {
                    dirInfo.Create();
                }
                catch { }

                this.SetAccessFor(dirInfo);

            }
            catch (Exception)
            {

            }


            try
            {

                // Create DataDirectory
                dirInfo = new DirectoryInfo(_dataDir);

                try
                {
                    dirInfo.Create();
                }
                catch { }

                this.SetAccessFor(dirInfo);

            }
            catch (Exception)
            {

            }

            // These three Create calls are not guarded. The first one that throws skips the
            // remaining ones, and the exception ends up in the constructor's catch. For example, a
            // failure on _applicationErrorFilePath leaves _allUsersVb6Path and _UserFilesPath
            // uncreated.
            dirInfo = new DirectoryInfo(_applicationErrorFilePath);
            dirInfo.Create();

            dirInfo = new DirectoryInfo(_allUsersVb6Path);
            dirInfo.Create();

            dirInfo = new DirectoryInfo(_UserFilesPath);
            dirInfo.Create();
        }

        public string LizenzIniFilenameVB6
        {
            get
            {
                return System.IO.Path.Combine(_allUsersVb6Path, "lizenz.ini");

            }
        }

        /// <summary>
        /// Adds an Allow rule granting Modify to the built-in Users group. The rule is inherited by
        /// subfolders and files, and with InheritOnly it applies only to those children, not to the
        /// folder itself. The Add modification merges the rule into the existing ACL, and any
        /// failure is swallowed.
        /// </summary>
        void SetAccessFor(DirectoryInfo dirInfo)
        {
            try
            {

                SecurityIdentifier sid = new SecurityIdentifier(
                               WellKnownSidType.BuiltinUsersSid, null);

                // Current Rights
                DirectorySecurity sec = dirInfo.GetAccessControl();

                // Add Access rule for the inheritance
                AccessRule accessRule = new FileSystemAccessRule(
                    sid,
                    FileSystemRights.Modify,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                    PropagationFlags.InheritOnly,
                    AccessControlType.Allow);

                bool modified;

                // The modified flag is not checked, so SetAccessControl is called whether or not
                // the ACL changed.
                sec.ModifyAccessRule(AccessControlModification.Add, accessRule, out modified);

                dirInfo.SetAccessControl(sec);
            }
            catch (Exception)
            {

            }
        }
    }
}
