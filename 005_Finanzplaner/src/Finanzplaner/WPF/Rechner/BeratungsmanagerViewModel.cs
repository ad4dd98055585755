using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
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
            Aktualisieren = new DelegateCommand(parameter => Calculate());
            ShowZuordnung = false;
            ShowPrognosedatum = false;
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
            int id = _rechner.Eingaben.Themen.Count == 0 ? 0 : _rechner.Eingaben.Themen.Max(t => t.ID) + 1;
            var thema = new BeratungsmanagerThema { ID = id, Prio = 1, Beschreibung = "Neues Thema" };
            _rechner.Eingaben.Themen.Add(thema);
            AusgewaehltesThema = thema;
            OnPropertyChanged("AusgewaehltesThema");
            Calculate();
        }

        private void AufgabeHinzufuegenAction(object parameter)
        {
            if (AusgewaehltesThema == null || string.IsNullOrWhiteSpace(NeueAufgabe))
            {
                return;
            }
            AusgewaehltesThema.AddAufgabe(NeueAufgabe, _rechner.Eingaben);
            NeueAufgabe = string.Empty;
            OnPropertyChanged("NeueAufgabe");
            Calculate();
        }

        protected override void Calculate()
        {
            _rechner.Update();
            OnPropertyChanged("Eingaben");
            OnPropertyChanged("Aufgaben");
        }
    }
}
