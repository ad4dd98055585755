/*
 * Serves as the shared base view model for GUI screens. It exposes bindable commands and show/hide
 * flags for buttons and features. It stacks up to four child-window contents and tracks the view
 * models whose changes should trigger a recalculation. ObserveCollection and AddEventHandler
 * subscribe TriggerCalculate to item PropertyChanged events and record what they attached.
 * RemoveEventHandlers later detaches all of it, running the stored cleanup commands first. DoClose
 * cascades to any view models placed in Aufraeumliste, and ChildWindowContent pushes and pops the
 * four ChildWindowObject slots.
 */
using System.Collections.Generic;

namespace Finanzplaner.ViewModel
{
    using System;
    using System.Collections.Specialized;
    using System.Windows;
    using System.Windows.Input;

    public class ViewModelBaseGUI : ViewModelbaseObserveCollection, IDisposable
    {
        #region begin Construktor
        private int _TabSelectedIndex;
        /// <summary>
        /// Public backing field for ShowSchnittstellenButtons; it starts as true, so those buttons
        /// are shown unless a caller turns them off.
        /// </summary>
        public bool _ShowSchnittstellenButtons = true;
        private int _SubTabSelectedIndex;
        /// <summary>
        /// Every view model that TriggerCalculate was attached to, so RemoveEventHandlers can
        /// detach the same handler from each. Entries are added but never removed in this class, so
        /// one view model may appear more than once.
        /// </summary>
        private List<ViewModelBase> RelevantViewModels_;
        bool _ChildCloseIsEnabled = true;
        /// <summary>
        /// Child GUI view models that derived classes register here; DoClose calls DoClose on each
        /// of them after its own base cleanup.
        /// </summary>
        protected List<ViewModelBaseGUI> Aufraeumliste = new List<ViewModelBaseGUI>();

        /// <summary>
        /// Sets the defaults that differ from false or null: GOC is shown, FENMELIA and the GKV
        /// development view are hidden, and the close button label is "Schließen".
        /// </summary>
        public ViewModelBaseGUI()
        {
            RelevantViewModels_ = new List<ViewModelBase>();

            this.ShowGOC = true;
            this.ShowFENMELIA = false;
            this.ShowEntwicklungGKV = false;
            this.CloseText = "Schließen";
        }
        #endregion

        #region ICommand Properties

        public ICommand FAQ
        {
            get;
            set;
        }

        public ICommand CSV
        {
            get;
            set;
        }

        public ICommand Drucker
        {
            get;
            set;
        }

        public ICommand Excel
        {
            get;
            set;
        }

        public ICommand Datenaustausch
        {
            get;
            set;
        }

        public ICommand Word
        {
            get;
            set;
        }

        public ICommand WordExport
        {
            get;
            set;
        }

        public ICommand Optionen
        {
            get;
            set;
        }

        public ICommand Laden
        {
            get;
            set;
        }

        public ICommand ZeigeRoute
        {
            get;
            set;
        }

        public ICommand FallLaden
        {
            get;
            set;
        }

        public ICommand FallNeu
        {
            get;
            set;
        }

        public ICommand FallSpeichern
        {
            get;
            set;
        }
        public ICommand FallAnonymSpeichern
        {
            get;
            set;
        }

        public ICommand EvtaTia
        {
            get;
            set;
        }

        public ICommand IWM
        {
            get;
            set;
        }

        public ICommand Evrenex
        {
            get;
            set;
        }

        public ICommand SOS
        {
            get;
            set;
        }

        public ICommand HelpResult
        {
            get;
            set;
        }

        public ICommand DokVer
        {
            get;
            set;
        }

        public ICommand Reg
        {
            get;
            set;
        }

        public ICommand ImportExport
        {
            get;
            set;
        }

        public ICommand FENMELIA
        {
            get;
            set;
        }

        public ICommand meinoffice
        {
            get;
            set;
        }

        public ICommand BeratungsdokumentationExport
        {
            get;
            set;
        }

        public ICommand SchnittstellenBearbeiten
        {
            get;
            set;
        }

        public ICommand OpenDarlehen
        {
            get;
            set;
        }

        public ICommand OpenDarlehenInSubwindow
        {
            get;
            set;
        }

        public ICommand OpenImmobilien
        {
            get;
            set;
        }

        public ICommand OpenImmobilienInSubwindow
        {
            get;
            set;
        }

        public ICommand OpenVersicherungen
        {
            get;
            set;
        }

        public ICommand OpenVersicherungenInSubwindow
        {
            get;
            set;
        }

        /// <summary>
        /// Write-only switch. Assigning any value, true or false, replaces the three Open commands
        /// with DelegateCommands that forward to the matching InSubwindow command. Until it is set,
        /// those commands stay null unless assigned directly.
        /// </summary>
        public bool ShowOpenVersicherung
        {
            set
            {
                this.OpenVersicherungen = new DelegateCommand(new Action<object>(this.VersicherungenAction));
                this.OpenImmobilien = new DelegateCommand(new Action<object>(this.ImmobilienAction));
                this.OpenDarlehen = new DelegateCommand(new Action<object>(this.DarlehenAction));
            }
        }

        public ICommand DokumenteImportieren
        {
            get;
            set;
        }

        public ICommand DokumenteExportieren
        {
            get;
            set;
        }

        public ICommand SwapKunde
        {
            get;
            set;
        }

        public ICommand LadePartner
        {
            get;
            set;
        }

        public ICommand LadeErfassungsbogen
        {
            get;
            set;
        }

        public ICommand MusterFall1
        {
            get;
            set;
        }

        public ICommand MusterFall2
        {
            get;
            set;
        }

        public ICommand MusterFall3
        {
            get;
            set;
        }

        public ICommand ExportiereErfassungsbogen
        {
            get;
            set;
        }

        public ICommand BeratungsDok
        {
            get;
            set;
        }

        public List<FrameworkElement> OptionItems
        {
            get;
            set;
        }

        #endregion

        #region ICommand Settings

        public bool ShowDAXChart
        {
            get;
            set;
        }

        public bool ShowBP
        {
            get;
            set;
        }

        public bool ShowLV
        {
            get;
            set;
        }

        public bool ShowRente
        {
            get;
            set;
        }

        public bool ShowInflation
        {
            get;
            set;
        }

        public bool ShowHCharts
        {
            get;
            set;
        }

        public bool ShowEntwicklungGKV
        {
            get;
            set;
        }

        public bool ShowUmlaufR
        {
            get;
            set;
        }

        public bool ShowErbfolge
        {
            get;
            set;
        }

        public bool ShowBuL
        {
            get;
            set;
        }

        public bool ShowMultitool
        {
            get;
            set;
        }

        public bool ShowVideo
        {
            get;
            set;
        }

        public bool ShowDisplaySwitch
        {
            get;
            set;
        }

        public bool ShowGOC
        {
            get;
            set;
        }

        public bool ShowVersorgungsstatus
        {
            get;
            set;
        }

        public bool ShowTopMost
        {
            get;
            set;
        }

        public bool ShowFENMELIA
        {
            get;
            set;
        }

        public bool Showmeinoffice
        {
            get;
            set;
        }

        public bool ShowBeratungsDok
        {
            get;
            set;
        }

        public bool ShowBeratungsDokumentationExport
        {
            get;
            set;
        }

        public bool ShowCSV
        {
            get;
            set;
        }

        public bool ShowDokuExport
        {
            get;
            set;
        }

        public bool ShowUnfallProgression
        {
            get;
            set;
        }

        public bool ShowSteuern
        {
            get;
            set;
        }

        public bool ShowEvtaTia
        {
            get;
            set;
        }

        public bool ShowSchnittstellenButtons
        {
            get => _ShowSchnittstellenButtons;
            set => _ShowSchnittstellenButtons = value;
        }

        public bool ShowRechner
        {
            get;
            set;
        }

        public bool ShowFörderRechner
        {
            get;
            set;
        }

        public bool ShowNettoRentennRechner
        {
            get;
            set;
        }

        public bool ShowIWM
        {
            get;
            set;
        }

        public bool ShowEvrenex
        {
            get;
            set;
        }

        public bool ShowFaq
        {
            get;
            set;
        }

        public bool ShowNavigation
        {
            get;
            set;
        }

        public bool ShowSOS
        {
            get;
            set;
        }

        public bool ShowReg
        {
            get;
            set;
        }

        public bool ShowPrognosedatum
        {
            get;
            set;
        }

        public bool ShowZuordnung
        {
            get;
            set;
        }

        public bool ShowZuordnungBeide
        {
            get;
            set;
        }

        public bool ShowZuordnungEheaehnlicheGemeinschaft
        {
            get;
            set;
        }

        public bool ShowCostAverage
        {
            get;
            set;
        }

        /// <summary>
        /// Raises PropertyChanged only when the value actually changes, unlike TabSelectedIndex and
        /// SubTabSelectedIndex, which notify on every assignment.
        /// </summary>
        public bool ChildCloseIsEnabled
        {
            get => _ChildCloseIsEnabled;
            set
            {
                if (value != _ChildCloseIsEnabled)
                {
                    _ChildCloseIsEnabled = value;
                    OnPropertyChanged("ChildCloseIsEnabled");
                }
            }
        }

        public string CloseText
        {
            get;
            set;
        }

        #endregion

        #region bindings

        /// <summary>
        /// Notifies on every set, even when the index is unchanged, so bound views re-evaluate each
        /// time.
        /// </summary>
        public int TabSelectedIndex
        {
            get => _TabSelectedIndex;
            set
            {
                _TabSelectedIndex = value;
                OnPropertyChanged("TabSelectedIndex");
            }
        }

        public int SubTabSelectedIndex
        {
            get => _SubTabSelectedIndex;
            set
            {
                _SubTabSelectedIndex = value;
                OnPropertyChanged("SubTabSelectedIndex");
            }
        }

        public ICommand ExtraCommand
        {
            get;
            set;
        }

        public object ExtraPageContainer
        {
            get;
            set;
        }

        /// <summary>
        /// Slots 1 to 4 form a stack that ChildWindowContent fills from slot 1 upward and empties
        /// from slot 4 downward. Assigning a slot directly raises no notification.
        /// </summary>
        public object ChildWindowObject1
        {
            get;
            set;
        }

        public object ChildWindowObject2
        {
            get;
            set;
        }

        public object ChildWindowObject3
        {
            get;
            set;
        }

        public object ChildWindowObject4
        {
            get;
            set;
        }

        /// <summary>
        /// Carries no meaning of its own. ClearChildWindows flips it on each call, so the value it
        /// notifies is always new.
        /// </summary>
        public bool ChildWindowForceUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// The top of the four-slot stack. Reading it returns the highest non-null slot. Writing
        /// null pops that top entry, and writing any other object pushes into the lowest empty
        /// slot. Only the affected slot's name is raised, never "ChildWindowContent".
        /// </summary>
        public object ChildWindowContent
        {
            get
            {
                // Checks the highest slot first, so a gap does not matter. With slot 1 empty and
                // slot 3 set, the getter still returns slot 3.
                if (ChildWindowObject4 != null)
                {
                    return ChildWindowObject4;
                }

                if (ChildWindowObject3 != null)
                {
                    return ChildWindowObject3;
                }

                if (ChildWindowObject2 != null)
                {
                    return ChildWindowObject2;
                }

                if (ChildWindowObject1 != null)
                {
                    return ChildWindowObject1;
                }

                return null;
            }
            set
            {
                // A null write clears at most one slot, the highest filled one. Example: with
                // slots 1 and 2 filled, one null write clears slot 2, and the getter then returns
                // slot 1. When all slots are empty, nothing happens.
                if (value == null)
                {
                    if (ChildWindowObject4 != null)
                    {
                        ChildWindowObject4 = null;
                        OnPropertyChanged("ChildWindowObject4");
                        return;
                    }

                    if (ChildWindowObject3 != null)
                    {
                        ChildWindowObject3 = null;
                        OnPropertyChanged("ChildWindowObject3");
                        return;
                    }

                    if (ChildWindowObject2 != null)
                    {
                        ChildWindowObject2 = null;
                        OnPropertyChanged("ChildWindowObject2");
                        return;
                    }

                    if (ChildWindowObject1 != null)
                    {
                        ChildWindowObject1 = null;
                        OnPropertyChanged("ChildWindowObject1");
                        return;
                    }
                }
                else
                {
                    // Only a FrameworkElement whose Tag is a string can carry the "Print" marker.
                    // Any other value, or a non-string Tag, gives null and takes the normal push
                    // path.
                    var tag = (value as FrameworkElement)?.Tag as string;

                    // Content tagged "Print…" does not stack. It empties all slots and becomes the
                    // only entry in slot 1.
                    if (tag != null && tag.StartsWith("Print"))
                    {
                        ClearChildWindows(value);
                        return;
                    }

                    // Fills the first empty slot in order 1, 2, 3, 4. A gap left by direct
                    // assignment is therefore filled before higher slots.
                    if (ChildWindowObject1 == null)
                    {
                        ChildWindowObject1 = value;
                        OnPropertyChanged("ChildWindowObject1");
                        return;
                    }

                    if (ChildWindowObject2 == null)
                    {
                        ChildWindowObject2 = value;
                        OnPropertyChanged("ChildWindowObject2");
                        return;
                    }

                    if (ChildWindowObject3 == null)
                    {
                        ChildWindowObject3 = value;
                        OnPropertyChanged("ChildWindowObject3");
                        return;
                    }

                    if (ChildWindowObject4 == null)
                    {
                        ChildWindowObject4 = value;
                        OnPropertyChanged("ChildWindowObject4");
                        return;
                    }

                    // When all four slots are full, the value is not stored anywhere and only this
                    // message box is shown.
                    var msg = MessageBox.Show("Uups, hier gibt es Platzprobleme");
                }
            }
        }

        /// <summary>
        /// Runs the close callback supplied by the view, if any. Unlike ClearChildWindows, it
        /// leaves the slots untouched.
        /// </summary>
        public void CloseChildWindowActionExecute()
        {
            if (CloseChildWindowAction != null)
            {
                CloseChildWindowAction();
            }
        }

        /// <summary>
        /// Set from outside to close the visible child window. Both CloseChildWindowActionExecute
        /// and ClearChildWindows invoke it when it is non-null.
        /// </summary>
        public Action CloseChildWindowAction
        {
            get;
            set;
        }

        /// <summary>
        /// Resets the stack in one step. It calls the close callback, empties slots 2 to 4, and
        /// puts the argument into slot 1. With no argument, all four slots end up null.
        /// </summary>
        public void ClearChildWindows(object content_childwindow_1 = null)
        {
            if (CloseChildWindowAction != null)
            {
                CloseChildWindowAction();
            }

            // Slots are assigned first and notified afterwards, top slot first. Bound views
            // therefore see the upper slots empty before slot 1 changes.
            ChildWindowObject4 = null;
            ChildWindowObject3 = null;
            ChildWindowObject2 = null;
            ChildWindowObject1 = content_childwindow_1;
            OnPropertyChanged("ChildWindowObject4");
            OnPropertyChanged("ChildWindowObject3");
            OnPropertyChanged("ChildWindowObject2");
            OnPropertyChanged("ChildWindowObject1");
            // Toggling guarantees a changed value on every call, even when every slot was already
            // null and slot 1 is set to null again.
            ChildWindowForceUpdate = !ChildWindowForceUpdate;
            OnPropertyChanged("ChildWindowForceUpdate");
        }

        /// <summary>
        /// Callback that receives the dialog result. Close always passes true.
        /// </summary>
        public Action<bool> ResponseHandler
        {
            get;
            set;
        }

        /// <summary>
        /// Reports a positive result through ResponseHandler; when no handler is set, the call does
        /// nothing.
        /// </summary>
        public void Close()
        {
            if (ResponseHandler != null)
            {
                ResponseHandler(true);
            }
        }

        /// <summary>
        /// Target of the OpenVersicherungen command created by ShowOpenVersicherung. It hands the
        /// parameter on to OpenVersicherungenInSubwindow and does nothing while that command is
        /// null. ImmobilienAction and DarlehenAction follow the same pattern.
        /// </summary>
        private void VersicherungenAction(object o)
        {
            if (OpenVersicherungenInSubwindow != null)
            {
                OpenVersicherungenInSubwindow.Execute(o);
            }
        }

        private void ImmobilienAction(object o)
        {
            if (OpenImmobilienInSubwindow != null)
            {
                OpenImmobilienInSubwindow.Execute(o);
            }
        }

        private void DarlehenAction(object o)
        {
            if (OpenDarlehenInSubwindow != null)
            {
                OpenDarlehenInSubwindow.Execute(o);
            }
        }

        /// <summary>
        /// Empty hook that derived view models override to refresh their view.
        /// </summary>
        public virtual void UpdateView()
        {
        }

        /// <summary>
        /// Runs the base close logic before closing registered children, so this view model is
        /// cleaned up first.
        /// </summary>
        public override void DoClose()
        {
            base.DoClose();
            // Null entries in Aufraeumliste are skipped instead of throwing.
            foreach (var vm in Aufraeumliste)
            {
                vm?.DoClose();
            }
        }

        public bool HideButtons
        {
            get;
            set;
        }

        public object AktuellerRechner
        {
            get;
            set;
        }

        /// <summary>
        /// Undoes the subscriptions made by ObserveCollection, AddEventHandler and
        /// TriggerCollectionChanged. It does nothing at all while DisableRemoveEventHandlers is
        /// true.
        /// </summary>
        public override void RemoveEventHandlers()
        {
            if (DisableRemoveEventHandlers)
            {
                return;
            }
            // Each stored command detaches TriggerCollectionChanged from the collection it
            // captured. The command parameter is ignored, so null is passed.
            foreach (var command in ClearObserveCollectionList)
            {
                command.Execute(null);
            }
            MakeNewClearObserveCollectionList();

            // Creating a new delegate from TriggerCalculate removes the earlier subscription
            // because delegates compare equal when target and method match. A view model listed
            // twice was also subscribed twice, so each listed entry removes one subscription.
            foreach (var item in RelevantViewModels_)
            {
                if (item != null) item.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(TriggerCalculate);
            }
        }

        /// <summary>
        /// The caller supplies a non-null view model. It is both subscribed and recorded, which
        /// lets RemoveEventHandlers detach it later.
        /// </summary>
        protected void AddEventHandler(ViewModelBase vm)
        {
            vm.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(TriggerCalculate);
            RelevantViewModels_.Add(vm);
        }

        /// <summary>
        /// Handler attached to every observed collection; any change, such as an add, remove or
        /// reset, triggers a recalculation.
        /// </summary>
        private void TriggerCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Recalculation runs before new items are subscribed. Changes the new items raise only
            // after this point trigger TriggerCalculate.
            Calculate();
            // Only added items are subscribed. Removed or replaced items keep their
            // TriggerCalculate subscription and stay in RelevantViewModels_ until
            // RemoveEventHandlers runs.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                foreach (var object_ in e.NewItems)
                {
                    RelevantViewModels_.Add(object_ as ViewModelBase);
                    (object_ as ViewModelBase).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(TriggerCalculate);
                }
            }
        }

        /// <summary>
        /// Starts observing a collection, but only while DisablePropertyChanged is false; otherwise
        /// nothing is subscribed or recorded. Each current item gets TriggerCalculate, and the
        /// collection gets TriggerCollectionChanged.
        /// </summary>
        public override void ObserveCollection<T>(FpList<T> collection)
        {
            if (!DisablePropertyChanged)
            {
                foreach (var object_ in collection)
                {
                    RelevantViewModels_.Add(object_ as ViewModelBase);
                    (object_ as ViewModelBase).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(TriggerCalculate);
                }

                // The lambda below captures this collection, so the cleanup command can detach
                // this exact handler later without keeping a separate list of collections.
                collection.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(TriggerCollectionChanged);
                // ClearObserveCollection holds only the command for the most recently observed
                // collection. The list keeps every command so that RemoveEventHandlers can run all
                // of them.
                ClearObserveCollection = new DelegateCommand(new System.Action<object>((a) =>
                {
                    collection.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(TriggerCollectionChanged);
                }));
                // Calling ObserveCollection twice on the same collection attaches the handler
                // twice and adds two commands, and the two commands together remove both
                // subscriptions.
                ClearObserveCollectionList.Add(ClearObserveCollection);
            }
        }

        public void Dispose()
        {
            // Dispose() calls Dispose(true)
            Dispose(true);
            // suppress finalization.
            GC.SuppressFinalize(this);
        }

        private bool disposed = false;

        /// <summary>
        /// Marks the object as disposed the first time it runs and ignores later calls. The
        /// disposing flag is not read here; derived classes can override this method to release
        /// their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                disposed = true;
            }
        }

        /// <summary>
        /// The finalizer passes false to follow the dispose pattern, and after Dispose() has
        /// suppressed finalization it does not run.
        /// </summary>
        ~ViewModelBaseGUI()
        {
            Dispose(false);
        }
    }

    #endregion
}
