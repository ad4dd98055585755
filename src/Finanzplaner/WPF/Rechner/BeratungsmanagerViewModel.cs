/*
 * View model of the Beratungsmanager calculator. It owns one Beratungsmanager, whose Eingaben hold
 * the topics and their tasks. Each command changes those inputs and then calls Calculate, which
 * runs Update and raises Eingaben and Aufgaben so the bound views read them again. Speichern and
 * Laden write and read .fpbm files in the template folder, or in the user files when that folder
 * is not usable.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Beratungsmanager: die Beratungsthemen mit ihren Aufgaben (Eingaben) und die Aufgaben aller
    /// Themen nach Priorität in einer Liste (Beratungsmanager.Update).
    /// </summary>
    sealed class BeratungsmanagerViewModel : ViewModelBaseGUIRechentool
    {
        private readonly Beratungsmanager _rechner;

        internal BeratungsmanagerViewModel()
        {
            Name = "Beratungsmanager";
            InitSidebarAndFaq();

            _rechner = new Beratungsmanager();
            AddEventHandler(_rechner.Eingaben);

            Reset = new DelegateCommand(ResetAction);
            BeispielCommand = new DelegateCommand(BeispielAction);
            ThemaHinzufuegen = new DelegateCommand(ThemaHinzufuegenAction);
            AufgabeHinzufuegen = new DelegateCommand(AufgabeHinzufuegenAction);
            // Aktualisieren changes no input and only runs Calculate.
            Aktualisieren = new DelegateCommand(parameter => Calculate());
            Speichern = new DelegateCommand(SpeichernAction);
            Laden = new DelegateCommand(LadenAction);
            ShowZuordnung = false;
            ShowPrognosedatum = false;
            // Computes once so that Aufgaben holds results before the view first binds.
            Calculate();
        }

        public BeratungsmanagerEingaben Eingaben => _rechner.Eingaben;

        /// <summary>Die Aufgaben aller Themen, nach Priorität der Themen; bei jedem Rechnen neu.</summary>
        public List<BeratungsmanagerAufgabeErgebnis> Aufgaben => _rechner.Ergebnisse.Aufgaben.ToList();

        /// <summary>Das Thema, dem "Aufgabe hinzufügen" die neue Aufgabe anhängt.</summary>
        public BeratungsmanagerThema AusgewaehltesThema { get; set; }

        /// <summary>Beschreibung der nächsten Aufgabe.</summary>
        public string NeueAufgabe { get; set; } = string.Empty;

        public ICommand Reset { get; private set; }

        public ICommand BeispielCommand { get; private set; }

        public ICommand ThemaHinzufuegen { get; private set; }

        public ICommand AufgabeHinzufuegen { get; private set; }

        public ICommand Aktualisieren { get; private set; }

        public ICommand Speichern { get; private set; }

        public ICommand Laden { get; private set; }

        private const string Dateifilter = "FinanzPlaner Beratungsmanager (*.fpbm)|*.fpbm";

        /// <summary>The template folder when it is set and exists, otherwise the user files.</summary>
        private static string Verzeichnis()
        {
            string pfad = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            // An empty setting and a configured folder that no longer exists both lead to the user
            // files of XmlFiles(false).
            return !string.IsNullOrEmpty(pfad) && Directory.Exists(pfad) ? pfad : new XmlFiles(false).UserFiles;
        }

        /// <summary>Writes the topics and tasks to a file of the user's choice (Beratungsmanager.Save).</summary>
        private void SpeichernAction(object parameter)
        {
            string datei = CSVExport.SaveFileDialog("Beratungsmanager.fpbm", "FinanzPlaner Beratungsmanager", Dateifilter, Verzeichnis());
            // An empty name means the dialog was cancelled.
            if (datei != "")
            {
                _rechner.Save(datei);
            }
        }

        /// <summary>
        /// Replaces the topics with those of a saved file. Beratungsmanager.Load appends, so the
        /// inputs are cleared first.
        /// </summary>
        private void LadenAction(object parameter)
        {
            var dialog = new System.Windows.Forms.OpenFileDialog { InitialDirectory = Verzeichnis(), Filter = Dateifilter };
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && File.Exists(dialog.FileName))
            {
                _rechner.Eingaben.Clear();
                _rechner.Load(dialog.FileName);
                // The selected topic belonged to the old inputs, so it is dropped and the view is
                // told.
                AusgewaehltesThema = null;
                OnPropertyChanged("AusgewaehltesThema");
                Calculate();
            }
        }

        private void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Eingaben.Clear();
                Calculate();
            }
        }

        private void BeispielAction(object parameter)
        {
            if (MessageBoxHelper.SetExample())
            {
                _rechner.SetzeBeispiel();
                Calculate();
            }
        }

        private void ThemaHinzufuegenAction(object parameter)
        {
            // A new ID is one above the highest existing ID, not the count. With IDs 0, 1 and 4
            // the new topic gets 5, so this path never creates a duplicate ID. The empty case is
            // handled separately because Max throws on an empty sequence.
            int id = _rechner.Eingaben.Themen.Count == 0 ? 0 : _rechner.Eingaben.Themen.Max(t => t.ID) + 1;
            var thema = new BeratungsmanagerThema { ID = id, Prio = 1, Beschreibung = "Neues Thema" };
            _rechner.Eingaben.Themen.Add(thema);
            // The new topic becomes the target of Aufgabe hinzufügen right away, so the next task
            // is attached to it.
            AusgewaehltesThema = thema;
            OnPropertyChanged("AusgewaehltesThema");
            Calculate();
        }

        private void AufgabeHinzufuegenAction(object parameter)
        {
            // Without a selected topic, or with a blank or whitespace-only description, nothing is
            // added and no recalculation runs.
            if (AusgewaehltesThema == null || string.IsNullOrWhiteSpace(NeueAufgabe))
            {
                return;
            }
            AusgewaehltesThema.AddAufgabe(NeueAufgabe, _rechner.Eingaben);
            // The box is cleared and the view notified, so a second click adds nothing until new
            // text is typed.
            NeueAufgabe = string.Empty;
            OnPropertyChanged("NeueAufgabe");
            Calculate();
        }

        protected override void Calculate()
        {
            // Update rebuilds the results from the inputs. Aufgaben builds a new list from those
            // results on every read, so raising it is what makes the view show the new order.
            _rechner.Update();
            OnPropertyChanged("Eingaben");
            OnPropertyChanged("Aufgaben");
        }
    }
}
