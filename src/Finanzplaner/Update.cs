/*
 * Looks for a program update by asking an update script over up to three routes at once: direct, a
 * user-defined proxy and the system proxy. A background worker waits until one reply has been
 * parsed or all routes have failed, then EndOfThread raises OnDone and one outcome event. The
 * client whose reply was parsed is kept for TriggerDownload, which saves the setup file; the
 * caller then runs it with TriggerInstall. Calls must keep this order: search, outcome event,
 * download, finished handler, install. The constructor also sends usage statistics in the
 * background.
 */
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Schnittstellen.DruckStats;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using Finanzplaner.Allgemein;
using System.Net.Cache;

namespace Finanzplaner
{
    public sealed class Update
    {
        /// <summary>
        /// Sent to the script as the v parameter of the query URL.
        /// </summary>
        const int update_verfahren_version = 11;
        /// <summary>
        /// Passed as the mode argument to datavalue.buildup.
        /// </summary>
        const int mode_as_int = 0;
        #region Felder + Delegates

        private string _DataString = string.Empty;

        /// <summary>
        /// Built once in the constructor from UpdateScriptUrl and the procedure version.
        /// </summary>
        private string _UrlTextFile = null;

        /// <summary>
        /// The update script and the download folder of the update server; pointed at another
        /// server (e.g. the stand-in on this machine) before the search starts.
        /// </summary>
        public static string UpdateScriptUrl = "http://www.update.example/evtator.php";
        /// <summary>
        /// Joined in TriggerDownload with name_of_exe after the Finanzplaner_Basic/ prefix is
        /// removed, and read at call time. UpdateScriptUrl, by contrast, is read only in the
        /// constructor, so changing it only affects Update objects built afterwards.
        /// </summary>
        public static string DownloadUrl = "http://update.example/download/";

        /// <summary>
        /// Set from the last four digits of CurrentVersion in the reply, for example (N0123).
        /// </summary>
        public string ServerVersion = string.Empty;

        /// <summary>
        /// Client whose reply was parsed last; null until then, and TriggerDownload throws while it
        /// is null.
        /// </summary>
        private TimeoutWebClient _good_client = null;

        /// <summary>
        /// All four are raised by EndOfThread: OnDone always first, then exactly one of the other
        /// three.
        /// </summary>
        public EventHandler OnUpdateAvailible;
        public EventHandler OnNoUpdateAvailible;
        public EventHandler OnTimeout;
        public EventHandler OnDone;

        /// <summary>
        /// One flag per route, set when that route cannot deliver a usable reply; loop stops once
        /// all three are true.
        /// </summary>
        private bool client_direct_failed = false;
        private bool client_system_proxy_failed = false;
        private bool client_user_defined_proxy_failed = false;

        /// <summary>
        /// Set by DownloadCompleteCallback when a reply was parsed; either one ends loop.
        /// </summary>
        private bool got_answer_no_update_availible = false;
        private bool got_answer_update_availible = false;

        /// <summary>
        /// Compared against server versions by is_higher.
        /// </summary>
        private int _CurrentVersion_Major;
        private int _CurrentVersion_Minor;
        private int _CurrentVersionRev;

        /// <summary>
        /// Replaced by SetupFile, or SetupPath/SetupFile, from the server reply before any
        /// download.
        /// </summary>
        private string name_of_exe = "dummy";


        private XmlData _xmldata;
        private Uri uri;
        private BackgroundWorker backgroundWorker1;
        private BackgroundWorker backgroundWorkerGetProxy;

        #endregion

        #region Initialisierung

        /// <summary>
        /// Builds the script URL and wires backgroundWorker1 to TriggerUpdateSearch and
        /// EndOfThread. It wires the second worker to the system proxy attempt and NoP, then sends
        /// statistics.
        /// </summary>
        public Update(int CurrentVersion_Major, int CurrentVersion_Minor, int rev, XmlData xmldata)
        {
            _xmldata = xmldata;
            _UrlTextFile = UpdateScriptUrl + "?v=" + update_verfahren_version;
            _CurrentVersion_Major = CurrentVersion_Major;
            _CurrentVersion_Minor = CurrentVersion_Minor;
            _CurrentVersionRev = rev;

            // Hintergrund Objekt für das Laden der Updateinformationen 
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += TriggerUpdateSearch;
            backgroundWorker1.RunWorkerCompleted += EndOfThread;

            backgroundWorkerGetProxy = new BackgroundWorker();
            backgroundWorkerGetProxy.DoWork += TriggerUpdateSearchSystemProxy;
            backgroundWorkerGetProxy.RunWorkerCompleted += NoP;

            //Sende Statistikdaten an evtator 
            TransferData td = new TransferData
            {
                FPProdukttyp = "FP Offline",                              /* FP Offline oder FP Online */
                Produktnummer = _xmldata.Einstellungen.Registrierung.Produktnummer,                          /* Produktnummer */
                Vermittlerstatus = VermittlerstatusConverter.Convert(_xmldata.Einstellungen.Vermittler.vermittlerstatus),                                               /* Firmenvermittler, Einzelvermittler, Berater */
                IsDemo = !_xmldata.Einstellungen.Registrierung.Registrierungsstatus,                                            /* true für Demoversionen */
                Username = WindowsIdentity.GetCurrent().Name,
                IsDranevel24 = IPGlobalProperties.GetIPGlobalProperties().DomainName.ToLower().Contains("velsavik."),              //Domäne der Hauptstelle

                CSVPaper = _xmldata.StatistikCounter.CurrentCounterDruck.GetShortInfo(),              /* CSV Startwerte Drucken */
                CSVPaperLastMonth = _xmldata.StatistikCounter.GetShortInfoLastMonth(_xmldata.StatistikCounter.MonateDruck),   /* CSV Startwerte Drucken letzter Monat */
                CSVPaperPenultimateMonth = _xmldata.StatistikCounter.GetShortInfoLastMonth2(_xmldata.StatistikCounter.MonateDruck),   /* CSV Startwerte Drucken vorletzter Monat */

                CSVPreview = _xmldata.StatistikCounter.CurrentCounterDruckvorschau.GetShortInfo(),          /* CSV Startwerte Vorschau */
                CSVPreviewLastMonth = _xmldata.StatistikCounter.GetShortInfoLastMonth(_xmldata.StatistikCounter.MonateDruckvorschau),    /* CSV Startwerte Vorschau letzter Monat */
                CSVPreviewPenultimateMonth = _xmldata.StatistikCounter.GetShortInfoLastMonth2(_xmldata.StatistikCounter.MonateDruckvorschau),    /* CSV Startwerte Vorschau vorletzter Monat */

                CSVPdf = _xmldata.StatistikCounter.CurrentCounterDruckPDF.GetShortInfo(),               /* CSV Startwerte PDF */
                CSVPdfLastMonth = _xmldata.StatistikCounter.GetShortInfoLastMonth(_xmldata.StatistikCounter.MonateDruckPDF),     /* CSV Startwerte PDF letzter Monat */
                CSVPdfPenultimateMonth = _xmldata.StatistikCounter.GetShortInfoLastMonth2(_xmldata.StatistikCounter.MonateDruckPDF),     /* CSV Startwerte PDF vorletzter Monat */

                CSVRechnerStarts = _xmldata.StatistikCounter.CurrentCounter.GetShortInfo(),              /* CSV Startwerte Rechneraufrufe */
                CSVRechnerStartsLastMonth = _xmldata.StatistikCounter.GetShortInfoLastMonth(_xmldata.StatistikCounter.Monate),   /* CSV Startwerte Rechneraufrufe letzter Monat */
                CSVRechnerStartsPenultimateMonth = _xmldata.StatistikCounter.GetShortInfoLastMonth2(_xmldata.StatistikCounter.Monate),   /* CSV Startwerte Rechneraufrufe vorletzter Monat */
            };
            // Only exceptions thrown while starting the send are caught here, so collecting
            // statistics cannot stop the object from being built.
            try
            {
                td.SendToEvtatorServiceASync();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Helfer

        /// <summary>
        /// Registry.GetValue returns null only when the v4 key itself is missing, and the default
        /// text when the value is missing. The result is therefore true whenever the key exists.
        /// </summary>
        public static bool has_dot_net_4()
        {
            return Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4", "blablub", "defaultvalue") != null;
        }

        /// <summary>
        /// Wird vom Hintergrund aufgerufen. Wartet bis alle Verbidungen fehlgeschlagen sind 
        /// oder eine Antwort gekommen ist 
        /// </summary>
        private void loop()
        {
            // Polls every 10 ms. It has no time limit of its own and ends only when a callback or
            // a failed start sets the flags.
            while (true)
            {
                if (got_answer_update_availible || got_answer_no_update_availible) return;
                if (client_direct_failed && client_system_proxy_failed && client_user_defined_proxy_failed) return;
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The system proxy route reports only through its flags and callback, so its worker needs
        /// nothing on completion.
        /// </summary>
        public void NoP(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Wird vom Hintergrund aufgerufen wenn loop (mit seinen Threads) beendet wird. 
        /// Entweder sind alle Threads fehlgeschlagen oder das update ist ohne Proxy verfügbar
        /// 
        /// Triggert ein delegate event mit einem der drei Möglichkeiten: update verfügbar, kein Update verfügbar, zeitüberschreitung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EndOfThread(object sender, RunWorkerCompletedEventArgs e)
        {
            // OnDone comes before the outcome event so handlers can reset the UI before showing a
            // result.
            if (OnDone != null) OnDone. Invoke(this, null);
            if (got_answer_update_availible)
            {
                OnUpdateAvailible?.Invoke(this, null);
            }
            else if (got_answer_no_update_availible)
            {
                OnNoUpdateAvailible?.Invoke(this, null);
            }
            else
            {
                OnTimeout?.Invoke(this, null);
            }

        }

        #endregion
        #region Endpunkte für Background-Threads

        /// <summary>
        /// Runs on backgroundWorker1. It builds the query URL, starts the direct and user proxy
        /// requests, hands the system proxy request to the second worker, then blocks in loop. This
        /// way EndOfThread only runs once an outcome is known.
        /// </summary>
        private void TriggerUpdateSearch(object sender, EventArgs e)
        {
            try
            {
                // Reset because the same instance can search again and old flags would end loop at
                // once.
                client_direct_failed = client_system_proxy_failed = client_user_defined_proxy_failed = false;
                got_answer_no_update_availible = false;
                got_answer_update_availible = false;


                // Removes whitespace and '&' so the extra data cannot add query parameters; a
                // leading '&' is added only when there is data.
                string data_string = System.Text.RegularExpressions.Regex.Replace(_DataString, @"[\s&]", "");
                if (!string.IsNullOrEmpty(_DataString)) data_string = "&" + data_string;
                datavalue dv = new datavalue(new AESEncrypterKern("00000000-0000-0000-0000-000000000000"));
                Int64 mode = (Int64)mode_as_int;
                // The payload is Base64 encoded and then wrapped by buildup together with the mode
                // and the current tick count.
                string states = Allgemein.Base64StringConverter.EncodeTo64(data_string);
                string data_string_urlenc = dv.buildup(mode, DateTime.Now.Ticks, states);
                string urlString = _UrlTextFile + "&data=" + data_string_urlenc;
                uri = new Uri(urlString);



                TimeoutWebClient client_user_defined = new TimeoutWebClient();
                bool user_defined_proxy_has_been_set = false;
                // The user proxy is only tried when an address is configured. If building it
                // throws, the flag stays false and the route is marked failed below.
                if (!String.IsNullOrEmpty(_xmldata.Einstellungen.Optionen.ProxyAddress))
                {
                    try
                    {
                        client_user_defined.Proxy = GetWebProxy.get_user_defined_proxy(_xmldata.Einstellungen.Optionen);
                        user_defined_proxy_has_been_set = true;
                    }
                    catch
                    {
                    }
                }
                // Bypassing the cache makes sure each search gets a fresh server answer.
                client_user_defined.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.BypassCache);


                TimeoutWebClient client_no_Proxy = new TimeoutWebClient();
                client_no_Proxy.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.BypassCache);
                client_no_Proxy.Headers.Add("Cache-Control", "no-cache");
                client_no_Proxy.Headers.Add("user-agent", " Mozilla/5.0 (Windows NT 6.1; WOW64; rv:25.0) Gecko/20100101 Firefox/25.0"); //sometimes 404 http error on download. not with firefox
                client_user_defined.Headers.Add("Cache-Control", "no-cache");


                client_no_Proxy.DownloadDataCompleted += DownloadCompleteCallback_direct;
                client_user_defined.DownloadDataCompleted += DownloadCompleteCallback_user_defined;

                #region triggern

                // DownloadDataAsync throwing at once marks the route failed now; errors during the
                // transfer arrive through the completion callback instead.
                try
                {
                    client_no_Proxy.DownloadDataAsync(uri);
                }
                catch
                {
                    client_direct_failed = true;
                }

                if (user_defined_proxy_has_been_set)
                {
                    try
                    {

                        client_user_defined.DownloadDataAsync(uri);
                    }
                    catch
                    {
                        client_user_defined_proxy_failed = true;
                    }
                }
                else
                {
                    client_user_defined_proxy_failed = true;
                }


                // Started after uri is assigned, because TriggerUpdateSearchSystemProxy reads that
                // field.
                backgroundWorkerGetProxy.RunWorkerAsync();

                #endregion
            }
            catch (Exception)
            {
            }
            loop();
        }

        private void TriggerUpdateSearchSystemProxy(object sender, EventArgs e)
        {
            try
            {
                TimeoutWebClient client_system_Proxy = new TimeoutWebClient();
                // Uses the uri field set by TriggerUpdateSearch to find the system proxy for that
                // address.
                client_system_Proxy.Proxy = GetWebProxy.get_system_proxy(uri);
                client_system_Proxy.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.BypassCache);
                client_system_Proxy.Headers.Add("Cache-Control", "no-cache");
                client_system_Proxy.DownloadDataCompleted += DownloadCompleteCallback_system_proxy;
                client_system_Proxy.DownloadDataAsync(uri);
            }
            catch
            {
                // Any failure while setting up or starting this route marks it failed so loop can
                // still end.
                client_system_proxy_failed = true;
            }
        }



        #endregion

        #region Verbindung zum Server

        EventHandler _fehler_gui_handler;
        /// <summary>
        /// Needs a finished search that kept a client. It downloads DownloadUrl plus name_of_exe
        /// without the Finanzplaner_Basic/ prefix. For example, SetupPath Finanzplaner_Basic and
        /// SetupFile setup.exe give DownloadUrl + setup.exe.
        /// </summary>
        public void TriggerDownload(DownloadDataCompletedEventHandler fertig,
                DownloadProgressChangedEventHandler fortschritt,
                EventHandler fehler, EventHandler fehlerSchreibrechte)
        {
            if (_good_client == null) throw new Exception("Logic error in Update.cs / TrigerDownoad");

            _fertig_gui_handler = fertig;
            _fehler_gui_handler = fehler;
            _fehler_gui_handler_schreibrechte = fehlerSchreibrechte;
            _good_client.DownloadDataCompleted += OnDownloadSetupComplete;
            _good_client.DownloadProgressChanged += fortschritt;
            Uri url = new Uri(DownloadUrl + name_of_exe.Replace("Finanzplaner_Basic/", ""));
            _good_client.DownloadDataAsync(url);
            
        }

        DownloadDataCompletedEventHandler _fertig_gui_handler;
        EventHandler _fehler_gui_handler_schreibrechte;

        /// <summary>
        /// Der Server meldet, dass der Download der Daten für das Update abgeschlossen ist
        /// Nun kommt noch ein Handler drüber, der im Aufrufer der update Klasse liegt (... wegen des Akzeptieren Buttons ... schnief :-( ...)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDownloadSetupComplete(object sender, DownloadDataCompletedEventArgs e)
        {
            // Reading e.Result throws when the download failed, so network errors are reported
            // through the write permission handler too. The finished handler runs only after the
            // file has been written.
            try
            {
                byte[] ret = e.Result;
                DirectoryInfo di = new DirectoryInfo(System.IO.Path.GetTempPath() + "Miletix");
                if (!di.Exists)
                {
                    di.Create();
                }
                string filename = di.FullName + "\\" + name_of_exe;
                    
                // The alternative updater is stored next to the running program instead of the
                // temp subfolder.
                if (_xmldata.Einstellungen.Optionen.AlternativesUpdateNutzen) //Sonderfall FPUpdate.exe
                {
                    filename = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "\\" + name_of_exe;               
                }
                // Strips the server folder prefix so the file lands directly in the target folder.
                filename = filename.Replace("Finanzplaner_Basic/", "");
                using (FileStream res = new FileStream(filename, FileMode.Create))
                {
                    res.Write(ret, 0, ret.Length);
                    res.Close();
                }
            }
            catch
            {
                _fehler_gui_handler_schreibrechte(null, null);
                return;
            }
            _fertig_gui_handler(null,null);
        }

        /// <summary>
        /// Recomputes the same path that OnDownloadSetupComplete wrote to, so
        /// AlternativesUpdateNutzen must not change between download and install. Any failure is
        /// rethrown with its message and the path.
        /// </summary>
        public void TriggerInstall()
        {
            string filename = System.IO.Path.GetTempPath() + "Miletix\\" + name_of_exe;
            if (_xmldata.Einstellungen.Optionen.AlternativesUpdateNutzen) //Sonderfall FPUpdate.exe
            {
                filename = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "\\" + name_of_exe;
            }
            filename = filename.Replace("Finanzplaner_Basic/", "");
            try
            {
                Process p = new Process();
                p.StartInfo.FileName = filename;

                if (_xmldata.Einstellungen.Optionen.AlternativesUpdateNutzen) //Sonderfall FPUpdate.exe
                {
                    // The alternative updater gets the edition as its argument: Std, Pro or Basic.
                    switch (Registrierung.FPVersionStatic)
                    {
                        case eFPVersion.Standard:
                            p.StartInfo.Arguments = "Std";
                            break;
                        case eFPVersion.Profi:
                            p.StartInfo.Arguments = "Pro";
                            break;
                        case eFPVersion.Basic:
                            p.StartInfo.Arguments = "Basic";
                            break;
                        default:
                            // Thrown inside the try, so it reaches the caller wrapped by the catch
                            // below.
                            throw new Exception("Alternatives Update für diese FP Version nicht implementiert. " + Registrierung.FPVersionStatic);
                    }
                }

                p.Start();
            }
            catch (Exception ex)
            {
                throw (new Exception("Bei der Installation ist etwas schief gegangen (Details: " + ex.Message + ")   (Pfad: " + filename + ")"));
            }
        }




        #endregion

        #region Updatesuche

        bool is_manuell_search = false;
        /// <summary>
        /// Ignored while either worker is still busy. startup false marks a manual search, which
        /// also accepts CurrentVersion and not only AutoUpdateVersion.
        /// </summary>
        public void TriggerUpdateSearch(bool startup = true)
        {
            if (backgroundWorker1.IsBusy || backgroundWorkerGetProxy.IsBusy) return;
            is_manuell_search = !startup;
            backgroundWorker1.RunWorkerAsync();
        }


        /// <summary>
        /// Each route has its own wrapper so the shared callback can set that route's failure flag
        /// by reference.
        /// </summary>
        private void DownloadCompleteCallback_direct(object sender, DownloadDataCompletedEventArgs e)
        {
            DownloadCompleteCallback(sender, e, ref client_direct_failed);
        }

        private void DownloadCompleteCallback_system_proxy(object sender, DownloadDataCompletedEventArgs e)
        {
            DownloadCompleteCallback(sender, e, ref client_system_proxy_failed);
        }

        private void DownloadCompleteCallback_user_defined(object sender, DownloadDataCompletedEventArgs e)
        {
            DownloadCompleteCallback(sender, e, ref client_user_defined_proxy_failed);
        }


        private string ByteArrayToString(byte[] arr)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            return enc.GetString(arr);
        }

        /// <summary>
        /// Returns the trimmed text after the first '=' on the first line starting with
        /// SearchString. A line CurrentVersion=9110123 gives "9110123"; no match gives "".
        /// </summary>
        private string GetStringFromResult(byte[] arr, string SearchString)
        {
            string res_str = ByteArrayToString(arr).Replace("\r", "");
            foreach (string line in res_str.Split('\n'))
            {
                if (line.StartsWith(SearchString))
                {
                    int pos_equals = line.IndexOf("=");
                    if (pos_equals < 0) return string.Empty;
                    return line.Substring(pos_equals + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// Splits the packed number into major*1000000 + minor*10000 + rev and compares it part by
        /// part with the running version. For example, 9110123 gives rev 123, minor 11 and major 9.
        /// </summary>
        private bool is_higher(long ver)
        {
            long rev = ver % 10000;
            long dings = (ver - rev) / 10000; // 09110000
            long minor = dings % 100;
            long major = (dings - minor) / 100;

            if (major > _CurrentVersion_Major)
            {
                //in Betrieb
                return true;
            }
            if (major == _CurrentVersion_Major)
            {
                if (minor > _CurrentVersion_Minor)
                {
                    //in Betrieb
                    return true;
                }

                if (minor == _CurrentVersion_Minor)
                {
                    if (rev > _CurrentVersionRev)
                    {
                        //in Betrieb
                        return true;
                    }
                }
            }

            //nicht in Betrieb
            return false;
        }


        #endregion

        /// <summary>
        /// Parses one route's reply. Reading e.Result throws on a transfer error, and that route is
        /// then marked failed. A later parsed reply from another route overwrites name_of_exe,
        /// ServerVersion and _good_client.
        /// </summary>
        private void DownloadCompleteCallback(object sender, DownloadDataCompletedEventArgs e, ref bool failed_client)
        {
            try
            {
                if (e.Result == null || e.Result.Length == 0)
                {
                    failed_client = true;
                    return;
                }
            }
            catch
            {
                failed_client = true;
                return;
            }
            try
            {
                byte[] ret = e.Result;

                // A missing key yields "", Convert.ToInt64 throws, and the catch at the end marks
                // this route failed.
                long CurrentVersion = Convert.ToInt64(GetStringFromResult(ret, "CurrentVersion"));
                long AutoUpdateVersion = Convert.ToInt64(GetStringFromResult(ret, "AutoUpdateVersion"));
                string SetupFile = GetStringFromResult(ret, "SetupFile");
                string SetupPath = GetStringFromResult(ret, "SetupPath");
                if(_xmldata.Einstellungen.Optionen.AlternativesUpdateNutzen) //Sonderfall FPUpdate.exe
                {
                    SetupFile = "FPUpdate.exe";
                }
                if (String.IsNullOrEmpty(SetupPath))
                {
                    name_of_exe = SetupFile;
                }
                else
                {
                    name_of_exe = SetupPath + "/" + SetupFile;
                }

                // Takes the last four digits of CurrentVersion, so 9110123 gives (N0123). A value
                // with fewer than four digits makes Substring throw, and the route counts as
                // failed.
                ServerVersion = "(N" + CurrentVersion.ToString().Substring(CurrentVersion.ToString().Length - 4, 4) + ")";
                // AutoUpdateVersion counts for every search; CurrentVersion is only considered for
                // a manual search.
                if (is_higher(AutoUpdateVersion))
                {
                    //automatisch liegt ein Update vor, Ergebnis zurückgeben
                    got_answer_update_availible = true;
                    _good_client = sender as TimeoutWebClient;
                    _good_client.Headers.Add("user-agent", " Mozilla/5.0 (Windows NT 6.1; WOW64; rv:25.0) Gecko/20100101 Firefox/25.0"); //sometimes 404 http error on download. not with firefox
                }
                else
                {
                    if (is_manuell_search && is_higher(CurrentVersion))
                    {
                        //manuelle suche und der overall update erkannt.
                        got_answer_update_availible = true;
                        _good_client = sender as TimeoutWebClient;
                        _good_client.Headers.Add("user-agent", " Mozilla/5.0 (Windows NT 6.1; WOW64; rv:25.0) Gecko/20100101 Firefox/25.0"); //sometimes 404 http error on download. not with firefox
                    }
                    else
                    {
                        // The client is kept even without an update, so a set _good_client does
                        // not by itself mean an update exists.
                        got_answer_no_update_availible = true;
                        _good_client = sender as TimeoutWebClient;
                        _good_client.Headers.Add("user-agent", " Mozilla/5.0 (Windows NT 6.1; WOW64; rv:25.0) Gecko/20100101 Firefox/25.0"); //sometimes 404 http error on download. not with firefox
                    }
                }
                try
                {
                    // When the reply has GESPERRT=true, RegKeyNeu is cleared in the license ini
                    // section of the running edition. Errors here are ignored and do not mark the
                    // route failed.
                    string bla = GetStringFromResult(ret, "GESPERRT");
                    if (bla == "true")
                    {
                        global::IniFile ini = new global::IniFile(new XmlFiles(false).LizenzIniFilename);
                        switch (Registrierung.FPVersionStatic)
                        {
                            case eFPVersion.Profi:
                                ini.IniWriteValue("Pro", "RegKeyNeu", "");
                                break;
                            case eFPVersion.Standard:
                                ini.IniWriteValue("Standard", "RegKeyNeu", "");
                                break;
                            case eFPVersion.Basic:
                                ini.IniWriteValue("Basic", "RegKeyNeu", "");
                                break;
                        }
                    }
                }
                catch { }
            }
            catch
            {
                failed_client = true;
                return;
            }
        }
    }
}
