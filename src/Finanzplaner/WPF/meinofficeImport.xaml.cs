/*
 * Imports persons from a CSV file through FinancePlanPlusImport and creates or updates one case
 * file per customer in the configured standard directory. The browse command sets the file and
 * remembers its folder. After a confirmation, the import command runs parsing, ID listing and file
 * writing on a BackgroundWorker. The importer reports progress through onProgress and asks about
 * updating an existing file through onAskOverride. onAskOverride forwards that question to
 * aks_override_delegate, which the view installs once loaded; the delegate shows a dialog on the
 * UI thread and returns the choice in a shared BoxedFpMessageboxResult.
 */
using Finanzplaner.ViewModel;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Threading;
using Finanzplaner.Allgemein;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaktionslogik für meinofficeImportView.xaml
    /// </summary>
    internal sealed partial class meinofficeImportView : UserControl
    {
        /// <summary>
        /// Connects the view model's update question to this view when the control loads; model
        /// reads DataContext at that moment.
        /// </summary>
        public meinofficeImportView()
        {
            InitializeComponent();


            Loaded += (s, e) =>
            {
                model.aks_override_delegate = FrageNachAktualisierung;
            };
        }

        /// <summary>
        /// Called from the worker thread. Dispatcher.Invoke runs the dialog on the UI thread and
        /// blocks the caller until the dialog closes, so result is filled in when this method
        /// returns. onAskOverride reads only result and ignores the returned true.
        /// </summary>
        public bool FrageNachAktualisierung(string s, BoxedFpMessageboxResult result)
        {
            Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal
                        , new Action<string, BoxedFpMessageboxResult>(ZeigeAktualisierungsFrage), s, result);

            return true;
        }

        /// <summary>
        /// The answer reaches the caller through the BoxedFpMessageboxResult handed to
        /// FpMessageBoxView, not through the return value of ShowDialog.
        /// </summary>
        public void ZeigeAktualisierungsFrage(string s, BoxedFpMessageboxResult result)
        {
            var st = new FpMessageBoxView(result);
            st.Text = "Möchten Sie die Datei \"" + s + "\" aktualisieren?";
            bool? dialogResult = st.ShowDialog();
        }


        /// <summary>
        /// Cast of DataContext; it yields null when DataContext holds another type.
        /// </summary>
        private meinofficeImportViewModel model
        {
            get { return this.DataContext as meinofficeImportViewModel; }
        }
    }
    #region VIEWMODELS
    // ------------------------------
    internal sealed class meinofficeImportViewModel : ViewModelBaseGUI
    {
        Allgemein.FinancePlanPlusImport meinofficeImport_;
        public Allgemein.FinancePlanPlusImport meinofficeImport
        {
            get { return meinofficeImport_; }
            set
            {
                if (value != meinofficeImport_)
                {
                    meinofficeImport_ = value;
                    OnPropertyChanged("meinofficeImport");
                }
            }
        }

        /// <summary>
        /// Also raises a change for meinofficeImport, so bindings that go through the importer
        /// re-read it when a run starts or ends.
        /// </summary>
        bool ImportNotRunning_;
        public bool ImportNotRunning
        {
            get { return ImportNotRunning_; }
            set
            {
                if (value != ImportNotRunning_)
                {
                    ImportNotRunning_ = value;
                    OnPropertyChanged("meinofficeImport");
                    OnPropertyChanged("ImportNotRunning");
                }
            }
        }

        /// <summary>
        /// The import button is enabled only while no run is active and the importer reports its
        /// files as valid. Because this property has no backing field, callers raise its change
        /// explicitly after each state change.
        /// </summary>
        public bool ImportButtonEnanbled
        {
            get { return (ImportNotRunning) ? meinofficeImport.files_valid : false; }
        }

        /// <summary>
        /// Creates the importer from the loaded XmlData before any command can run, and starts in
        /// the idle state.
        /// </summary>
        internal meinofficeImportViewModel()
        {
            // datei laden
            meinofficeImport = new Allgemein.FinancePlanPlusImport(XmlDataWPF.Instance.XmlData);
            ImportNotRunning = true;

            // echtdaten laden
            this.btnDurchsuchenStammdatenClicked = new DelegateCommand(this.btnDurchsuchenStammdatenClickedAction);
            // import clicked
            this.btnImportierenClicked = new DelegateCommand(this.btnImportierenClickedAction);
        }
        #region Commands
        public ICommand btnDurchsuchenStammdatenClicked { get; set; }
        public ICommand btnImportierenClicked { get; set; }

        /// <summary>
        /// The setter does not notify; the completion handler writes the backing field and raises
        /// the Log change itself, and the same holds for LogVisibility.
        /// </summary>
        string _Log;
        public string Log
        {
            get { return _Log; }
            set
            {
                _Log = value;
            }
        }

        Visibility _LogVisibility;
        public Visibility LogVisibility
        {
            get { return _LogVisibility; }
            set
            {
                _LogVisibility = value;
            }
        }

        /// <summary>
        /// Stores only the folder of the chosen file in the options, so the next browse dialog
        /// opens there.
        /// </summary>
        void update_path_for_csv_files(string filename)
        {
            XmlDataWPF.Instance.Einstellungen.Optionen.meinoffice_CSV_Verzeichnis = System.IO.Path.GetDirectoryName(filename);
        }

        private void btnDurchsuchenStammdatenClickedAction(object a)
        {
            Microsoft.Win32.OpenFileDialog openFileDlg = new Microsoft.Win32.OpenFileDialog();
            openFileDlg.Title = "Stammdaten Datei öffnen";
            // Falls back to the standard load path until a file has been chosen once.
            if (XmlDataWPF.Instance.Einstellungen.Optionen.meinoffice_CSV_Verzeichnis == null)
            {
                openFileDlg.InitialDirectory = FileHelpler.GetStandardPfadLaden(XmlDataWPF.Instance.Einstellungen);
            }
            else
            {
                openFileDlg.InitialDirectory = XmlDataWPF.Instance.Einstellungen.Optionen.meinoffice_CSV_Verzeichnis;
            }

            openFileDlg.Filter = "CSV Datei (*.csv)|*.csv"; ;
            openFileDlg.FilterIndex = 2;
            openFileDlg.RestoreDirectory = true; // change back to the current working directory

            // Get dialog result (kann auf "Cancel" oder mit "X" geschlossen werden)
            // so bei X und Cancel nicht speichern
            Nullable<bool> result = openFileDlg.ShowDialog();
            if (result == false) return;

            // Re-announcing ImportButtonEnanbled right after this makes the button re-evaluate
            // files_valid for the new file.
            meinofficeImport.filename = openFileDlg.FileName;

            // update button importieren
            OnPropertyChanged("ImportButtonEnanbled");

            update_path_for_csv_files(openFileDlg.FileName);
        }


        /// <summary>
        /// Checks that the standard directory exists and asks for confirmation first. The run then
        /// disables the import button and the child window's close button until RunWorkerCompleted
        /// restores them.
        /// </summary>
        private void btnImportierenClickedAction(object a)
        {
            if ((XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis == null) ||
                !System.IO.Directory.Exists(XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis))
            { 
                MessageBoxHelper.Information("Es ist kein gültiges Standardverzeichnis in den Optionen angegeben!", "Fehler");
                return;
            }
            if (MessageBoxHelper.Question("Möchten Sie wirklich alle Kunden auslesen und daraus Dateien im Standardverzeichnis erstellen bzw. diese aktualisieren?", "Auslesen"))
            {
                try
                {
                    // Cleared before ImportButtonEnanbled is raised, so the button reads the
                    // running state and turns off.
                    ImportNotRunning = false;
                    ChildCloseIsEnabled = false;
                    OnPropertyChanged("ImportButtonEnanbled");

                    BackgroundWorker bgw = new BackgroundWorker();
                    ProgressBarVisibility = Visibility.Visible;

                    // Runs on a thread-pool thread. The two handlers are attached before parsing,
                    // so progress and update questions from every following step reach this view
                    // model.
                    bgw.DoWork += (s, ee) =>
                    {
                        try
                        {
                            meinofficeImport.handler = onProgress;
                            meinofficeImport.handlerAksOverride = onAskOverride;
                            meinofficeImport.parse_personen();
                            meinofficeImport.import_dir = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis;
                            meinofficeImport.erstelle_datei_id_liste();
                            meinofficeImport.update_or_create_files();
                        }
                        catch (System.Exception exception)
                        {
                            // Because the exception is handled inside DoWork, RunWorkerCompleted
                            // still runs afterwards and shows its own result box as well.
                            ImportNotRunning = true;
                            OnPropertyChanged("ImportButtonEnanbled");
                            ProgressBarVisibility = Visibility.Collapsed;
                            MessageBoxHelper.Information("Beim Erstellen der Dateien ist ein Fehler aufgetreten! (" + exception.ToString() + ")", "Fehler");
                        }
                    };

                    // Raised on the thread that called RunWorkerAsync, here the UI thread, so the
                    // message boxes and property changes run there.
                    bgw.RunWorkerCompleted += (s, ee) =>
                    {
                        ProgressBarVisibility = Visibility.Collapsed;
                        // Either counter being non-zero selects the summary; for example, 3
                        // created and 0 updated gives the message with 3 and 0.
                        if ((meinofficeImport._dateien_aktualisiert != 0) || (meinofficeImport._dateien_erstellt != 0))
                        {
                            MessageBoxHelper.Information("Es wurden " + meinofficeImport._dateien_erstellt.ToString() + " Dateien erfolgreich erstellt und " +
                        meinofficeImport._dateien_aktualisiert.ToString() + " Dateien aktuallisiert.", "Fertig");
                        }
                        else
                        {
                            MessageBoxHelper.Information("Es wurden keine neuen oder geänderten Daten gefunden. Ihre Daten sind auf dem neusten Stand.", "Fertig");
                        }
                        ImportNotRunning = true;
                        ChildCloseIsEnabled = true;
                        _Log = meinofficeImport._complete_log;
                        _LogVisibility = Visibility.Visible;
                        OnPropertyChanged("ImportButtonEnanbled");
                        OnPropertyChanged("Log");
                        OnPropertyChanged("LogVisibility");
                    };

                    bgw.RunWorkerAsync();
                }
                catch (System.Exception exception)
                {
                    // Restores the idle state when creating or starting the worker throws.
                    ImportNotRunning = true;
                    OnPropertyChanged("ImportButtonEnanbled");
                    ProgressBarVisibility = Visibility.Collapsed;
                    MessageBoxHelper.Information("Beim Erstellen der Dateien ist ein Fehler aufgetreten! (" + exception.ToString() + ")", "Fehler");
                }
            }
        }

        public long PBValue { get; set; }
        public string TextFortschritt { get; set; }

        


        /// <summary>
        /// Called from the worker thread. d is truncated for the bar, so 42.7 gives 42, while the
        /// text shows d formatted by toProzentString.
        /// </summary>
        public void onProgress(double d, string s)
        {
            PBValue = (long)d;
            TextFortschritt = s + " <-- " + Extensions.toProzentString(d, true);
            OnPropertyChanged("PBValue");
            OnPropertyChanged("TextFortschritt");
        }

        /// <summary>
        /// Signature of the view's dialog callback; the answer travels in the boxed result, not in
        /// the bool.
        /// </summary>
        public delegate bool my_delegate_type(string filename, BoxedFpMessageboxResult result);
        public my_delegate_type aks_override_delegate;

        /// <summary>
        /// Sticky choices: once JaAlle or NeinKeine is picked, later calls answer without asking.
        /// Nothing resets them, so they also apply to later runs in the same view model.
        /// </summary>
        bool override_all = false;
        bool override_none = false;

        /// <summary>
        /// Maps Ja and JaAlle to true and Nein and NeinKeine to false. Any other result, or an
        /// exception from the delegate (including a delegate that is not set), falls through to
        /// true.
        /// </summary>
        public bool onAskOverride(string filename)
        {
            if (override_all) return true;
            if (override_none) return false;
            try
            {
                BoxedFpMessageboxResult re = new BoxedFpMessageboxResult();
                bool result = aks_override_delegate((filename), re);

                if (re.result == eFpMessageboxResult.Ja) return true;
                if (re.result == eFpMessageboxResult.JaAlle)
                {
                    override_all = true;
                    return true;
                }

                if (re.result == eFpMessageboxResult.Nein) return false;
                if (re.result == eFpMessageboxResult.NeinKeine)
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

        /// <summary>
        /// Shown while a run is in progress; DoWork's catch and the completion handler both
        /// collapse it.
        /// </summary>
        Visibility _ProgressBarVisibility = Visibility.Collapsed;
        public Visibility ProgressBarVisibility
        {
            get { return _ProgressBarVisibility; }
            set
            {
                _ProgressBarVisibility = value;
                OnPropertyChanged("ProgressBarVisibility");
            }
        }

        bool _ButtonsEnabled = true;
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
        /// Always the case currently open in XmlDataWPF, read fresh on each access.
        /// </summary>
        public Finanzplaner.Kundenverwaltung.Fall Fall
        { get { return XmlDataWPF.Instance.Eingaben.Fall; } }
        #endregion
    }
    #endregion
}
