/*
 * Drives the expense grid of the current case. The list, the selected entry and the active flags
 * all live in Fall.Ausgaben, and this view model exposes them and raises change notifications. A
 * CollectionChanged handler moves the selection after adds and removes and then calls UpdateListe,
 * which rebinds to whatever case XmlDataWPF currently holds. Commands add an entry, clear all
 * entries after a confirmation, or open an age input in a child window of ParentVM to set an
 * entry's start or end date.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;

namespace Finanzplaner.WPF
{
    internal sealed class AusgabenViewModel: ViewModelBaseGUI   
    {
        #region Konstruktor

        public AusgabenViewModel(ViewModelBaseGUI _ParentVM)
           
        {
            ParentVM = _ParentVM;
            ShowGOC = false;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
       
            // The handler added here is removed again in UpdateListe and DoClose; without the
            // removal in DoClose, the list's event would keep this view model reachable.
            Fall.Ausgaben.Liste.CollectionChanged += Liste_CollectionChanged;
          
            AddAusgaben = new DelegateCommand(AddAusgabenAction);
            AusgabeAlterBeginnCommand = new DelegateCommand(AusgabeAlterBeginnCommandAction);
            AusgabeAlterEndCommand = new DelegateCommand(AusgabeAlterEndCommandAction);
            DeleteAllAusgaben= new DelegateCommand(DeleteAllAusgabenAction);
            ObserveCollection(Ausgaben);

            // The setter and getter read the property Fall when they run, so after UpdateListe
            // swaps the case the checkbox helper works on the new case's expenses.
            Action<Boolean> setter = b =>
            {
                Fall.Ausgaben.SetAktiv(b);
            };

            Func<Boolean?> getter = () =>
            {
                return Fall.Ausgaben.GetAktivStatus();
            };

            DCH = new DataGrid_Checkbox_Helper(setter, getter);
        }

        #endregion

        #region Properties

        public DataGrid_Checkbox_Helper DCH { get; set; }

        /// <summary>
        /// The handler is removed from the old case's list before Fall is replaced, otherwise that
        /// list would still drive this view model. It is then attached to the new list, and the
        /// bound properties are re-announced. This method runs after every list change, usually
        /// with Fall unchanged.
        /// </summary>
        public void UpdateListe()
        {
            Fall.Ausgaben.Liste.CollectionChanged -= Liste_CollectionChanged;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            Fall.Ausgaben.Liste.CollectionChanged += Liste_CollectionChanged;
            OnPropertyChanged("Ausgaben");
            OnPropertyChanged("BeschriftungAusgabe");
            OnPropertyChanged("Count");
        }

        public Int32 Count { get { return Ausgaben.Count; } }

        public ViewModelBaseGUI ParentVM { get; set; }
        public Fall Fall { get; set; }

        public override void DoClose()
        {
            base.DoClose();
            Fall.Ausgaben.Liste.CollectionChanged -= Liste_CollectionChanged;
        }

        /// <summary>
        /// Example: adding an entry selects it, using only the first item of NewItems. Removing one
        /// entry from a list of three selects the new last entry at index 1. Removing the only
        /// entry selects a fresh Ausgabe that is not in the list. Every action ends in UpdateListe.
        /// </summary>
        private void Liste_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                SelectedAusgabe = (e.NewItems[0] as Ausgabe);
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                if (Fall.Ausgaben.Liste.Count > 0)
                {
                    SelectedAusgabe = Fall.Ausgaben.Liste[Fall.Ausgaben.Liste.Count - 1];
                }
                else
                {
                    SelectedAusgabe = new Ausgabe(Fall);
                }
            }
            UpdateListe();
        }

        /// <summary>
        /// The selection is kept in Fall.Ausgaben rather than in this view model. Null is ignored
        /// and raises no notification.
        /// </summary>
        public Ausgabe SelectedAusgabe
        {
            get 
            {
                return Fall.Ausgaben.SelectedAusgabe;  
            }
            set
            {
                if (value != null)
                {
                    value.AskDelete = true;
                    value.ChildWindowViewModel = ChildWindowViewModel;                    
                    Fall.Ausgaben.SelectedAusgabe = value;
                    OnPropertyChanged("SelectedAusgabe");
                }

            }
        }

        public FpList<Ausgabe> Ausgaben
        {
            get { return Fall.Ausgaben.Liste; }
        }

        // AddAusgaben
        public ICommand AddAusgaben { get; private set; }
        /// <summary>
        /// The result of AddItem is not used; if AddItem adds to Liste, the Add branch of
        /// Liste_CollectionChanged selects the new entry.
        /// </summary>
        private void AddAusgabenAction(object parameter)
        {

            Ausgabe einAusgabe = Fall.Ausgaben.AddItem(null);
        }

        // DeleteAllAusgaben
        public ICommand DeleteAllAusgaben { get; private set; }
        private void DeleteAllAusgabenAction(object parameter)
        {
            Boolean retValue = MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Alle Einträge löschen");
            if (retValue)
            {
                Fall.Ausgaben.Liste.Clear();
            }
        }

        public String BeschriftungAusgabe { get { return Fall.Ausgaben.BeschriftungAusgabe; } }

        // AusgabeAlterBeginnCommand
        public ICommand AusgabeAlterBeginnCommand { get; set; }
        /// <summary>
        /// Uses the customer's birth date when Zuordnung is Kunde and the spouse's otherwise.
        /// SelectedAusgabe is read again when save runs, then the window closes. This needs a
        /// selected entry.
        /// </summary>
        public void AusgabeAlterBeginnCommandAction(object parameter)
        {
            DateTime geburtsdatum;
            geburtsdatum = (SelectedAusgabe.Zuordnung == eZuordnung.Kunde) ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            var box = new AlterInputBox(SelectedAusgabe.Zahlungsstrom.Ergebnis.BeginnAlter,geburtsdatum);
            var win = new ChildWindow(box, this, ParentVM);
            win.InnerSaveCommand = new DelegateCommand(x =>
            {
                SelectedAusgabe.Zahlungsstrom.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });

            ParentVM.ChildWindowContent = win;
        }

        // AusgabeAlterEndCommand
        public ICommand AusgabeAlterEndCommand { get; set; }
        /// <summary>
        /// Same flow as the start-age command, but it starts from EndAlter and writes EndZeitpunkt.
        /// </summary>
        public void AusgabeAlterEndCommandAction(object parameter)
        {
            DateTime geburtsdatum;
            geburtsdatum = (SelectedAusgabe.Zuordnung == eZuordnung.Kunde) ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            var box = new AlterInputBox(SelectedAusgabe.Zahlungsstrom.Ergebnis.EndAlter, geburtsdatum);
            var win = new ChildWindow(box, this, ParentVM);
            win.InnerSaveCommand = new DelegateCommand(x =>
            {
                SelectedAusgabe.Zahlungsstrom.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });

            ParentVM.ChildWindowContent = win;
        }
        #endregion
    }
}
