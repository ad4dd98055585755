using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Data of the open dialog: the case files of the standard folder (OpenData, searchable), the
    /// recently loaded cases (GeladenerFall, the "GF" tab) and the loading and deleting of a
    /// chosen file. RequestClose tells the main window that a case was loaded.
    /// </summary>
    internal class OpenDialogViewModel : ViewModelBase
    {
        private static readonly string[] Endungen = { ".fppx", ".fpsx", ".fpbx", ".fpkx", ".fpk" };

        private readonly List<OpenData> alleFaelle = new List<OpenData>();
        private OpenData selItem;
        private GeladenerFall selItemGF;
        private string suchtext = "";

        public delegate void RequestCloseHandler(string datei);

        public event RequestCloseHandler RequestClose;

        public OpenDialogViewModel()
        {
            Faelle = new ObservableCollection<OpenData>();
            GeladeneFaelle = new ObservableCollection<GeladenerFall>(XmlDataWPF.Instance.Einstellungen.Optionen.LetzteFaelle ?? new List<GeladenerFall>());
            Standardverzeichnis = XMlWriterReader.GetStandardVerzeichnis();
            Search = new DelegateCommand(a => Suchen(a as string));
            LeseVerzeichnis();
        }

        public string Standardverzeichnis { get; private set; }

        /// <summary>
        /// The case files of the standard folder that match the search text.
        /// </summary>
        public ObservableCollection<OpenData> Faelle { get; private set; }

        /// <summary>
        /// The recently loaded cases, newest first.
        /// </summary>
        public ObservableCollection<GeladenerFall> GeladeneFaelle { get; private set; }

        public OpenData SelItem
        {
            get { return selItem; }
            set
            {
                selItem = value;
                OnPropertyChanged(nameof(SelItem));
            }
        }

        public GeladenerFall SelItemGF
        {
            get { return selItemGF; }
            set
            {
                selItemGF = value;
                OnPropertyChanged(nameof(SelItemGF));
            }
        }

        /// <summary>
        /// Filters the file list by a text (parameter) found in name, first name, description or
        /// file path, ignoring case; an empty text shows all files.
        /// </summary>
        public ICommand Search { get; private set; }

        /// <summary>
        /// Loads the case file as the current case (.fpk through the old-format reader) and adds
        /// it to the recent cases; with schliessen the dialog is closed afterwards. The loading
        /// updates the main window, so it runs on the calling (UI) thread.
        /// </summary>
        public void LoadFall_BackgroundWorker(string datei, bool schliessen)
        {
            if (string.IsNullOrEmpty(datei) || !File.Exists(datei))
            {
                MessageBoxHelper.Warning("Die gewählte Datei kann nicht gefunden werden.", "Datei nicht gefunden");
                return;
            }

            bool fehler = false;
            XmlDataWPF.Instance.fall_laden(s => { fehler = true; MessageBoxHelper.Error(s, "Fehler beim laden"); }, s => { MessageBoxHelper.Warning(s, "Wichtiger Hinweis"); }, datei);
            if (fehler)
                return;
            if (datei.ToLower().EndsWith(".fpk"))
                MessageBoxHelper.Information("Es wurden kleine Teile (Kontaktdaten) eines sehr alten Falles im fpk Format importiert. Bitte überprüfen sie die Notizen in der Kundenverwaltung auf Konvertierungsfehler", "Altfall teilweise importiert");
            else
                UIHelper.CreateLoadedCases(datei);
            Finanzplaner.Registrierung.IsOpenSaveUsed = false;

            if (schliessen && RequestClose != null)
                RequestClose(datei);
        }

        /// <summary>
        /// Deletes the case file after the user confirms, and drops it from both lists.
        /// </summary>
        public void DeleteFall_BackgroundWorker(string datei, bool nachfragen)
        {
            if (string.IsNullOrEmpty(datei) || !File.Exists(datei))
                return;
            if (nachfragen && !MessageBoxHelper.Question("Soll die Datei \"" + Path.GetFileName(datei) + "\" wirklich gelöscht werden?", "Datei löschen"))
                return;

            try
            {
                File.Delete(datei);
            }
            catch (Exception ex)
            {
                MessageBoxHelper.Error("Die Datei konnte nicht gelöscht werden: " + ex.Message, "Datei löschen");
                return;
            }

            alleFaelle.RemoveAll(f => f.Datei == datei);
            foreach (OpenData fall in Faelle.Where(f => f.Datei == datei).ToList())
                Faelle.Remove(fall);
            foreach (GeladenerFall fall in GeladeneFaelle.Where(f => f.Dateipfad == datei).ToList())
                GeladeneFaelle.Remove(fall);
            XmlDataWPF.Instance.Einstellungen.Optionen.LetzteFaelle?.RemoveAll(f => f.Dateipfad == datei);
        }

        private void LeseVerzeichnis()
        {
            alleFaelle.Clear();
            if (!string.IsNullOrEmpty(Standardverzeichnis) && Directory.Exists(Standardverzeichnis))
            {
                try
                {
                    foreach (string datei in Directory.GetFiles(Standardverzeichnis))
                    {
                        if (!Endungen.Contains(Path.GetExtension(datei).ToLower()))
                            continue;
                        alleFaelle.Add(new OpenData
                        {
                            Name = Path.GetFileNameWithoutExtension(datei),
                            Datei = datei,
                            LetzteÄnderung = File.GetLastWriteTime(datei)
                        });
                    }
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            Suchen(suchtext);
        }

        private void Suchen(string text)
        {
            suchtext = text ?? "";
            string klein = suchtext.Trim().ToLower();
            Faelle.Clear();
            foreach (OpenData fall in alleFaelle.OrderByDescending(f => f.LetzteÄnderung))
            {
                if (klein.Length == 0
                    || (fall.Name ?? "").ToLower().Contains(klein)
                    || (fall.Vorname ?? "").ToLower().Contains(klein)
                    || (fall.Beschreibung ?? "").ToLower().Contains(klein)
                    || (fall.Datei ?? "").ToLower().Contains(klein))
                {
                    Faelle.Add(fall);
                }
            }
        }
    }
}
