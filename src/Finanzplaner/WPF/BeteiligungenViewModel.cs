/*
 * Backs the WPF screen for the case's Beteiligungen. It exposes the list owned by
 * Fall.Beteiligungen, tracks one selected entry and offers commands that act on that entry. Adding
 * to or removing from the list moves the selection through Liste_CollectionChanged and re-raises
 * InfoVisible. Detail and age-input commands build a ChildWindow around a sub-view and assign it
 * to the parent view model's ChildWindowContent to display it. The constructor subscribes to the
 * list and DoClose unsubscribes, so DoClose must run when the screen goes away.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common.Tabellen.Vorsorgen.Child;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using Tab = Finanzplaner.WPF.Common.Tabellen;

namespace Finanzplaner.WPF
{
    public sealed class BeteiligungenViewModel : ViewModelBaseGUI
    {
        #region Member

        /// <summary>
        /// Stays null until the list raises Add, Remove or Reset, or the view writes
        /// SelectedBeteiligung. The command actions below read its members without a null check, so
        /// they need a selection first.
        /// </summary>
        Finanzplaner.Rechner.Beteiligung _SelectedBeteiligung = null;

        #endregion Member

        #region Constructor

        /// <summary>
        /// vm is the parent that hosts every dialog opened here through its ChildWindowContent.
        /// Fall comes from the XmlDataWPF singleton, so edits go to the shared current case.
        /// </summary>
        public BeteiligungenViewModel(ViewModelBaseGUI vm)
        {
            VM = vm;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;

            AddBeteiligung = new DelegateCommand(AddBeteiligungAction);
            AddAbschreibung = new DelegateCommand(AddAbschreibungAction);

            ShowAuszahlphasenCommand = new DelegateCommand(ShowAuszahlphasenCommandAction);
            ShowAnsparphasenCommand = new DelegateCommand(ShowAnsparphasenCommandAction);

            // The checkbox helper keeps no state of its own. It calls back into Fall.Beteiligungen
            // to set every entry's active flag and to read the combined status, so the header
            // checkbox follows the live list.
            Action<bool> ad = (b) => Fall.Beteiligungen.SetAktiv(b);
            Func<bool?> ae = () => Fall.Beteiligungen.GetAktivStatus();
            DCH = new DataGrid_Checkbox_Helper(ad, ae);

            // Subscribed before Calculate runs and removed again in DoClose.
            Beteiligungen.CollectionChanged += Liste_CollectionChanged;

            AlterInputAuszAbCommand = new DelegateCommand(AlterInputAuszAbCommandAction);
            AlterInputAuszBisCommand = new DelegateCommand(AlterInputAuszBisCommandAction);

            AlterInputEinzAbCommand = new DelegateCommand(AlterInputEinzAbCommandAction);
            AlterInputEinzBisCommand = new DelegateCommand(AlterInputEinzBisCommandAction);

            // Raises InfoVisible and SelectedBeteiligung once so the bindings pick up the starting
            // state.
            Calculate();
        }

        private ViewModelBaseGUI VM { get; set; }

        public Kundenverwaltung.Fall Fall { get; set; }
        public DataGrid_Checkbox_Helper DCH { get; set; }

        public override void DoClose()
        {
            base.DoClose();

            // The list belongs to Fall, which outlives this view model. Without this unsubscribe,
            // the list keeps this instance alive and keeps running the handler after the screen
            // closes.
            Beteiligungen.CollectionChanged -= Liste_CollectionChanged;
        }

        private void Liste_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // On Add, the first new item becomes the selection, so a newly added row is selected
            // at once.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                if (Beteiligungen.Count > 0)
                {
                    SelectedBeteiligung = e.NewItems[0] as Finanzplaner.Rechner.Beteiligung;
                }
            }

            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove || e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                // On Remove or Reset, the last remaining entry is selected. For example, removing
                // the second of three entries leaves Count 2 and selects index 1, the former third
                // entry. If the list is empty, a fresh Beteiligung bound to Fall is selected but
                // not added, so the detail bindings still have an object. Other actions such as
                // Replace or Move keep the selection and only recalculate.
                if (Beteiligungen.Count > 0)
                    SelectedBeteiligung = Beteiligungen[Beteiligungen.Count - 1];
                else SelectedBeteiligung = new Finanzplaner.Rechner.Beteiligung(Fall);
            }

            Calculate();
        }

        #endregion Constructor

        #region BeteiligungenCollection

        /// <summary>
        /// The setter raises PropertyChanged only when the reference actually changes.
        /// </summary>
        public Finanzplaner.Rechner.Beteiligung SelectedBeteiligung
        {
            get => _SelectedBeteiligung;
    
            set
            {
                if (value != _SelectedBeteiligung)
                {
                    _SelectedBeteiligung = value;
                    OnPropertyChanged(nameof(SelectedBeteiligung));
                }
            }
        }

        /// <summary>
        /// Has no storage of its own and reads Fall.Beteiligungen.Liste on every access.
        /// </summary>
        public FpList<Finanzplaner.Rechner.Beteiligung> Beteiligungen => Fall.Beteiligungen.Liste;

        #endregion BeteiligungenCollection

        #region Methods

        /// <summary>
        /// Does no arithmetic here. It only re-notifies the bindings whose values depend on the
        /// list.
        /// </summary>
        protected override void Calculate()
        {
            OnPropertyChanged(nameof(InfoVisible));
            OnPropertyChanged(nameof(SelectedBeteiligung));
        }

        #endregion Methods

        #region Abscheibung hinzufügen

        public ICommand AddAbschreibung { get; set; }
        private void AddAbschreibungAction(object parameter)
        {
            // Appends a new Abschreibung to the selected entry only.
            SelectedBeteiligung.Abschreibungen.Liste.Add(new Abschreibung());
        }

        #endregion Abscheibung hinzufügen

        #region Beteiligung hinzufügen

        public ICommand AddBeteiligung { get; private set; }
        private void AddBeteiligungAction(object parameter)
        {
            // The selection is not set here. It follows through Liste_CollectionChanged when the
            // list reports the addition.
            Fall.Beteiligungen.AddItem(null);
        }

        #endregion Beteiligung hinzufügen

        #region Show Auszahlphasen Details

        public ICommand ShowAuszahlphasenCommand { get; set; }
        /// <summary>
        /// Opens the payment-stream detail editor on the selection's Ausschuettungen. The
        /// ZahlungsstromDetailsTyp value tells the sub view model which phase it edits, and
        /// _Beteilgung hands it the owning entry as well.
        /// </summary>
        public void ShowAuszahlphasenCommandAction(object o)
        {
            ZahlungsstromDetailView userControl = new ZahlungsstromDetailView() { };
            ZahlungsstromDetailViewModel zahlungsstromDetailViewmodel = new ZahlungsstromDetailViewModel(
                      VM,
                      SelectedBeteiligung.Ausschuettungen,
                      Fall,
                      ZahlungsstromDetailsTyp.AuszahlungsphaseBeteiligung)
            { _Beteilgung = SelectedBeteiligung };

            string windowTitle = "weitere Zahlungen";
            ChildWindow win = new ChildWindow(userControl, zahlungsstromDetailViewmodel, VM, null, windowTitle);
            // Assigning ChildWindowContent on the parent is what shows the window, and this method
            // returns right away.
            VM.ChildWindowContent = win;
        }

        #endregion Show Auszahlphasen Details

        #region Show Ansparphasen Details

        public ICommand ShowAnsparphasenCommand { get; set; }
        /// <summary>
        /// Same as the Auszahlphasen command, but on the selection's Beitraege and with the
        /// Einzahlungsphase type.
        /// </summary>
        public void ShowAnsparphasenCommandAction(object o)
        {
            ZahlungsstromDetailView userControl = new ZahlungsstromDetailView() { };
            ZahlungsstromDetailViewModel zahlungsstromDetailViewmodel = new ZahlungsstromDetailViewModel(
                      VM,
                      SelectedBeteiligung.Beitraege,
                      Fall,
                      ZahlungsstromDetailsTyp.EinzahlungsphaseBeteiligung)
            { _Beteilgung = SelectedBeteiligung };

            string windowTitle = "weitere Zahlungen";
            ChildWindow win = new ChildWindow(userControl, zahlungsstromDetailViewmodel, VM, null, windowTitle);
            VM.ChildWindowContent = win;
        }

        #endregion Show Ansparphasen Details

        #region OverviewGrid visibility

        /// <summary>
        /// Collapsed when the list is empty. It is only re-read by the view when Calculate raises
        /// its change notification.
        /// </summary>
        public Visibility InfoVisible
        {
            get
            {
                if (Beteiligungen.Count == 0)
                    return Visibility.Collapsed;
                return Visibility.Visible;
            }
        }

        #endregion OverviewGrid visibility

        #region AlterInputAbCommand/BisCommand

        public ICommand AlterInputAuszAbCommand { get; set; }
        /// <summary>
        /// Uses the customer's birth date when Zuordnung is Kunde and the spouse's for any other
        /// value. The AlterInputBox starts from the current start age of the Ausschuettungen. Only
        /// the OK command writes back; it stores box.RetDateTime as BeginnZeitpunkt and then closes
        /// the window.
        /// </summary>
        public void AlterInputAuszAbCommandAction(object parameter)
        {
            DateTime dt = SelectedBeteiligung.Zuordnung == eZuordnung.Kunde ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            AlterInputBox box = new AlterInputBox(SelectedBeteiligung.Ausschuettungen.Ergebnis.BeginnAlter, dt);

            ChildWindow win = new ChildWindow(box, this, VM, new ChildWindowOptions() { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {
                SelectedBeteiligung.Ausschuettungen.BeginnZeitpunkt = box.RetDateTime;
                
                win.OutAnimation(false,false);
            });
            VM.ChildWindowContent = win;
        }

        public ICommand AlterInputAuszBisCommand { get; set; }
        /// <summary>
        /// Same flow as the command above, but it starts from EndAlter and writes EndZeitpunkt of
        /// the Ausschuettungen.
        /// </summary>
        public void AlterInputAuszBisCommandAction(object parameter)
        {
            DateTime dt = SelectedBeteiligung.Zuordnung == eZuordnung.Kunde ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            AlterInputBox box = new AlterInputBox(SelectedBeteiligung.Ausschuettungen.Ergebnis.EndAlter, dt);

            ChildWindow win = new ChildWindow(box, this, VM, new ChildWindowOptions() { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {
                SelectedBeteiligung.Ausschuettungen.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });
            VM.ChildWindowContent = win;
        }

        public ICommand AlterInputEinzAbCommand { get; set; }
        /// <summary>
        /// Same flow, applied to the Beitraege: it starts from BeginnAlter and writes
        /// BeginnZeitpunkt.
        /// </summary>
        public void AlterInputEinzAbCommandAction(object parameter)
        {
            DateTime dt = SelectedBeteiligung.Zuordnung == eZuordnung.Kunde ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            AlterInputBox box = new AlterInputBox(SelectedBeteiligung.Beitraege.Ergebnis.BeginnAlter, dt);

            ChildWindow win = new ChildWindow(box, this, VM, new ChildWindowOptions() { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {
                SelectedBeteiligung.Beitraege.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });
            VM.ChildWindowContent = win;
        }

        public ICommand AlterInputEinzBisCommand { get; set; }
        /// <summary>
        /// Same flow, applied to the Beitraege: it starts from EndAlter and writes EndZeitpunkt.
        /// </summary>
        public void AlterInputEinzBisCommandAction(object parameter)
        {
            DateTime dt = SelectedBeteiligung.Zuordnung == eZuordnung.Kunde ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            AlterInputBox box = new AlterInputBox(SelectedBeteiligung.Beitraege.Ergebnis.EndAlter, dt);

            ChildWindow win = new ChildWindow(box, this, VM, new ChildWindowOptions() { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "");
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {
                SelectedBeteiligung.Beitraege.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });
            VM.ChildWindowContent = win;
        }

        #endregion AlterInputAbCommand/BisCommand

    }
}
