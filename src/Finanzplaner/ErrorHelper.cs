/*
 * Handles an unhandled exception in several steps. It first saves the open case under a _CRASHED
 * name. It then writes a crash report text file below the roaming application data folder and
 * tells the user where it is. If the user agrees, it sends the report and stack trace through
 * supportmailer. The report holds the program version, product number, OS version, whether .NET
 * 3.5 and 4.0 show up in the registry, and every exception of the InnerException chain.
 * IsNETVersionInstalled and WriteKey share the static versions list, so their calls must not
 * overlap.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.PDFGenerator;
using Finanzplaner.WPF;
using Evtatia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Finanzplaner
{
    internal static class ErrorHelper
    {
        /// <summary>
        /// Filled by WriteKey during one IsNETVersionInstalled call and replaced by a new empty
        /// list at the start of every call.
        /// </summary>
        private static List<string> versions;

        /// <summary>
        /// Saves the current case next to the last customer file, or as 'neuer Fall' in the default
        /// folder when no customer is known. The name gets _CRASHED before .fppx, and the path is
        /// shown to the user.
        /// </summary>
        private static void fall_speichern()
        {
            string dateiname = XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde;
            if (String.IsNullOrEmpty(dateiname))
            {
                dateiname = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis + "neuer Fall.fppx";
                // Collapses doubled backslashes but keeps a UNC start. For example,
                // \\srv\data\neuer Fall.fppx starts with two backslashes, becomes \srv\data\neuer
                // Fall.fppx after Replace, and gets one backslash back in front.
                dateiname = (dateiname.StartsWith("\\\\") ? "\\" : "") + dateiname.Replace("\\\\", "\\");
            }
            // Every .fppx occurrence is replaced, so Kunde.fppx becomes Kunde_CRASHED.fppx. A name
            // without .fppx is saved under the unchanged name.
            dateiname = dateiname.Replace(".fppx", "_CRASHED.fppx");
            XmlDataWPF.Instance.fall_speichern(dateiname);
            MessageBoxHelper.Information("Um Datenverlust vorzubeugen, wurde Ihre aktuelle Berechnung unter folgender Datei abgespeichert:\r\n\r\n" + dateiname, "aktuelle Berechnung gespeichert");
        }

        /// <summary>
        /// Walks the registry tree depth first from hk and adds every 'Version' value it finds to
        /// versions. A registry error ends the walk of that level silently and keeps whatever was
        /// gathered so far.
        /// </summary>
        private static void WriteKey(
            Microsoft.Win32.RegistryKey hk,
            string relPath)
        {
            try
            {
                if (relPath != "") relPath += "/";
                foreach (string subKeyName in hk.GetSubKeyNames())
                {
                    Microsoft.Win32.RegistryKey subHk = hk.OpenSubKey(subKeyName);
                    object subVersionObj = subHk.GetValue("Version");
                    if (subVersionObj != null) versions.Add(subVersionObj.ToString());

                    WriteKey(subHk, relPath + subKeyName);
                    subHk.Close();
                }
            }
            catch { }
        }

        /// <summary>
        /// True when any collected version string begins with the given prefix, so '4.0' matches
        /// '4.0.30319'. If the NDP key is missing, OpenSubKey yields null, WriteKey fails inside
        /// its own catch, hk.Close throws, and the result is false.
        /// </summary>
        private static bool IsNETVersionInstalled(string version)
        {
            try
            {
                versions = new List<string>();
                Microsoft.Win32.RegistryKey hk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP");
                WriteKey(hk, "");
                hk.Close();
                foreach (string ver in versions)
                {
                    if (ver.StartsWith(version)) return true;

                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// isPrint marks a crash during printing: it switches the mail type to druck_crash and
        /// skips asking for reproduction steps. po, when given, adds its text and the selected
        /// print option descriptions to the mail. Returns true once the report file is written and
        /// the dialogs have run.
        /// </summary>
        public static bool SupportMail(Exception theException, bool isPrint = false, print_object po = null)
        {
            // Month, day, hour and minute are not zero padded. The writer below opens the file in
            // append mode, so reports that get the same name are written one after another into
            // one file.
            string filename = System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + System.DateTime.Now.Day.ToString() + "_" + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + "_FinanplanerErrorStracktrace.txt";
            string foldername = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Velsavik\\FinanzplanerSoftware\\crash\\";
            string fullname = foldername + filename;

            string produktnummer = XmlDataWPF.Instance.Einstellungen.Registrierung.Produktnummer;
            string betriebssystem = Environment.OSVersion.VersionString;
            string version = "N" + UpdateSingelton.Rev.ToString();
            // Taken before the loop below walks theException down its InnerException chain, so the
            // mail still gets the full outer exception text.
            string stracktrace = theException.ToString();

            try
            {
                // The case is saved first, and a failure here must not stop the report from being
                // written.
                try
                {
                    fall_speichern();
                }
                catch { }

                if (!Directory.Exists(foldername))
                {
                    DirectoryInfo di = Directory.CreateDirectory(foldername);
                }
                using (System.IO.TextWriter tw = new StreamWriter(fullname, true))
                {
                    DateTime dt = DateTime.Now;
                    tw.WriteLine("Der Fehler ereignete sich am: " + dt.ToShortDateString() + " um " + dt.ToShortTimeString());
                    tw.WriteLine("Programmversion: " + version);
                    tw.WriteLine("Produktnummer: " + produktnummer);
                    tw.WriteLine("Windows: " + betriebssystem);
                    string dot_net_3_5 = Finanzplaner.ErrorHelper.IsNETVersionInstalled("3.5") ? "3.5 installiert" : "3.5 nicht installiert";
                    string dot_net_4 = Finanzplaner.ErrorHelper.IsNETVersionInstalled("4.0") ? "4.0 installiert" : "4.0 nicht installiert";
                    tw.WriteLine(".NET Versions: " + dot_net_3_5 + ", " + dot_net_4);

                    // Writes each exception in the chain, outermost first, until InnerException is
                    // null.
                    while (theException != null)
                    {
                        tw.WriteLine("Exception:\r\n" + theException.ToString());
                        theException = theException.InnerException;
                    }

                    if (isPrint && po != null)
                    {
                        try
                        {
                            tw.WriteLine();
                            tw.WriteLine("Druckoptionen:");
                            tw.WriteLine();
                        }
                        catch (Exception)
                        {
                            tw.WriteLine("Die Druckoptionen konnten nicht ermittelt werden");
                        }
                    }
                }


                eSupportMailType typ = eSupportMailType.crash;
                // The print-crash type lets the receiving side tell print failures apart from
                // general crashes.
                if (isPrint) typ = eSupportMailType.druck_crash;


                MessageBoxHelper.Error("Unsere Software hatte einen unerwarteten Fehler.\r\nEin Fehlerbericht wurde unter folgenem Pfad abgespeichert:\n" + fullname, "Finanzplaner : 'unhandled exception'");

                // Only on consent is the mail sent. A decline still leads to opening the crash
                // folder and returning true.
                if (MessageBoxHelper.Question("Sind Sie damit einverstanden, dass der Finanzplaner den Fehlerbericht und eine anonymisierte Version des aktuellen Falls an den Hersteller Velsavik GmbH sendet?\r\nParallel bitten wir Sie darum, die Software auf den aktuellen Stand zu bringen ('Update suchen').", "Fehlerbericht senden?"))
                {
                    try
                    {
                        string Reproduktion = "";
                        // Print crashes skip the input box, so Reproduktion stays empty.
                        if (!isPrint)
                        {
                            SupportInputBox siw = new SupportInputBox();
                            bool? rueck = siw.ShowDialog();
                            Reproduktion = siw.STR.Text;
                            siw.Close();
                        }


                        supportmailer sender = new supportmailer(typ, true);

                        // The report file written above goes along as an attachment, not only as
                        // text.
                        sender.add_additional_attachment(fullname);

                        if (po != null)
                        {
                            sender.AddText("\n\n");
                            sender.AddText(po.ToString());
                            sender.AddText("\n\n");
                            sender.AddText(String.Join(", ", AusgewaehlteBeschreibungen(po.PrintArgsList)));
                            sender.AddText("\n\n");
                        }
                        sender.AddText(stracktrace);
                        sender.StepsToReproduce(Reproduktion);
                        sender.Senden();
                    }
                    catch { }

                }
                try
                {
                    // Opens the crash folder in the shell. Any failure is ignored.
                    Process.Start(foldername);
                }
                catch { }
                return true;
            }
            catch(Exception ex)
            {
                // Shown when writing the report or the dialogs failed, with both the original
                // trace and the new exception.
                MessageBoxHelper.Error("Unsere Software hatte einen unerwarteten Fehler. EX1" + stracktrace + " EX2: " + ex.ToString(), "Finanzplaner : 'unhandled exception'");
                return false;

            }
        }

        /// <summary>
        /// Collects descriptions of selected entries, each with a leading line break. When a
        /// selected entry has its own args list, the method returns the result for that list alone
        /// and drops what came before or after. For example, A selected plus B selected with
        /// children [C selected] gives just [C].
        /// </summary>
        static private List<string> AusgewaehlteBeschreibungen(
            List<print_args_entry> entries)
        {
            List<string> ret = new List<string>();
            foreach(print_args_entry entry in entries)
            {
                if(entry.args != null)
                {
                    if (entry.selected)
                    {
                        return AusgewaehlteBeschreibungen(entry.args);
                    }
                }
                if(entry.selected)
                {
                    ret.Add("\n" + entry.description);
                }
            }
            return ret;

        }
    }
}
