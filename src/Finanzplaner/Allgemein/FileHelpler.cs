/*
 * Helpers for file-system paths: choosing a file name that does not exist yet, finding the default
 * folders for loading and saving, probing whether a file can be opened, naming temporary files and
 * copying a directory tree. The default folders come from the configured standard directory when
 * it exists, and otherwise from a folder in the user's documents named after the edition in
 * Registrierung.FPVersionStatic.
 */
using System;
using System.IO;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;


namespace Finanzplaner.Allgemein
{
    public sealed class FileHelpler
    {
        /// <summary>
        /// Counts up a suffix before the last dot until the name is unused, e.g. with "a.txt" and
        /// "a_1.txt" taken it returns "a_2.txt"; a name without a dot is returned as given even if
        /// it exists.
        /// </summary>
        public static string FindFreeFileName(string fileName)
        {
            if (File.Exists(fileName))
            {
                int lastSlashPosition = fileName.LastIndexOf(".");
                if (lastSlashPosition > -1)
                {
                    string FileNameWithoutEnding = fileName.Substring(0, lastSlashPosition);
                    string FileEnding = fileName.Substring(lastSlashPosition);
                    // die FileEnding enthält den Punkt!
                    int number = 1;

                    fileName = FileNameWithoutEnding + "_" + number.ToString() + FileEnding;
                    while (File.Exists(fileName))
                    {
                        number++;
                        fileName = FileNameWithoutEnding + "_" + number.ToString() + FileEnding;
                    }

                    return fileName;
                }
                else
                {
                    return fileName;
                }
            }
            else
            {
                return fileName;
            }
        }

        /// <summary>
        /// Does not create the fallback folder; the Standard and Basic editions get their own
        /// folder names, and every other edition uses the PRO folder.
        /// </summary>
        public static String GetStandardPfadLaden(Einstellungen Einstellungen)
        {
            if (Directory.Exists(Einstellungen.Optionen.StandardVerzeichnis))
            {
                return Einstellungen.Optionen.StandardVerzeichnis;
            }
            else
            {
                String tmpPath = "";
                if (Registrierung.FPVersionStatic == eFPVersion.Standard)
                {
                    tmpPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\FinanzplanerStandard";
                }
                else if (Registrierung.FPVersionStatic == eFPVersion.Basic)
                {
                    tmpPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\FinanzplanerBasic";
                }
                else
                {
                    tmpPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\FinanzplanerPRO";
                }
                return tmpPath;
            }
        }

        public static String GetStandardPfadSpeichern(Einstellungen Einstellungen, Fall fall)
        {
            string tmpPath;

            // The employer's short company name becomes a subfolder only when it is non-empty and
            // the AGVerzeichnisseNutzen option is on.
            String tmpAGVezeichnis = "";
            if (fall.Kunde.Zusatzangaben.Arbeitgeberangaben.FirmennameKurz != null && fall.Kunde.Zusatzangaben.Arbeitgeberangaben.FirmennameKurz != "")
            {
                if (Einstellungen.Optionen.AGVerzeichnisseNutzen)
                {
                    tmpAGVezeichnis = @"\" + fall.Kunde.Zusatzangaben.Arbeitgeberangaben.FirmennameKurz;
                }
            }

            if (Directory.Exists(Einstellungen.Optionen.StandardVerzeichnis))
            {
                tmpPath = Einstellungen.Optionen.StandardVerzeichnis;
            }
            else
            {
                String standardPath = "";
                if (Registrierung.FPVersionStatic == eFPVersion.Standard)
                {
                    standardPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\FinanzplanerStandard";
                }
                else if (Registrierung.FPVersionStatic == eFPVersion.Basic)
                {
                    standardPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\FinanzplanerBasic";
                }
                else
                {
                    standardPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\FinanzplanerPRO";
                }
                tmpPath = standardPath;
            }
            tmpPath = tmpPath + tmpAGVezeichnis;
            // Collapses doubled backslashes left by joining, but puts a leading backslash back so
            // a network path keeps its two leading backslashes, e.g. \\srv\share\\X becomes
            // \\srv\share\X.
            tmpPath = (tmpPath.StartsWith(@"\\") ? @"\" : "") + tmpPath.Replace(@"\\", @"\");

            if (!Directory.Exists(tmpPath))
            {
                try
                {
                    // If creating the folder fails, the employer subfolder is taken out of the
                    // path again and the result is returned without checking that it exists.
                    Directory.CreateDirectory(tmpPath);
                }
                catch (Exception)
                {
                    if (tmpAGVezeichnis != "")
                    {
                        tmpPath = tmpPath.Replace(tmpAGVezeichnis, "");
                    }
                }
            }
            return tmpPath;
        }

        /// <summary>
        /// Opens and closes the file at once; any exception, such as a missing file or a lock held
        /// by another program, gives false.
        /// </summary>
        public static bool CanRead(string filename)
        {
            try
            {
                File.OpenRead(filename).Close();
                return true;
            }
            catch
            {
                return false;
            }
        }


        public static bool CanWrite(string filename)
        {
            try
            {
                // File.OpenWrite creates the file when it is missing, so a true result can leave a
                // new empty file behind.
                File.OpenWrite(filename).Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public const string ExcelExportFailedDueToCantOpenWriteMsg = "Der Export kann nicht durchgeführt werden, weil die die Datei nicht zum schreiben geöffnet werden kann. Die Datei ist vermutlich in einem anderem Programm geöffnet.";

        public static string GetExcelExportFailedDueToCantOpenWriteMsg(string filename)
        {
            return ExcelExportFailedDueToCantOpenWriteMsg;
        }

        public static string GetExecutionDir()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public static string GetTempPath()
        {
            return System.IO.Path.GetTempPath();
        }

        /// <summary>
        /// The extension is expected without a dot, e.g. "xlsx" gives a file in the temp folder
        /// named by a new GUID plus ".xlsx"; the file itself is not created.
        /// </summary>
        public static string GetTempFile(string extension)
        {
            return System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString() + "." + extension);
        }

        /// <summary>
        /// Copies subfolders first and then files; unless contentOnly is set, the source folder's
        /// own name, taken from its last backslash, is added under the target.
        /// </summary>
        public static void CopyDirectoryWithIncludedFiles(string dirCopySource, string dirCopyTarget, bool contentOnly = false)
        {
            // Get the subdirectories for the specified directory.
            string[] dirs = Directory.GetDirectories(dirCopySource);

            string targetPath = dirCopyTarget;
            if (!contentOnly)
            {
                targetPath = targetPath + dirCopySource.Substring(dirCopySource.LastIndexOf("\\"));
            }

            // If the destination directory doesn't exist, create it.
            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }

            foreach (string subdir in dirs)
            {
                string path = subdir;
                if (path.LastIndexOf("\\") == path.Length - 1)
                {
                    // A trailing backslash is trimmed so the recursive call finds the subfolder's
                    // name after the last backslash.
                    path = path.Substring(0, path.Length - 1);
                }
                // Subfolders always recurse with contentOnly false, so each one is recreated under
                // the target by its own name.
                CopyDirectoryWithIncludedFiles(path, targetPath, false);
            }


            // Get the files in the directory and copy them to the new location.
            string[] files = Directory.GetFiles(dirCopySource);
            foreach (string file in files)
            {
                string tmpFile = targetPath + file.Substring(file.LastIndexOf("\\"));
                // Files already present in the target are left as they are and not overwritten.
                if (!File.Exists(tmpFile))
                {
                    File.Copy(file, tmpFile, false);
                }
            }
        }
    }
}
