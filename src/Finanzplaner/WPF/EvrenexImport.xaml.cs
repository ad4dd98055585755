/*
 * Runs a step-by-step import of contract rows from a CSV file that the user picks. A background
 * thread runs EvrenexImport, which fills three result lists. When it cannot classify a row, it
 * calls one of the three Get methods of this view model through the EvrenexUi interface. Each Get
 * method shows a question panel, sets _waitingForAnswer and polls it until the Weiter or
 * Ueberspringen command on the UI thread clears it, then returns the bound selection together with
 * the Merken and skip flags. UpdateStatus feeds counts and errors into bound properties, and the
 * Uebernehmen command copies the collected items into the open case.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using Microsoft.Win32;
using Finanzplaner.Schnittstellen.EvreNex;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Threading;

namespace Finanzplaner.WPF
{
    #region VIEWMODELS

    // ------------------------------
    internal sealed class EvrenexImportViewModel : ViewModelBaseGUI, EvrenexUi
    {


        #region Properties
        /// <summary>
        /// Filled by the background import thread and copied into the open case only by
        /// btnUebernehmenClickedAction; each import click that starts a new run replaces these lists with new empty ones.
        /// </summary>
        System.Collections.Generic.List<Vorsorge> _vorsorgen;
        /// <summary>
        /// Sonstige Versicherungen collected by the import; the same list object is handed to
        /// EvrenexImport, so it fills this field's list directly.
        /// </summary>
        List<SonstigeVersicherung> _huks;
        /// <summary>
        /// Loans collected by the import, filled the same way as the other two lists.
        /// </summary>
        List<Finanzplaner.Finanzierungsrechner.Finanzierungsrechner> _darlehen;
        /// <summary>
        /// Kept so that a later import click can check whether the previous run is still alive.
        /// </summary>
        Thread _importThread;
        #endregion

        /// <summary>
        /// Binds each button command to its action and presets the file name and the two display
        /// colours, so an import can start without browsing first.
        /// </summary>
        internal EvrenexImportViewModel()
        {
            this.btnDurchsuchenClicked = new DelegateCommand(this.btnDurchsuchenClickedAction);
            this.btnImportierenClicked = new DelegateCommand(this.btnImportierenClickedAction);
            this.btnWeiterClicked = new DelegateCommand(this.btnWeiterClickedAction);
            this.btnUeberspringenClicked = new DelegateCommand(this.btnUeberspringenClickedAction);
            this.btnUebernehmenClicked = new DelegateCommand(this.btnUebernehmenClickedAction);

            // Default path used when the browse dialog is never opened; the import thread reads
            // Dateiname once, when it starts.
            Dateiname = "c:\\Evrenex.csv";
            StatusColor = new fpColor(0, 100, 0);
            ErrorColor = new fpColor(100, 0, 0);
        }

        public VorsorgenViewModel VorsorgenViewModel { get; set; }
        public DarlehenViewModel DarlehenViewModel { get; set; }
        public SonstigeVersicherungenViewModel SonstigeVersicherungenViewModel { get; set; }

        #region Commands
        // ------------------------------------------------------------------------
        public ICommand btnDurchsuchenClicked { get; set; }
        public ICommand btnImportierenClicked { get; set; }
        public ICommand btnWeiterClicked { get; set; }
        public ICommand btnUeberspringenClicked { get; set; }
        public ICommand btnUebernehmenClicked { get; set; }

        // ------------------------------------------------------------------------
        private void btnDurchsuchenClickedAction(object a)
        {
            // The dialog changes Dateiname only when a file is confirmed, and the bound text box
            // updates through OnPropertyChanged; on Cancel the previous name stays.
            Microsoft.Win32.OpenFileDialog openFileDlg = new Microsoft.Win32.OpenFileDialog();
            openFileDlg.Title = "CSV-Datei öffnen";
            openFileDlg.Filter = Schnittstellen.ExcelCSV.ExcelCSVHelpers.getExcelCSVFilterFileOpenSaveDialog();
            openFileDlg.FilterIndex = 2; // 2. eintrag = "ExcelCSV" in der Auswahl
            openFileDlg.RestoreDirectory = true; // change back to the current working directory

            // Get dialog result (kann auf "Cancel" oder mit "X" geschlossen werden)
            // so bei X und Cancel nicht speichern
            Nullable<bool> result = openFileDlg.ShowDialog();
            if (result == false) return;

            Dateiname = openFileDlg.FileName;
        }

        /// <summary>
        /// Resets the result lists and the status counters, then runs EvrenexImport on its own thread
        /// so the question methods below can block that thread while the UI thread stays
        /// responsive.
        /// </summary>
        private void btnImportierenClickedAction(object a)
        {
            // A click while a run is still reading rows or waiting on a question is ignored, so a
            // second thread is not started on the same lists and the same _waitingForAnswer flag.
            if (_importThread != null && _importThread.IsAlive) return;

            // After a new run, Uebernehmen adds only that run's items, since the earlier lists are
            // no longer referenced here.
            _vorsorgen = new System.Collections.Generic.List<Vorsorge>();
            _huks = new List<SonstigeVersicherung>();
            _darlehen = new List<Finanzplaner.Finanzierungsrechner.Finanzierungsrechner>();

            // Zero counts hide every status line, a null error hides the error text and fertig
            // false hides the done marker, which clears whatever an earlier run left on screen.
            UpdateStatus(0, 0, 0, 0, 0, false, null);
            StatusVisible = Visibility.Visible;

            // The lambda captures this, so the thread sees the lists created just above; Dateiname
            // is copied once at thread start, so later edits in the text box do not affect the
            // running import.
            Thread thread = new Thread(() =>
            {
                // Used here only to resolve the paths of the remembered-answer files.
                XmlFiles xmlFiles = new XmlFiles(false);
                var zu_importierende_datei = Dateiname;
                // The three remembered-answer files in the app data directory let EvrenexImport
                // reuse classifications the user marked with Merken on earlier runs.
                EvrenexImport import = new EvrenexImport(this, _vorsorgen, _huks, _darlehen, zu_importierende_datei,
                    xmlFiles.GetAppDataDirFile("merkenFileVertragsartEvrenex.txt"),
                    xmlFiles.GetAppDataDirFile("merkenFileVorsorgeartEvrenex.txt"),
                    xmlFiles.GetAppDataDirFile("merkenFileVersicherungssparteEvrenex.txt"));
                // An exception from Run ends the thread here; the catch turns it into visible
                // error text, because an unhandled exception on a thread would terminate the
                // process.
                try
                {
                    import.Run();
                }
                catch (Exception e)
                {
                    // Shows the message in the error display.
                    ErrorText = "Es ist ein Fehler aufgetreten: " + e.Message;
                    ErrorTextVisible = Visibility.Visible;
                }
            });
            // A background thread does not keep the process alive, so closing the program while
            // the import waits for an answer does not hang on this thread.
            thread.IsBackground = true;
            _importThread = thread;
            thread.Start();
        }

        /// <summary>
        /// Answers the pending question with the current selection. Clearing the skip flag first
        /// makes the waiting Get method return Skip false.
        /// </summary>
        private void btnWeiterClickedAction(object a)
        {
            // aufhören auf eine antwort zu warten
            _Ueberspringen = false;
            // This assignment comes last because it releases the polling loop on the import
            // thread, which then immediately reads the selection, Merken and Ueberspringen.
            _waitingForAnswer = false;
        }

        /// <summary>
        /// Releases the wait in the same way as Weiter, but EvrenexImport receives Skip true for
        /// the current row.
        /// </summary>
        private void btnUeberspringenClickedAction(object a)
        {
            _Ueberspringen = true;
            _waitingForAnswer = false;
        }

        /// <summary>
        /// Appends the collected items to the matching lists of the case currently open in
        /// XmlDataWPF, in the order they were collected and after any entries the case already has.
        /// </summary>
        private void btnUebernehmenClickedAction(object a)
        {
            foreach (var v in _vorsorgen)
            {
                XmlDataWPF.Instance.Eingaben.Fall.Vorsorgen.Liste.Add(v);
            }
            foreach (var v in _huks)
            {
                XmlDataWPF.Instance.Eingaben.Fall.SonstigeVersicherungen.Liste.Add(v);
            }
            foreach (var v in _darlehen)
            {
                XmlDataWPF.Instance.Eingaben.Fall.Darlehen.Liste.Add(v);
            }
        }

        #endregion

        #region UI updates (welche von XamlView gebunden werden)
        /// <summary>
        /// Question text for the current row, written by the Get methods on the import thread. Like
        /// most setters below, it raises PropertyChanged only when the value really changes.
        /// </summary>
        private string _Frage;
        public string Frage
        {
            get { return _Frage; }
            set
            {
                if (_Frage != value)
                {
                    _Frage = value;
                    OnPropertyChanged("Frage");
                }
            }
        }

        /// <summary>
        /// Set by UpdateStatus when an error is reported, and by the import thread's catch block.
        /// </summary>
        private string _ErrorText;
        public string ErrorText
        {
            get { return _ErrorText; }
            set
            {
                if (_ErrorText != value)
                {
                    _ErrorText = value;
                    OnPropertyChanged("ErrorText");
                }
            }
        }

        private Visibility _ErrorTextVisible = Visibility.Collapsed;
        public Visibility ErrorTextVisible
        {
            get { return _ErrorTextVisible; }
            set
            {
                if (_ErrorTextVisible != value)
                {
                    _ErrorTextVisible = value;
                    OnPropertyChanged("ErrorTextVisible");
                }
            }
        }

        /// <summary>
        /// One of five count lines built by UpdateStatus; each has a matching Visible property that
        /// hides the line while its count is zero.
        /// </summary>
        private string _StatusTextGesamt;
        public string StatusTextGesamt
        {
            get { return _StatusTextGesamt; }
            set
            {
                if (_StatusTextGesamt != value)
                {
                    _StatusTextGesamt = value;
                    OnPropertyChanged("StatusTextGesamt");
                }
            }
        }

        private string _StatusTextVorsorgen;
        public string StatusTextVorsorgen
        {
            get { return _StatusTextVorsorgen; }
            set
            {
                if (_StatusTextVorsorgen != value)
                {
                    _StatusTextVorsorgen = value;
                    OnPropertyChanged("StatusTextVorsorgen");
                }
            }
        }

        private string _StatusTextHUKS;
        public string StatusTextHUKS
        {
            get { return _StatusTextHUKS; }
            set
            {
                if (_StatusTextHUKS != value)
                {
                    _StatusTextHUKS = value;
                    OnPropertyChanged("StatusTextHUKS");
                }
            }
        }

        private string _StatusTextDarlehen;
        public string StatusTextDarlehen
        {
            get { return _StatusTextDarlehen; }
            set
            {
                if (_StatusTextDarlehen != value)
                {
                    _StatusTextDarlehen = value;
                    OnPropertyChanged("StatusTextDarlehen");
                }
            }
        }

        private string _StatusTextUebersprungen;
        public string StatusTextUebersprungen
        {
            get { return _StatusTextUebersprungen; }
            set
            {
                if (_StatusTextUebersprungen != value)
                {
                    _StatusTextUebersprungen = value;
                    OnPropertyChanged("StatusTextUebersprungen");
                }
            }
        }

        /// <summary>
        /// Stays collapsed until UpdateStatus receives a total row count above zero.
        /// </summary>
        private Visibility _StatusTextGesamtVisible = Visibility.Collapsed;
        public Visibility StatusTextGesamtVisible
        {
            get { return _StatusTextGesamtVisible; }
            set
            {
                if (_StatusTextGesamtVisible != value)
                {
                    _StatusTextGesamtVisible = value;
                    OnPropertyChanged("StatusTextGesamtVisible");
                }
            }
        }

        private Visibility _StatusTextVorsorgenVisible = Visibility.Collapsed;
        public Visibility StatusTextVorsorgenVisible
        {
            get { return _StatusTextVorsorgenVisible; }
            set
            {
                if (_StatusTextVorsorgenVisible != value)
                {
                    _StatusTextVorsorgenVisible = value;
                    OnPropertyChanged("StatusTextVorsorgenVisible");
                }
            }
        }

        private Visibility _StatusTextHUKSVisible = Visibility.Collapsed;
        public Visibility StatusTextHUKSVisible
        {
            get { return _StatusTextHUKSVisible; }
            set
            {
                if (_StatusTextHUKSVisible != value)
                {
                    _StatusTextHUKSVisible = value;
                    OnPropertyChanged("StatusTextHUKSVisible");
                }
            }
        }

        private Visibility _StatusTextDarlehenVisible = Visibility.Collapsed;
        public Visibility StatusTextDarlehenVisible
        {
            get { return _StatusTextDarlehenVisible; }
            set
            {
                if (_StatusTextDarlehenVisible != value)
                {
                    _StatusTextDarlehenVisible = value;
                    OnPropertyChanged("StatusTextDarlehenVisible");
                }
            }
        }

        private Visibility _StatusTextUebersprungenVisible = Visibility.Collapsed;
        public Visibility StatusTextUebersprungenVisible
        {
            get { return _StatusTextUebersprungenVisible; }
            set
            {
                if (_StatusTextUebersprungenVisible != value)
                {
                    _StatusTextUebersprungenVisible = value;
                    OnPropertyChanged("StatusTextUebersprungenVisible");
                }
            }
        }

        /// <summary>
        /// Bound checkbox read by every Get method after the wait ends. Nothing resets it between
        /// questions, so a ticked box applies to each later answer until the user unticks it.
        /// </summary>
        private bool _Merken;
        public bool Merken
        {
            get { return _Merken; }
            set
            {
                if (_Merken != value)
                {
                    _Merken = value;
                    OnPropertyChanged("Merken");
                }
            }
        }

        /// <summary>
        /// Written by the Weiter and Ueberspringen commands through the backing field and returned
        /// as Skip by every Get method.
        /// </summary>
        private bool _Ueberspringen;
        public bool Ueberspringen
        {
            get { return _Ueberspringen; }
            set
            {
                if (_Ueberspringen != value)
                {
                    _Ueberspringen = value;
                    OnPropertyChanged("Ueberspringen");
                }
            }
        }

        private string _Dateiname;
        public string Dateiname
        {
            get { return _Dateiname; }
            set
            {
                if (_Dateiname != value)
                {
                    _Dateiname = value;
                    OnPropertyChanged("Dateiname");
                }
            }
        }

        /// <summary>
        /// Selection from the contract-type chooser; its value at the moment of the click becomes
        /// EnumWert. It is not cleared between questions, so an unchanged selection repeats the
        /// previous answer.
        /// </summary>
        private eVertragsart _Vertragsart;
        public eVertragsart Vertragsart
        {
            get { return _Vertragsart; }
            set
            {
                if (_Vertragsart != value)
                {
                    _Vertragsart = value;
                    OnPropertyChanged("Vertragsart");
                }
            }
        }

        /// <summary>
        /// Selection from the Vorsorgeart chooser, read by GetVorsorgeart; it also keeps its value
        /// between questions.
        /// </summary>
        private eVorsorgeart _Vorsorgeart;
        public eVorsorgeart Vorsorgeart
        {
            get { return _Vorsorgeart; }
            set
            {
                if (_Vorsorgeart != value)
                {
                    _Vorsorgeart = value;
                    OnPropertyChanged("Vorsorgeart");
                }
            }
        }

        /// <summary>
        /// Selection from the Versicherungssparte chooser, read by GetVersicherungssparte; it also
        /// keeps its value between questions.
        /// </summary>
        private eVersicherungssparte _Versicherungssparte;
        public eVersicherungssparte Versicherungssparte
        {
            get { return _Versicherungssparte; }
            set
            {
                if (_Versicherungssparte != value)
                {
                    _Versicherungssparte = value;
                    OnPropertyChanged("Versicherungssparte");
                }
            }
        }

        /// <summary>
        /// Unlike the properties above, this setter and the visibility setters after it raise
        /// PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        private Visibility _VertragsartauswahlVisible = Visibility.Collapsed;
        public Visibility VertragsartauswahlVisible
        {
            get { return _VertragsartauswahlVisible; }
            set
            {
                _VertragsartauswahlVisible = value;
                OnPropertyChanged("VertragsartauswahlVisible");
            }
        }


        private Visibility _VorsorgenauswahlVisible = Visibility.Collapsed;
        public Visibility VorsorgenauswahlVisible
        {
            get { return _VorsorgenauswahlVisible; }
            set
            {
                _VorsorgenauswahlVisible = value;
                OnPropertyChanged("VorsorgenauswahlVisible");
            }
        }

        private Visibility _VersicherungssparteauswahlVisible = Visibility.Collapsed;
        public Visibility VersicherungssparteauswahlVisible
        {
            get { return _VersicherungssparteauswahlVisible; }
            set
            {
                _VersicherungssparteauswahlVisible = value;
                OnPropertyChanged("VersicherungssparteauswahlVisible");
            }
        }

        private Visibility _FrageVisible = Visibility.Collapsed;
        public Visibility FrageVisible
        {
            get { return _FrageVisible; }
            set
            {
                _FrageVisible = value;
                OnPropertyChanged("FrageVisible");
            }
        }


        private Visibility _StatusVisible = Visibility.Collapsed;
        public Visibility StatusVisible
        {
            get { return _StatusVisible; }
            set
            {
                _StatusVisible = value;
                OnPropertyChanged("StatusVisible");
            }
        }


        private Visibility _FertigVisible = Visibility.Collapsed;
        public Visibility FertigVisible
        {
            get { return _FertigVisible; }
            set
            {
                _FertigVisible = value;
                OnPropertyChanged("FertigVisible");
            }
        }

        /// <summary>
        /// Handshake between the two threads: each Get method sets it to true and polls it, and the
        /// Weiter or Ueberspringen command sets it to false to end the wait.
        /// </summary>
        private bool _waitingForAnswer = true;

        /// <summary>
        /// Asks whether a row is a Vorsorge, a Sonstige Versicherung or a Darlehen. It blocks the
        /// calling thread until the user answers; for the import that is the background thread, so
        /// the window stays responsive.
        /// </summary>
        public EvrenexUiAnswer<eVertragsart> GetVorsorgeOderHuksOderDarlehen(EvrenexRow row)
        {
            FrageVisible = Visibility.Visible;
            VertragsartauswahlVisible = Visibility.Visible;
            _waitingForAnswer = true;
            Frage = "Bitte geben sie an, ob es sich bei dem Produkt \"" + row.Tarif + "\" um eine Vorsorge oder" +
                " eine sonstige Versicherung oder ein Darlehen handelt.";

            // auf Antwort warten
            while (_waitingForAnswer)
            {
                // Sleeping 1 ms per pass keeps the loop from spinning a core at full load. There
                // is no timeout, so the thread waits for as long as the question stays open.
                Thread.Sleep(1);
            }
            FrageVisible = Visibility.Collapsed;
            VertragsartauswahlVisible = Visibility.Collapsed;

            // result
            EvrenexUiAnswer<eVertragsart> ans = new EvrenexUiAnswer<eVertragsart>();
            // These values are read after the wait, so they are what the user left when clicking.
            // On a skip, EnumWert still holds the last selection.
            ans.EnumWert = Vertragsart;
            ans.Merken = Merken;
            ans.Skip = Ueberspringen;
            return ans;
        }

        /// <summary>
        /// Bound colour for the status text; the constructor sets it together with ErrorColor.
        /// </summary>
        private fpColor _StatusColor;
        public fpColor StatusColor
        {
            get { return _StatusColor; }
            set
            {
                _StatusColor = value;
                OnPropertyChanged("StatusColor");
            }
        }

        private fpColor _ErrorColor;
        public fpColor ErrorColor
        {
            get { return _ErrorColor; }
            set
            {
                _ErrorColor = value;
                OnPropertyChanged("ErrorColor");
            }
        }

        /// <summary>
        /// Uses the same handshake as GetVorsorgeOderHuksOderDarlehen, but shows the Vorsorgeart
        /// chooser and returns its selection.
        /// </summary>
        public EvrenexUiAnswer<eVorsorgeart> GetVorsorgeart(EvrenexRow row)
        {
            FrageVisible = Visibility.Visible;
            VorsorgenauswahlVisible = Visibility.Visible;
            _waitingForAnswer = true;
            Frage = "Bitte geben sie an, um welche Art der Vorsorge es sich bei dem Produkt \"" + row.Tarif + "\"" +
                " handelt.";

            // auf Antwort warten
            while (_waitingForAnswer)
            {
                Thread.Sleep(1);
            }
            FrageVisible = Visibility.Collapsed;
            VorsorgenauswahlVisible = Visibility.Collapsed;

            // result
            EvrenexUiAnswer<eVorsorgeart> ans = new EvrenexUiAnswer<eVorsorgeart>();
            ans.EnumWert = Vorsorgeart;
            ans.Merken = Merken;
            ans.Skip = Ueberspringen;
            return ans;
        }

        /// <summary>
        /// Uses the same handshake with the Versicherungssparte chooser, but this loop sleeps 10 ms
        /// per pass, so it picks up the answer up to about 10 ms after the click.
        /// </summary>
        public EvrenexUiAnswer<eVersicherungssparte> GetVersicherungssparte(EvrenexRow row)
        {
            FrageVisible = Visibility.Visible;
            VersicherungssparteauswahlVisible = Visibility.Visible;
            _waitingForAnswer = true;
            Frage = "Bitte geben sie an, um welche Versicherungssparte es sich bei dem Produkt \"" + row.Tarif + "\"" +
                " handelt.";

            // auf eingabe warten
            while (_waitingForAnswer)
            {
                Thread.Sleep(10);
            }
            FrageVisible = Visibility.Collapsed;
            VersicherungssparteauswahlVisible = Visibility.Collapsed;

            // result
            EvrenexUiAnswer<eVersicherungssparte> ans = new EvrenexUiAnswer<eVersicherungssparte>();
            ans.EnumWert = Versicherungssparte;
            ans.Merken = Merken;
            ans.Skip = Ueberspringen;
            return ans;
        }

        /// <summary>
        /// Rebuilds all five count lines and their visibility from the numbers passed in, then
        /// shows or hides the error and the done marker. For example, UpdateStatus(12, 5, 3, 0, 4,
        /// false, null) shows lines for 12 rows, 5 Vorsorgen, 3 HUKS and 4 skipped, hides the
        /// Darlehen line and the error text, and keeps FertigVisible collapsed.
        /// </summary>
        public void UpdateStatus(int gesamt, int vorsorgen, int huks, int darlehen, int uebersprungen, bool fertig, string error)
        {
            StatusTextGesamt = "Zeilen gesamt: " + gesamt.ToString();
            StatusTextVorsorgen = "Vorsorgen hinzugefügt: " + vorsorgen.ToString();
            StatusTextHUKS = "HUKS hinzugefügt: " + huks.ToString();
            StatusTextDarlehen = "Darlehen hinzugefügt: " + darlehen.ToString();
            StatusTextUebersprungen = "Übersprungen: " + uebersprungen.ToString();
            StatusTextGesamtVisible = (gesamt > 0) ? Visibility.Visible : Visibility.Collapsed;
            StatusTextVorsorgenVisible = (vorsorgen > 0) ? Visibility.Visible : Visibility.Collapsed;
            StatusTextHUKSVisible = (huks > 0) ? Visibility.Visible : Visibility.Collapsed;
            StatusTextDarlehenVisible = (darlehen > 0) ? Visibility.Visible : Visibility.Collapsed;
            StatusTextUebersprungenVisible = (uebersprungen > 0) ? Visibility.Visible : Visibility.Collapsed;

            // A non-null error also closes the question panel and all three choosers, so no
            // chooser stays open next to the error message.
            if (error != null)
            {
                ErrorText = error;
                ErrorTextVisible = Visibility.Visible;
                FrageVisible = Visibility.Collapsed;
                VorsorgenauswahlVisible = Visibility.Collapsed;
                VertragsartauswahlVisible = Visibility.Collapsed;
                VersicherungssparteauswahlVisible = Visibility.Collapsed;
            }
            else
            {
                ErrorTextVisible = Visibility.Collapsed;
            }

            // FertigVisible follows the flag on every call, so a later call with fertig false
            // hides the done marker again.
            if (fertig)
            {
                FertigVisible = Visibility.Visible;
            }
            else
            {
                FertigVisible = Visibility.Collapsed;
            }
        }
        #endregion
    }
    #endregion
}
