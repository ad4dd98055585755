/*
 * Drives the update dialog. The constructor uses the caller's flags to pick one of three states:
 * connection error, update available, or up to date. Each state gets its own text and an action
 * for the single button. The error state's button opens a browser page with an encoded query built
 * from version and registration data. The other states start a download through UpdateSingelton;
 * its progress, completion and error callbacks come back here and update bound properties through
 * OnPropertyChanged.
 */
using System;
using Finanzplaner.ViewModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Forms;
using System.Net;

namespace Finanzplaner.WPF.Rechner
{
    public sealed class UpdateViewModel : ViewModelBaseGUI
    {
        public UpdateViewModel(bool error, bool update_availible, string serverversion = null)
        {
            PBVisibility = Visibility.Hidden;
            TextFortschrittVisibility = Visibility.Hidden;
            DownloadButtonVisibility = Visibility.Hidden;

            // This must run before the branches, because the update-available branch reads
            // NoAdminInformationText to decide whether to append the warning.
            CreateNoAdminInformationText();

            // error takes precedence over update_availible. serverversion is only used in the
            // update-available text, and a null value just adds nothing to the string.
            if (error)
            {
                TextOben = "Es konnte keine Verbindung mit dem Internet hergestellt werden. klicken Sie auf 'Prüfen' und die Updatesuche in Ihrem Browser durchzuführen.";
                DownloadButton = new DelegateCommand(this.PrüfenButtonAction);
                DownloadButtonVisibility = Visibility.Visible;
                DownloadButtonCaption = "Prüfen";
            }
            else if (update_availible)
            {
                TextOben =
                    "Ein Update steht zur Verfügung " + serverversion + ". Klicken Sie auf 'Download' um es von unserer Internetseite herunterzuladen.\r\n";
                // Only this branch shows the administrator warning. CreateNoAdminInformationText
                // sets an empty string for administrators, so nothing is appended for them.
                if (NoAdminInformationText != "")
                {
                    TextOben += Environment.NewLine + NoAdminInformationText;
                }
                DownloadButton = new DelegateCommand(this.DownloadButtonAction);
                DownloadButtonVisibility = Visibility.Visible;
                DownloadButtonCaption = "Download";
            }
            else
            {
                TextOben =
                    "Es gibt kein neues Update. Die Software ist auf dem neusten Stand. Sie können die derzeitige Version aber erneut von unserem Server herunterladen.";
                DownloadButton = new DelegateCommand(this.DownloadButtonAction);
                DownloadButtonVisibility = Visibility.Visible;
                DownloadButtonCaption = "Download";
            }
            LinkVisibility = Visibility.Hidden;

            // Only these four properties raise change notifications here. The properties set at
            // the top of the constructor raise none.
            OnPropertyChanged("TextOben");
            OnPropertyChanged("DownloadButtonVisibility");
            OnPropertyChanged("DownloadButtonCaption");
            OnPropertyChanged("LinkVisibility");
        }

        public Visibility PBVisibility { get; set; }
        public Visibility TextFortschrittVisibility { get; set; }
        public Visibility DownloadButtonVisibility { get; set; }
        public string DownloadButtonCaption { get; set; }
        public Visibility OKButtonVisibility { get; set; }
        public Visibility LinkVisibility { get; set; }
        public String TextOben { get; set; }
        public String TextFortschritt { get; set; }
        public long PBValue { get; set; }
        public ICommand DownloadButton { get; set; }

        public string NoAdminInformationText { get; set; }

        /// <summary>
        /// Checks the current Windows identity against the built-in Administrators role.
        /// Non-members get a warning text; members get an empty string.
        /// </summary>
        private void CreateNoAdminInformationText()
        {
            var p = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
            if (!p.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
            {
                NoAdminInformationText = "Sie haben keine Administrations-Rechte auf diesem Computer." +
                    "\r\n\r\nDies könnte dazu führen, daß das Update nicht automatisch installiert werden kann. " +
                    "In diesem Fall kontaktieren Sie doch bitte Ihren Systemadministrator.";
            }
            else
            {
                NoAdminInformationText = String.Empty;
            }

        }

        /// <summary>
        /// Download completion callback. Setting KernSingleton.Instance.trigger_setup marks the
        /// setup to run when the Finanzplaner exits. The only difference between the two messages
        /// is whether the alternative updater option is set in the settings.
        /// </summary>
        private void OnDownloadComplete(object sender, DownloadDataCompletedEventArgs e)
        {
            TextFortschritt = "100 %";
            KernSingleton.Instance.trigger_setup = true;
            if (XmlDataWPF.Instance.Einstellungen.Optionen.AlternativesUpdateNutzen)
            {
                MessageBoxHelper.Information("Der alternative Updater wurde heruntergeladen und wird beim Beenden des Finanzplaners automatisch aufgerufen.", "");
            }
            else
            {
                MessageBoxHelper.Information("Das Setupprogramm der neuen Version wurde heruntergeladen und wird beim Beenden des Finanzplaners automatisch aufgerufen.", "");
            }
        }

        private void OnFortschritt(object sender, DownloadProgressChangedEventArgs e)
        {
            // Integer percentage, truncated. For example, 12,345,678 of 50,000,000 bytes gives
            // 1,234,567,800 / 50,000,000 = 24.
            PBValue = e.BytesReceived * 100 / e.TotalBytesToReceive;
            TextFortschritt = genFortschnrittText(e.BytesReceived, e.TotalBytesToReceive, (int)PBValue);
            OnPropertyChanged("PBValue");
            OnPropertyChanged("TextFortschritt");
        }

        /// <summary>
        /// Formats byte counts as decimal megabytes with two digits, where 1 MB is 1,000,000 bytes.
        /// rkb is tens of kilobytes mod 100. For example, 12,345,678 bytes gives 12 and 1234 % 100
        /// = 34, so "12.34". The output then reads "12.34 / 50.00 MB (24 %)".
        /// </summary>
        private string genFortschnrittText(long received, long total, int prozent)
        {
            long rmb = received / 1 / 1000 / 1000;
            long rkb = (received / 10 / 1000) % 100;
            long tmb = total / 1 / 1000 / 1000;
            long tkb = (total / 10 / 1000) % 100;
            string str = rmb.ToString() + ".";
            str += rkb.ToString("00");
            str += " / " + tmb.ToString() + ".";
            str += tkb.ToString("00") + " MB";
            return str + " (" + prozent.ToString() + " %)";
        }
        /// <summary>
        /// General download failure. It hides the download button and shows the link instead, so
        /// this dialog offers no retry.
        /// </summary>
        private void OnFehler(object sender, EventArgs e)
        {
            MessageBoxHelper.Error("Beim Herunterladen ein Fehler aufgetreten. Versuchen Sie es erneut oder laden Sie das Setup von unserer Homepage herunter", "");
            LinkVisibility = Visibility.Visible;
            DownloadButtonVisibility = Visibility.Hidden;
            OnPropertyChanged("DownloadButtonVisibility");
            OnPropertyChanged("LinkVisibility");
        }
        /// <summary>
        /// Same state change as OnFehler. Only the message differs: it describes a failure to save
        /// the file.
        /// </summary>
        private void OnFehlerSchreibfehler(object sender, EventArgs e)
        {
            MessageBoxHelper.Error("Es ist ein Fehler aufgetreten. Die Datei konnte (vermutlich mangels Schreibrechnten) nicht gespeichert werden. Laden Sie das Setup am besten von unserer Homepage herunter", "");
            LinkVisibility = Visibility.Visible;
            DownloadButtonVisibility = Visibility.Hidden;
            OnPropertyChanged("DownloadButtonVisibility");
            OnPropertyChanged("LinkVisibility");
        }

        /// <summary>
        /// Instead of downloading, this hands the update check to the user's browser by opening a
        /// URL whose single query parameter carries the current state.
        /// </summary>
        private void PrüfenButtonAction(object parameter)
        {
            // Checksum-like value that depends on the revision and on today's month and day. For
            // example, Rev 512 on day 10 of month 3 gives 213 + 1536 + 21 + 430 = 2200.
            int secret = 213;
            secret += (UpdateSingelton.Rev * 3);
            secret += (DateTime.Now.Month * 7);
            secret += (DateTime.Now.Day * 43);

            string aktver_rev;
            // Only one zero is prepended, so revisions of 999 or below gain exactly one leading
            // digit. For example, 512 becomes "0512" and 57 becomes "057".
            if (UpdateSingelton.Rev > 999)
            {
                aktver_rev = UpdateSingelton.Rev.ToString();
            }
            else
            {
                aktver_rev = "0" + UpdateSingelton.Rev.ToString();
            }

            string aktver_minor;
            if (UpdateSingelton.minorversion > 9)
            {
                aktver_minor = UpdateSingelton.minorversion.ToString();
            }
            else
            {
                aktver_minor = "0" + UpdateSingelton.minorversion.ToString();
            }

            string s_nr = XmlDataWPF.Instance.Einstellungen.Registrierung.Produktnummer;
            // An empty or missing product number is replaced by a fixed placeholder, so the s
            // field is never empty.
            if (s_nr == "" || s_nr == null)
            {
                s_nr = "DEBUG-DEBUG-DEBUG";
            }

            // Pipe-separated key=value pairs. ver concatenates major, padded minor and padded rev.
            // For example, major 3, minor 5, rev 512 gives "3" + "05" + "0512" = "3050512".
            var data = "major=" + UpdateSingelton.majorversion.ToString() + "|" +
                "minor=" + UpdateSingelton.minorversion.ToString() + "|" +
                "rev=" + aktver_rev + "|" +
                "secret=" + secret.ToString() + "|" +
                "s=" + s_nr + "|" +
                "dsv=" + XmlDataWPF.Instance.Einstellungen.Registrierung.DemostartsVerbleibend.ToString() + "|" +
                "ver=" + UpdateSingelton.majorversion.ToString() + aktver_minor + aktver_rev + "|" +
                "r=" + (XmlDataWPF.Instance.Einstellungen.Registrierung.Registrierungsstatus ? "1" : "0") + "|" +
                "a=" + (XmlDataWPF.Instance.Einstellungen.Registrierung.Aktiv ? "1" : "0") + "|" +
                "dn4=" + (Update.has_dot_net_4() ? "1" : "0") + "|" +
                "is_light=0"   // Normalversion
                ;

            // Base64 of the ASCII bytes keeps the pipes and equals signs out of the raw query
            // string.
            data = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(data));

            var req_str = "http://update-portal.example/portal/pro_browser_up.php?lala=" + data;

            System.Diagnostics.Process ps = new System.Diagnostics.Process();
            ps.StartInfo.FileName = req_str;
            // UseShellExecute lets Windows open the URL with the default browser instead of
            // treating it as an executable path.
            ps.StartInfo.UseShellExecute = true;
            try
            {
                ps.Start();
            }
            catch (Exception exc)
            {
                // Fallback when the browser cannot be launched: the URL goes to the clipboard so
                // the user can paste it by hand.
                System.Windows.Clipboard.Clear();
                System.Windows.Clipboard.SetText(req_str);
                MessageBoxHelper.Error("Der Link konnte nicht im Browser geöffnet werden und wurde daher in Ihre Zwischenablage kopiert. Sie können den Link in die Adressleiste des Browsers manuell einfügen. Details: " + exc.Message, "Fehler");
            }
        }
        /// <summary>
        /// Switches the dialog to progress mode before starting the download, hiding both buttons
        /// and showing the progress bar and text. The four callbacks are passed in order:
        /// completion, progress, general error and write error.
        /// </summary>
        private void DownloadButtonAction(object parameter)
        {
            DownloadButtonVisibility = Visibility.Hidden;
            OKButtonVisibility = Visibility.Hidden;
            TextFortschritt = "Fortschrittsanzeige: Start";
            PBVisibility = Visibility.Visible;
            TextFortschrittVisibility = Visibility.Visible;
            OnPropertyChanged("DownloadButtonVisibility");
            OnPropertyChanged("OKButtonVisibility");
            OnPropertyChanged("TextFortschrittVisibility");
            OnPropertyChanged("PBVisibility");
            OnPropertyChanged("TextFortschritt");
            UpdateSingelton.Instance.Update.TriggerDownload(this.OnDownloadComplete, this.OnFortschritt, this.OnFehler, this.OnFehlerSchreibfehler);
        }
    }
}
