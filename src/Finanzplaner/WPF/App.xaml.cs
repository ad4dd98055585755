/*
 * Startup and shutdown wiring for the WPF application. The internal constructor runs a chain of
 * gates in order: it migrates old data folders and license INI entries, resets a legacy license
 * key that is not on an embedded whitelist, and removes tablet stylus support. It then checks the
 * .NET version, the single-instance mutex or session count, and the executable name; a failed
 * check shows a message, calls Shutdown and returns. Only when every check passes does it attach
 * the dispatcher exception handler, the Startup handlers and the Exit handlers. The Startup
 * handlers set the main window and culture, load settings, start online activation and apply theme
 * colours; the Exit handlers release offline access and then save. State is shared through the
 * XmlDataWPF.Instance singleton and the static Registrierung edition value, which earlier steps
 * may set and later checks read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Allgemein;
using Finanzplaner.WPF.Common;
using System.Threading;
using System.Windows.Controls;
using System.Resources;
using System.Windows.Threading;
using System.Runtime.InteropServices;
using Finanzplaner.Common;
using Finanzplaner.Schnittstellen.Freischaltung;
using Finanzplaner.EvtatorService;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Input;
using System.Runtime.InteropServices.ComTypes;
using System.Drawing.Design;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    sealed partial class App: Application
    {
        /// <summary>
        /// Created only when saved settings show the product unregistered and hold both an online
        /// user name and password; the null-conditional call in the Exit handler covers the case
        /// where it was never created.
        /// </summary>
        private OnlineFreischaltung _onlineFreischaltung;

        /// <summary>
        /// File migration and the legacy key reset run before any check that can refuse startup, so
        /// they take effect even when the constructor then shuts the application down.
        /// </summary>
        internal App()
        {
            Runmode.IsApplicationRunning = true;
            CopyFilesToNewLocationsIfNeeded();
            KillClassicLicensesNotInWhitelist();
            DisableWPFTabletSupport();

            try
            {
                // Any exception from the registry lookup is swallowed, so a failed version check
                // lets startup continue instead of blocking it.
                if (!Allgemein.DotNetVersion.GetHasVersion_46_OrHigherFromRegistry())
                {
                    System.Windows.MessageBox.Show("Ihre Version des Microsoft .NET Frameworks ist veraltet. Bitte installierten Sie die aktuelle Version um dieses Programm nutzen zu können. Nach einem Klick auf OK wird die Software beendet und versucht unsere Download-Webseite zu öffnen. Dort finden Sie am Ende der Seite eine Tabelle mit Downloadlinks zu dem benötigten .NET Framework.\r\n\r\nDie URL der Seite lautet: https://download.example/Download-180.html");
                    // Opens the framework download page with the default handler before shutting
                    // down.
                    MiddlewareModel.Allgemein.ProcessHelper.StartProcess("https://www.microsoft.com/de-de/download/details.aspx?id=48130");
                    Shutdown();
                    return;
                }
            }
            catch (Exception)
            {
            }

            // A false result is treated as another instance already running; the else branch
            // instead compares the session count from TerminalSession against the licensed number
            // of simultaneous users.
            if (!Registrierung.UpdateSingleInstanceMutex())
            {
                bool zweiteInstanzErlaubt = false;
                try
                {
                    // A second instance is allowed only when the machine's domain and the current
                    // Windows account name match fixed values, and the Registrierung flag records
                    // that exception; any exception from the network or identity lookup leaves it
                    // disallowed.
                    if (System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName.ToLower() == "intern.example")
                    {
                        string benutzer = System.Security.Principal.WindowsIdentity.GetCurrent().Name.ToLower();
                        if (benutzer.Contains("max.mustermann") || benutzer.Contains("erika.musterfrau") || benutzer.Contains("hans.beispiel") || benutzer.Contains("anna.beispiel"))
                        {
                            zweiteInstanzErlaubt = true;
                            Registrierung.IsDranevelRenlaVikZweiteInstanz = true;
                        }
                    }
                }
                catch
                {
                }

                if (!zweiteInstanzErlaubt)
                {
                    System.Windows.MessageBox.Show("Finanzplaner Software wird bereits ausgeführt!");
                    Shutdown();
                    return;
                }
            }
            else if (Allgemein.TerminalSession.GetCurrentFinanzplanerSessions() > XmlDataWPF.Instance.Einstellungen.Registrierung.AnzahlGleichzeitigerNutzer)
            {
                // Reached only when the mutex step succeeded but the session count exceeds the
                // stored limit: a count of 3 against a limit of 2 refuses, while a count of 2
                // passes. Any edition other than Standard or Basic is reported with the
                // professional name.
                string versionName = "";
                if (Registrierung.FPVersionStatic == eFPVersion.Standard)
                {
                    versionName = "Standard";
                }
                else if (Registrierung.FPVersionStatic == eFPVersion.Basic)
                {
                    versionName = "Basic";
                }
                else
                {
                    versionName = "PROfessional";
                }
                System.Windows.MessageBox.Show("Auf diesem Computer wird bereits die maximale Anzahl Instanzen (" + XmlDataWPF.Instance.Einstellungen.Registrierung.AnzahlGleichzeitigerNutzer.ToString() + ") von Finanzplaner " + versionName + " ausgeführt!");
                Shutdown();
                return;
            }

            // The main module's full path is cut after its last backslash and lowercased, so a
            // path ending in "\Some App.EXE" becomes "some app.exe" for the comparisons below.
            string exeName = Process.GetCurrentProcess().MainModule.FileName;
            exeName = exeName.Substring(exeName.LastIndexOf("\\") + 1).ToLower();

            // Each edition accepts either its own executable name or the shared one, and anything
            // else refuses. The last branch applies to every value other than Standard or Basic.
            if (Registrierung.FPVersionStatic == eFPVersion.Standard)
            {
                if (exeName != "finanzplaner standard.exe" && exeName != "finanzplaner software.exe")
                {
                    System.Windows.MessageBox.Show("Die Datei \"Finanzplaner Software.exe\" kann nicht gefunden werden");
                    Shutdown();
                    return;
                }
            }
            else if (Registrierung.FPVersionStatic == eFPVersion.Basic)
            {
                if (exeName != "finanzplaner basic.exe" && exeName != "finanzplaner software.exe")
                {
                    System.Windows.MessageBox.Show("Die Datei \"Finanzplaner Software.exe\" kann nicht gefunden werden");
                    Shutdown();
                    return;
                }
            }
            else if (exeName != "finanzplaner pro.exe" && exeName != "finanzplaner software.exe")
            {
                System.Windows.MessageBox.Show("Die Datei \"Finanzplaner Software.exe\" kann nicht gefunden werden");
                Shutdown();
                return;
            }

            // Handlers are attached only after all the checks above have passed.
            this.Dispatcher.UnhandledException += OnDispatcherUnhandledException;
            // Startup handlers run in subscription order, so Application_Startup sets the main
            // window URI and culture before the settings are loaded.
            Startup += Application_Startup;
            Startup += LadeOptionenVermittlerRegistrierung;
            // Registered before the save handler, so offline access is released before the
            // settings are written. After the release call, the exiting thread pauses for one
            // second.
            Exit += (s, args) =>
            {
                _onlineFreischaltung?.ReleaseFPOfflineAccess();
                Thread.Sleep(1000);
            };
            Exit += SpeicherOptionenVermittlerRegistrierung;

            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            UpdateSingelton.xmldata = XmlDataWPF.Instance.XmlData;
            UpdateSingelton.majorversion = assembly.GetName().Version.Major;
            UpdateSingelton.minorversion = assembly.GetName().Version.Minor;
            UpdateSingelton.Rev = assembly.GetName().Version.Build;
        }

        /// <summary>
        /// The resource base name is the App namespace followed by ".Properties.Resources", which
        /// the ResourceManager below looks up in this assembly.
        /// </summary>
        internal static string resourceBaseName = typeof(App).Namespace + ".Properties.Resources";
        internal static System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(resourceBaseName, System.Reflection.Assembly.GetExecutingAssembly());
        internal static System.Globalization.CultureInfo currentCulture = System.Globalization.CultureInfo.CurrentCulture;

        /// <summary>
        /// Starts as true and is overwritten in Application_Startup with the result of
        /// UIHelper.IsInDesignMode.
        /// </summary>
        internal static bool InDesignMode = true;


        /// <summary>
        /// Three targets (the AppData folder, the ProgramData folder holding the license INI and
        /// the user-files folder) are each migrated only if their new directory did not exist at
        /// the start; if all three exist, the method returns at once. Progress goes to a new log
        /// file in the temp path with a GUID in its name, and copy and INI failures are caught and
        /// logged rather than thrown.
        /// </summary>
        private void CopyFilesToNewLocationsIfNeeded()
        {
            bool logging = true;
            // Alte Dateien von FP-AppData nach LocalAppdata kopieren

            var logfile = Path.Combine(Allgemein.FileHelpler.GetTempPath(), "FPFileMerge" + Guid.NewGuid().ToString() + ".log");
            // Opens the file in append mode for each message, so every line is written out
            // immediately and the file appears only after the first message.
            Action<string> LogAction = (s) =>
            {                
                using (var wr = new System.IO.StreamWriter(logfile, true, Finanzplaner.Allgemein.TextEncodings.GetDefaultEncoding()))
                {
                    wr.WriteLine(s);
                }
            };

            var LogForThread = logging;

            if (LogForThread)
            {
                LogAction("CopyFilesToNewLocationsIfNeeded called");
            }

            var xmlFiles = new Data.XmlFiles(false);
            var xmlFilesOld = new Data.XmlFilesOld(false);
            // Wir müssen was tun, wenn noch ein altes Verzeichnis existiert aber keine neuen 

            bool TryCopyingAllUsersProfile = true;
            bool AppDataFolderMerge = true;
            bool UserFilesMerge = true;


            // An existing target directory turns its merge off, so data present before this run is
            // not overwritten by old files.
            if (System.IO.Directory.Exists(xmlFiles.AppDataDir))
            {
                if (LogForThread)
                {
                    LogAction(xmlFiles.AppDataDir + "existiert! Es wird nicht versucht das UserProfile (Optionen.xml und so) zu kopieren");
                }

                AppDataFolderMerge = false;
            }

            if (System.IO.Directory.Exists(xmlFiles.ProgramDataDir))
            {
                if (LogForThread)
                {
                    LogAction(xmlFiles.ProgramDataDir + "existiert! Es wird nicht versucht eine INI zu erstellen");
                }
                TryCopyingAllUsersProfile = false;
            }


            if (System.IO.Directory.Exists(xmlFiles.UserFiles))
            {
                if (LogForThread)
                {
                    LogAction(xmlFiles.UserFiles + "existiert! Es wird nicht versucht alte Unfalltarife und so zu kopieren");
                }
                UserFilesMerge = false;
            }


            // With all three new directories present, all three flags are false and the method
            // returns early, skipping the license lookups and copies.
            if (TryCopyingAllUsersProfile == false && AppDataFolderMerge == false && UserFilesMerge == false)
            {
                if (LogForThread)
                {
                    LogAction("Es gibt nichts zu tun!");
                    LogAction("return;");
                }
                return;
            }

            // Existence checks above used the instance built with false; once there is work to do,
            // the instance is rebuilt with true, and it supplies the target paths from here on.
            xmlFiles = new Data.XmlFiles(true);

            bool isIrgendwieFreigeschaltet = false;

            var mbPro = false;
            var mbStandard = false;
            var mbBasic = false;

            if (TryCopyingAllUsersProfile)
            {
                LogAction("");
                LogAction("Jetzt kommt der INI Kram");
            }

            var iniNew = new IniFile(xmlFiles.LizenzIniFilename);

            // Called once for each licensed edition, with the edition name as the INI section. It
            // always marks that some edition is licensed, but copies only when the ProgramData
            // directory was missing. It reads RegKeyNeu from the Main section of the old INI and
            // writes it under the edition's section. It also copies Checksumme and Anzahl when a
            // non-empty Checksumme exists; reading the value back after the write only feeds the
            // log.
            Action<string> EineFreigeschalteteVersionGefunden = (s) =>
            {
                isIrgendwieFreigeschaltet = true;
                if (TryCopyingAllUsersProfile == false)
                {
                    return;
                }

                try
                {

                    var iniOld = new IniFile(xmlFilesOld.LizenzIniFilename);
                    var regKey = iniOld.IniReadValue("Main", "RegKeyNeu");

                    LogAction("Er wurde folgender Freischaltcode gefunden: " + regKey + " (aus: " + iniOld.path + ")");

                    LogAction("Start schreibe in Datei: " + iniNew.path);

                    var OsOutPut = iniNew.IniWriteValue(s, "RegKeyNeu", regKey);
                    LogAction("Die WIN32 Api lieferte folgendes: " + OsOutPut.ToString());

                    if (!System.IO.File.Exists(iniNew.path))
                    {
                        LogAction("Die INI existiert NICHT: " + iniNew.path);
                    }
                    else
                    {
                        LogAction("Die INI existiert: " + iniNew.path);                        

                        var regKeyNeu = iniNew.IniReadValue(s, "RegKeyNeu");

                        LogAction("Die der INI steht ein Freischaltcode, unglaublich: " + regKeyNeu + " (" + iniNew.path + ")");
                    }



                    var Befehl = iniOld.IniReadValue("Main", "Checksumme");
                    if (!string.IsNullOrEmpty(Befehl))
                    {
                        LogAction("Servereinträge (Checksumme und Anzahl) in alter INI gefunden");

                        var OsOutPutServer = iniNew.IniWriteValue(s, "Checksumme", Befehl);
                        var Befehl2 = iniOld.IniReadValue("Main", "Anzahl");
                        var OsOutPutServer2 = iniNew.IniWriteValue(s, "Anzahl", Befehl2);
                    }
                    LogAction("Neue INI " + iniNew.path + " geschrieben");
                }
                catch (Exception ex)
                {
                    LogAction("Exception in AllUsersProfile bei der INI " + ex.Message);
                }
            };

            // The three edition checks are independent, so several editions can be licensed at
            // once and each gets its own section. FPVersion is set before each call because the
            // callback reads xmlFilesOld.LizenzIniFilename.
            if (Registrierung.IsFreigeschaltet('N', false))
            {
                mbPro = true;
                LogAction("Start Schreibe INI Eintrag Pro");
                xmlFilesOld.FPVersion = eFPVersion.Pro;
                EineFreigeschalteteVersionGefunden("Pro");
            }

            if (Registrierung.IsFreigeschaltet('S', false))
            {
                mbStandard = true;
                LogAction("Start Schreibe INI Eintrag Standard");

                xmlFilesOld.FPVersion = eFPVersion.Standard;
                EineFreigeschalteteVersionGefunden("Standard");
            }

            if (Registrierung.IsFreigeschaltet('B', false))
            {
                mbBasic = true;
                LogAction("Start Schreibe INI Eintrag Basic");
                xmlFilesOld.FPVersion = eFPVersion.Basic;
                EineFreigeschalteteVersionGefunden("Basic");
            }

            
            // The list sets the order in which old edition folders are copied, and each copy
            // passes overwrite true. For example, only Standard licensed gives Standard, Pro,
            // Basic; Pro licensed or nothing licensed puts Pro first.
            List<eFPVersion> FPVersionList = new List<eFPVersion>();
            if (AppDataFolderMerge || UserFilesMerge)
            {
                if (mbPro || !isIrgendwieFreigeschaltet)
                {
                    FPVersionList = new List<eFPVersion> { eFPVersion.Pro, eFPVersion.Standard, eFPVersion.Basic };
                }
                else if (mbStandard)
                {
                    FPVersionList = new List<eFPVersion> { eFPVersion.Standard, eFPVersion.Pro, eFPVersion.Basic };
                }
                else if (mbBasic)
                {
                    FPVersionList = new List<eFPVersion> { eFPVersion.Basic, eFPVersion.Pro, eFPVersion.Standard };
                }
                else
                {
                    LogAction("Logikfehler!!!");
                }
            }

            if (AppDataFolderMerge)
            {
                LogAction("");
                LogAction("Jetzt kommt der %UserProfile% Kram");
                foreach (var fv in FPVersionList)
                {
                    // Old paths are read after FPVersion is switched, so each pass looks at that
                    // edition's old folder. Missing folders are skipped, and a copy error is
                    // logged while the loop goes on.
                    xmlFilesOld.FPVersion = fv;
                    if (System.IO.Directory.Exists(xmlFilesOld.AppDataDir))
                    {
                        try
                        {
                            LogAction("Kopiere Verzeichnis " + xmlFilesOld.AppDataDir);                            
                            Allgemein.FileHelpler.CopyDirectoryWithIncludedFiles(xmlFilesOld.AppDataDir, xmlFiles.AppDataDir, true);
                        }
                        catch (Exception ex)
                        {
                            LogAction("Das klappte nicht " + ex.Message);
                        }
                    }
                }
            }

            if (UserFilesMerge)
            {
                LogAction("");
                LogAction("Jetzt kommt der Eigene Dateien Kram");
                // Only these five subfolders are migrated from the old user-files location.
                var toCopy = new string[] { "Unfalltarife", "bAV-Vorgaben", "HUKS", "Kosten-Vorgaben", "Arbeitgeber" };

                foreach (var fv in FPVersionList)
                {
                    xmlFilesOld.FPVersion = fv;
                    foreach (var tc in toCopy)
                    {
                        var newdir = System.IO.Path.Combine(xmlFiles.UserFiles, tc);

                        var error = false;

                        // Creation of the parent folder and the subfolder is tried on every pass
                        // but skipped once they exist. A failure sets error, so nothing is copied
                        // into a folder that could not be created.
                        if (!System.IO.Directory.Exists(xmlFiles.UserFiles))
                        {
                            try
                            {
                                LogAction("Erstelle " + xmlFiles.UserFiles);
                                var dir = System.IO.Directory.CreateDirectory(xmlFiles.UserFiles);
                            }
                            catch (Exception ex)
                            {
                                LogAction("Fehler beim Erstellen von " + xmlFiles.UserFiles + " " + ex.Message);
                                error = true;
                            }
                        }

                        if (!System.IO.Directory.Exists(newdir))
                        {
                            try
                            {
                                LogAction("Erstelle " + newdir);
                                System.IO.Directory.CreateDirectory(newdir);
                            }
                            catch (Exception ex)
                            {
                                LogAction("Fehler beim erstellen von " + newdir + " " + ex.Message);
                                error = true;
                            }
                        }



                        if (!error)
                        {
                            var s = System.IO.Path.Combine(xmlFilesOld.UserFiles, tc);

                            LogAction("Prüfe altes " + s);
                            // A missing old base folder or subfolder is logged and skipped; it
                            // does not count as an error.
                            if (!System.IO.Directory.Exists(xmlFilesOld.UserFiles))
                            {
                                LogAction(xmlFilesOld.UserFiles + " gibt es nicht --> Skip");
                            }
                            else if (!System.IO.Directory.Exists(s))
                            {
                                LogAction(s + " gibt es nicht --> Skip");
                            }
                            else
                            {
                                try
                                {
                                    LogAction("Kopiere Verzeichnis " + s);
                                    Allgemein.FileHelpler.CopyDirectoryWithIncludedFiles(s, newdir, true);
                                }
                                catch (Exception ex)
                                {
                                    LogAction("Kopieren von " + tc + " klappte nicht " + ex.Message);
                                }
                            }
                        }
                    }
                }
            }

            // Only logs whether the license INI exists at the end; nothing else in the method uses
            // this check.
            if (System.IO.File.Exists(new Data.XmlFiles(false).LizenzIniFilename))
            {
                LogAction("");
                LogAction("DIESE DATEI GIBT ES: " + new Data.XmlFiles(false).LizenzIniFilename);
            }

            return;
        }


        /// <summary>
        /// Uses reflection on non-public WPF members to remove every tablet device from the current
        /// thread's TabletDevices collection. It reads InputManager's StylusLogic property and
        /// calls HandleTabletRemoved on the collection. It returns early when there are no devices
        /// or the stylus logic object is null.
        /// </summary>
        public static void DisableWPFTabletSupport()
        {
            // Get a collection of the tablet devices for this thread.
            TabletDeviceCollection devices = System.Windows.Input.Tablet.TabletDevices;

            if (devices.Count == 0)
            {
                return;
            }

            // Get the Type of InputManager.
            Type inputManagerType = typeof(System.Windows.Input.InputManager);

            // Call the StylusLogic method on the InputManager.Current instance.
            object stylusLogic = inputManagerType.InvokeMember("StylusLogic",
                    BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.NonPublic, null,
                    System.Windows.Input.InputManager.Current, null);

            if (stylusLogic == null)
            {
                return;
            }

            Type devicesType = devices.GetType();
            int count = devices.Count;

            // Loop until there are no more devices to remove.
            while (devices.Count > 0)
            {
                // Remove the first tablet device in the devices collection.
                devicesType.InvokeMember("HandleTabletRemoved",
                        BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.NonPublic,
                        null, devices, new object[] { (uint)0 });

                // Each removal at index 0 must shrink the collection by exactly one: with three
                // devices, count becomes 2 and must equal devices.Count. A mismatch throws
                // Win32Exception instead of repeating the removal.
                count--;
                if (devices.Count != count)
                {
                    throw new Win32Exception("Unable to remove real-time stylus support.");
                }
            }
        }

        /// <summary>
        /// Reads an embedded text resource and checks whether the legacy INI's RegKey occurs
        /// anywhere in it as a substring; when it does not, the key in the Main section is
        /// overwritten with a fixed value.
        /// </summary>
        private void KillClassicLicensesNotInWhitelist()
        {
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            string whiteList;

            using (var stream = assembly.GetManifestResourceStream("Finanzplaner.WPF.Daten.WhiteListFP.txt"))
            {
                using (var reader = new System.IO.StreamReader(stream))
                {
                    whiteList = reader.ReadToEnd();
                }
            }

            var iniVB6 = new IniFile(new Data.XmlFiles(false).LizenzIniFilenameVB6);
            var regKey = iniVB6.IniReadValue("Main", "RegKey");
            if (!whiteList.Contains(regKey))
            {
                iniVB6.IniWriteValue("Main", "RegKey", "47110815");
            }
        }

        internal static MainWindow MainWindow { get; set; }

        /// <summary>
        /// Hides Application.Current with a typed version; it returns null when the running
        /// Application is not an App.
        /// </summary>
        public static new App Current
        {
            get
            {
                return Application.Current as App;
            }
        }


        /// <summary>
        /// One specific COM error code is marked handled and ignored without any report. Every
        /// other exception goes to ErrorHelper.SupportMail, whose result decides Handled; in both
        /// of those cases the application then shuts down if App.Current is available.
        /// </summary>
        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Exception exception = e.Exception;

            if (e.Exception is COMException)
            {
                var ex = e.Exception as COMException;
                if (ex.ErrorCode == -2147221040)
                {
                    e.Handled = true;
                    return;
                }
            }

            var handled = ErrorHelper.SupportMail(exception, false);

            if(handled)
            {
                e.Handled = true;
            }

            if (App.Current != null)
                App.Current.Shutdown();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // StartupUri set inside a Startup handler is still used, because WPF opens it only
            // after the Startup event has been raised.
            StartupUri = new Uri("/src/Finanzplaner/WPF/MainWindow.xaml", UriKind.Relative);
            var testInDesignMode = UIHelper.IsInDesignMode();
            InDesignMode = testInDesignMode;

            // Forces German formatting on the current thread only, regardless of the system
            // culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");



            this.DispatcherUnhandledException += OnDispatcherUnhandledException;
        }

        /// <summary>
        /// Startup adapter that forwards to the parameterless loader.
        /// </summary>
        private void LadeOptionenVermittlerRegistrierung(object sender, StartupEventArgs e) // WPF Applobe Handler
        {
            LadeOptionenVermittlerRegistrierung();
        }

        /// <summary>
        /// Copies all-users XML files first, so that the loader sees them in the user's location. A
        /// load failure only shows an error, and the remaining steps still run on whatever
        /// Einstellungen then holds.
        /// </summary>
        private void LadeOptionenVermittlerRegistrierung() // WPF Applobe Handler
        {
            CopyXmlFilesFomCommonAppdataIfWanted();

            try
            {
                XmlDataWPF.Instance.optionen_registrierung_und_vermittler_laden();
            }
            catch (Exception es)
            {
                MessageBoxHelper.Error("Die Einstellungen konnten nicht geladen werden. Details: " + es.Message, "Fehler");
            }


            // Online activation is tried only when unregistered and both credentials are
            // non-blank. The success, failure and lost-connection callbacks each set
            // Freischaltcode to a different fixed value. mbVisible stops a second error box from
            // opening if a callback runs again while the modal box is still showing.
            if (XmlDataWPF.Instance.Einstellungen.Registrierung.Registrierungsstatus == false)
            {
                    if (!string.IsNullOrWhiteSpace(XmlDataWPF.Instance.Einstellungen.Registrierung.OnlineBenutzername))
                    {
                        if (!string.IsNullOrWhiteSpace(XmlDataWPF.Instance.Einstellungen.Registrierung.OnlinePasswort))
                        {
                            TestDebugAusgabe("Start Onlinefreischaltung");
                            bool mbVisible = false;
                            _onlineFreischaltung = new OnlineFreischaltung(
                                XmlDataWPF.Instance.Einstellungen.Registrierung.OnlineBenutzername,
                                XmlDataWPF.Instance.Einstellungen.Registrierung.OnlinePasswort,
                                XmlDataWPF.Instance.Einstellungen.Optionen.ProxyAddress,
                                XmlDataWPF.Instance.Einstellungen.Optionen.ProxyPort.ToString(),
                                () =>
                                {
                                    TestDebugAusgabe("Freischaltung OK");
                                    XmlDataWPF.Instance.Einstellungen.Registrierung.Freischaltcode = "xyzXYZqwerty";
                                },
                                 (eGetFPOfflineAccessError x, string errorText) =>
                                 {
                                     TestDebugAusgabe("Freischaltung Failed: " + x.ToString() + " " + errorText);
                                     XmlDataWPF.Instance.Einstellungen.Registrierung.Freischaltcode = "xyzXYZQWERTY";

                                     if (mbVisible == false)
                                     {
                                         mbVisible = true;
                                         MessageBoxHelper.Error("Es trat ein Fehler beim Login auf: " + x.ToString() + " " + errorText, "Onlinefreischaltung fehlgeschlagen");
                                         mbVisible = false;
                                     }
                                 },
                                 () =>
                                 {
                                     TestDebugAusgabe("Connection Lost");
                                     XmlDataWPF.Instance.Einstellungen.Registrierung.Freischaltcode = "geheim2";
                                     if (mbVisible == false)
                                     {
                                         mbVisible = true;
                                         MessageBoxHelper.Error("Es trat ein Fehler beim Aktivieren der Software auf. die Verbindung zum Lizenzserver konnte nicht hergestellt werden", "Onlinefreischaltung fehlgeschlagen");
                                         mbVisible = false;
                                     }
                                 },
                                () =>
                                {
                                    TestDebugAusgabe("Heartbeat OK");
                                }
                                );
                            // Starts the activation exchange; the matching ReleaseFPOfflineAccess
                            // call is in the Exit handler.
                            _onlineFreischaltung.GetFPOfflineAccess();
                        }
                    }
            }

            // When the new registry XML is absent but the legacy file exists, the legacy file is
            // parsed into Einstellungen.Registrierung and Einstellungen.Vermittler, and parse
            // errors are ignored.
            if (!System.IO.File.Exists(new Data.XmlFiles(false).RegistryFilename))
            {
                if (System.IO.File.Exists(new Data.XmlFiles(false).RegistryFilename_VB6))
                {
                    try
                    {
                        Allgemein.XmlAltRegistryParser.ReadVB6RegistryFile(XmlDataWPF.Instance.Einstellungen.Registrierung, XmlDataWPF.Instance.Einstellungen.Vermittler);
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                var registryData = Data.MyXmlReader.file_to_string(new Data.XmlFiles(false).RegistryFilename);

                // If the registry XML has no FPVersion value, the edition comes from the first INI
                // section holding a non-empty RegKeyNeu, tried in the order Pro, Standard, Basic.
                // If none holds one, FPVersionStatic stays unchanged. This runs at Startup, after
                // the constructor's edition-based checks have already read the value.
                if (string.IsNullOrEmpty(Allgemein.XMlWriterReader.GetSubString(registryData, "FPVersion")))
                {
                    // Mal was verrücktes machen, diese INI Datei prüfen ob ein alter Startkey aus VB6 gefunden wird!                    
                    var iniS = new IniFile(new Data.XmlFiles(false).LizenzIniFilename);
                    if (!string.IsNullOrEmpty(iniS.IniReadValue("Pro", "RegKeyNeu")))
                    {
                        Registrierung.FPVersionStatic = eFPVersion.Pro;
                    }
                    else if (!string.IsNullOrEmpty(iniS.IniReadValue("Standard", "RegKeyNeu")))
                    {
                        Registrierung.FPVersionStatic = eFPVersion.Standard;
                    }
                    else if (!string.IsNullOrEmpty(iniS.IniReadValue("Basic", "RegKeyNeu")))
                    {
                        Registrierung.FPVersionStatic = eFPVersion.Basic;
                    }

                }
            }

            // Same fallback for options: legacy options are parsed only when the new options file
            // is missing, and errors are ignored.
            if (!System.IO.File.Exists(new Data.XmlFiles(false).OptionsFilename))
            {
                if (System.IO.File.Exists(new Data.XmlFiles(false).OptionsFilename_VB6))
                {
                    try
                    {
                        Finanzplaner.Allgemein.XmlAltOptionenParser.ReadVB6OptionsFile(XmlDataWPF.Instance.Einstellungen.Optionen);
                    }
                    catch
                    {
                    }
                }
            }


            // Colours are applied last, after any legacy options import, so imported values take
            // effect.
            LoadFarben();
        }

        /// <summary>
        /// Each of the three all-users files is copied to the per-user path only when it exists and
        /// the per-user file does not, so existing user files are never replaced; copy errors are
        /// ignored.
        /// </summary>
        private void CopyXmlFilesFomCommonAppdataIfWanted()
        {
            var xmlFiles = new Data.XmlFiles(false);
            // Options.xml Kram
            if (System.IO.File.Exists(xmlFiles.AllUsersOptionsFilename))
            {
                if (!System.IO.File.Exists(xmlFiles.OptionsFilename))
                {
                    try
                    {
                        System.IO.File.Copy(xmlFiles.AllUsersOptionsFilename, xmlFiles.OptionsFilename);
                    }
                    catch
                    {
                    }
                }
            }

            // Vermittlerprofil.xml Kram
            if (System.IO.File.Exists(xmlFiles.AllUsersVermittlerFilename))
            {
                if (!System.IO.File.Exists(xmlFiles.VermittlerFilename))
                {
                    try
                    {
                        System.IO.File.Copy(xmlFiles.AllUsersVermittlerFilename, xmlFiles.VermittlerFilename);
                    }
                    catch
                    {
                    }
                }
            }

            if (System.IO.File.Exists(xmlFiles.AllUsersRegistryFilename))
            {
                if (!System.IO.File.Exists(xmlFiles.RegistryFilename))
                {
                    try
                    {
                        System.IO.File.Copy(xmlFiles.AllUsersRegistryFilename, xmlFiles.RegistryFilename);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Applies the saved theme colours to the application resources.
        /// </summary>
        public void LoadFarben()
        {
            Data.Options options = XmlDataWPF.Instance.Einstellungen.Optionen;
            LoadEineFarben(options.MainBackgroundColor, "MainBackgroundBrush");
            LoadEineFarben(options.BackgroundColor, "BackgroundBrush");
            LoadEineFarben(options.BorderColor, "BorderBrush");
            LoadEineFarben(options.ForegroundColor, "ForegroundBrush");
            LoadEineFarben(options.UiBackgroundColor, "UiBackgroundBrush");
            LoadEineFarben(options.UiForegroundColor, "UiForegroundBrush");
            LoadEineFarben(options.UiHoverColor, "UiHoverBrush");
            LoadEineFarben(options.UiFocusColor, "UiFocusBrush");
            LoadEineFarben(options.UiBorderColor, "UiBorderBrush");
        }

        /// <summary>
        /// An empty setting is replaced by the resource's current colour as a string and written
        /// back, so a null or empty option keeps the theme's colour while every listed resource
        /// still goes through ChangeResourceColor.
        /// </summary>
        private void LoadEineFarben(string xmlString, string resource)
        {
            if (string.IsNullOrEmpty(xmlString))
            {
                xmlString = Finanzplaner.Common.StyleManager.String_From_SolidColorResource(resource);
            }
            Finanzplaner.Common.StyleManager.ChangeResourceColor(ColorHelp.ConvertStringToColor(xmlString), resource);

        }


        /// <summary>
        /// Runs on every exit, after the offline-access release handler registered before it.
        /// </summary>
        private void SpeicherOptionenVermittlerRegistrierung(object sender, ExitEventArgs e)
        {
            XmlDataWPF.Instance.optionen_registrierung_und_vermittler_speichern();
        }

        /// <summary>
        /// The body is empty, so the messages passed in by the activation callbacks produce no
        /// output.
        /// </summary>
        internal static void TestDebugAusgabe(string s)
        {
        }
    }
}
