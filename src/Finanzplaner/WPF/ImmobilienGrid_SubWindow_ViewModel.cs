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
    /// Hosts the property list in its own window and hands itself to the list model as parent.
    /// </summary>
    sealed class ImmobilienGrid_SubWindow_ViewModel : Finanzplaner.ViewModel.ViewModelBaseGUI
    {
        public ImmobilienGrid_SubWindow_ViewModel()
        {
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            ImmobilienViewModel = new ImmobilienViewModel(this);
            // Registering the child here lets it be closed together with this window.
            Aufraeumliste.Add(ImmobilienViewModel);
        }

        public Finanzplaner.Kundenverwaltung.Fall Fall
        {
            get;
            set;
        }

        public ImmobilienViewModel ImmobilienViewModel
        {
            get;
            set;
        }

    }
}

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Verwaltet eine Liste mit Immobilien, stellt verschiedene Diagramme, Eingabe- und
    /// Ausgabefelder in der Art eines ItemsControl zur Verfügung.
    /// </summary>
    public sealed class ImmobilienViewModel : Finanzplaner.ViewModel.ViewModelBaseGUI
    {
        private ImmomilieErgebnisseDarlehen _SelectedDarl;

        #region Konstruktor
        /// <summary>
        /// ParentVM has to be set before the commands run, because editing opens its child window
        /// through the parent.
        /// </summary>
        public ImmobilienViewModel(Finanzplaner.ViewModel.ViewModelBaseGUI _ParentVM)
            : base()
        {
            HilfeTexte = new Finanzplaner.Rechner.HilfeTexte();
            this.ChildWindowViewModel = _ParentVM;
            ParentVM = _ParentVM;
            ShowGOC = false;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;


            Add = new ViewModel.DelegateCommand(this.AddAction);
            DeleteAll = new ViewModel.DelegateCommand(this.DeleteAllAction);
            ZeigeAdresse = new ViewModel.DelegateCommand(ZeigeAdresseAction);

            // Liste an ViewModel binden
            this.ObserveCollection<Immobilie>(this.Fall.Immobilien.Liste);
            // Loans are watched as well as properties, since loan changes alter the totals and the
            // loan footer of each property.
            this.ObserveCollection<Finanzplaner.Finanzierungsrechner.Finanzierungsrechner>(this.Fall.Darlehen.Liste);
            // Registrierung des CollectionChanged-Events.
            this.Liste.CollectionChanged += Liste_CollectionChanged;

            #region Delegates für den DataGrid_Checkbox_Helper
            Action<bool> setter = (b) =>
            {
                Fall.Immobilien.SetAktiv(b);
            };
            Func<bool?> getter = () =>
            {
                return Fall.Immobilien.GetAktivStatus();
            };
            #endregion
            // The header checkbox sets or reads the active flag of all properties. The getter
            // returns null for a mixed state.
            this.DCH = new DataGrid_Checkbox_Helper(setter, getter);
            // The loan view model is built before the edit command is created, because
            // EditCommandAction passes it to the loan window.
            this.DarlehenViewModel = new DarlehenViewModel(this, false);
            this.EditCommand = new ViewModel.DelegateCommand(this.EditCommandAction);
            this.Aufraeumliste.Add(this.DarlehenViewModel);
        }
        #endregion

        #region BindeEigenschaften

        internal DarlehenViewModel DarlehenViewModel
        {
            get;
            set;
        }

        public Finanzplaner.Rechner.HilfeTexte HilfeTexte
        {
            get;
            set;
        }

        #endregion

        #region Eigenschaften
        public ImmomilieErgebnisseDarlehen SelectedDarl
        {
            get
            {
                return _SelectedDarl;
            }
            set
            {
                if (_SelectedDarl != value)
                {
                    _SelectedDarl = value;
                    OnPropertyChanged("SelectedDarl");
                }
            }
        }
        public System.Windows.Input.ICommand EditCommand
        {
            get;
            set;
        }
        #endregion

        #region EigenschaftsMethoden
        public void EditCommandAction(object parameter)
        {
            // With no loan selected, the first loan of the property is taken. If the property has
            // no loans, SelectedDarl stays null and no loan window is opened.
            if (this.SelectedDarl == null)
            {
                if (this.SelectedImmobilie.Ergebnisse.DarlehenListe.Count > 0)
                {
                    this.SelectedDarl = this.SelectedImmobilie.Ergebnisse.DarlehenListe[0];
                }
            }
            if (this.SelectedDarl == null)
            {
                return;
            }

            foreach (Finanzierungsrechner.Finanzierungsrechner item in this.Fall.Darlehen.Liste)
            {
                if (item.Ergebnis.DarlehenID == SelectedDarl.ID)
                {
                    DarlehenViewModel.SelectedItem = item;
                    var cw = new Rechner.ChildWindow(eRechner.Darlehen, DarlehenViewModel, ParentVM);
                    // After the loan window closes, loans are reassigned to properties and the
                    // loan details are refreshed, because loan IDs or amounts may have changed.
                    cw.ClosedCommand = new ViewModel.DelegateCommand(
                   (a) =>
                   {
                       Fall.DarlehenImmobilienZuordnung();
                       base.OnPropertyChanged("SelectedImmobilie");
                       this.OnPropertyChanged("ZeigeDarlehenAngaben");
                       this.OnPropertyChanged("FooterCells");
                   });
                    ParentVM.ChildWindowContent = cw;
                }
            }
        }
        #endregion

        #region BindeEigenschaften

        public DataGrid_Checkbox_Helper DCH
        {
            get;
            set;
        }
        public System.Windows.Input.ICommand ZeigeAdresse
        {
            get;
            set;
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Zeigt die Anschrift der ausgewählten Immobilie in Google Maps an.
        /// </summary>
        public void ZeigeAdresseAction(object parameter)
        {
            SelectedImmobilie.Anschrift.ShowInGoogleMaps();
        }

        /// <summary>
        /// Gibt an, ob die Darlehensangaben der ausgewählten Immobilie angezeigt werden.
        /// </summary>
        public eVisibility ZeigeDarlehenAngaben
        {
            get
            {
                // Reads SelectedImmobilie without a null check, so a property must always be
                // selected. The collection handler keeps this true.
                if (this.SelectedImmobilie.Ergebnisse.DarlehenListe.Count == 0)
                {
                    return eVisibility.Collapsed;
                }
                else
                {
                    return eVisibility.Visible;
                }
            }
        }
        #endregion

        #region EigenschaftsMethoden

         /// <summary>
        /// Wird u.a. von aussen aufgerufen und meldet das ViewModel ab bzw deregestriert das
        /// CollectionChanged-Event.
        /// </summary>
        public override void DoClose()
        {
            base.DoClose();
            // The base close runs first, then the handler registered in the constructor is
            // removed.
            Liste.CollectionChanged -= Liste_CollectionChanged;
        }

        #endregion

        #region AufZustandsÄnderungenReagieren

        /// <summary>
        /// Wird durch Reset, Add- oder Remove-Operationen auf der Liste ausgelöst
        /// und sorgt dafür, dass hier immer ein gültiges Objekt selektiert ist.
        /// </summary>
        private void Liste_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                if (this.Liste.Count > 0)
                {
                    // A new entry becomes the selection, taking the first of the added items.
                    SelectedImmobilie = (e.NewItems[0] as Immobilie);
                }
            }
            if ((e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove) ||
                (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset))
            {
                if (this.Liste.Count > 0)
                {
                    // After a remove or reset, the last remaining entry is selected. On an empty
                    // list a blank placeholder is selected, so bindings never see null.
                    SelectedImmobilie = this.Liste[this.Liste.Count - 1];
                }
                else
                {
                    SelectedImmobilie = new Immobilie();
                }
            }
            UpdateListe();
        }
        /// <summary>
        /// Sorgt für die Aktualisierung der nach aussen sichtbaren Daten,und kümmert sich auch
        /// dafür, Eigenschaftsänderungen auch in den Immobilien zu melden und somit die
        /// GUI zu aktualisieren.
        /// </summary>
        public void UpdateListe()
        {

            OnPropertyChanged("Liste");
            OnPropertyChanged("Beschriftung");
            OnPropertyChanged("SelectedImmobilie");
            OnPropertyChanged("InfoVisible");
            OnPropertyChanged("Count");
        }
        #endregion

        #region VonAussenAufgerufeneMethoden

        protected override void Calculate()
        {
            // Only the selection is announced before the property totals are recomputed in the
            // case.
            OnPropertyChanged("SelectedImmobilie");
            Fall.UpdateImmobilienliste();
        }

        public Finanzplaner.ViewModel.ViewModelBaseGUI ParentVM
        {
            get;
            set;
        }

        #endregion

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
        /// Liste dient als Basis für ItemsControl.
        /// </summary>
        public Finanzplaner.ViewModel.FpList<Immobilie> Liste
        {
            get
            {
                return Fall.Immobilien.Liste;
            }
        }

        /// <summary>
        /// Gibt die Beschriftung der Tabellenreiter zurück
        /// </summary>
        public string Beschriftung
        {
            get { return Fall.Immobilien.Beschriftung; }
        }

        /// <summary>
        /// Gibt die Anzahl der Immobilien zurück
        /// </summary>
        public int Count
        {
            get { return Fall.Immobilien.Liste.Count; }
        }

        /// <summary>
        /// Gibt die aktuell vom Anwender ausgewählte Immobilie zurück.
        /// </summary>
        public Immobilie SelectedImmobilie
        {
            get
            {
                return Fall.Immobilien.SelectedImmobilie;
            }
            set
            {
                if (value == null)
                {
                    // Null is ignored, because grids send null while they rebuild their rows. This
                    // keeps the last valid selection.
                    return;
                }
                Fall.Immobilien.SelectedImmobilie = value;
                // A selected property asks for confirmation before it is deleted.
                value.AskDelete = true;
                OnPropertyChanged("SelectedImmobilie");
                OnPropertyChanged("ImmobilienViewModel");
                OnPropertyChanged("DCH");
                OnPropertyChanged("ZeigeDarlehenAngaben");
                OnPropertyChanged("FooterCells");
            }
        }

        /// <summary>
        /// Gibt alle Zellen des Undergrid der Darlehen aus;
        /// </summary>
        public List<fpFooterCell> FooterCells
        {
            get
            {
                // The footer has four cells, in the same order as the loan grid columns: sum sign,
                // remaining debt, payment and end.
                return new List<fpFooterCell>()
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(this.SelectedImmobilie.Ergebnisse.DarlehenSumme.Restschuld, eStringFormat.Euro),
                    new fpFooterCell(this.SelectedImmobilie.Ergebnisse.DarlehenSumme.Rate, eStringFormat.Euro),
                    new fpFooterCell(this.SelectedImmobilie.Ergebnisse.DarlehenSumme.Bis.Text,eStringFormat.none),
                };
            }
        }

        /// <summary>
        /// Gibt an,ob die InformationsLabel Box sichtbar sein sollte oder nicht. Ersetzt
        /// die Datentemplates.
        /// </summary>
        public Visibility InfoVisible
        {
            get
            {
                if (this.Liste.Count == 0)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
        }


        /// <summary>
        /// Action-Methode zum Hinzufügen einer neuen Immobilie.
        /// </summary>
        public System.Windows.Input.ICommand Add
        {
            get;
            private set;
        }

        /// <summary>
        /// Action-Methode zum Löschen aller Immobilien.
        /// </summary>
        public System.Windows.Input.ICommand DeleteAll
        {
            get;
            private set;
        }
        #endregion

        #region EigenschaftsMethoden

        /// <summary>
        /// Wird bei Aktion auf den EventHandler durchgeführt und fügt eine neue Immobilie hinzu.
        /// </summary>
        private void AddAction(object parameter)
        {
            // Passing null adds a default entry. The CollectionChanged handler then selects it.
            Fall.Immobilien.AddItem(null);
        }

        /// <summary>
        /// Wird bei Aktion auf den EventHandler durchgeführt und löscht alle Immobilien.
        /// </summary>
        private void DeleteAllAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Alle Einträge löschen"))
            {
                this.Fall.Immobilien.Liste.Clear();
            }
        }
        #endregion
    }
}
