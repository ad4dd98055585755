/*
 * Provides the children grid of the current case and its sub window. KinderViewModel reads the
 * list, the selection and the active flags from Fall.Kinder. Fall is taken once in the constructor
 * and is not reloaded from XmlDataWPF here. List changes move the selection and call Update, which
 * refreshes the selection, the label and the visibility of the detail section.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Controls;
using System.Windows.Input;
using System.Windows;

namespace Finanzplaner.WPF
{
    internal sealed class Kinder_SubWindow_ViewModel : ViewModelBaseGUI
    {
        /// <summary>
        /// Without an outer view model, the sub window is the parent for the grid's child windows.
        /// </summary>
        public Kinder_SubWindow_ViewModel()
        {
            KinderViewModel = new KinderViewModel(this);
            Aufraeumliste.Add(KinderViewModel);
        }

        /// <summary>
        /// With an outer view model, both this sub window and the grid use _ParentVM as
        /// ChildWindowViewModel.
        /// </summary>
        public Kinder_SubWindow_ViewModel(ViewModelBaseGUI _ParentVM)
        {
            KinderViewModel = new KinderViewModel(_ParentVM);
            ChildWindowViewModel = _ParentVM;
            Aufraeumliste.Add(KinderViewModel);
        }

        public KinderViewModel KinderViewModel { get; set; }
    }

    internal sealed class KinderViewModel : ViewModelBaseGUI
    {
        public KinderViewModel(ViewModelBaseGUI _Parent)
        {
            ChildWindowViewModel = _Parent;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            ShowGOC = false;
            AddKind = new DelegateCommand(AddKindAction);
            DeleteAllKinder = new DelegateCommand(DeleteAllKinderAction);
            // Kinder is read now, so the handler is attached to the list of the case loaded just
            // above; DoClose detaches it through the same property.
            Kinder.CollectionChanged += KinderChanged;

            Action<Boolean> setter = b =>
            {
                Fall.Kinder.SetAktiv(b);
            };

            Func<Boolean?> getter = () =>
            {
                return Fall.Kinder.GetAktivStatus();
            };

            DCH = new DataGrid_Checkbox_Helper(setter, getter);
        }

        public Boolean IsLocked { get { return false; } }

        public DataGrid_Checkbox_Helper DCH { get; set; }

        /// <summary>
        /// This only re-announces Kinder, unlike Update, which refreshes selection, label and
        /// visibility.
        /// </summary>
        public void UpdateListe()
        {
            OnPropertyChanged("Kinder");
        }

        private void Update()
        {
			OnPropertyChanged("SelectedKind");
            OnPropertyChanged("BeschriftungKinder");
            OnPropertyChanged("AngabenVisible");
        }
        public override void DoClose()
        {
            base.DoClose();
            Kinder.CollectionChanged -= KinderChanged;
        }

        /// <summary>
        /// Example: adding a child selects it. Removing one of three selects the new last child.
        /// Removing the only child selects a new Kind that is outside the list.
        /// </summary>
        private void KinderChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                SelectedKind = (e.NewItems[0] as Kind);
            }

            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                if (Fall.Kinder.Liste.Count > 0)
                {
                    SelectedKind = Fall.Kinder.Liste[Fall.Kinder.Liste.Count - 1];
                }
                else
                {
                    SelectedKind = new Kind(Fall);
                }
            }

            Update();
        }

        public Fall Fall{get;set;}

		public FpList<Kind> Kinder
        {
            get { return Fall.Kinder.Liste; }
        }

        /// <summary>
        /// A null value is ignored. Any other value is marked AskDelete, given
        /// ChildWindowViewModel, stored in Fall.Kinder, and then announced through Update.
        /// </summary>
        public Kind SelectedKind
        {
            get { return Fall.Kinder.SelectedKind; }
            set
            {
                if (value != null)
                {
                    value.AskDelete = true;
                    value.ChildWindowViewModel = ChildWindowViewModel;
                    Fall.Kinder.SelectedKind = value;
                    Update();
                }

            }
        }

        public String BeschriftungKinder 
        { 
			get {return Fall.Kinder.BeschriftungKinder; } 
        }

        /// <summary>
        /// Example: after the last child is removed, SelectedKind is a fresh Kind and not null, but
        /// Count is 0, so this still returns Collapsed.
        /// </summary>
        public Visibility AngabenVisible
        {
            get
            {
                if (Fall.Kinder.Liste.Count == 0 || SelectedKind == null)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        // AddKind
        public ICommand AddKind { get; private set; }
        /// <summary>
        /// The result of AddItem is not used; if AddItem adds to the list, KinderChanged selects
        /// the new child.
        /// </summary>
        private void AddKindAction(object parameter)
        {
            Kind einNeuesKind = Fall.Kinder.AddItem(null);
        }

        // DeleteAllKinder
        public ICommand DeleteAllKinder { get; private set; }
        /// <summary>
        /// Update is called explicitly after Clear, so selection, label and visibility refresh
        /// whatever event Clear raises.
        /// </summary>
        private void DeleteAllKinderAction(object parameter)
        {
            Boolean retValue = MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Alle Einträge löschen");
            if (retValue)
            {
                Kinder.Clear();
                Update();
            }
        }


    }
}
