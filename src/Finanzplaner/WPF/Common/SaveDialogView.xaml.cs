/*
 * Implements a save panel that picks the file path for the currently loaded case and reports it to
 * the host through onSaved. It offers the embedded browser control, a system save dialog, or typed
 * text. Browser events fill the path and file name boxes, and the confirm button assembles the
 * final path from them. A cancel button raises onCancel instead. Default names and folders come
 * from the shared XmlDataWPF settings, and the empty-folder case writes the chosen folder back
 * into those settings.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using Finanzplaner.Allgemein;

using System.IO;
using Finanzplaner.Kundenverwaltung;
using System.ServiceModel;
using DataSet = System.Data.DataSet;

namespace Finanzplaner.WPF.Common
{
    internal sealed partial class SaveDialogView : UserControl
    {
        /// <summary>
        /// Raised with the full file path the user chose, from either the confirm button or the
        /// system save dialog.
        /// </summary>
        public delegate void Saved(string path);
        public event Saved onSaved;

        /// <summary>
        /// Raised by the cancel button before the shared open/save flag is cleared.
        /// </summary>
        public delegate void Cancel();
        public event Cancel onCancel;

        /// <summary>
        /// Starting folder computed once from the settings and the current case, then handed to the
        /// browser as its initial selection.
        /// </summary>
        String initialDir = "";

        public SaveDialogView()
        {
            this.InitializeComponent();
            // The folder must be computed before it is assigned to browser.SelectedImagePath
            // below.
            this.initialDir = FileHelpler.GetStandardPfadSpeichern(XmlDataWPF.Instance.Einstellungen, XmlDataWPF.Instance.Eingaben.Fall);
            this.browser.onItemSelected += browser_onItemSelected;
            this.browser.onDirectorySelected += browser_onDirectorySelected;
            this.browser.SelectedImagePath = this.initialDir;
            this.browser.IsSaveDialog = true;

            // Pre-fills the description box from the current case, and fpButton_Click writes it
            // back later.
            this.Beschreibung.Text = XmlDataWPF.Instance.Eingaben.Fall.Beschreibung;
        }

        private void std_Click(object sender, RoutedEventArgs e)
        {
            this.browser.SetStadardPath();
        }    

        private void fpButton_Click_1(object sender, RoutedEventArgs e)
        {
            if (onCancel != null)
                onCancel.Invoke();

            // The flag is cleared even when no one handles onCancel.
            Finanzplaner.Registrierung.IsOpenSaveUsed = false;
        }

        private void fpButton_Click_2(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            // With the overwrite prompt turned off, choosing an existing file returns it without
            // asking for confirmation.
            saveFileDialog.OverwritePrompt = false;

            // The last customer file wins, reopening its own folder and name. Only without it does
            // the default folder with a generated name apply.
            if (XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde != null && XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde != "")
            {
                FileInfo dInfo = new FileInfo(XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde);
                saveFileDialog.InitialDirectory = dInfo.Directory.FullName;
                saveFileDialog.FileName = dInfo.Name;
            }
            else if (XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis != null)
            {
                saveFileDialog.InitialDirectory = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis;
                saveFileDialog.FileName = GetFileName();
            }

            saveFileDialog.Filter = VersionHelper.FPVersionFilter();

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = saveFileDialog.FileName;
                onSaved.Invoke(path);
            }
        }

        /// <summary>
        /// Erstellt aus dem Nachnamen und dem Vornamen einen Dateinamen.
        /// </summary>
        private String GetFileName()
        {
            String result;

            result = XmlDataWPF.Instance.Eingaben.Fall.Kunde.Nachname + "_" + XmlDataWPF.Instance.Eingaben.Fall.Kunde.Vorname;

            if (FamilienstandConverter.is2Personen(XmlDataWPF.Instance.Eingaben.Fall.Familienstand))
                result += "_und_" + XmlDataWPF.Instance.Eingaben.Fall.Ehepartner.Nachname + "_" + XmlDataWPF.Instance.Eingaben.Fall.Ehepartner.Vorname;

            result += VersionHelper.FPVersionExtension();

            return result;
        }

        private void browser_onDirectorySelected(string value)
        {
            // An empty selection falls back to the user's Documents folder and also stores that
            // folder as the default directory in the settings.
            if (value == "")
            {
                value = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis = value;
            }

            String dateiname = String.Empty;

            // Without a last customer file, a fresh name is generated and made unique in the
            // chosen folder.
            if (XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde == String.Empty || XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde == null)
            {
                dateiname = GetFileName();

                String kandidat = dateiname;
                int index = 2;

                // Each retry derives from the base name, not the previous candidate. If "X.fppx"
                // exists, it tries "X_2.fppx", then "X_3.fppx", and so on until a name is free.
                while (File.Exists(Path.Combine(value, kandidat)))
                {
                    kandidat = dateiname.Replace(".fppx", String.Format("_{0}.fppx", index++));
                }

                dateiname = kandidat;
            }
            else
            {
                // Only the part after the last backslash of the stored path is kept as the file
                // name.
                dateiname = XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde.Split('\\').Last();
            }

            Pfad.Text = value;
            Dateiname.Text = dateiname;
        }

        /// <summary>
        /// Reads one XPath-style node from an XML file. Any failure, such as an unreadable file or
        /// a missing node, comes back as an empty string, so callers treat "" as "not present".
        /// </summary>
        public String GetValue(String key, String filename)
        {
            try
            {
                return new Finanzplaner.Data.MyXmlReader(Finanzplaner.Data.MyXmlReader.file_to_string(filename)).get_value(key);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Splits the selected path into file name and folder for the text boxes, shows the file's
        /// stored description, and returns a "Vorname~Nachname~Geburtsdatum~" key. Each empty field
        /// becomes "Keine Angaben". Every GetValue call reads the file again.
        /// </summary>
        private String browser_onItemSelected(String value)
        {
            Dateiname.Text = value.Split('\\')[value.Split('\\').Length - 1];
            Pfad.Text = value.Replace(Dateiname.Text, "");

            // A General/Version node marks the newer file layout. Without it, no description is
            // read.
            if (GetValue(@"/Finanzplaner/General/Version", value) != "")
            {
                String Beschreibungtmp = GetValue(@"/Finanzplaner/Fall/Beschreibung", value).ToString();
                Beschreibung.Text = Beschreibungtmp;
                if (Beschreibungtmp == "")
                {
                    Beschreibung.Text = "Keine Beschreibung vorhanden!";
                }
            }
            else
                Beschreibung.Text = "Keine Beschreibung vorhanden!";

            String key = "";

            if (GetValue(@"/Finanzplaner/General/Version", value) != "")
            {
                string Vorname = GetValue(@"/Finanzplaner/Fall/Kunde/Vorname", value);
                string Nachname = GetValue(@"/Finanzplaner/Fall/Kunde/Nachname", value);
                string Gebdat = GetValue(@"/Finanzplaner/Fall/Kunde/Geburtsdatum", value);

                key = Vorname != "" ? Vorname : "Keine Angaben";
                key += "~";
                key += Nachname != "" ? Nachname : "Keine Angaben";
                key += "~";
                key += Gebdat != "" ? Gebdat : "Keine Angaben";
                key += "~";
            }
            else
            {
                string Vorname = GetValue(@"/FINANZPLANER/STAMMDATEN/KUNDE/PERSON/VORNAME", value);
                string Nachname = GetValue(@"/FINANZPLANER/STAMMDATEN/KUNDE/PERSON/NACHNAME", value);
                string Gebdat = GetValue(@"/FINANZPLANER/STAMMDATEN/KUNDE/PERSON/GEBURTSDATUM", value);

                key = Vorname != "" ? Vorname : "Keine Angaben";
                key += "~";
                key += Nachname != "" ? Nachname : "Keine Angaben";
                key += "~";
                key += Gebdat != "" ? Gebdat : "Keine Angaben";
                key += "~";
            }


            return key;
        }

        private void fpButton_Click(object sender, RoutedEventArgs e)
        {
            // The description is copied into the case before any validation, so it sticks even
            // when the method returns early.
            XmlDataWPF.Instance.Eingaben.Fall.Beschreibung = Beschreibung.Text;

            if (Convert.ToString(Pfad.Text) == "" || Dateiname.Text == "")
                return;

            if (Dateiname.Text.Length == 0)
            {
                MessageBoxHelper.Warning("Ihr Dateiname ist zu kurz!", "Warnung");
                return;
            }

            string filename = "";
            // A backslash means the user typed a full path. It is used as typed only if its folder
            // part exists, otherwise the file name becomes empty.
            if (Dateiname.Text.Contains("\\"))
            {
                filename = Dateiname.Text;
                filename = filename.Split('\\')[filename.Split('\\').Length - 1];

                if (System.IO.Directory.Exists(Dateiname.Text.Replace(filename, "")))
                {
                    filename = Dateiname.Text;
                }
                else
                {
                    filename = "";
                }
                    
            }
            else
            {
                // Joins folder and name with exactly one backslash, so "C:\Daten" plus "Plan"
                // gives "C:\Daten\Plan.fppx" after the check below.
                filename = Convert.ToString(Pfad.Text).EndsWith("\\") ? Pfad.Text + Dateiname.Text : Pfad.Text + "\\" + Dateiname.Text;

                // The check is a substring test anywhere in the lower-cased path, not only at its
                // end. ".fppx" is added only when none of the four known extensions appears.
                if (!filename.ToLower().Contains(".fppx") && !filename.ToLower().Contains(".fpkx") && !filename.ToLower().Contains(".fpbx") && !filename.ToLower().Contains(".fpsx"))
                {
                    filename = filename + ".fppx";
                }
            }

            // The event fires only if the browser has a selection, but the window title is updated
            // either way.
            if (onSaved != null && browser.SelectedImagePath != "")
                onSaved.Invoke(filename);

            App.MainWindow.SetTitel(filename);
        }

        private void fpListView_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The double-clicked element's DataContext tells which kind of list entry was hit. Two
            // entry types are handled, and any other is ignored.
            object elem = ((FrameworkElement)e.OriginalSource).DataContext;

            if (elem != null)
            {
                if (elem is GeladenerFall)
                {
                    // Missing files are reported before any load starts, so the view model only
                    // receives existing paths.
                    if (!File.Exists((elem as GeladenerFall).Dateipfad))
                    {
                        MessageBoxHelper.Warning("Die gewählte Datei kann nicht gefunden werden.", "Datei nicht gefunden");
                        return;
                    }

                    (this.DataContext as SaveDialogViewModel).LoadFall_BackgroundWorker((elem as GeladenerFall).Dateipfad, true);
                }
                if (elem is OpenData)
                {
                    (this.DataContext as SaveDialogViewModel).LoadFall_BackgroundWorker((elem as OpenData).Datei, true);
                }
            }
        }

    }
}
