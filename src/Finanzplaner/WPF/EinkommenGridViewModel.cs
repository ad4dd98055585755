/*
 * Provides the income grid of the current case and a sub window that hosts it.
 * EinkommenGridViewModel keeps the list, the selection and the active flags in Fall.Einnahmen. It
 * reacts to list changes by moving the selection and rebinding through UpdateListe. Adding is
 * refused in the Einsteiger version, and clearing asks for confirmation. Age commands edit an
 * entry's start or end date in a child window of ParentVM. ShowZVE and ShowZVE2 open the
 * retirement-planning evaluation there, the second one on a tab chosen by the number of persons.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using System;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Input;

namespace Finanzplaner.WPF
{
    internal sealed class EinkommenGrid_SubWindow_ViewModel : ViewModelBaseGUI
    {
        /// <summary>
        /// With an outer view model, the inner grid shows its child windows in _ParentVM and also
        /// uses it as ChildWindowViewModel for the entries it selects.
        /// </summary>
        public EinkommenGrid_SubWindow_ViewModel(ViewModelBaseGUI _ParentVM)
        {
            EinkommenGridViewModel = new EinkommenGridViewModel(_ParentVM);
            EinkommenGridViewModel.ChildWindowViewModel = _ParentVM;
            Aufraeumliste.Add(EinkommenGridViewModel);
        }

        /// <summary>
        /// Without an outer view model, the sub window itself becomes the parent whose
        /// ChildWindowContent receives the grid's dialogs.
        /// </summary>
        public EinkommenGrid_SubWindow_ViewModel()
        {
            EinkommenGridViewModel = new EinkommenGridViewModel(this);
            Aufraeumliste.Add(EinkommenGridViewModel);
        }

        public EinkommenGridViewModel EinkommenGridViewModel { get; set; }
        }

    internal sealed class EinkommenGridViewModel : ViewModelBaseGUI
    {
        #region Konstruktor

        public EinkommenGridViewModel(ViewModelBaseGUI _ParentVM)
           
        {
            HilfeTexte = new HilfeTexte();
            ParentVM = _ParentVM;
            ShowGOC = false;
            ViewModelBase parentWindow = ChildWindowViewModel;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;

            Fall.Einnahmen.Liste.CollectionChanged += EinnahmeChanged;

            // A non-empty list starts with its first entry selected; an empty list leaves the
            // stored selection untouched.
            if (Fall.Einnahmen.Liste.Count > 0)
                SelectedEinnahme = Fall.Einnahmen.Liste[0];

            
            AddEinkommen = new DelegateCommand(AddEinkommenAction);

            EinkommenAlterBeginnCommand = new DelegateCommand(EinkommenAlterBeginnCommandAction);
            EinkommenAlterEndCommand = new DelegateCommand(EinkommenAlterEndCommandAction);

            DeleteAllEinnahmen = new DelegateCommand(DeleteAllEinnahmenAction);
            ObserveCollection(Einnahmen);

            // These closures read Fall when they run, so they follow the case that UpdateListe
            // installs.
            Action<Boolean> setter = b =>
            {
                Fall.Einnahmen.SetAktiv(b);
            };

            Func<Boolean?> getter = () =>
            {
                return Fall.Einnahmen.GetAktivStatus();
            };

            DCH = new DataGrid_Checkbox_Helper(setter, getter);

            ShowZVE = new DelegateCommand(x =>
            {
                ParentVM.ChildWindowContent = new ChildWindow(eRechner.Ruhestandsplanung, new AuswertungRuhestandShortViewModel { ChildWindowViewModel = ParentVM }, ParentVM,null);
            });
            // Opens the same evaluation window as ShowZVE. When FamilienstandConverter reports two
            // persons, it moves to tab 3; otherwise it moves to tab 2.
            ShowZVE2 = new DelegateCommand(x =>
            {
                var r = new ChildWindow(eRechner.Ruhestandsplanung, new AuswertungRuhestandShortViewModel { ChildWindowViewModel = ParentVM }, ParentVM, null);
                if (FamilienstandConverter.is2Personen(Fall.Familienstand))
                {
                    r.SetTabIndex(3);
                }
                else 
                { r.SetTabIndex(2); }
                ParentVM.ChildWindowContent = r;
            });
        }

        

        

        #endregion

        #region Properties

        public ICommand ShowZVE { get; set; }

        public ICommand ShowZVE2 { get; set; }

        public HilfeTexte HilfeTexte { get; set; }

        /// <summary>
        /// Nothing is computed here; only the selected entry is re-announced, so bindings on its
        /// values refresh.
        /// </summary>
        protected override void Calculate()
        {
            OnPropertyChanged("SelectedEinnahme");
        }

        /// <summary>
        /// Base cleanup runs first, then the handler is detached from the list of the case that
        /// Fall currently holds.
        /// </summary>
        public override void DoClose()
        {
            base.DoClose();
            Fall.Einnahmen.Liste.CollectionChanged -= EinnahmeChanged;
        }
        public DataGrid_Checkbox_Helper DCH { get; set; }

        public Fall Fall { get; set; }

        /// <summary>
        /// The handler is detached from the old case's list before Fall changes, then attached to
        /// the new list. No Count notification is raised here.
        /// </summary>
        public void UpdateListe()
        {
            Fall.Einnahmen.Liste.CollectionChanged -= EinnahmeChanged;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            Fall.Einnahmen.Liste.CollectionChanged += EinnahmeChanged;
            OnPropertyChanged("Einnahmen");
            OnPropertyChanged("BeschriftungEinnahmen");
        }
        public FpList<Einnahme> Einnahmen { get { return Fall.Einnahmen.Liste; } }

        /// <summary>
        /// Example: adding an entry selects it. Removing the second of two entries selects the
        /// remaining one at index 0. Removing the last entry selects a new Einnahme that is not in
        /// the list. Any action then ends in UpdateListe.
        /// </summary>
        private void EinnahmeChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                SelectedEinnahme = (e.NewItems[0] as Einnahme);
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                if (Fall.Einnahmen.Liste.Count > 0)
                {
                    SelectedEinnahme = Fall.Einnahmen.Liste[Fall.Einnahmen.Liste.Count - 1];
                }
                else
                {
                    SelectedEinnahme = new Einnahme(Fall);
                }
            }
            this.UpdateListe();
        }

        /// <summary>
        /// Selection is stored in Fall.Einnahmen. A null value is ignored; any other value is
        /// marked AskDelete, stored, and then given this view model's ChildWindowViewModel.
        /// </summary>
        public Einnahme SelectedEinnahme
        {
            get 
            {
                return Fall.Einnahmen.SelectedEinnahme;  
            }
            set
            {
                if (value != null)
                {
                    value.AskDelete = true;
                    Fall.Einnahmen.SelectedEinnahme = value;
                    value.ChildWindowViewModel = ChildWindowViewModel;
                    OnPropertyChanged("SelectedEinnahme");
                }

            }
        }

        // AddEinkommen
        public ICommand AddEinkommen { get; private set; }
        /// <summary>
        /// In the Einsteiger version, a warning is shown and nothing is added. Otherwise the new
        /// entry goes straight into Liste, whose Add event makes EinnahmeChanged select it.
        /// </summary>
        private void AddEinkommenAction(object parameter)
        {
            if (Registrierung.FPVersionStatic == eFPVersion.Einsteiger)
            {
                MessageBoxHelper.FPSTDWarning();
                return;
            }
            Fall.Einnahmen.Liste.Add(new Einnahme(Fall));
        }

        // DeleteAllEinnahmen
        public ICommand DeleteAllEinnahmen { get; private set; }
        /// <summary>
        /// The list is cleared only when the user confirms the question.
        /// </summary>
        private void DeleteAllEinnahmenAction(object parameter)
        {
            Boolean retValue = MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Alle Einträge löschen");
            if (retValue)
            {
                Fall.Einnahmen.Liste.Clear();
            }
        }

        public ViewModelBaseGUI ParentVM { get; set; }



        // EinkommenAlterBeginnCommand
        public ICommand EinkommenAlterBeginnCommand { get; set; }
        /// <summary>
        /// Uses the customer's birth date for Zuordnung Kunde and the spouse's otherwise. The
        /// dialog starts at the current BeginnAlter. On save, the chosen date goes to
        /// BeginnZeitpunkt of the entry selected at that moment, and the window closes. A selected
        /// entry is required.
        /// </summary>
        public  void EinkommenAlterBeginnCommandAction(object parameter)
        {
            DateTime geburtsdatum;
            geburtsdatum = (SelectedEinnahme.Zuordnung == eZuordnung.Kunde) ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            var box = new AlterInputBox(SelectedEinnahme.Zahlungsstrom.Ergebnis.BeginnAlter, geburtsdatum);
            var win = new ChildWindow(box, this, ParentVM);
            win.InnerSaveCommand = new DelegateCommand(x =>
            {
                SelectedEinnahme.Zahlungsstrom.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation(false,false);
            });
          
            ParentVM.ChildWindowContent = win;
        }

        // EinkommenAlterEndCommand
        public ICommand EinkommenAlterEndCommand { get; set; }
        /// <summary>
        /// Mirrors the start-age command with EndAlter and EndZeitpunkt.
        /// </summary>
        public void EinkommenAlterEndCommandAction(object parameter)
        {
            DateTime geburtsdatum;
            geburtsdatum = (SelectedEinnahme.Zuordnung == eZuordnung.Kunde) ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            var box = new AlterInputBox(SelectedEinnahme.Zahlungsstrom.Ergebnis.EndAlter, geburtsdatum);
            var win = new ChildWindow(box, this, ParentVM);
            win.InnerSaveCommand = new DelegateCommand(x =>
            {
                SelectedEinnahme.Zahlungsstrom.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });

            ParentVM.ChildWindowContent = win;
        }

        public String BeschriftungEinnahmen
        {
            get { return Fall.Einnahmen.BeschriftungEinnahmen; }
        }
        
        #endregion
    }
}
