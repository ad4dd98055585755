using MiddlewareModel.Vertragsdaten;
using System;
using System.Diagnostics;
using System.IO;

namespace MiddlewareModel.Allgemein
{
    /// <summary>
    /// Gibt statische Funktionen zum Starten externer Programme zurück.
    /// </summary>
    public sealed class ProcessHelper
    {
        /// <summary>
        /// Öffnet ein ExecutableFile.
        /// </summary>
        /// <param name="_filename">Pfad und Dateiname der Datei die geöffnet werden soll.</param>
        public static void OpenFile(string _filename)
        {
            // Every error is swallowed, so the caller never learns whether the open succeeded.
            try
            {
                // rundll32 with url.dll hands the target to the handler registered for it, which
                // opens both URLs and files without UseShellExecute.
                ProcessStartInfo psi = new ProcessStartInfo("rundll32.exe")
                {
                    UseShellExecute = false,
                    Arguments = "url.dll,FileProtocolHandler " + _filename
                };
                Process process = new Process { StartInfo = psi };
                process.Start();
            }
            catch { }
        }

        /// <summary>
        /// Zeigt das Webangebot der Deutschen Rentenversicherung zur Rentenauskunft an.
        /// </summary>
        public static void OpenRentenauskunft()
        {
            ProcessHelper.OpenFile("https://www.eservice-drv.de/SelfServiceWeb/");
        }

        /// <summary>
        /// Zeigt Informationen des Bundeszentralamt für Steuern zur Steuer-ID an.
        /// </summary>
        public static void OpenSteuerIDInfo()
        {
            ProcessHelper.OpenFile("http://www.bzst.de/DE/Steuern_National/Steuerliche_Identifikationsnummer/steuerid_node.html");
        }

        /// <summary>
        /// Startet die Anwendung "go-conference.exe". Wird diese Datei nicht gefunden, so wird in einem Internet-Browser 
        /// die Webseite zum Herunterladen der Anwendung geöffnet.
        /// </summary>
        /// <param name="SupportMode">Startet die Anwendung direkt mit dem Argument "finanzplaner".</param>
        public static void StartGoConference(Boolean SupportMode = false)
        {
            // CodeBase is a file URI; GetDirectoryName turns it into "file:\..." and this prefix
            // is cut off next.
            String CurrentAppPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase) + @"\go-conference.exe";
            // "file:\" has 6 characters, so Substring(6) leaves the plain path.
            if (CurrentAppPath.IndexOf(@"file:\") == 0) CurrentAppPath = CurrentAppPath.Substring(6);

            String SupportPath = CurrentAppPath;

            // The locations are tried in this order and the first existing file wins.
            if (!System.IO.File.Exists(SupportPath)) SupportPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\go-conference.exe";
            if (!System.IO.File.Exists(SupportPath)) SupportPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\go-conference.exe";
            if (!System.IO.File.Exists(SupportPath)) SupportPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\go-conference.exe.lnk";
            if (!System.IO.File.Exists(SupportPath)) SupportPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + @"\go-conference.lnk";
            if (!System.IO.File.Exists(SupportPath)) SupportPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\go-conference.exe";
            if (!System.IO.File.Exists(SupportPath)) SupportPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\go-conference.exe.lnk";
            if (!System.IO.File.Exists(SupportPath)) SupportPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\go-conference.lnk";

            if (File.Exists(SupportPath))
            {
                // Support mode starts the program directly with "finanzplaner" as argument; a .lnk
                // is started through the shell.
                if (SupportMode)
                {
                    Process supporter = new Process();
                    supporter.StartInfo.CreateNoWindow = false;
                    bool isShortcut = SupportPath.EndsWith(".lnk", StringComparison.OrdinalIgnoreCase);
                    supporter.StartInfo.UseShellExecute = isShortcut;
                    supporter.StartInfo.FileName = SupportPath;
                    supporter.StartInfo.WindowStyle = isShortcut ? ProcessWindowStyle.Normal : ProcessWindowStyle.Hidden;
                    supporter.StartInfo.Arguments = "finanzplaner";

                    supporter.Start();
                }
                else
                {
                    // Without support mode the shell opens the file, which also resolves .lnk
                    // shortcuts.
                    StartProcess(SupportPath);
                }
            }
            else
            {
                // No local file found, so the download page is opened in the browser.
                StartProcess("http://beispiel.example/go-conference-83.html");
            }
        }

        /// <summary>
        /// Returns false on any start error; returns true only when Start reports a new process.
        /// </summary>
        public static bool StartProcess(String filename)
        {
            Process process = new Process();
            process.StartInfo.FileName = filename;
            process.StartInfo.UseShellExecute = true;
            try
            {
                return process.Start();
            }
            catch
            {
                return false;
            }
        }
    }
}
