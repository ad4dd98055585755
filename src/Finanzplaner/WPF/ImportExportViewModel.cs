/*
 * Drives an import/export dialog for Office files. The selected mode shapes the other choices:
 * Export adds PowerPoint to the formats, and Import shows the case-behavior choice. The file
 * command picks a file filtered by the selected format and only then enables Start, which
 * dispatches on the mode and format strings to MSOfficeSchnittstelle and finally raises
 * RequestClose. All decisions compare against the exact display strings in these lists, so
 * renaming an entry changes behavior.
 */
using Finanzplaner.Common;
using Finanzplaner.ViewModel;
using Microsoft.Win32;
using System;
using System.Windows.Input;

namespace Finanzplaner.WPF
{
    sealed class ImportExportViewModel : ViewModelBase
    {
        // Modus

        public FpList<string> Format
        {
            // Rebuilt on each read, and the SelectedModus setter raises its change event so the
            // list follows the mode. Example: Import yields two entries, Export three.
            get
            {
                FpList<string> ret = new FpList<string>();

                ret.Add("Microsoft Excel");
                ret.Add("Microsoft Word");

                if (SelectedModus == "Export")
                {
                    ret.Add("Microsoft PowerPoint");
                }

                return ret;
            }
        }

        public FpList<string> ModusVerhalten
        {
            // These texts are matched literally in Import, so they must stay identical to the
            // comparison there.
            get { return new FpList<string> { "in neuen Fall importieren", "in aktuellen Fall importieren" }; }
        }

        public System.Windows.Visibility VerhaltenVisibility
        {
            get
            {
                // Visible only for Import; Export or a null mode hides it.
                if (SelectedModus == "Import") return System.Windows.Visibility.Visible;
                return System.Windows.Visibility.Collapsed;
            }
        }

        private string _SelectedVerhalten;
        /// <summary>
        /// Raises no change event; it is read only when Start runs.
        /// </summary>
        public string SelectedVerhalten
        {
            get { return _SelectedVerhalten; }
            set
            {
                _SelectedVerhalten = value;
            }
        }

        // Modus

        public FpList<string> Modus
        {
            get { return new FpList<string> { "Import", "Export" }; }
        }

        private string _SelectedModus;
        public string SelectedModus
        {
            get { return _SelectedModus; }
            set
            {
                // Re-announces Format and VerhaltenVisibility, which are computed from the mode.
                _SelectedModus = value;
                OnPropertyChanged("Format");
                OnPropertyChanged("VerhaltenVisibility");
            }
        }
        private string _SelectedFormat;
        public string SelectedFormat
        {
            get { return _SelectedFormat; }
            set
            {
                _SelectedFormat = value;
            }
        }

        private string _File;
        public string File
        {
            get { return _File; }
            set
            {
                _File = value;
                OnPropertyChanged("File");
            }
        }

        private bool _StartEnabled;
        public bool StartEnabled
        {
            get { return _StartEnabled; }
            set
            {
                _StartEnabled = value;
                OnPropertyChanged("StartEnabled");
            }
        }
        // commands
        public ICommand StartCommand { get; set; }

        public delegate void RequestCloseEventHandler();

        public event RequestCloseEventHandler RequestClose;

        /// <summary>
        /// Raises RequestClose only when a handler is subscribed.
        /// </summary>
        private void RequestWindowClose()
        {
            if (RequestClose != null)
            {
                RequestClose();
            }
        }


        /// <summary>
        /// Start stays disabled until a file is chosen, and File shows a prompt text meanwhile.
        /// </summary>
        internal ImportExportViewModel()
        {
            StartCommand = new DelegateCommand(StartCommandAction);
            DateiCommand = new DelegateCommand(DateiCommandAction);
            StartEnabled = false;
            File = "Bitte wählen Sie eine Datei aus.";
        }

        /// <summary>
        /// Closes after the chosen action; with no mode selected nothing runs and the window still
        /// closes.
        /// </summary>
        private void StartCommandAction(object parameter)
        {
            if (SelectedModus == "Export") Export();
            if (SelectedModus == "Import") Import();

            RequestWindowClose();
        }

        /// <summary>
        /// Any format other than Excel or Word, including none, goes to the PowerPoint export.
        /// </summary>
        private void Export()
        {
            if (SelectedFormat == "Microsoft Excel")
            {
                MSOfficeSchnittstelle.ExportToExcel(File);
            }
            else if (SelectedFormat == "Microsoft Word")
            {
                MSOfficeSchnittstelle.ExportToWord(File, false);
            }
            else
            {
                MSOfficeSchnittstelle.ExportToPowerpoint(File);
            }
        }

        /// <summary>
        /// Creates a new case first when the new-case behavior was chosen; any other selection,
        /// including none, imports into the current case. Formats other than Excel or Word import
        /// nothing.
        /// </summary>
        private void Import()
        {
            if (SelectedVerhalten == "in neuen Fall importieren") XmlDataWPF.Instance.fall_neu();
            if (SelectedFormat == "Microsoft Excel")
            {
                MSOfficeSchnittstelle.ImportFromExcel(File);
            }
            else if (SelectedFormat == "Microsoft Word")
            {
                MSOfficeSchnittstelle.ImportFromWord(File);
            }
        }

        // commands
        public ICommand DateiCommand { get; set; }

        private void DateiCommandAction(object parameter)
        {
            // Create OpenFileDialog  
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

            // Set filter for file extension  
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            string filter = "";

            // With no or an unknown format the filter stays empty.
            switch (SelectedFormat)
            {
                case "Microsoft Excel":
                    filter = "Excel Dateien (*.xls, *.xlsx)|*.xls;*.xlsx";
                    break;
                case "Microsoft Word":
                    filter = "Word Dateien (*.doc, *.docx)|*.doc;*.docx";
                    break;
                case "Microsoft PowerPoint":
                    filter = "PowerPoint Dateien (*.ppt, *.pptx)|*.ppt;*.pptx";
                    break;
                default:
                    break;
            }
            dlg.Filter = filter;


            // Display OpenFileDialog by calling ShowDialog method  
            Nullable<bool> result = dlg.ShowDialog();


            // Get the selected file name 
            if (result == true)
            {
                // Only a confirmed dialog enables Start; a cancel leaves the earlier file and
                // Start state unchanged.
                string filename = dlg.FileName;

                File = filename;
                StartEnabled = true;
            }
        }
    }
}
