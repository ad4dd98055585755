/*
 * Backs the options window. Every setting it shows or changes lives in the shared
 * XmlDataWPF.Instance.Einstellungen object, so most properties read from and write to Optionen or
 * Registrierung directly. The constructor wires every command. CustomLoad and CustomSave open a
 * child window; the user picks a file through SetImportExportPath or SetImportExportPath2, and
 * StartImportExport or StartImportExport2 then moves data between that file and the settings. Tool
 * lists are rebuilt from the settings on every read and paired with tri-state checkbox helpers.
 * Changes reach disk only when DoClose saves the designer, the options and the backup.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Design;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Application = System.Windows.Application;
using Color = System.Drawing.Color;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Holds almost no state of its own: apart from the import/export selection, the tooltip
    /// combobox text and the child window reference, everything is forwarded to the singleton
    /// settings, so two instances would see and change the same data.
    /// </summary>
    public sealed class OptionsWindowModel : ViewModelBaseGUI
    {
        #region Ctor

        /// <summary>
        /// Creates every command before any view can bind to it. It fills in a default working
        /// directory if none is set and refreshes the main window's options. It then builds one
        /// checkbox helper per tool menu and starts observing the tool collection.
        /// </summary>
        public OptionsWindowModel()
        {
            ShowGOC = false;
            ShowVideo = true;

            // Kommand
            VerzeichnisVorschlagenCommand = new DelegateCommand(VerzeichnisVorschlagenCommandAction);
            BrowseFolderCommand = new DelegateCommand(BrowseFolderCommandAction);

            BrowseFolderVorlagenCommand = new DelegateCommand(BrowseFolderVorlagenAction);

            BrowseFolderVorlagenPDFCommand = new DelegateCommand(BrowseFolderVorlagenPDFAction);
            BrowseFolderVorlagenSpeichernPDFCommand = new DelegateCommand(BrowseFolderVorlagenSpeichernPDFAction);
            BrowseFolderPDFSpeicherortCommand = new DelegateCommand(BrowseFolderPDFSpeicherortAction);
            BrowseFolder1Command = new DelegateCommand(BrowseFolder1CommandAction);
            BrowseFolder2Command = new DelegateCommand(BrowseFolder2CommandAction);
            BrowseFolder3Command = new DelegateCommand(BrowseFolder3CommandAction);
            BrowseFolder4Command = new DelegateCommand(BrowseFolder4CommandAction);
            ProxyAuslesenCommand = new DelegateCommand(ProxyAuslesenCommandAction);

            AllesMarkierenCommand = new DelegateCommand(AllesMarkierenCommandAction);
            NichtsMarkierenCommand = new DelegateCommand(NichtsMarkierenCommandAction);

            OpenFolderCommand = new DelegateCommand(OpenFolderCommandAction);

            CustomLoad = new DelegateCommand(CustomLoadAction);
            CustomSave = new DelegateCommand(CustomSaveAction);
            DruckFarbe = new DelegateCommand(DruckFarbeAction);
            DruckHintergrund = new DelegateCommand(DruckHintergrundAction);

            //Standardvrzeichnis vorschlagen
            if (String.IsNullOrEmpty(Settings.StandardVerzeichnis)) VerzeichnisVorschlagenCommandAction(null);

            (System.Windows.Application.Current.MainWindow as MainWindow).SetOptions(false, true);

            AddEventHandler(Settings);

            SetImportExportPath = new DelegateCommand(SetImportExportPathAction);
            SetImportExportPath2 = new DelegateCommand(SetImportExportPath2Action);
            StartImportExport = new DelegateCommand(StartImportExportAction);
            StartImportExport2 = new DelegateCommand(StartImportExport2Action);
            ImportExportOptionen = new DelegateCommand(ImportExportAction);

            // Each helper gets a setter and a getter closure. Because every MenuNList property
            // builds a new filtered list on each read, the closures always act on the tools as
            // they are now, for example after a customizing import has changed the collection.
            DCH1 = new DataGrid_Checkbox_Helper((b) => { SetAktiv(Menu1List, b); }, () => { return GetAktivStatus(Menu1List); });
            DCH2 = new DataGrid_Checkbox_Helper((b) => { SetAktiv(Menu2List, b); }, () => { return GetAktivStatus(Menu2List); });
            DCH3 = new DataGrid_Checkbox_Helper((b) => { SetAktiv(Menu3List, b); }, () => { return GetAktivStatus(Menu3List); });
            DCH4 = new DataGrid_Checkbox_Helper((b) => { SetAktiv(Menu4List, b); }, () => { return GetAktivStatus(Menu4List); });
            DCH5 = new DataGrid_Checkbox_Helper((b) => { SetAktiv(Menu5List, b); }, () => { return GetAktivStatus(Menu5List); });

            ObserveCollection(Settings.Tools); // Tool Übersetzungen markieren
        }

        #endregion Ctor

        #region ViewModels
        /// <summary>
        /// No reference is cached: every access walks XmlDataWPF.Instance.Einstellungen again, so
        /// the property always reflects whatever options object the singleton currently holds.
        /// </summary>
        public Options Settings { get { return (XmlDataWPF.Instance).Einstellungen.Optionen; } }
        public Registrierung Registrierung { get { return XmlDataWPF.Instance.Einstellungen.Registrierung; } }
        /// <summary>
        /// Builds the help text from the running assembly's version: major, the letter R, minor,
        /// then the build number padded to four digits in parentheses. For version 5.2.37 the
        /// suffix reads "5R2 (N0037)".
        /// </summary>
        public string HilfeTextDruck
        {
            get
            {
                Assembly ass = Assembly.GetExecutingAssembly();
                string a = ass.GetName().Version.Build.ToString("0000");
                string s = "" + ass.GetName().Version.Major.ToString() + "R" + ass.GetName().Version.Minor.ToString() + " (N" + a + ")";
                return "Hier legen Sie die Kopf- / Fusszeile fest, die bei jedem Ausdruck ausgegeben wird.\r\n" +
                    "Beispiel Fusszeile: Ihr Firmenname | Finanzplaner Software " + s;
            }
        }
        /// <summary>
        /// Always Collapsed, so any element bound to this stays hidden whatever the settings say.
        /// </summary>
        public Visibility CloudSettingsVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        #endregion ViewModels

        #region public Properties

        /// <summary>
        /// Assigned from outside the class. Load, DoClose and both import paths dereference it, so
        /// it must be set before any of them runs.
        /// </summary>
        internal Designer Designer { get; set; }
        #endregion public Properties

        #region Commands


        public bool Zoom
        {
            // The property exposes the stored option as a plain bool for the
            // checkbox binding.
            get { return XmlDataWPF.Instance.Einstellungen.Optionen.Zoom; }
            set { (XmlDataWPF.Instance).Einstellungen.Optionen.Zoom = value; }

        }

        /// <summary>
        /// Like Zoom, this forwards straight to the stored option and raises no property-changed
        /// notification of its own.
        /// </summary>
        public bool ZoomSubwindow
        {
            get { return XmlDataWPF.Instance.Einstellungen.Optionen.ZoomSubwindow; }
            set { (XmlDataWPF.Instance).Einstellungen.Optionen.ZoomSubwindow = value; }

        }

        /// <summary>
        /// Delegates to the designer; it requires Designer to be assigned first.
        /// </summary>
        public void Load()
        {
            Designer.Load();
        }

        /// <summary>
        /// Runs the base close first, then persists in a fixed order: designer layout, options
        /// file, backup. The property setters in this class only change the in-memory settings, so
        /// this is the point where edits become durable. The main window is refreshed last so it
        /// picks up the final values.
        /// </summary>
        public override void DoClose()
        {
            base.DoClose();
            Designer.Save();
            XmlDataWPF.Instance.optionen_speichern();
            XmlDataWPF.Instance.backup_speichern();
            (System.Windows.Application.Current.MainWindow as MainWindow).SetOptions(false, true);
        }

        #endregion Commands


        /// <summary>
        /// Rewinds to the start so the whole part is read no matter where the stream was left. This
        /// needs a seekable stream. Disposing the reader also closes the passed stream, so callers
        /// must not use it afterwards. The reader's default UTF-8 decoding matches the UTF-8 bytes
        /// written by ExportFPO.
        /// </summary>
        private static string GetStringFromMemoryStream(Stream ms)
        {
            ms.Position = 0;
            using (StreamReader streamReader = new StreamReader(ms))
            {
                return streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Copies in 4096-byte chunks until Read returns 0, writing only the n bytes actually read.
        /// A 10000-byte source is written as 4096, 4096 and 1808 bytes. Neither stream is disposed
        /// here; the caller owns both.
        /// </summary>
        private void WriteAll(Stream target, Stream source)
        { // Copy source to dest
            byte[] buf = new byte[4096];
            int n = 0;
            while ((n = source.Read(buf, 0, 4096)) > 0)
            {
                target.Write(buf, 0, n);
            }
        }

        /// <summary>
        /// Opens the .fpo file as a System.IO.Packaging package and restores each section whose
        /// flag is set, in the order options, intermediary, registration. A flagged part that is
        /// missing makes GetPart throw, and the exception reaches the catch in
        /// StartImportExportAction. Sections processed before the failure stay applied.
        /// </summary>
        private void ImportFPO(string path) //Use OFD
        {
            using (var fs = new FileStream(path, FileMode.Open))
            using (var package = Package.Open(fs, FileMode.Open))
            {
                string optString = "";
                XMlWriterReader xw = new XMlWriterReader();

                //Optionen
                if (mOpt)
                {
                    // These part names must match the ones ExportFPO creates; a mismatch makes the
                    // import fail for that section.
                    var partOptionen = package.GetPart(new Uri("/o.txt", UriKind.Relative));
                    using (var streamOptionen = partOptionen.GetStream())
                    {
                        optString = GetStringFromMemoryStream(streamOptionen);
                    }
                    if (!String.IsNullOrEmpty(optString))
                    {
                        // The section is reset and reloaded only when the part has content. An
                        // empty part therefore leaves the current options untouched instead of
                        // clearing them.
                        XmlDataWPF.Instance.opt_neu();
                        xw.load_optionen_from_string(optString, XmlDataWPF.Instance.Einstellungen);
                    }
                }


                // Vermittler
                string verString = "";
                if (mVer)
                {
                    var partVermittler = package.GetPart(new Uri("/v.txt", UriKind.Relative));
                    using (var streamVermittler = partVermittler.GetStream())
                    {
                        verString = GetStringFromMemoryStream(streamVermittler);
                    }
                    if (!String.IsNullOrEmpty(verString))
                    {
                        // The same reset-then-load pattern applies to the intermediary data, so
                        // this section is likewise replaced only by a non-empty part.
                        XmlDataWPF.Instance.ver_neu();
                        xw.load_vermittler_from_string(verString, XmlDataWPF.Instance.Einstellungen);
                    }
                }

                // Reg
                string regString = "";
                if (mReg)
                {
                    var partReg = package.GetPart(new Uri("/r.txt", UriKind.Relative));
                    using (var streamReg = partReg.GetStream())
                    {
                        regString = GetStringFromMemoryStream(streamReg);
                    }
                    if (!String.IsNullOrEmpty(regString))
                    {
                        // The registration section is replaced the same way and only when its part
                        // is non-empty.
                        XmlDataWPF.Instance.reg_neu();
                        xw.load_reg_from_string(regString, XmlDataWPF.Instance.Einstellungen);
                    }
                }
            }
        }

        /// <summary>
        /// Serializes all three sections to XML strings up front, whatever the flags say, but adds
        /// a part to the package only for each flagged section. The package is built in memory and
        /// written to disk in one step at the end, so an exception while building leaves any
        /// existing file at the path unchanged.
        /// </summary>
        private void ExportFPO(string path) // USE SFD
        {
            //Get Data
            XMlWriterReader xw = new XMlWriterReader();
            string optString = xw.get_optionen_xml_as_string(XmlDataWPF.Instance.Einstellungen);
            string verString = xw.get_vermittler_xml_as_string(XmlDataWPF.Instance.Einstellungen);
            string regString = xw.get_reg_xml_as_string(XmlDataWPF.Instance.Einstellungen);


            byte[] bo = Encoding.UTF8.GetBytes(optString);
            byte[] bv = Encoding.UTF8.GetBytes(verString);
            byte[] br = Encoding.UTF8.GetBytes(regString);

            byte[] finalData;

            // The package must be disposed before ms.ToArray, because closing it is what finishes
            // writing the zip structure. For that reason ToArray runs after the inner using block.
            using (var ms = new MemoryStream())
            {
                using (var package = Package.Open(ms, FileMode.Create))
                {
                    if (mOpt)
                    {
                        // Each part is created with an empty content type. The import side locates
                        // parts only by their URIs.
                        var optPart = package.CreatePart(new Uri("/o.txt", UriKind.Relative), "");
                        using (var optStream = new MemoryStream(bo))
                        {
                            WriteAll(optPart.GetStream(), optStream);
                        }
                    }
                    if (mVer)
                    {
                        var verPart = package.CreatePart(new Uri("/v.txt", UriKind.Relative), "");
                        using (var verStream = new MemoryStream(bv))
                        {
                            WriteAll(verPart.GetStream(), verStream);
                        }
                    }

                    if (mReg)
                    {
                        var regPart = package.CreatePart(new Uri("/r.txt", UriKind.Relative), "");
                        using (var regStream = new MemoryStream(br))
                        {
                            WriteAll(regPart.GetStream(), regStream);
                        }
                    }
                }

                finalData = ms.ToArray();
            }

            //schreiben
            System.IO.File.WriteAllBytes(path, finalData);
        }

        #region Port

        public String actualFilename { get; set; }
        public String actualFilename2 { get; set; }
        /// <summary>
        /// This is the backing field, left public. Writing it directly skips the setter, so the
        /// filenames are not cleared and no notifications are raised.
        /// </summary>
        public eImportExport _Auswahl = eImportExport.Export;
        /// <summary>
        /// Changing the direction clears both chosen paths, so a path picked for export is never
        /// reused for import or the other way round. It also refreshes the button caption.
        /// </summary>
        public eImportExport Auswahl
        {
            get { return _Auswahl; }
            set
            {
                _Auswahl = value;
                OnPropertyChanged("Auswahl");
                actualFilename = "";
                actualFilename2 = "";
                OnPropertyChanged("actualFilename");
                OnPropertyChanged("ButtonText");
            }
        }
        /// <summary>
        /// Returns "Export" for the Export direction and "Import" for any other value.
        /// </summary>
        public String ButtonText
        {
            get
            {
                if (_Auswahl == eImportExport.Export) return "Export";
                return "Import";
            }
        }

        /// <summary>
        /// These flags select which sections the .fpo file carries. CustomLoad and CustomSave set
        /// all three to true, and StartImportExportAction refuses to run when all three are false.
        /// </summary>
        public bool mOpt { get; set; }
        public bool mVer { get; set; }
        public bool mReg { get; set; }

        public ICommand ImportExportOptionen { get; set; }

        public ICommand SetImportExportPath
        {
            get;
            set;
        }
        public ICommand SetImportExportPath2
        {
            get;
            set;
        }
        public ICommand StartImportExport
        {
            get;
            set;
        }
        public ICommand StartImportExport2
        {
            get;
            set;
        }

        /// <summary>
        /// Import uses a WinForms open dialog and export a WPF save dialog; both start in the
        /// standard load path. The filename changes only when the dialog is confirmed, so
        /// cancelling keeps the previous choice.
        /// </summary>
        private void SetImportExportPathAction(object o)
        {
            if (Auswahl == eImportExport.Import)
            {
                System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
                dlg.Title = "Optionen Importieren";
                dlg.Filter = "Finanzplaner Optionen Datei|*.fpo";
                dlg.InitialDirectory = FileHelpler.GetStandardPfadLaden(XmlDataWPF.Instance.Einstellungen);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    actualFilename = dlg.FileName;
                    OnPropertyChanged("actualFilename");
                }
            }
            if (Auswahl == eImportExport.Export)
            {
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                dlg.Title = "Optionen Exportieren";
                dlg.Filter = "Finanzplaner Optionen Datei|*.fpo";
                dlg.InitialDirectory = FileHelpler.GetStandardPfadLaden(XmlDataWPF.Instance.Einstellungen);
                if (dlg.ShowDialog() == true)
                {
                    actualFilename = dlg.FileName;
                    OnPropertyChanged("actualFilename");
                }
            }
        }
        /// <summary>
        /// Same flow as the .fpo picker, but for customizing files (.fpc), and the result goes into
        /// actualFilename2.
        /// </summary>
        private void SetImportExportPath2Action(object o)
        {
            if (Auswahl == eImportExport.Import)
            {
                System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
                dlg.Title = "Customizing Importieren";
                dlg.Filter = "Finanzplaner Customizing Datei|*.fpc";
                dlg.InitialDirectory = FileHelpler.GetStandardPfadLaden(XmlDataWPF.Instance.Einstellungen);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    actualFilename2 = dlg.FileName;
                    OnPropertyChanged("actualFilename2");
                }
            }
            if (Auswahl == eImportExport.Export)
            {
                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
                dlg.Title = "Customizing Exportieren";
                dlg.Filter = "Finanzplaner Customizing Datei|*.fpc";
                dlg.InitialDirectory = FileHelpler.GetStandardPfadLaden(XmlDataWPF.Instance.Einstellungen);
                if (dlg.ShowDialog() == true)
                {
                    actualFilename2 = dlg.FileName;
                    OnPropertyChanged("actualFilename2");
                }
            }
        }
        /// <summary>
        /// Checks run in a fixed order: first at least one section must be selected, then a file
        /// must be chosen. After that the import or export runs, the child window closes and a
        /// message is shown. Any exception skips the closing, so the window stays open with the
        /// error box.
        /// </summary>
        private void StartImportExportAction(object o)
        {
            if (!mOpt && !mVer && !mReg)
            {
                MessageBoxHelper.Warning("Sie exportieren nichts.", "Fehler.");
                return;
            }
            if (String.IsNullOrEmpty(actualFilename))
            {
                MessageBoxHelper.Warning("Wählen Sie einen Ort aus.", "Fehler.");
                return;
            }
            if (!String.IsNullOrEmpty(actualFilename))
            {
                if (Auswahl == eImportExport.Import)
                {
                    try
                    {
                        ImportFPO(actualFilename);
                        // The designer reloads its custom data right after the import, so the
                        // imported options take effect before the child window closes.
                        Designer.LoadCustom();
                        // cw_options_export is set only by CustomLoad or CustomSave, so this path
                        // expects one of them to have opened the window first.
                        cw_options_export.OutAnimation(false, false);
                        ChildWindowContent = null;
                        MessageBoxHelper.Information("Der Import war erfolgreich!", "Import");
                    }
                    catch (Exception)
                    {
                        MessageBoxHelper.Error("Fehler beim importieren.", "Fehler.");
                        return;
                    }
                }
                if (Auswahl == eImportExport.Export)
                {
                    try
                    {
                        ExportFPO(actualFilename);
                        cw_options_export.OutAnimation(false, false);
                        ChildWindowContent = null;
                        MessageBoxHelper.Information("Der Export war erfolgreich!", "Export");
                    }
                    catch (Exception)
                    {
                        MessageBoxHelper.Error("Fehler beim importieren.", "Fehler.");
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the .fpo path, this one has no section flags to check; it only needs a chosen
        /// file. A successful import or export closes the child window without a success message.
        /// </summary>
        private void StartImportExport2Action(object o)
        {
            if (String.IsNullOrEmpty(actualFilename2))
            {
                MessageBoxHelper.Warning("Wählen Sie einen Ort aus.", "Fehler.");
                return;
            }
            if (!String.IsNullOrEmpty(actualFilename2))
            {
                if (Auswahl == eImportExport.Import)
                {
                    try
                    {
                        CustomizingOptions.ReadCustomizing(actualFilename2, (XmlDataWPF.Instance).Einstellungen.Optionen);


                        // Observing is repeated after reading, so the tool collection as it stands
                        // after the import is tracked. The menu-list notifications make each grid
                        // fetch a newly filtered list.
                        ObserveCollection(Settings.Tools); // Tool Übersetzungen markieren
                        OnPropertyChanged("Menu1List");
                        OnPropertyChanged("Menu2List");
                        OnPropertyChanged("Menu3List");
                        OnPropertyChanged("Menu4List");
                        OnPropertyChanged("Menu5List");


                        // The designer reloads its custom data after the menu lists are refreshed,
                        // then the child window closes.
                        Designer.LoadCustom();
                        cw_options_export.OutAnimation(false, false);
                        ChildWindowContent = null;
                    }
                    catch (Exception)
                    {
                        MessageBoxHelper.Error("Fehler beim importieren.", "Fehler.");
                        return;
                    }
                }
                if (Auswahl == eImportExport.Export)
                {
                    try
                    {
                        CustomizingOptions.WriteCustomizing(actualFilename2, (XmlDataWPF.Instance).Einstellungen.Optionen);

                        cw_options_export.OutAnimation(false, false);
                        ChildWindowContent = null;
                    }
                    catch (Exception)
                    {
                        MessageBoxHelper.Error("Fehler beim importieren.", "Fehler.");
                        return;
                    }
                }
            }
        }
        private void ImportExportAction(object o)
        {
        }
        #endregion Port

        /// <summary>
        /// Reapplies the options to the main window, then updates zoom and zoom-button visibility
        /// for all sub-windows.
        /// </summary>
        protected override void Calculate()
        {
            (System.Windows.Application.Current.MainWindow as MainWindow).SetOptions(false, true);
            // SetOptions
            SubWindow.ChangeAllZoom();
            SubWindow.ChangeZoomButtonVisibility();
        }

        #region Helper
        /// <summary>
        /// Sets Aktiv on every tool in the given list, whichever menu it came from. Recalculation
        /// is switched off while all entries but the last change. It is switched back on before the
        /// last entry, which is toggled to the opposite value and back, so the final assignment is
        /// always a real change even if that entry already had the value. An empty list changes
        /// nothing; a one-item list goes straight to the last-item branch.
        /// </summary>
        private void SetAktiv(FpList<Tool> Menu1List, bool value)
        {
            Finanzplaner.ViewModel.ViewModelBase.StopCalculation = true;
            for (int i = 0; i < Menu1List.Count; i++)
            {
                if (i < Menu1List.Count - 1) Menu1List[i].Aktiv = value;
                else
                {
                    Finanzplaner.ViewModel.ViewModelBase.StopCalculation = false;
                    Menu1List[i].Aktiv = !value; // Damit auch wirklich der letzte eine Änderung bekommt
                    Menu1List[i].Aktiv = value;
                }

            }
            // Clearing the flag again keeps recalculation enabled even when the loop never ran.
            Finanzplaner.ViewModel.ViewModelBase.StopCalculation = false;
        }
        /// <summary>
        /// Gives the header checkbox a three-state value: true when every tool is active, false
        /// when none is, and null when they are mixed. For example, two active and one inactive
        /// give null. An empty list returns false.
        /// </summary>
        private bool? GetAktivStatus(FpList<Tool> Menu1List)
        {
            if (Menu1List.Count == 0) return false;
            int ja = 0;
            int nein = 0;
            for (int i = 0; i < Menu1List.Count; i++)
            {
                if (Menu1List[i].Aktiv) ja++;
                else nein++;
            }
            if (ja > 0 && nein == 0) return true;
            if (nein > 0 && ja == 0) return false;

            return null; // unk
        }
        public DataGrid_Checkbox_Helper DCH1 { get; set; }
        public DataGrid_Checkbox_Helper DCH2 { get; set; }
        public DataGrid_Checkbox_Helper DCH3 { get; set; }
        public DataGrid_Checkbox_Helper DCH4 { get; set; }
        public DataGrid_Checkbox_Helper DCH5 { get; set; }

        /// <summary>
        /// Keeps tools whose MenuTitel starts with the given text (culture-sensitive,
        /// case-sensitive StartsWith) and skips null titles. "Steuer" therefore also matches titles
        /// such as "Steuern". The list is new on each call but holds the same Tool objects, so
        /// changing Aktiv on an entry changes the stored settings.
        /// </summary>
        FpList<Tool> GetTools(string menutitel)
        {
            return new FpList<Data.Tool>((from m in (XmlDataWPF.Instance).Einstellungen.Optionen.Tools where ((m.MenuTitel != null) && (m.MenuTitel.StartsWith(menutitel))) select m).ToList());
        }

        public FpList<Tool> Menu1List // Altersvorsorge
        {
            get
            {
                return GetTools("Altersvorsorge");
            }
        }
        public FpList<Tool> Menu2List // Steuern
        {
            get
            {
                return GetTools("Steuer");
            }
        }
        public FpList<Tool> Menu3List // AHA / Umfeld
        {
            get
            {
                return GetTools("Aha");
            }
        }

        public FpList<Tool> Menu4List // Tabellen
        {
            get
            {
                return GetTools("Tabellen");
            }
        }
        public FpList<Tool> Menu5List // Finanz
        {
            get
            {
                return GetTools("Finanz");
            }
        }

        public ICommand OpenFolderCommand { get; set; }
        /// <summary>
        /// Passes the directory path to Process.Start so the shell opens it. A missing or empty
        /// path, or any other failure, ends in the warning instead of an exception.
        /// </summary>
        private void OpenFolderCommandAction(object o)
        {
            try
            {
                Process.Start((XmlDataWPF.Instance).Einstellungen.Optionen.StandardVerzeichnis);
            }
            catch
            {
                MessageBoxHelper.Warning("Konnte Ordner nicht öffnen!", "Warnung");
            }
        }


        public ICommand DruckHintergrund { get; set; }
        /// <summary>
        /// The color is stored as an int in 0xRRGGBB form and split with shifts for the dialog;
        /// FromArgb with three arguments makes it fully opaque. For 0x336699 the dialog gets R=51,
        /// G=102, B=153. On OK the channels are packed back with the same layout and alpha is
        /// dropped. Cancel leaves the stored value as it was.
        /// </summary>
        private void DruckHintergrundAction(object o)
        {
            System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
            cd.AllowFullOpen = true;
            cd.FullOpen = true;
            var x = Settings.DruckUeberschriftHintergrund;
            cd.Color = Color.FromArgb((x >> 16) & 0xff, (x >> 8) & 0xff, x & 0xff);
            if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.DruckUeberschriftHintergrund = cd.Color.R << 16 | cd.Color.G << 8 | cd.Color.B;
            }
        }
        public ICommand DruckFarbe { get; set; }
        /// <summary>
        /// Uses the same 0xRRGGBB packing as DruckHintergrundAction, applied to the header text
        /// color.
        /// </summary>
        public void DruckFarbeAction(object parameter) //Based on BG Color
        {
            System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
            cd.AllowFullOpen = true;
            cd.FullOpen = true;
            var x = Settings.DruckUeberschriftFarbe;
            cd.Color = Color.FromArgb((x >> 16) & 0xff, (x >> 8) & 0xff, x & 0xff);
            if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.DruckUeberschriftFarbe = cd.Color.R << 16 | cd.Color.G << 8 | cd.Color.B;
            }
        }

        public ICommand VerzeichnisVorschlagenCommand { get; set; }

        /// <summary>
        /// Chooses the folder under the user's Documents by edition: STANDARD and BASIC get their
        /// own folder names, and every other edition, ECON included, gets the PRO folder. Only the
        /// setting is changed; no directory is created here.
        /// </summary>
        private void VerzeichnisVorschlagenCommandAction(object o)
        {
            if (Registrierung.FPVersionStatic == eFPVersion.STANDARD)
                Settings.StandardVerzeichnis = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\FinanzplanerStandard";
            else if (Registrierung.FPVersionStatic == eFPVersion.BASIC)
                Settings.StandardVerzeichnis = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\FinanzplanerBasic";
            else
                Settings.StandardVerzeichnis = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\FinanzplanerPRO";
        }
        public ICommand ProxyAuslesenCommand { get; set; }
        /// <summary>
        /// Runs only after the user confirms. It reads the current user's Internet Settings key and
        /// requires ProxyEnable to be stored as an int equal to 1. It then copies ProxyServer with
        /// every "http=" removed into ProxyUser, so "http=proxy:8080" becomes "proxy:8080". A
        /// missing key or a disabled proxy shows an information box instead.
        /// </summary>
        private void ProxyAuslesenCommandAction(object o)
        {
            if (MessageBoxHelper.Question("Möchten Sie jetzt den Proxy-Server des Internet-Explorer auslesen?", "Proxy auslesen"))
            {
                Microsoft.Win32.RegistryKey regKey = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings");
                if (regKey != null)
                {
                    if (regKey.GetValue("ProxyEnable") is int && (int)regKey.GetValue("ProxyEnable") == 1)
                    {
                        var proxyServer = (String)regKey.GetValue("ProxyServer");
                        proxyServer = proxyServer.Replace("http=", "");
                        Settings.ProxyUser = proxyServer;
                    }
                    else MessageBoxHelper.Information("Kein Proxy-Server eingetragen", "Proxy auslesen");
                }
                else MessageBoxHelper.Information("Kein Proxy-Server eingetragen", "Proxy auslesen");
            }
        }
        public ICommand AllesMarkierenCommand { get; set; }


        /// <summary>
        /// Covers every tool in the settings, including tools whose menu title matches none of the
        /// five menu lists. Unlike SetAktiv, it does not pause recalculation.
        /// </summary>
        private void AllesMarkierenCommandAction(object o)
        {
            foreach (var m in (XmlDataWPF.Instance).Einstellungen.Optionen.Tools)
            {
                m.Aktiv = true;
            }
        }

        public ICommand NichtsMarkierenCommand { get; set; }
        /// <summary>
        /// Clears Aktiv on every tool in the settings, again without pausing recalculation.
        /// </summary>
        private void NichtsMarkierenCommandAction(object o)
        {
            foreach (var m in (XmlDataWPF.Instance).Einstellungen.Optionen.Tools)
            {
                m.Aktiv = false;
            }
        }
        public ICommand BrowseFolderCommand { get; set; }
        /// <summary>
        /// The folder browsers in this section all start at C:\ and write their setting only when
        /// the dialog is confirmed, so cancelling keeps the current value.
        /// </summary>
        private void BrowseFolderCommandAction(object o)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.Description = "Neuer Suchort";
            dialog.SelectedPath = "C:\\";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.StandardVerzeichnis = dialog.SelectedPath;
            }
        }


        //Alternativer Suchort Vorlagen
        public ICommand BrowseFolderVorlagenCommand { get; set; }
        /// <summary>
        /// Sets the alternative templates search folder, following the same confirm-only pattern.
        /// </summary>
        private void BrowseFolderVorlagenAction(object o)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.Description = "Neuer Suchort";
            dialog.SelectedPath = "C:\\";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.StandardVerzeichnisVorlagen = dialog.SelectedPath;
            }
        }

        //Alternativer Suchort Vorlagen PDF Conversion
        public ICommand BrowseFolderVorlagenPDFCommand { get; set; }
        /// <summary>
        /// Stores the folder for PDF conversion templates.
        /// </summary>
        private void BrowseFolderVorlagenPDFAction(object o)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.Description = "Neuer Suchort";
            dialog.SelectedPath = "C:\\";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.StandardVerzeichnisPDFVorlagen = dialog.SelectedPath;
            }
        }
        public ICommand BrowseFolderVorlagenSpeichernPDFCommand { get; set; }
        /// <summary>
        /// Stores the folder where converted PDF templates are saved.
        /// </summary>
        private void BrowseFolderVorlagenSpeichernPDFAction(object o)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.Description = "Neuer Suchort";
            dialog.SelectedPath = "C:\\";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.StandardVerzeichnisPDFVorlagenSpeichern = dialog.SelectedPath;
            }
        }
        public ICommand BrowseFolderPDFSpeicherortCommand { get; set; }
        /// <summary>
        /// Stores the alternative save location for PDFs.
        /// </summary>
        private void BrowseFolderPDFSpeicherortAction(object o)
        {
            System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
            dialog.Description = "Neuer Suchort";
            dialog.SelectedPath = "C:\\";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.AlternativerSpeicherortPDF = dialog.SelectedPath;
            }
        }

        //Logo
        public ICommand BrowseFolder1Command { get; set; }
        /// <summary>
        /// Loads the chosen file as a BitmapImage to check it before accepting it. Images wider or
        /// taller than 5000 pixels are rejected, and the user may pick again, which reopens this
        /// dialog through a recursive call. If loading the image throws, the catch offers the same
        /// retry. LogoPath changes only for an image that passed the size check.
        /// </summary>
        private void BrowseFolder1CommandAction(object o)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "Logo auswählen";
            dlg.Filter = "alle Bilddateien|*.jpg;*.jpeg;*.gif;*.png;*.bmp|JPG-Dateien|*.jpg;*.jpeg|GIF-Dateien|*.gif|PNG-Dateien|*.png|Bitmaps|*.bmp";
            dlg.InitialDirectory = "C:\\";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    FileInfo fi = new System.IO.FileInfo(dlg.FileName);

                    BitmapImage img = new BitmapImage(new Uri(dlg.FileName));

                    if (img.PixelWidth > 5000 || img.PixelHeight > 5000)
                    {
                        if (MessageBoxHelper.Question("Ihr Logo ist zu groß, bitte verringern Sie die Größe! Wollen Sie ein anderes auswählen?", "Hinweiß"))
                        {
                            BrowseFolder1CommandAction(null);
                        }
                    }
                    else
                    {
                        Settings.LogoPath = dlg.FileName;
                    }
                }
                catch
                {
                    if (MessageBoxHelper.Question("Die ausgewählte Datei konnte nicht geöffnet werden! Wollen Sie eine andere auswählen?", "Fehler"))
                    {
                        BrowseFolder1CommandAction(null);
                    }
                }
            }
        }
        //BG
        public ICommand BrowseFolder2Command { get; set; }
        /// <summary>
        /// Unlike the logo picker, the background image is stored without opening or measuring the
        /// file.
        /// </summary>
        private void BrowseFolder2CommandAction(object o)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "Hintergrundbild auswählen";
            dlg.InitialDirectory = "C:\\";
            dlg.Filter = "alle Bilddateien|*.jpg;*.jpeg;*.gif;*.png;*.bmp|JPG-Dateien|*.jpg;*.jpeg|GIF-Dateien|*.gif|PNG-Dateien|*.png|Bitmaps|*.bmp";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.BGPath = dlg.FileName;
            }
        }
        //Berater
        public ICommand BrowseFolder3Command { get; set; }
        /// <summary>
        /// The advisor picture is also stored as chosen, without any check on the file.
        /// </summary>
        private void BrowseFolder3CommandAction(object o)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "Beraterbild auswählen";
            dlg.InitialDirectory = "C:\\";
            dlg.Filter = "alle Bilddateien|*.jpg;*.jpeg;*.gif;*.png;*.bmp|JPG-Dateien|*.jpg;*.jpeg|GIF-Dateien|*.gif|PNG-Dateien|*.png|Bitmaps|*.bmp";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.BeraterBildPfad = dlg.FileName;
            }
        }

        // Alternative Beratungsdokumentation
        public ICommand BrowseFolder4Command { get; set; }
        /// <summary>
        /// The second filter entry allows any file, so the stored template path need not be a Word
        /// document.
        /// </summary>
        private void BrowseFolder4CommandAction(object o)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.Title = "Vorlage auswählen";
            dlg.InitialDirectory = "C:\\";
            dlg.Filter = "alle Worddateien|*.doc;*.dot;*.docx;*.docx|Alle Dateien|*.*";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Settings.AlternativeBeratungsdokumentation = dlg.FileName;
            }
        }

        /// <summary>
        /// Forwards the converter's list of state names for the combobox.
        /// </summary>
        public IList<string> Bundesländer
        {
            get
            {
                return BundeslandConverter.EnumItems;
            }
        }
        List<string> favoriten;
        /// <summary>
        /// Plain storage with no change notification. It stays null until something assigns it.
        /// </summary>
        public List<string> Favoriten
        {
            get
            {
                return favoriten;
            }
            set
            {
                favoriten = value;
            }
        }


        /// <summary>
        /// Die Credit Info soll in der Econ-Version nicht angezeigt werden, daher hier eine Visibility auf collapsed gesetzt
        /// </summary>
        public Visibility ChkProOptionVisibility
        {
            // Hidden only for the ECON edition and visible for every other edition.
            get
            {
                // In EconVersion nicht anzeigen
                if (Registrierung.FPVersionStatic == eFPVersion.ECON) return Visibility.Collapsed;
                else return Visibility.Visible;
            }
        }

        #region Codierung von Kopf und Fusszeile fehlerhaft

        /// <summary>
        /// Maps the stored tooltip option to a combobox index: Standard 0, Alle 1, Erweitert 2, and
        /// any other value 0. It raises no notification of its own; the TotiSelectedItem setter
        /// notifies only for TotiSelectedItem.
        /// </summary>
        public int TotiSelectedIndex
        {
            get
            {
                if (Settings.ToolTipVisibility == eToolTipOption.Standard) return 0;
                if (Settings.ToolTipVisibility == eToolTipOption.Alle) return 1;
                if (Settings.ToolTipVisibility == eToolTipOption.Erweitert) return 2;

                return 0;
            }
        }
        /// <summary>
        /// Starts as null, so the getter returns null until the combobox writes a selection.
        /// </summary>
        string _TotiSelectedItem = null;
        /// <summary>
        /// Setter darf nicht privat sein, sonst greift Two-waybinding der Combobox nicht
        /// </summary>
        public string TotiSelectedItem
        {
            get
            {
                return _TotiSelectedItem;
            }
            // Stores the text, notifies, and then writes the converted option into the settings,
            // so a selection takes effect as soon as the combobox changes it.
            set
            {
                _TotiSelectedItem = value;
                OnPropertyChanged("TotiSelectedItem");
                Settings.ToolTipVisibility = ToolTipOptionConverter.Convert(_TotiSelectedItem);
            }
        }




        #endregion

        public ICommand CustomLoad { get; set; }

        /// <summary>
        /// Selects all three sections and the Import direction before the view is created, so the
        /// view opens with those values. Setting Auswahl also clears any previously chosen paths. A
        /// new child window is created on every call, and it is kept in cw_options_export so the
        /// start actions can close it.
        /// </summary>
        void CustomLoadAction(object a)
        {
            mOpt = true;
            mVer = true;
            mReg = true;
            Auswahl = eImportExport.Import;

            var view = new OptionsImportExportView();
            cw_options_export = new ChildWindow(view, this, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty);
            ChildWindowContent = cw_options_export;
        }

        public ICommand CustomSave { get; set; }

        /// <summary>
        /// Mirrors CustomLoadAction for the Export direction: all sections selected, paths cleared,
        /// and a new child window opened and kept for closing.
        /// </summary>
        void CustomSaveAction(object a)
        {
            mOpt = true;
            mVer = true;
            mReg = true;
            Auswahl = eImportExport.Export;

            var view = new OptionsImportExportView();
            cw_options_export = new ChildWindow(view, this, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty);
            ChildWindowContent = cw_options_export;
        }
        /// <summary>
        /// Null until CustomLoad or CustomSave runs. After that it holds the most recently opened
        /// import/export window.
        /// </summary>
        ChildWindow cw_options_export;
        #endregion Commands
    }
}
