/*
 * Lets the user pick an Excel or CSV file, reads its columns into Import, and then runs the import
 * into the standard directory on a BackgroundWorker. Browsing fills Import's column mappings, and
 * the import button is enabled only once at least one mapping exists and no import is running.
 * During the run, Import reports progress through onProgress and asks about existing files through
 * onAskOverride, which forwards the question to aks_override_delegate. When the worker completes,
 * the result is shown: either the counts of created and updated files or the text of the caught
 * exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Finanzplaner.Allgemein;
using Finanzplaner.Schnittstellen.ExcelCSV;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Excel-/CSV-Import von Kunden: eine Zeile der Datei wird ein Fall, der im Standardverzeichnis
    /// als neue Datei angelegt oder in die Datei mit derselben CSV-ID geschrieben wird.
    /// </summary>
    internal sealed class CSVImportViewModel : ViewModelBaseGUI
    {
        /// <summary>
        /// Callback for the overwrite question: it receives the file name and fills result with the
        /// user's answer. onAskOverride ignores the bool it returns.
        /// </summary>
        public delegate bool my_delegate_type(string filename, BoxedFpMessageboxResult result);
        /// <summary>
        /// Must be assigned before an import asks about an existing file, because onAskOverride
        /// calls it directly.
        /// </summary>
        public my_delegate_type aks_override_delegate;

        /// <summary>
        /// Sticky answers from "Ja, alle" and "Nein, keine". Nothing in this class clears them, so
        /// they hold for the rest of this view model's life, later imports included.
        /// </summary>
        bool override_all = false;
        bool override_none = false;

        internal CSVImportViewModel()
        {
            Import = new CSVImport();
            btnDurchsuchenClicked = new DelegateCommand(btnDurchsuchenClickedAction);
            btnImportierenClicked = new DelegateCommand(btnImportierenClickedAction);
        }

        public CSVImport Import { get; }

        public ICommand btnDurchsuchenClicked { get; set; }
        public ICommand btnImportierenClicked { get; set; }

        public string Dateiname { get; private set; }

        public IEnumerable<eFeldzuordnung> Feldzuordnungen
        {
            get { return Enum.GetValues(typeof(eFeldzuordnung)).Cast<eFeldzuordnung>(); }
        }

        bool _ImportNotRunning = true;
        public bool ImportButtonEnabled
        {
            // Reads Import.Zuordnungen on each get, so OnPropertyChanged("ImportButtonEnabled")
            // must be raised whenever the mappings or the running state change.
            get { return _ImportNotRunning && Import.Zuordnungen.Count > 0; }
        }

        public long PBValue { get; set; }
        public string TextFortschritt { get; set; }

        private void btnDurchsuchenClickedAction(object a)
        {
            Microsoft.Win32.OpenFileDialog openFileDlg = new Microsoft.Win32.OpenFileDialog();
            openFileDlg.Title = "Excel- oder CSV-Datei öffnen";
            openFileDlg.Filter = ExcelCSVHelpers.getExcelCSVFilterFileOpenSaveDialog();
            // FilterIndex is one-based, so this preselects the second entry of the filter string.
            openFileDlg.FilterIndex = 2;
            openFileDlg.InitialDirectory = FileHelpler.GetStandardPfadLaden(XmlDataWPF.Instance.Einstellungen);
            if (openFileDlg.ShowDialog() != true) return;

            try
            {
                // Dateiname is set only after the columns were read. On an exception it keeps the
                // name of the file that was read before.
                Import.SpaltenEinlesen(openFileDlg.FileName);
                Dateiname = openFileDlg.FileName;
            }
            catch (Exception exception)
            {
                MessageBoxHelper.Information("Die Datei konnte nicht gelesen werden! (" + exception.Message + ")", "Fehler");
            }
            // Raised on success and failure alike, so the bindings re-read the name and the button
            // state.
            OnPropertyChanged("Dateiname");
            OnPropertyChanged("ImportButtonEnabled");
        }

        private void btnImportierenClickedAction(object a)
        {
            string verzeichnis = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis;
            // Checked before the confirmation, so no question is asked when there is nowhere to
            // write.
            if (verzeichnis == null || !System.IO.Directory.Exists(verzeichnis))
            {
                MessageBoxHelper.Information("Es ist kein gültiges Standardverzeichnis in den Optionen angegeben!", "Fehler");
                return;
            }
            if (!MessageBoxHelper.Question("Möchten Sie wirklich alle Kunden auslesen und daraus Dateien im Standardverzeichnis erstellen bzw. diese aktualisieren?", "Auslesen"))
            {
                return;
            }

            // Blocks a second start and closing of the child window until RunWorkerCompleted
            // restores both.
            _ImportNotRunning = false;
            ChildCloseIsEnabled = false;
            OnPropertyChanged("ImportButtonEnabled");

            BackgroundWorker bgw = new BackgroundWorker();
            string fehler = null;
            // Exceptions are caught inside DoWork and handed over in fehler, so RunWorkerCompleted
            // reports them itself rather than through ee.Error.
            bgw.DoWork += (s, ee) =>
            {
                try
                {
                    // The handlers are attached before loading, so progress reports and overwrite
                    // questions from any later step reach this view model. The steps then run in
                    // this order on the worker thread.
                    Import.progress_handler = onProgress;
                    Import.ask_overwrite_handler = onAskOverride;
                    Import.LadeFealle();
                    Import.ExportPath = verzeichnis;
                    Import.erstelle_datei_csv_id_liste();
                    Import.update_or_create_files();
                }
                catch (Exception exception)
                {
                    fehler = exception.ToString();
                }
            };
            // RunWorkerCompleted runs on the thread that called RunWorkerAsync when that thread
            // has a synchronization context. For a button click that is the UI thread, so the
            // message boxes and the re-enable happen there.
            bgw.RunWorkerCompleted += (s, ee) =>
            {
                if (fehler != null)
                {
                    MessageBoxHelper.Information("Beim Erstellen der Dateien ist ein Fehler aufgetreten! (" + fehler + ")", "Fehler");
                }
                else
                {
                    MessageBoxHelper.Information("Es wurden " + Import.DateienErstellt + " Dateien erfolgreich erstellt und " + Import.DateienAktualisiert + " Dateien aktualisiert.", "Fertig");
                }
                _ImportNotRunning = true;
                ChildCloseIsEnabled = true;
                OnPropertyChanged("ImportButtonEnabled");
            };
            bgw.RunWorkerAsync();
        }

        public void onProgress(double d, string s)
        {
            // The cast truncates, e.g. 42.9 becomes 42.
            PBValue = (long)d;
            TextFortschritt = s;
            OnPropertyChanged("PBValue");
            OnPropertyChanged("TextFortschritt");
        }

        /// <summary>
        /// Wie beim meinoffice-Import: "Ja, alle" und "Nein, keine" gelten für den Rest des Imports.
        /// </summary>
        public bool onAskOverride(string filename)
        {
            // Once "Ja, alle" was chosen, every later call returns true without asking; after
            // "Nein, keine", every later call returns false. "Ja" overwrites only this file, and
            // any other answer declines it.
            if (override_all) return true;
            if (override_none) return false;
            BoxedFpMessageboxResult re = new BoxedFpMessageboxResult();
            aks_override_delegate(filename, re);
            if (re.result == eFpMessageboxResult.JaAlle) override_all = true;
            if (re.result == eFpMessageboxResult.NeinKeine) override_none = true;
            return re.result == eFpMessageboxResult.Ja || re.result == eFpMessageboxResult.JaAlle;
        }
    }
}
