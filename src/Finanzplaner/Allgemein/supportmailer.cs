/*
 * Prepares and sends a support request. The constructor sets the subject from the request type,
 * builds a diagnostic body and creates the mailer. For most types it also attaches an anonymized
 * copy of the open case, a filtered options file, a log for crash types, and the contact and
 * licence files. Callers then may fill the public contact fields and add text, steps or
 * attachments before calling Senden. Senden rejects an identical body sent within five minutes by
 * any instance, picks a sender address and deletes temporary files, and the finalizer deletes the
 * case and log files.
 */
using Finanzplaner.Data;
using Finanzplaner.Rechner.Data.Verwaltung;
using Finanzplaner.WPF.Common.Mailer;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.Allgemein
{
    public sealed class supportmailer
    {
        /// <summary>
        /// Appended directly to the version number, so 5.2.17 becomes "5.2.17a" before the edition
        /// suffix is added.
        /// </summary>
        private const string Appendix = "a";

        #region private objekt vars
        private XmlData _xmldata;
        private Einstellungen _einstellungen;
        private mailer _mailer;
        private eSupportMailType _support_mail_type;
        /// <summary>
        /// The temporary paths are only set when attachments are built; otherwise they stay null,
        /// which the cleanup code checks for.
        /// </summary>
        private string _filenameTmpFppx;
        private string _filename_tmp_log;
        private string _filename_tmp_options;
        private bool _fall_und_konfiguration_mitsenden;
        private string _version;
        #endregion

        #region public Verwaltungsvars
        /// <summary>
        /// Contact details the caller may fill before Senden. They feed the sender address fallback
        /// and stand in for intermediary data missing from the settings.
        /// </summary>
        public string EMail;
        public eAnrede Anrede;
        public string Vorname;
        public string Nachname;
        public string Telefon;
        #endregion

        public supportmailer(eSupportMailType SupportMailType, bool fall_und_konfiguration_mitsenden = true)
        {
            _xmldata = UpdateSingelton.xmldata;
            _einstellungen = _xmldata.Einstellungen;
            _support_mail_type = SupportMailType;
            _fall_und_konfiguration_mitsenden = fall_und_konfiguration_mitsenden;


            // ANREDE vermerken
            string anredeString = AnredeConverter.Convert(_einstellungen.Vermittler.anrede) + " " + _einstellungen.Vermittler.Ergebnisse.VollerName + "";
            // If the converted salutation plus the intermediary name is six characters or shorter,
            // the registered user's name prefixed with "R: " is used instead.
            if (anredeString.Length <= 6)
                anredeString = "R: " + _einstellungen.Registrierung.VollerName + "";

            // Finanzplaner-Version ablegen
            _version = UpdateSingelton.majorversion + "." +
                               UpdateSingelton.minorversion + "." +
                               UpdateSingelton.Rev;
            _version += Appendix;

            // Any edition other than Standard or Basic is reported as the professional one.
            if (Registrierung.FPVersionStatic == eFPVersion.Standard)
            {
                _version += " (Standard)";
            }
            else if (Registrierung.FPVersionStatic == eFPVersion.Basic)
            {
                _version += " (Basic)";
            }
            else
            {
                _version += " (PROfessional)";
            }


            #region define mailer
            String mailSubject;
            // Help and suggestion requests are handled before the switch. Every other type must
            // match a case, or the constructor throws before any mailer exists.
            if (_support_mail_type == eSupportMailType.SUPPORT_MAIL_HILFE)
            {
                // Frage
                mailSubject = "Supportanfrage  tech. Problem [HilfeText]  <-- " + anredeString;
            }
            else if (_support_mail_type == eSupportMailType.SUPPPORT_MAIL_VORSCHLAG)
            {
                // Vorschlag
                mailSubject = "Supportanfrage  tech. Problem [Vorschlag]  <-- " + anredeString;
            }
            else switch (_support_mail_type)
                {
                    case eSupportMailType.SUPPPORT_MAIL_NORMAL_UDE:
                        mailSubject = "Supportanfrage tech. Problem  <-- " + anredeString;
                        break;
                    case eSupportMailType.SUPPPORT_MAIL_BERECHNUNG:
                        mailSubject = "Supportanfrage Berechnung  <-- " + anredeString;
                        break;
                    case eSupportMailType.SUPPPORT_MAIL_PRODUKT:
                        mailSubject = "Supportanfrage Produkt  <-- " + anredeString;
                        break;
                    case eSupportMailType.SUPPPORT_MAIL_ABSTURZ:
                        mailSubject = "Unglaublich, ein Finanzplanerabstutz! :-(  <-- " + anredeString;
                        break;
                    case eSupportMailType.SUPPPORT_MAIL_STRESS_FUER_STS:
                        mailSubject = "Stress für STS :-(  <-- " + anredeString;
                        break;
                    case eSupportMailType.SUPPPORT_MAIL_DRUCKABSTURZ:
                        mailSubject = "Unglaublich, ein Finanzplanerabstutz! (Druck) :-(  <-- " + anredeString;
                        break;
                    default:
                        throw new Exception("invalid SupportMailType");
                }

            // Every subject ends with the registered product number in parentheses.
            mailSubject += " (" + _einstellungen.Registrierung.Produktnummer + ")";


            #region mailbody

            // The placeholder remains only if the very first step fails. A later failure keeps the
            // lines already appended, because each += has already been applied.
            string mailBody = "before try catch..";
            try
            {
                mailBody = "Anbei die Infos und ggf. Dateien" + "\r\n" +
                                      "\r\nProduktnummer: " + _einstellungen.Registrierung.Produktnummer +
                                      System.Environment.NewLine;

                mailBody += "Finanzplaner Version: " + _version + System.Environment.NewLine;
                // The build date shown is the creation time of the running executable file.
                mailBody += "Build Date: " + new FileInfo(Process.GetCurrentProcess().MainModule.FileName).CreationTime.ToString("dd. MMMM yyyy hh:mm") + System.Environment.NewLine;
                mailBody += "\n\r.NET Versionen: " + DotNetVersion.GetVersionFromRegistry() + "\n\r";
                mailBody += "Betriebssystem: " + Systeminfos.GetOSandServicepack() + System.Environment.NewLine;
                mailBody += System.Environment.NewLine + "Geöffnete Fenster:\r\n" + GetOpenWindows() + "";
                mailBody += "Alternativer Updater: " + (_einstellungen.Optionen.AlternativesUpdateNutzen ? "Ja" : "Nein");
                mailBody += "GetHasVersion_46_OrHigherFromRegistry: " + DotNetVersion.GetHasVersion_46_OrHigherFromRegistry().ToString();
                mailBody += "\r\n\r\n";
            }
            catch { }



            String Identity = WindowsIdentity.GetCurrent().Name;
            // The account name is lowercased, so the substring test ignores case, and only
            // matching accounts get the extra line.
            if (Identity.ToLower().Contains("beispielfirma")) // nur wenn es wirklich ein Mitarbeiter ist
            {
                try
                {
                    mailBody += "Beispielfirma Mitarbeiter: " + Identity +
                                         "\r\n\r\n";
                }
                catch { }
            }

            // Infos zu User und uns
            try
            {
                // Collected in a local string and appended in one step, so a failure reading any
                // setting adds none of these lines.
                string txtInfos = "";
                txtInfos += "Registrierung NAME: " + _einstellungen.Registrierung.VollerName + "\r\n";
                txtInfos += "Registrierung FON: " + _einstellungen.Registrierung.Telefon + "\r\n";
                txtInfos += "Registrierung MAIL: " + _einstellungen.Registrierung.EMail + "\r\n";
                txtInfos += "Vermittler NAME: " + _einstellungen.Vermittler.Ergebnisse.VollerName + "\r\n";
                txtInfos += "Vermittler FON: " + _einstellungen.Vermittler.Telefon + "\r\n";
                txtInfos += "Vermittler MAIL: " + _einstellungen.Vermittler.EMail + "\r\n";
                txtInfos += "Freischaltstatus: " + _einstellungen.Registrierung.AktivText + "\r\n";

                // trenner
                txtInfos += "\r\n\r\n";

                mailBody += txtInfos;
            }
            catch { }

            // weiter geht's Finanzplaner-Mail
            mailBody += "¶¶##PROJECT=GARVITIA##STORAGERULE=SUP_TECH##IDX=" + _einstellungen.Registrierung.Produktnummer + "¶¶";
            #endregion

            // Created with subject and body only; further text and attachments are added to this
            // mailer afterwards.
            _mailer = new mailer(mailSubject,
                                 mailBody,
                                 null);
            #endregion

            // Help requests never get attachments, even when the flag is set.
            if (_fall_und_konfiguration_mitsenden && _support_mail_type != eSupportMailType.SUPPORT_MAIL_HILFE)
                fall_und_co_als_attachments_anhaengen();
        }
        /// <summary>
        /// Static, so the duplicate check in Senden spans every supportmailer instance in the
        /// process.
        /// </summary>
        private static DateTime _lastSent = DateTime.MinValue;
        private static string _lastMessage = "";
        #region public functions
        /// <summary>
        /// Lists the Tag of each open application window, one per line, with an empty line for a
        /// window without a Tag. A failure on one window skips only that window. A failure
        /// enumerating the collection replaces the whole result with a fixed message.
        /// </summary>
        public static string GetOpenWindows()
        {
            string ret = string.Empty;
            try
            {
                foreach (Window w in Application.Current.Windows)
                {
                    try
                    {
                        ret += w.Tag?.ToString() + System.Environment.NewLine;
                    }
                    catch { /*weiter*/ }
                }
            }
            catch
            {
                ret = "InvalidOperationException beim Versuch die Fenster auszulesen - vermutlich wegen Zugriff aus anderem Task!!";
            }
            return ret;
        }
        public void AddText(string s)
        {
            _mailer.AddText(s);
        }
        /// <summary>
        /// Ignores null or empty input. Otherwise the text is appended after two blank lines under
        /// a "Steps to Reproduce" heading.
        /// </summary>
        public void StepsToReproduce(string s)
        {
            if (!String.IsNullOrEmpty(s))
                _mailer.AddText("\r\n\r\nSteps to Reproduce:\r\n" + s);
        }
        #endregion

        #region private functions
        /// <summary>
        /// Deletes the temporary case and log files if attachments were requested; File.Exists
        /// skips unset paths and files already removed. Errors are swallowed, since an exception
        /// escaping a finalizer would end the process.
        /// </summary>
        ~supportmailer()
        {
            try
            {
                if (_fall_und_konfiguration_mitsenden)
                {
                    if (File.Exists(_filenameTmpFppx))
                        File.Delete(_filenameTmpFppx);

                    if (File.Exists(_filename_tmp_log))
                        File.Delete(_filename_tmp_log);
                }
            }
            catch
            {
            }
        }

        public void add_additional_attachment(string filename)
        {
            _mailer.AddAttachment(filename);
        }

        /// <summary>
        /// Each temporary name carries a new GUID, so repeated requests do not collide. The case
        /// file name also starts with the registered user's name, and its extension depends on the
        /// edition.
        /// </summary>
        private void fall_und_co_als_attachments_anhaengen()
        {
            // Fälle als fppx anhängen - als ATTACHMENT
            _filenameTmpFppx = Path.GetTempPath() + _einstellungen.Registrierung.VollerName + "_" + Guid.NewGuid().ToString();
            _filename_tmp_log = Path.GetTempPath() + Guid.NewGuid().ToString() + ".log";
            _filename_tmp_options = Path.GetTempPath() + "optionen_" + Guid.NewGuid().ToString() + ".xml";
            if (Registrierung.FPVersionStatic == eFPVersion.Standard)
            {
                _filenameTmpFppx += ".fpsx";
            }
            else if (Registrierung.FPVersionStatic == eFPVersion.Basic)
            {
                _filenameTmpFppx += ".fpbx";
            }
            else
            {
                _filenameTmpFppx += ".fppx";
            }

            // *** binary fppx
            BinaryFppxWriterReader fpx = new BinaryFppxWriterReader(new Guid("00000000-0000-0000-0000-000000000000"));
            // The current data is written in binary form and read back from that file. Only the
            // object read back is anonymized, not _xmldata, and it is then written over the same
            // path, so the attachment holds the anonymized copy.
            File.WriteAllBytes(_filenameTmpFppx, fpx.WriteBinaryFppx(_xmldata));

            // Anonymisieren
            XmlData anonymisierteKopie = fpx.ReadBinaryFppxFromFile(_filenameTmpFppx);
            anonymisierteKopie.Eingaben.Anonymisieren();
            anonymisierteKopie.WriteFpkxFile(_filenameTmpFppx);

            XmlFiles fileNames = new XmlFiles(false);
            bool filter_success = false;
            try
            {
                // passwörter entfernen
                StreamReader sr = new StreamReader(fileNames.OptionsFilename);
                string strFileContent = sr.ReadToEnd();
                // filter sfsettings einträge
                string strPattern = @"(<EvtaTiaPW.*?<\/EvtaTiaPW>\s*)+";
                // Each run of EvtaTiaPW elements, including trailing whitespace, is replaced by
                // the literal text "{0}". Singleline lets an element span several lines.
                strFileContent = Regex.Replace(strFileContent, strPattern, "{0}", RegexOptions.Singleline);
                sr.Close();

                StreamWriter sw = new StreamWriter(_filename_tmp_options);
                sw.Write(strFileContent);
                sw.Close();
                // Set only after the filtered copy is written. If reading, filtering or writing
                // fails, the options file is not attached.
                filter_success = true;
            }
            catch { }

            // Fall
            _mailer.AddAttachment(_filenameTmpFppx);

            // Konfiguration
            if (filter_success)
                _mailer.AddAttachment(_filename_tmp_options);

            // log für kreditabsturz hinzufügen
            if (_support_mail_type == eSupportMailType.SUPPPORT_MAIL_ABSTURZ ||
                 _support_mail_type == eSupportMailType.SUPPPORT_MAIL_STRESS_FUER_STS ||
                 _support_mail_type == eSupportMailType.SUPPPORT_MAIL_DRUCKABSTURZ)
            {
                // File
                bool lfsuccess = false;
                // A log is written only for the crash, stress and print-crash types, and it is
                // attached only if writing it succeeded.
                try
                {
                    Logger.Instance.ListToFile(_filename_tmp_log);
                    lfsuccess = true;
                }
                catch { /* ka, Mails gehen ja trotzdem raus :-) */ }

                if (lfsuccess)
                    _mailer.AddAttachment(_filename_tmp_log);
            }

            // Personendaten
            _mailer.AddAttachment(fileNames.VermittlerFilename);
            // Like the intermediary file above, the registration and licence files are attached as
            // they are, without filtering.
            _mailer.AddAttachment(fileNames.RegistryFilename);
            _mailer.AddAttachment(fileNames.LizenzIniFilename);
        }

        /// <summary>
        /// Sends the prepared request. The temporary case and options files are deleted whether or
        /// not sending succeeds, while the log file is left to the finalizer.
        /// </summary>
        public void Senden()
        {
            // Permanenter Absturz (7fach in einer minute) hat mich dazu gebracht mir gedanken über einen Schutz bei vielen gleichen Mails in kurzer Zeit zu machen
            // es ist auch nicht abwegig eine böse absicht dahinter zu vermuten..
            if ((DateTime.Now - _lastSent).TotalMinutes < 5)
            {
                // A request is rejected only when both hold: less than five minutes have passed
                // since the last send and the body is identical. Time and body are recorded before
                // the attempt, so a failed send still counts. A retry with the same body 3 minutes
                // later throws, while one 6 minutes later goes through.
                if (_mailer.getBody() == _lastMessage)
                    throw new Exception("Versand der Mail fehlgeschlagen - die gleiche Nachricht wurde innerhalb der letzten 5 Minuten schon mal versendet");
            }

            _lastMessage = _mailer.getBody();
            _lastSent = DateTime.Now;

            try
            {
                // A missing address becomes empty and is trimmed, and this trimmed value also
                // serves as the intermediary address fallback in the form data.
                if (EMail == null)
                {
                    EMail = "";
                }

                // Achtung doppelt!!!!!!!!!!!!!!!!!! 

                EMail = EMail.Trim();
                string emailadr = EMail;
                // Fallback order: the entered address, then the registration address, then the
                // intermediary address, and finally a fixed default if none is valid.
                if (!Gadgets.IsValidEmail(emailadr))
                {
                    emailadr = _einstellungen.Registrierung.EMail;
                    if (!Gadgets.IsValidEmail(emailadr))
                    {
                        emailadr = _einstellungen.Vermittler.EMail;
                        if (!Gadgets.IsValidEmail(emailadr))
                            emailadr = "it@beispielfirma.example";
                    }
                }

                // Sending to Zendesk
                // Create Form Data object to send
                HubSpotDto formData = new HubSpotDto
                {
                    Produktnummer = _einstellungen.Registrierung.Produktnummer,
                    Finanzplaner_version = _version,
                    Net_versionen = DotNetVersion.GetVersionFromRegistry(),
                    Betriebssystem = Systeminfos.GetOSandServicepack(),
                    Geoeffnete_fenster = GetOpenWindows(),
                    Windows_login_user = WindowsIdentity.GetCurrent().Name,
                    Registrierung_name = _einstellungen.Registrierung.VollerName,
                    Registrierung_fon = _einstellungen.Registrierung.Telefon,
                    Registrierung_mail = _einstellungen.Registrierung.EMail,
                    Vermittler_name = String.IsNullOrEmpty(_einstellungen.Vermittler.Ergebnisse.VollerName) ? AnredeConverter.Convert(Anrede) + " " + Vorname + " " + Nachname : _einstellungen.Vermittler.Ergebnisse.VollerName,
                    Vermittler_mail = String.IsNullOrEmpty(_einstellungen.Vermittler.EMail) ? EMail : _einstellungen.Vermittler.EMail,
                    Vermittler_fon = String.IsNullOrEmpty(_einstellungen.Vermittler.Telefon) ? Telefon : _einstellungen.Vermittler.Telefon,
                    Freischaltstatus = _einstellungen.Registrierung.AktivText
                };



                // The chosen address, the caller-set names and the form data go out together.
                // Intermediary name, address and phone fall back to the caller-entered values when
                // the settings leave them empty.
                _mailer.TrySendToZendesk(_support_mail_type, emailadr, Vorname, Nachname, formData);

                // abräumen
                if (!String.IsNullOrEmpty(_filenameTmpFppx))
                    File.Delete(_filenameTmpFppx);
                if (!String.IsNullOrEmpty(_filename_tmp_options))
                    File.Delete(_filename_tmp_options);
            }

            catch (Exception e)
            {
                // Each deletion has its own try, so a failure deleting the case file still lets
                // the options file be deleted. The original exception text is then wrapped in a
                // new exception.
                try
                {
                    if (!String.IsNullOrEmpty(_filenameTmpFppx))
                        File.Delete(_filenameTmpFppx);
                }
                catch { }
                try
                {
                    if (!String.IsNullOrEmpty(_filename_tmp_options))
                        File.Delete(_filename_tmp_options);
                }
                catch { }
                throw new Exception("Versand der Mail fehlgeschlagen - Internetverbindung OK?? (" + e.ToString() + ")");
            }
        }
        #endregion
    }

}
