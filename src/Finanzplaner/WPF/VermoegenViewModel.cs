using Finanzplaner.Finanzierungsrechner;
using Steuerelemente;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Stellt aus technischen Gründen eine "stumpfe" Liste als ViewModell zur Verfügung,
    /// da keine Änderungen nötig sind.
    ///
    /// Nach der Umstellung auf das Kundenverwaltungssystem war der einzige Grund,
    /// ein getrenntes ViewModel fähige Buttons zur Verfügung zu stellen,die es auch
    /// ermöglichen eine Vermögenspos. zu löschen.
    /// </summary>
    public sealed class VermoegenViewModel : Finanzplaner.ViewModel.ViewModelBaseGUI
    {

        /// <summary>
        /// Es wird die Liste mit Vermögenswerten aus dem Speicher geholt
        /// </summary>
        public VermoegenViewModel(Finanzplaner.ViewModel.ViewModelBaseGUI _ParentVM)
            : base()
        {
            ParentVM = _ParentVM;
            ShowGOC = false;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;

            Add = new ViewModel.DelegateCommand(this.AddAction);
            DeleteAll = new ViewModel.DelegateCommand(this.DeleteAllAction);

            // Watching the list lets edits to entries trigger Calculate and refresh the footer
            // total.
            this.ObserveCollection(Fall.Vermoegenswerte.Liste);

            // UpdateListe moves this handler to the list of a newly loaded case.
            Fall.Vermoegenswerte.Liste.CollectionChanged += Liste_CollectionChanged;
            Action<bool> setter = (b) =>
            {
                Fall.Vermoegenswerte.SetAktiv(b);
            };
            Func<bool?> getter = () =>
            {
                return Fall.Vermoegenswerte.GetAktivStatus();
            };
            this.DCH = new DataGrid_Checkbox_Helper(setter, getter);
        }

        public DataGrid_Checkbox_Helper DCH
        {
            get;
            set;
        }


        void Liste_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                if (this.Liste.Count > 0)
                {
                    // After an add, the last entry is selected, on the assumption that new items
                    // are appended at the end.
                    SelectedVermoegen = (this.Liste[this.Liste.Count - 1]);
                }
            }
            if ((e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove) ||
                (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset))
            {
                if (this.Liste.Count > 0)
                {
                    SelectedVermoegen = this.Liste[this.Liste.Count - 1];
                }
                else
                {
                    // A blank placeholder keeps the selection non-null when the list is empty.
                    SelectedVermoegen = new VermoegensWert();
                }
            }
            this.UpdateListe();
        }

        public int Count
        {
            get
            {
                return Liste.Count;
            }
        }

        public void UpdateListe()
        {
            // The case is read again from the global store, in case another case has been loaded
            // since this model was built.
            Fall.Vermoegenswerte.Liste.CollectionChanged -= Liste_CollectionChanged;
            this.Fall = XmlDataWPF.Instance.Eingaben.Fall;
            Fall.Vermoegenswerte.Liste.CollectionChanged += Liste_CollectionChanged;
            this.OnPropertyChanged("Liste");
            this.OnPropertyChanged("SummeFooter");
            this.OnPropertyChanged("SelectedVermoegen");
            this.OnPropertyChanged("Beschriftung");
            this.OnPropertyChanged("Count");
        }


        public Finanzplaner.ViewModel.ViewModelBaseGUI ParentVM
        {
            get;
            set;
        }

        #region BindeEigenschaften

        /// <summary>
        /// Gibt den aktuellen Fall zurück
        /// </summary>
        public Finanzplaner.Kundenverwaltung.Fall Fall
        {
            get;
            set;
        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Gibt die aktuell vom Anwender ausgewählte VermögensWert zurück.
        /// </summary>
        public VermoegensWert SelectedVermoegen
        {
            get
            {
                return Fall.Vermoegenswerte.SelectedVermoegen;
            }
            set
            {
                // Null is ignored, so a grid rebuilding its rows cannot clear the selection.
                if (value != null)
                {
                    value.AskDelete = true;
                    Fall.Vermoegenswerte.SelectedVermoegen = value;
                    this.OnPropertyChanged("SelectedVermoegen");
                }
            }
        }

        /// <summary>
        /// Die Liste mit VermögensWerten wird dem Viewmodell zur Verfügung gestellt.
        /// </summary>
        public Finanzplaner.ViewModel.FpList<VermoegensWert> Liste
        {
            get
            {
                return Fall.Vermoegenswerte.Liste;
            }
        }

        /// <summary>
        /// Spezielle Methode der Basisklasse,kann verwendet werden um z.B. bei
        /// Eintreten von CollectionChanged oder PropertyChanged-Events speicher-/
        /// zeitintensive Berechnungen einmalig durchzuführen.
        /// </summary>
        protected override void Calculate()
        {
            this.OnPropertyChanged("SummeFooter");
        }


        /// <summary>
        /// Gibt die Zellen der Summenzeile zurück
        /// </summary>
        public List<fpFooterCell> SummeFooter
        {
            get
            {
                // There are seven cells to match the grid columns. Only the fourth column carries
                // the right-aligned euro total.
                return new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(string.Empty),
                    new fpFooterCell(string.Empty),
                    new fpFooterCell(VermoegenswerteSumme,eStringFormat.Euro,TextAlignment.Right),
                    new fpFooterCell(string.Empty),
                    new fpFooterCell(string.Empty),
                    new fpFooterCell(string.Empty)
                };
            }
        }
        /// <summary>
        /// Gibt die Beschriftung der Tabellenreiter zurück
        /// </summary>
        public string Beschriftung
        {
            get { return Fall.Vermoegenswerte.Beschriftung; }
        }

        /// <summary>
        /// Errechnet die Summe aller aktiven Vermögenseinträge
        /// </summary>
        public double VermoegenswerteSumme
        {
            get
            {
                var temp = (double)0;
                foreach (var item in Fall.Vermoegenswerte)
                {
                    // Inactive entries are left out. For example, active 10,000 and 5,000 plus an
                    // inactive 3,000 give 15,000.
                    if (item.Aktiv == true)
                    {
                        temp += item.Betrag ?? 0;
                    }
                }
                return temp;
            }
        }

        /// <summary>
        /// Action-Methode zum Hinzufügen eines neuen Vermögenspostens.
        /// </summary>
        public System.Windows.Input.ICommand Add
        {
            get;
            private set;
        }

        /// <summary>
        /// Action-Methode zum Löschen aller Vermögenswerteinträge
        /// </summary>
        public System.Windows.Input.ICommand DeleteAll
        {
            get;
            private set;
        }
        #endregion

        #region EigenschaftsMethoden

        /// <summary>
        /// Wird bei Aktion auf den EventHandler durchgeführt. 
        /// Fügt leeren Vermögenswert hinzu.
        /// </summary>
        private void AddAction(object parameter)
        {
            // Passing null adds an empty entry. The collection handler then selects it.
            Fall.Vermoegenswerte.AddItem(null);
        }

        /// <summary>
        /// Wird bei Aktion auf den EventHandler durchgeführt.
        /// Löscht alle Vermögenseinträge.
        /// </summary>
        private void DeleteAllAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Alle Einträge löschen"))
            {
                Fall.Vermoegenswerte.Liste.Clear();
            }
        }
        #endregion
    }
}
