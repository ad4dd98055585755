/*
 * Drives the Fenmelia CSV import. Three browse commands store the chosen master-data, own-contract
 * and third-party-contract paths on a FenmeliaImport object and remember their folder, and the
 * import command runs that object's parse and file-writing steps on a BackgroundWorker into the
 * standard directory. ImportNotRunning and the import object's files_valid flag together decide
 * ImportButtonEnanbled, which is re-announced by hand after each change. During a run, onProgress
 * feeds the progress bar and text, and onAskOverride asks the view through aks_override_delegate
 * whether an existing file may be updated, remembering an all or none answer.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using Evtatia;
using System.Linq.Expressions;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows;
using System.IO;
using System.Windows.Threading;

namespace Finanzplaner.WPF
{
    sealed class FenmeliaImportViewModel : ViewModelBaseGUI
    {
        /// <summary>
        /// Created in the constructor from the shared XmlData; it holds the selected file paths and
        /// the created and updated counters read after the run.
        /// </summary>
        private Finanzplaner.Allgemein.FenmeliaImport FenmeliaImport_;

        /// <summary>
        /// Backing field for ImportNotRunning; the constructor sets it to true through the property
        /// so bound controls get a change event for the initial state.
        /// </summary>
        private bool ImportNotRunning_;

        /// <summary>
        /// Callback signature for the overwrite question; the callee writes the user's choice into
        /// the passed BoxedFpMessageboxResult, which onAskOverride then reads.
        /// </summary>
        public delegate bool my_delegate_type(string filename, BoxedFpMessageboxResult result);
        /// <summary>
        /// Assigned by the view once it has loaded, so it must be set before a run reaches an
        /// overwrite question.
        /// </summary>
        public my_delegate_type aks_override_delegate;

        /// <summary>
        /// Sticky answers from the overwrite question: JaAlle or NeinKeine sets one, and it is
        /// checked before asking, so later files are decided without a dialog. Nothing in this
        /// class clears them, so the choice holds for this view model's lifetime.
        /// </summary>
        private bool override_all;
        private bool override_none;

        /// <summary>
        /// Builds the import object from the shared data and wires each button command to its
        /// handler.
        /// </summary>
        internal FenmeliaImportViewModel()
        {
            FenmeliaImport_ = new Finanzplaner.Allgemein.FenmeliaImport(XmlDataWPF.Instance.XmlData);
            ImportNotRunning = true;

            btnDurchsuchenStammdatenClicked = new DelegateCommand(btnDurchsuchenStammdatenClickedAction);
            btnDurchsuchenEigenvertragsdatenClicked = new DelegateCommand(btnDurchsuchenEigenvertragsdatenClickedAction);
            btnDurchsuchenFremdvertragsdatenClicked = new DelegateCommand(btnDurchsuchenFremdvertragsdatenClickedAction);
            btnImportierenClicked = new DelegateCommand(btnImportierenClickedAction);
        }

        public Finanzplaner.Allgemein.FenmeliaImport FenmeliaImport
        {
            get
            {
                return FenmeliaImport_;
            }
            set
            {
                // Notifies only on a real reference change, so assigning the same object raises
                // nothing.
                if (value != FenmeliaImport_)
                {
                    FenmeliaImport_ = value;
                    OnPropertyChanged("FenmeliaImport");
                }
            }
        }

        public bool ImportNotRunning
        {
            get
            {
                return ImportNotRunning_;

            }
            set
            {
                if (value != ImportNotRunning_)
                {
                    ImportNotRunning_ = value;
                    // FenmeliaImport is announced as well, so bindings into the import object are
                    // refreshed when the running state changes.
                    OnPropertyChanged("FenmeliaImport");
                    OnPropertyChanged("ImportNotRunning");
                }
            }
        }

        /// <summary>
        /// Computed, so it has no change event of its own; every place that changes the running
        /// state or a file path raises PropertyChanged for it explicitly. Example: with all files
        /// valid but a run active, it still gives false.
        /// </summary>
        public bool ImportButtonEnanbled
        {
            get
            {
                if (ImportNotRunning) return FenmeliaImport.files_valid;
                else return false;
            }
        }

        // commands
        public ICommand btnDurchsuchenStammdatenClicked { get; set; }
        public ICommand btnDurchsuchenEigenvertragsdatenClicked { get; set; }
        public ICommand btnDurchsuchenFremdvertragsdatenClicked { get; set; }

        /// <summary>
        /// Remembers the folder of the last chosen CSV, so the next browse dialog of any of the
        /// three kinds opens there.
        /// </summary>
        private void update_path_for_csv_files(string filename)
        {
            XmlDataWPF.Instance.Einstellungen.Optionen.FENMELIA_CSV_Verzeichnis = Path.GetDirectoryName(filename);
        }
        private void btnDurchsuchenStammdatenClickedAction(object a)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Title = "Stammdaten Datei öffnen";
            // Until a CSV folder has been remembered, the dialog starts in the general load path
            // from the settings.
            if (XmlDataWPF.Instance.Einstellungen.Optionen.FENMELIA_CSV_Verzeichnis == null) openFileDialog.InitialDirectory = FileHelpler.GetStandardPfadLaden(XmlDataWPF.Instance.Einstellungen);
            else openFileDialog.InitialDirectory = XmlDataWPF.Instance.Einstellungen.Optionen.FENMELIA_CSV_Verzeichnis;
            openFileDialog.Filter =
                 "CSV Datei (*.csv)|*.csv";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            // Proceeds only on a confirmed selection; on cancel the stored path, button state and
            // remembered folder stay as they were.
            if (openFileDialog.ShowDialog() != false)
            {
                FenmeliaImport.fn_stammdaten_personenakte = openFileDialog.FileName;
                // files_valid is read by ImportButtonEnanbled, so the button state is re-evaluated
                // after each new path.
                OnPropertyChanged("ImportButtonEnanbled");
                update_path_for_csv_files(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Same flow as the master-data browse, but the chosen path goes to fn_eigenvertragsdaten.
        /// </summary>
        private void btnDurchsuchenEigenvertragsdatenClickedAction(object a)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Title = "Eigenvertragsdaten Datei öffnen";
            if (XmlDataWPF.Instance.Einstellungen.Optionen.FENMELIA_CSV_Verzeichnis == null) openFileDialog.InitialDirectory = FileHelpler.GetStandardPfadLaden(XmlDataWPF.Instance.Einstellungen);
            else openFileDialog.InitialDirectory = XmlDataWPF.Instance.Einstellungen.Optionen.FENMELIA_CSV_Verzeichnis;
            openFileDialog.Filter =
                 "CSV Datei (*.csv)|*.csv";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != false)
            {
                FenmeliaImport.fn_eigenvertragsdaten = openFileDialog.FileName;
                OnPropertyChanged("ImportButtonEnanbled");
                update_path_for_csv_files(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Same flow as the master-data browse, but the chosen path goes to fn_fremdvertragsdaten.
        /// </summary>
        private void btnDurchsuchenFremdvertragsdatenClickedAction(object a)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Title = "Fremdvertragsdaten Datei öffnen";
            if (XmlDataWPF.Instance.Einstellungen.Optionen.FENMELIA_CSV_Verzeichnis == null) openFileDialog.InitialDirectory = FileHelpler.GetStandardPfadLaden(XmlDataWPF.Instance.Einstellungen);
            else openFileDialog.InitialDirectory = XmlDataWPF.Instance.Einstellungen.Optionen.FENMELIA_CSV_Verzeichnis;
            openFileDialog.Filter =
                 "CSV Datei (*.csv)|*.csv";
            openFileDialog.FilterIndex = 2;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != false)
            {
                FenmeliaImport.fn_fremdvertragsdaten = openFileDialog.FileName;
                OnPropertyChanged("ImportButtonEnanbled");
                update_path_for_csv_files(openFileDialog.FileName);
            }
        }


        /// <summary>
        /// The progress bar starts hidden and is shown only while an import runs.
        /// </summary>
        private Visibility _ProgressBarVisibility = Visibility.Collapsed;
        private bool _ButtonsEnabled = true;

        public ICommand btnImportierenClicked { get; set; }
        /// <summary>
        /// Validates the standard directory, asks for confirmation, then locks the dialog (import
        /// button and closing) and runs the import on a BackgroundWorker; the completion handler
        /// reports the counts and unlocks the dialog.
        /// </summary>
        private void btnImportierenClickedAction(object a)
        {
            // Files are written into StandardVerzeichnis, so a null or missing directory stops
            // here with only a message and nothing is locked.
            if (XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis == null ||
                !Directory.Exists(XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis))
            {
                MessageBoxHelper.Information("Es ist kein gültiges Standardverzeichnis in den Optionen angegeben!"
                    , "Fehler"
                    );
            }
            else
            {
                if (MessageBoxHelper.Question("Möchten Sie wirklich alle Kunden auslesen und daraus Dateien im Standardverzeichnis erstellen bzw. diese aktualisieren?"
                    , "Auslesen", null))
            {
                try
                {
                    // The lock state is set before the worker starts, so the import button is
                    // disabled while a run is active.
                    ImportNotRunning = false;
                    ChildCloseIsEnabled = false;
                    OnPropertyChanged("ImportButtonEnanbled");
                BackgroundWorker bw = new BackgroundWorker();
                ProgressBarVisibility = Visibility.Visible;

                    // Runs on a worker thread. Step order matters: people and contracts are parsed
                    // first, and import_dir is set before erstelle_datei_fenmelia_id_liste and
                    // update_or_create_files run.
                    bw.DoWork += delegate (object s1, DoWorkEventArgs ee)
                    {
                        try
                        {
                    FenmeliaImport.parseStammdatenPersonen();
                    FenmeliaImport.parse_vertraege();
                    FenmeliaImport.import_dir = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis;
                    FenmeliaImport.erstelle_datei_fenmelia_id_liste();
                            FenmeliaImport.update_or_create_files();
                        }
                        catch (Exception e1)
                        {
                            // The exception is handled here, so the worker still completes
                            // normally and RunWorkerCompleted afterwards shows its summary message
                            // and re-enables closing.
                            ImportNotRunning = true;
                            OnPropertyChanged("ImportButtonEnanbled");
                            ProgressBarVisibility = Visibility.Collapsed;
                            MessageBoxHelper.Information("Beim Erstellen der Dateien ist ein Fehler aufgetreten! (" + e1.ToString() + ")"
                             , "Fehler"
                     );

                        }
                    };

                    // BackgroundWorker raises this after DoWork returns, on the thread that
                    // started it, here the UI thread, whether or not the DoWork catch ran.
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                        delegate (object s3, RunWorkerCompletedEventArgs ee)
                        {
                            ProgressBarVisibility = Visibility.Collapsed;
                            // Example: 3 created and 0 updated gives the count message, while 0
                            // and 0 gives the up-to-date message.
                            if (FenmeliaImport._dateien_aktualisiert != 0 || FenmeliaImport._dateien_erstellt != 0)
                            {
                                MessageBoxHelper.Information("Es wurden " + FenmeliaImport._dateien_erstellt.ToString() + " Dateien erfolgreich erstellt und " + FenmeliaImport._dateien_aktualisiert.ToString() + " Dateien aktuallisiert.",
                                    "Fertig");
                            }
                            else
                            {
                                MessageBoxHelper.Information("Es wurden keine neuen oder geänderten Daten gefunden. Ihre Daten sind auf dem neusten Stand.",
                                    "Fertig");
                            }
                            // Unlocks the import button and closing once the result has been
                            // reported.
                            ImportNotRunning = true;
                            ChildCloseIsEnabled = true;
                            OnPropertyChanged("ImportButtonEnanbled");

                        }
                        );

                    // Returns immediately, so this handler ends while the work continues in the
                    // background.
                    bw.RunWorkerAsync();

                }
                catch (Exception e1)
                {
                    // Covers failures while setting up or starting the worker, not errors inside
                    // DoWork.
                    ImportNotRunning = true;
                                OnPropertyChanged("ImportButtonEnanbled");
                                ProgressBarVisibility = Visibility.Collapsed;
                    MessageBoxHelper.Information("Beim Erstellen der Dateien ist ein Fehler aufgetreten! (" + e1.ToString() + ")"
                        , "Fehler"
                        );
                            }
            }

            }
        }

        // Vorgang
        public long PBValue { get; set; }
        public String TextFortschritt { get; set; }

        /// <summary>
        /// Casts the value to long for the bar, truncating toward zero (42.7 becomes 42), and
        /// appends the formatted value to the status text; both are auto-properties, so these calls
        /// are their only change events.
        /// </summary>
        public void onProgress(double d, string s)
        {
            PBValue = (long) d;
            TextFortschritt = s + " <-- " + d.toProzentString(true);
            OnPropertyChanged("PBValue");
            OnPropertyChanged("TextFortschritt");
        }

        /// <summary>
        /// Decision order: a remembered all answer wins, then a remembered none, otherwise the view
        /// is asked. Ja and Nein answer only this file, while JaAlle and NeinKeine also set the
        /// sticky flag. Any other result value, or an exception from the delegate, falls through to
        /// the final true.
        /// </summary>
        public bool onAskOverride(string filename)
        {
            if (override_all) return true;
            if (override_none) return false;
            try
            {
                // A fresh box for each question; the view writes the chosen button into it before
                // the delegate returns.
                var result = new BoxedFpMessageboxResult();
                var ret = aks_override_delegate(filename, result);

                if (result.result == eFpMessageboxResult.Ja) return true;
                else if (result.result == eFpMessageboxResult.JaAlle)
                {
                    override_all = true;
                    return true;
                }
                else if (result.result == eFpMessageboxResult.Nein) return false;
                else if (result.result == eFpMessageboxResult.NeinKeine)
                {
                    override_none = true;
                    return false;
                }

            }
            catch
            {

            }
            return true;
        }


        // Progressbar

        public Visibility ProgressBarVisibility
        {
            get { return _ProgressBarVisibility; }
            // Raises the change event on every assignment, even when the value is unchanged.
            set
            {
                _ProgressBarVisibility = value;
                OnPropertyChanged("ProgressBarVisibility");
            }
        }

        public bool ButtonsEnabled
        {
            get { return _ButtonsEnabled; }
            set
            {
                _ButtonsEnabled = value;
                OnPropertyChanged("ButtonsEnabled");
            }
        }

        /// <summary>
        /// Read-only pass-through to the current case in the shared input data; no change event is
        /// raised here.
        /// </summary>
        public Kundenverwaltung.Fall Fall
        {
            get
            {
                return XmlDataWPF.Instance.Eingaben.Fall;
            }
        }
    }
}
