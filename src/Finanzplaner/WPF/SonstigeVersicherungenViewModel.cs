/*
 * Presents and edits the current case's list of other insurance contracts, taken from XmlDataWPF,
 * with one selected entry shown in detail. Every member reads the list through
 * SonstigeVersicherungen, which is the case's live list for StandardRechner and otherwise a new
 * filtered list built on each read. Commands change the case's list itself; its CollectionChanged
 * handler then moves the selection, and UpdateListe raises change notifications and asks the
 * parent view model to redraw. Dialogs mostly go through the parent's ChildWindowContent, and
 * SetAktiv and Calculate share the static ViewModelBase.StopCalculation flag.
 */
using Finanzplaner.Data;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Keeps no list of its own: the entries stay owned by Fall, and this class only holds the
    /// selection, the view type and an optional fixed Zuordnung that narrows what is shown.
    /// </summary>
    internal sealed class SonstigeVersicherungenViewModel : ViewModelBaseGUI
    {
        /// <summary>
        /// vm is the host that receives most dialogs opened here and whose UpdateView is called
        /// after list changes. typ selects how SonstigeVersicherungen filters, dynamicZuordnung
        /// makes the view follow the case's EinzelrechnerZuordnung, and isChildWindow leaves out
        /// the CollectionChanged subscription.
        /// </summary>
        public SonstigeVersicherungenViewModel(ViewModelBaseGUI vm, eSonstigeVersicherungenViewModelTyp typ, bool dynamicZuordnung = false, bool isChildWindow = false)
        {
            HilfeTexte = new HilfeTexte();
            VM = vm;
            ShowGOC = false;
            // The case is captured once; this view model keeps working on that object until the
            // Fall property is assigned again.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            AddEventHandler(Fall);
            // _typ and DynamicZuordnung must be set before SelectedSonstigeVersicherung is first
            // read below, because its getter and the SonstigeVersicherungen filter both depend on
            // them.
            _typ = typ;
            DynamicZuordnung = dynamicZuordnung;
            // Reading SelectedSonstigeVersicherung here fills the backing field with a new blank
            // entry (or, in dynamic mode, possibly the last matching entry), so these two
            // Todesfall view models start bound to that entry; the setter rebuilds them on each
            // later selection.
            LeistungenTodesfall = new LeistungTodesfallViewModel(VM, SelectedSonstigeVersicherung.Leistungen.Todesfall, Fall);
            LeistungenTodesfallAlternativ = new LeistungTodesfallViewModel(VM, SelectedSonstigeVersicherung.LeistungenNeu.Todesfall, Fall);
            // Only a main-window instance subscribes to list changes here; a child-window instance
            // gets the same handler through UpdateChildWindow. Both variants observe the list via
            // ObserveCollection.
            if (!isChildWindow)
            {
                this.ObserveCollection<SonstigeVersicherung>(Fall.SonstigeVersicherungen.Liste);
                Fall.SonstigeVersicherungen.Liste.CollectionChanged += Liste_CollectionChanged;
            }
            else
                this.ObserveCollection<SonstigeVersicherung>(Fall.SonstigeVersicherungen.Liste);
            AddSonstigeVersicherung = new DelegateCommand(AddSonstigeVersicherungAction);
            DeleteAllSonstigeVersicherungen = new DelegateCommand(DeleteAllSonstigeVersicherungenAction);
            SortZuordnungCommand = new DelegateCommand(SortZuordnungCommandAction);
            SortVertragsnummerCommand = new DelegateCommand(SortVertragsnummerCommandAction);
            SortBeschreibungCommand = new DelegateCommand(SortBeschreibungCommandAction);
            SortGesellschaftCommand = new DelegateCommand(SortGesellschaftCommandAction);
            DuplicateEingaben = new DelegateCommand(DuplicateEingabenAction);
            AlterInputEinzAbCommand = new DelegateCommand(AlterInputEinzAbCommandAction);
            AlterInputEinzBisCommand = new DelegateCommand(AlterInputEinzBisCommandAction);
            AlterInputEinzAbCommandAlternative = new DelegateCommand(AlterInputEinzAbCommandAlternativeAction);
            AlterInputEinzBisCommandAlternative = new DelegateCommand(AlterInputEinzBisCommandAlternativeAction);
            ShowVersichererCommand = new DelegateCommand(ShowVersichererCommandAction);
            ShowVersichererCommand2 = new DelegateCommand(ShowVersichererCommand2Action);
            SortJahresBeitragAlternativeCommand = new DelegateCommand(SortJahresBeitragAlternativeCommandAction);
            SortJahresBeitragCommand = new DelegateCommand(SortJahresBeitragCommandAction);
            SortDifferenzJahresbeitragCommand = new DelegateCommand(SortDifferenzJahresbeitragCommandAction);
            SortAktionCommand = new DelegateCommand(SortAktionCommandAction);
            SortRiKlasseCommand = new DelegateCommand(SortRiKlasseCommandAction);
            ShowRentenStaffelBUCommand = new DelegateCommand(ShowRentenStaffelBUCommandAction);
            ShowRentenStaffelCommand = new DelegateCommand(ShowRentenStaffelCommandAction);
            EditProgressionCommand = new DelegateCommand(EditProgressionCommandAction);
            ShowProgressionCommand = new DelegateCommand(ShowProgressionCommandAction);
            ShowRentenStaffelBUACommand = new DelegateCommand(ShowRentenStaffelBUACommandAction);
            ShowRentenStaffelACommand = new DelegateCommand(ShowRentenStaffelACommandAction);
            EditProgressionACommand = new DelegateCommand(EditProgressionACommandAction);
            ShowProgressionACommand = new DelegateCommand(ShowProgressionACommandAction);
            CopyLeistungen = new DelegateCommand(CopyLeistungenAction);
            CopyLeistungen2 = new DelegateCommand(CopyLeistungen2Action);
            Speichern = new DelegateCommand(SpeichernAction);
            Laden = new DelegateCommand(LadenAction);
            ShowEingaben = new DelegateCommand((x) =>
            {
                vm.ChildWindowContent = new ChildWindow(eRechner.SonstigeVersicherungen, this, vm, (ChildWindowOptions)null, "");
            });
            // Starts on the first entry of the view; after later adds and removes the handler
            // selects the last entry instead. With an empty view the blank entry read above stays
            // selected.
            if (SonstigeVersicherungen.Count > 0)
                SelectedSonstigeVersicherung = SonstigeVersicherungen[0];
            // Runs UpdateListe unless the shared StopCalculation flag is set, so the grid, footer
            // and captions get their first notifications.
            Calculate();
            // The grid's header checkbox writes through SetAktiv to every entry in the view and
            // reads its tri-state value from GetAktivStatus.
            DCH = new DataGrid_Checkbox_Helper((b) => SetAktiv(b), () => GetAktivStatus());
            VoschlaegeUebernehmen = new DelegateCommand(VoschlaegeUebernehmenAction);
            ExpandVorsorgenCommand = new DelegateCommand(ExpandVorsorgenCommandAction);
            // SetListHeight toggles state on each call, so this call followed by forcing
            // HideEingaben to Hidden and calling it again fixes the start state: with no age
            // warning shown, the second call takes the else branch and leaves ListHeight 220 and
            // HideEingaben Visible.
            ExpandVorsorgenCommandAction(null);
            HideEingaben = eVisibility.Hidden;
            SetListHeight();
            OnPropertyChanged("ZeigeWarnungAltersvorsorge");
        }

        /// <summary>
        /// Host view model: each entry selected here receives it as ChildWindowViewModel, and
        /// dialogs are placed in its ChildWindowContent.
        /// </summary>
        private ViewModelBaseGUI VM { get; set; }
        public HilfeTexte HilfeTexte { get; set; }
        /// <summary>
        /// When true, the view shows only entries whose Zuordnung equals the case's
        /// EinzelrechnerZuordnung, new and loaded entries get that assignment, and the selection
        /// follows it when it changes.
        /// </summary>
        public bool DynamicZuordnung = false;
        public bool IsFPLight
        {
            get
            {
                // True for any edition other than FPExpert.
                return (Registrierung.FPVersionStatic != eFPVersion.FPExpert);
            }
        }
        public LeistungTodesfallViewModel LeistungenTodesfall { get; set; }
        public LeistungTodesfallViewModel LeistungenTodesfallAlternativ { get; set; }
        /// <summary>
        /// Counts the view, not the case's list, so for a filtered type it can be smaller than
        /// Fall.SonstigeVersicherungen.Liste.Count.
        /// </summary>
        public int Count
        {
            get
            {
                return SonstigeVersicherungen.Count;
            }
        }
        /// <summary>
        /// Tri-state value for the header checkbox: true if every entry in the view is active,
        /// false if none is or the view is empty, null if mixed. Example: two active and one
        /// inactive entry give f = 2, deaktiviert = 1 and so null.
        /// </summary>
        public bool? GetAktivStatus()
        {
            if (SonstigeVersicherungen.Count == 0)
                return false;
            int f = 0;
            int deaktiviert = 0;
            for (int i = 0; i < SonstigeVersicherungen.Count; i++)
            {
                if (SonstigeVersicherungen[i].Aktiv)
                    f++;
                else
                    deaktiviert++;
            }
            if (f > 0 && deaktiviert == 0)
                return true;
            else if (deaktiviert > 0 && f == 0)
                return false;
            return null;
        }
        /// <summary>
        /// Sets Aktiv on every entry in the view while the shared static StopCalculation flag is
        /// raised; Calculate in this class, for one, does nothing while it is set.
        /// </summary>
        public void SetAktiv(bool value)
        {
            ViewModelBase.StopCalculation = true;
            for (int i = 0; i < SonstigeVersicherungen.Count; i++)
            {
                // All entries but the last are set with the flag up.
                if (i < SonstigeVersicherungen.Count - 1)
                {
                    SonstigeVersicherungen[i].Aktiv = value;
                    continue;
                }
                else
                {
                    // For the last entry the flag is cleared first, and Aktiv is flipped to the
                    // opposite value and back, so the final assignment is a change even when the
                    // entry already had that value, and it happens with calculation enabled.
                    ViewModelBase.StopCalculation = false;
                    SonstigeVersicherungen[i].Aktiv = !value;
                    SonstigeVersicherungen[i].Aktiv = value;
                }
            }
            // Also clears the flag when the view is empty and the loop body never ran.
            ViewModelBase.StopCalculation = false;
        }
        /// <summary>
        /// Detaches the CollectionChanged handler from the case's list so a closed view model no
        /// longer moves the selection or calls the host's UpdateView on list changes.
        /// </summary>
        public override void DoClose()
        {
            base.DoClose();
            if (_typ == eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                Fall.SonstigeVersicherungen.Liste.CollectionChanged -= Liste_CollectionChanged;
            else
                Fall.SonstigeVersicherungen.Liste.CollectionChanged -= Liste_CollectionChanged;
        }
        public Fall Fall { get; set; }

        private eSonstigeVersicherungenViewModelTyp _typ;

        /// <summary>
        /// Choices for the action column: the proposal view offers only the new-contract action, so
        /// entries edited there stay inside its filter; all other types get the converter's full
        /// list.
        /// </summary>
        public IList<string> AktionEnums
        {
            get
            {
                if (_typ == eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                    return new string[] { VersicherungAktionConverter.Convert(eVersicherungAktion.neuabschluss) };
                else
                    return VersicherungAktionConverter.EnumItems;
            }
        }

        /// <summary>
        /// Becomes true on the first assignment to Zuordnung and stays true; from then on the view
        /// is filtered by that fixed value instead of following the case.
        /// </summary>
        private bool customZuordnung = false;
        private eZuordnung _zuordnung;
        /// <summary>
        /// Without a custom value, each read returns the case's EinzelrechnerZuordnung and also
        /// caches it in _zuordnung, which UpdateListe compares against to detect a change.
        /// </summary>
        public eZuordnung Zuordnung
        {
            get
            {
                if (customZuordnung)
                    return _zuordnung;
                _zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
                return Fall.Zuordnungen.EinzelrechnerZuordnung;
            }
            set
            {
                customZuordnung = true;
                _zuordnung = value;
            }
        }
        /// <summary>
        /// Kunde for the Kunde assignment; Ehepartner for any other value.
        /// </summary>
        public Erwachsener Person
        {
            get
            {
                return (Zuordnung != eZuordnung.Kunde) ? (Erwachsener)Fall.Ehepartner : Fall.Kunde;
            }
        }
        /// <summary>
        /// Builds the list every other member reads. StandardRechner returns the case's live list.
        /// The proposal type keeps only entries with Aktion neuabschluss and skips both assignment
        /// filters. Other types filter by the case's EinzelrechnerZuordnung when DynamicZuordnung
        /// is set, and additionally by Zuordnung once it has been set from outside.
        /// </summary>
        public FpList<SonstigeVersicherung> SonstigeVersicherungen
        {
            get
            {
                var s = Fall.SonstigeVersicherungen.Liste;
                if (_typ == eSonstigeVersicherungenViewModelTyp.StandardRechner)
                    return s;
                if (_typ == eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                {
                    // Each filter step builds a new FpList from a ToList() result, and every read
                    // rebuilds it, so code in this class adds, removes and sorts on
                    // Fall.SonstigeVersicherungen.Liste instead of on this result.
                    s = new FpList<SonstigeVersicherung>(s.Where(m => m.Aktion == eVersicherungAktion.neuabschluss).ToList());
                }
                if (DynamicZuordnung && _typ != eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                {
                    s = new FpList<SonstigeVersicherung>(s.Where(m => m.Zuordnung == Fall.Zuordnungen.EinzelrechnerZuordnung).ToList());
                }
                // With both flags set, the dynamic and the custom filter both apply, each
                // narrowing the result of the previous step.
                if (customZuordnung && _typ != eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                {
                    s = new FpList<SonstigeVersicherung>(s.Where(m => m.Zuordnung == this.Zuordnung).ToList());
                }
                return s;
            }
        }

        /// <summary>
        /// Skipped while the shared StopCalculation flag is set, as during SetAktiv's loop.
        /// </summary>
        protected override void Calculate()
        {
            if (!StopCalculation)
                UpdateListe();
        }

        /// <summary>
        /// Sets a fixed assignment, which switches the view to that filter for good, and selects
        /// the last entry of the newly filtered view; with an empty view the selection is left as
        /// it was.
        /// </summary>
        public void Update(eZuordnung zuord)
        {
            Zuordnung = zuord;
            if (SonstigeVersicherungen.Count > 0)
                SelectedSonstigeVersicherung = SonstigeVersicherungen[SonstigeVersicherungen.Count - 1];
        }

        /// <summary>
        /// Same as Update, and additionally attaches the CollectionChanged handler that the
        /// constructor leaves out for child windows.
        /// </summary>
        public void UpdateChildWindow(eZuordnung zuord)
        {
            Zuordnung = zuord;
            if (SonstigeVersicherungen.Count > 0)
                SelectedSonstigeVersicherung = SonstigeVersicherungen[SonstigeVersicherungen.Count - 1];
            Fall.SonstigeVersicherungen.Liste.CollectionChanged += Liste_CollectionChanged;
        }

        /// <summary>
        /// Called from Calculate and after list changes. In dynamic mode it first checks whether
        /// the case's EinzelrechnerZuordnung differs from the cached _zuordnung; if so it caches
        /// the new value, renotifies the view list and selects its last entry.
        /// </summary>
        public void UpdateListe()
        {
            if (DynamicZuordnung)
            {
                // _zuordnung is also refreshed by the Zuordnung getter while no custom value is
                // set, so this branch fires only if nothing has read Zuordnung since the case's
                // assignment changed.
                if (_zuordnung != Fall.Zuordnungen.EinzelrechnerZuordnung)
                {
                    _zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
                    OnPropertyChanged("SonstigeVersicherungen");
                    if (SonstigeVersicherungen.Count > 0)
                        SelectedSonstigeVersicherung = SonstigeVersicherungen[SonstigeVersicherungen.Count - 1];
                }
            }
            // These properties are all computed from the view on each read, so a notification is
            // all they need to refresh.
            OnPropertyChanged("SelectedSonstigeVersicherung");
            OnPropertyChanged("SummeFooter");
            OnPropertyChanged("InfoVisible");
            OnPropertyChanged("ZeigeVorschlagUebernahme");
            OnPropertyChanged("BeschriftungSV");
            OnPropertyChanged("ZuordnungenList");
            OnPropertyChanged("Count");
            // The host redraws first, then UpdateDataGridLayout is flipped so it always differs
            // from its last value and the bound grid sees a change on every call.
            VM.UpdateView();
            UpdateDataGridLayout = !UpdateDataGridLayout;
            OnPropertyChanged("UpdateDataGridLayout");
        }

        /// <summary>
        /// On Add the last entry of the view is selected, which is the new one when it lands at the
        /// end and passes the filter. On Remove the last entry is selected, or a new blank entry
        /// when the view became empty. Other actions keep the current selection.
        /// </summary>
        private void Liste_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (SonstigeVersicherungen.Count > 0)
                    SelectedSonstigeVersicherung = SonstigeVersicherungen[SonstigeVersicherungen.Count - 1];
            }
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (SonstigeVersicherungen.Count > 0)
                    SelectedSonstigeVersicherung = SonstigeVersicherungen[SonstigeVersicherungen.Count - 1];
                else
                    SelectedSonstigeVersicherung = new SonstigeVersicherung();
            }
            // Runs after the selection change so its notifications already carry the new
            // selection.
            UpdateListe();
            OnPropertyChanged("SonstigeVersicherungen");
        }

        public DataGrid_Checkbox_Helper DCH { get; set; }
        public bool UpdateDataGridLayout { get; set; }
        /// <summary>
        /// The arrow icon reflects HideEingaben: one image for Visible, the other for any other
        /// value.
        /// </summary>
        public Uri expanderImage
        {
            get
            {
                if (HideEingaben == eVisibility.Visible)
                    return new Uri("/Resources/Bilder/Allgemein/ico_Ausklapp-Menue-Pfeil.png", UriKind.Relative);
                return new Uri("/Resources/Bilder/Allgemein/ico_Ausklapp-Menue-Pfeil2.png", UriKind.Relative);
            }
        }
        /// <summary>
        /// Written only by SetListHeight, which raises its change notification.
        /// </summary>
        public double ListHeight { get; set; }

        private eVisibility _zeigeWarnungAltersvorsorge = eVisibility.Hidden;
        /// <summary>
        /// Raises a notification only when the value actually changes; SetListHeight reads it to
        /// choose the shorter heights while the warning is shown.
        /// </summary>
        public eVisibility ZeigeWarnungAltersvorsorge
        {
            get { return _zeigeWarnungAltersvorsorge; }
            set
            {
                if (value != _zeigeWarnungAltersvorsorge)
                {
                    _zeigeWarnungAltersvorsorge = value;
                    OnPropertyChanged("ZeigeWarnungAltersvorsorge");
                }
            }
        }

        /// <summary>
        /// Toggles the input area: when HideEingaben is Visible it sets the tall list height (500
        /// with the age warning, 550 without) and sets HideEingaben to Hidden; otherwise it sets
        /// the short height (110 or 220) and sets it to Visible. Example: Hidden with no warning
        /// gives ListHeight 220 and Visible.
        /// </summary>
        private void SetListHeight()
        {
            if (HideEingaben == eVisibility.Visible)
            {
                if (ZeigeWarnungAltersvorsorge == eVisibility.Visible)
                    ListHeight = 500;
                else
                    ListHeight = 550;
                HideEingaben = eVisibility.Hidden;
            }
            else
            {
                if (ZeigeWarnungAltersvorsorge == eVisibility.Visible)
                    ListHeight = 110;
                else
                    ListHeight = 220;
                HideEingaben = eVisibility.Visible;
            }
            OnPropertyChanged("ListHeight");
            OnPropertyChanged("HideEingaben");
            OnPropertyChanged("expanderImage");
        }
        /// <summary>
        /// Plain auto-property without notification; SetListHeight raises its change itself after
        /// writing it.
        /// </summary>
        public eVisibility HideEingaben { get; set; }
        public ICommand ExpandVorsorgenCommand { get; set; }
        public void ExpandVorsorgenCommandAction(object parameter)
        {
            SetListHeight();
        }

        public ICommand CopyLeistungen { get; set; }
        public void CopyLeistungenAction(object parameter)
        {
            // After confirmation, copies the benefits of the existing contract onto the
            // alternative side of the selected entry. The backing field is used directly; the
            // getter filled it in the constructor and the setter never stores null, so it is not
            // null here.
            bool r = MessageBoxHelper.Question("Möchten Sie die Leistungen des Bestandsvertrages übernehmen?", "Leistungen übernehmen");
            if (r)
            {
                _selectedSonstigeVersicherung.CopyLeistungenNachAlternative();
                // An empty property name tells WPF bindings that every property may have changed,
                // so all detail fields reread after the copy.
                OnPropertyChanged("");
            }
        }
        public ICommand CopyLeistungen2 { get; set; }
        public void CopyLeistungen2Action(object parameter)
        {
            // Reverse of CopyLeistungen: after confirmation, copies the alternative benefits back
            // into the existing contract.
            bool r = MessageBoxHelper.Question("Möchten Sie die Leistungen in den Bestandsvertrag zurück kopieren?", "Leistungen kopieren");
            if (r)
            {
                _selectedSonstigeVersicherung.CopyLeistungenNachBestand();
                OnPropertyChanged("");
            }
        }

        public ICommand VoschlaegeUebernehmen { get; set; }
        /// <summary>
        /// After confirmation, turns every active new-contract entry of the case's current
        /// EinzelrechnerZuordnung into an entry with Aktion keine and appends a note to its
        /// Beschreibung. It walks the case's full list, not the view, and uses the case's
        /// assignment even when a custom Zuordnung is set.
        /// </summary>
        public void VoschlaegeUebernehmenAction(object parameter)
        {
            bool b = MessageBoxHelper.Question("Möchten Sie die Vorschläge jetzt übernehmen?", "Vorschläge übernehmen");
            if (!b)
                return;
            var zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
            foreach (var sv in Fall.SonstigeVersicherungen.Liste)
            {
                if (sv.Aktiv == true)
                {
                    if (sv.Aktion == eVersicherungAktion.neuabschluss)
                    {
                        if (sv.Zuordnung == zuordnung)
                        {
                            // With Aktion no longer neuabschluss, the entry drops out of the
                            // proposal view's filter on its next read.
                            sv.Aktion = eVersicherungAktion.keine;
                            // A null Beschreibung simply becomes the note with its leading space,
                            // since string concatenation treats null as empty.
                            sv.Beschreibung += " Übernommen aus Vorschlägen!";
                        }
                    }
                }
            }
        }

        public ICommand Speichern { get; set; }

        /// <summary>
        /// Saves the selected entry as a template file. The start folder is the configured template
        /// folder if it is set and exists, otherwise the HUKS folder under the user files; the
        /// suggested name is the display name of the entry's line of business plus .fphk.
        /// </summary>
        public void SpeichernAction(object parameter)
        {
            //Speichern
            string pfad = string.Empty;//Nix gespeichert
            string pfad2 = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            if (!string.IsNullOrEmpty(pfad2))
            {
                if (System.IO.Directory.Exists(pfad2))
                {
                    pfad = pfad2;
                }
                else
                {
                    XmlFiles files = new XmlFiles();
                    pfad = files.UserFiles + "\\HUKS";
                }
            }
            else
            {
                XmlFiles files = new XmlFiles();
                pfad = files.UserFiles + "\\HUKS";
            }
            string file = Allgemein.CSVExport.SaveFileDialog(VersicherungsspartenConverter.Convert(_selectedSonstigeVersicherung.Versicherungssparte) + ".fphk", "FinanzPlaner HUKS-Vorgaben", "FinanzPlaner HUKS-Vorgaben (*.fphk)|*.fphk", pfad);
            // Only a non-empty path from the dialog leads to a save.
            if (file != "")
            {
                _selectedSonstigeVersicherung.Save(file);
            }
        }
        public ICommand Laden { get; set; }
        /// <summary>
        /// Loads a template file into a new entry and appends it to the case's list; the start
        /// folder follows the same rule as SpeichernAction.
        /// </summary>
        public void LadenAction(object parameter)
        {
            System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
            //Laden
            string pfad2 = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            if (!string.IsNullOrEmpty(pfad2))
            {
                if (System.IO.Directory.Exists(pfad2))
                {
                    op.InitialDirectory = pfad2;
                }
                else
                {
                    XmlFiles files = new XmlFiles();
                    op.InitialDirectory = files.UserFiles + "\\HUKS";
                }
            }
            else
            {
                XmlFiles files = new XmlFiles();
                op.InitialDirectory = files.UserFiles + "\\HUKS";
            }
            op.Filter = "FinanzPlaner HUKS-Vorgaben (*.fphk)|*.fphk";
            System.Windows.Forms.DialogResult result = op.ShowDialog();
            string _file = string.Empty;
            // Cancel leaves the path empty and a path that no longer exists is skipped, so in
            // neither case is an entry added.
            if (result == System.Windows.Forms.DialogResult.OK)
                _file = op.FileName;
            if (_file != "")
            {
                if (System.IO.File.Exists(_file))
                {
                    SonstigeVersicherung sv = new SonstigeVersicherung();
                    sv.Load(_file);
                    // In dynamic mode the loaded entry is moved to the current assignment so it
                    // shows up in the filtered view.
                    if (DynamicZuordnung)
                        sv.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
                    // Adding to the case's list raises CollectionChanged, and the handler selects
                    // the last entry of the view, which is the loaded one when it passes the
                    // filter.
                    if (_typ == eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                        Fall.SonstigeVersicherungen.Liste.Add(sv);
                    else
                        Fall.SonstigeVersicherungen.Liste.Add(sv);
                }
            }
        }

        public ICommand ShowVersichererCommand { get; set; }
        /// <summary>
        /// Opens the insurer picker seeded with the selected entry's Gesellschaft. OK asks the
        /// model to set the insurer; when the model raises SetVersichererEvent, the name is written
        /// to Gesellschaft (the address is not used) and the window closes with its out animation.
        /// </summary>
        private void ShowVersichererCommandAction(object para)
        {
            Controls.SonstigeVersicherungenAuswahlView view = new Controls.SonstigeVersicherungenAuswahlView();
            SonstigeVersicherungenAuswahlViewModel _model = new SonstigeVersicherungenAuswahlViewModel(VM, SelectedSonstigeVersicherung.Gesellschaft);

            ChildWindow cw = new ChildWindow(view, _model, VM, eChildWindowTyp.Empty, eChildWindowButtonsVisibility.OkAbbrechen);
            view.DataContext = _model;
            cw.InnerSaveCommand = new DelegateCommand((a) =>
            {
                _model.SetVersicherer(false);
            });
            _model.SetVersichererEvent += delegate (string name, string anschrift)
            {
                // SelectedSonstigeVersicherung is read when the event fires, not when the dialog
                // opened, so the name goes to whichever entry is selected at that moment.
                SelectedSonstigeVersicherung.Gesellschaft = name;
                cw.OutAnimation(false);
            };
            VM.ChildWindowContent = cw;

        }

        public ICommand ShowVersichererCommand2 { get; set; }
        /// <summary>
        /// Same picker as ShowVersichererCommandAction, still seeded with Gesellschaft, but the
        /// chosen name goes to GesellschaftAlternative.
        /// </summary>
        private void ShowVersichererCommand2Action(object para)
        {
            Controls.SonstigeVersicherungenAuswahlView view = new Controls.SonstigeVersicherungenAuswahlView();
            SonstigeVersicherungenAuswahlViewModel _model = new SonstigeVersicherungenAuswahlViewModel(VM, SelectedSonstigeVersicherung.Gesellschaft);

            ChildWindow cw = new ChildWindow(view, _model, VM, eChildWindowTyp.Empty, eChildWindowButtonsVisibility.OkAbbrechen);
            view.DataContext = _model;
            cw.InnerSaveCommand = new DelegateCommand((a) =>
            {
                _model.SetVersicherer(false);
            });
            _model.SetVersichererEvent += delegate (string name, string anschrift)
            {
                SelectedSonstigeVersicherung.GesellschaftAlternative = name;
                cw.OutAnimation(false);
            };
            VM.ChildWindowContent = cw;
        }

        /// <summary>
        /// Shows the pension step editor for one EUBU benefit block in a child window whose options
        /// set DoClose; the editor's view model receives the passed block.
        /// </summary>
        private void ShowRentenStaffelBU(LeistungenEUBU leubu)
        {
            childRentenStaffelBU crs = new childRentenStaffelBU();
            RentenStaffelBUViewModel rsb = new RentenStaffelBUViewModel(leubu);
            VM.ChildWindowContent = new ChildWindow(crs, rsb, VM, new ChildWindowOptions() { DoClose = true }, "Renten Staffel");
        }
        public ICommand ShowRentenStaffelBUCommand { get; set; }
        /// <summary>
        /// Commands without the A suffix pass the existing contract's Leistungen, those ending in A
        /// pass LeistungenNeu.
        /// </summary>
        public void ShowRentenStaffelBUCommandAction(object parameter)
        {
            ShowRentenStaffelBU(SelectedSonstigeVersicherung.Leistungen.EUBU);
        }
        public ICommand ShowRentenStaffelBUACommand { get; set; }
        public void ShowRentenStaffelBUACommandAction(object parameter)
        {
            ShowRentenStaffelBU(SelectedSonstigeVersicherung.LeistungenNeu.EUBU);
        }
        /// <summary>
        /// Same editor pattern for the accident contract's pension steps.
        /// </summary>
        private void ShowRentenStaffelUnfall(UnfallVersicherungVertrag ufv)
        {
            childRentenStaffel crs = new childRentenStaffel();
            RentenStaffelViewModel rsb = new RentenStaffelViewModel(ufv);
            VM.ChildWindowContent = new ChildWindow(crs, rsb, VM, new ChildWindowOptions() { DoClose = true }, "Renten Staffel");
        }
        public ICommand ShowRentenStaffelACommand { get; set; }
        public ICommand ShowRentenStaffelCommand { get; set; }
        public void ShowRentenStaffelCommandAction(object parameter)
        {
            ShowRentenStaffelUnfall(SelectedSonstigeVersicherung.Leistungen.Unfall);
        }
        public void ShowRentenStaffelACommandAction(object parameter)
        {
            ShowRentenStaffelUnfall(SelectedSonstigeVersicherung.LeistungenNeu.Unfall);
        }

        /// <summary>
        /// Loads an accident tariff (.fput) from the UnfallTarife folder under the user files into
        /// the contract's UnfallTarifEingaben. Unlike the template dialogs, the configured template
        /// folder is not consulted. Cancel or a missing file leaves the tariff unchanged.
        /// </summary>
        private void EditProgression(UnfallVersicherungVertrag ufv)
        {
            XmlFiles _files = new XmlFiles();
            System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
            op.InitialDirectory = _files.UserFiles + "\\UnfallTarife";
            op.Filter = "FinanzPlaner Unfall-Tarif (*.fput)|*.fput";
            System.Windows.Forms.DialogResult result = op.ShowDialog();
            string _file = string.Empty;
            if (result == System.Windows.Forms.DialogResult.OK)
                _file = op.FileName;
            if (_file != "")
            {
                if (System.IO.File.Exists(_file))
                {
                    ufv.UnfallTarifEingaben.Load(_file);
                }
            }
        }
        public ICommand EditProgressionACommand { get; set; }
        public void EditProgressionACommandAction(object parameter)
        {
            EditProgression(SelectedSonstigeVersicherung.LeistungenNeu.Unfall);
        }
        public ICommand EditProgressionCommand { get; set; }
        public void EditProgressionCommandAction(object parameter)
        {
            EditProgression(SelectedSonstigeVersicherung.Leistungen.Unfall);
        }
        /// <summary>
        /// Opens the custom progression view in a SubWindow with UIHelper's current sub-window
        /// state, passing the contract's tariff inputs to its view model.
        /// </summary>
        private void ShowProgression(UnfallVersicherungVertrag ufv)
        {
            UnfallCustomProgressionViewModel model = new UnfallCustomProgressionViewModel(ufv.UnfallTarifEingaben);
            SubWindow sw = new SubWindow(eRechner.UnfallCustomProgressionViewModel, UIHelper.SubWinState, model);
        }
        public ICommand ShowProgressionCommand { get; set; }
        public ICommand ShowProgressionACommand { get; set; }
        public void ShowProgressionCommandAction(object parameter)
        {
            ShowProgression(SelectedSonstigeVersicherung.Leistungen.Unfall);
        }
        public void ShowProgressionACommandAction(object parameter)
        {
            ShowProgression(SelectedSonstigeVersicherung.LeistungenNeu.Unfall);
        }



        public ICommand AlterInputEinzAbCommand { get; set; }
        /// <summary>
        /// Lets the user enter the start of payments as an age. The birth date comes from Kunde
        /// when the selected entry belongs to Kunde and from Ehepartner otherwise, and the box
        /// opens with the currently computed start age. On OK the returned date is stored as
        /// BeginnZeitpunkt and the window animates out.
        /// </summary>
        public void AlterInputEinzAbCommandAction(object parameter)
        {
            DateTime db = (SelectedSonstigeVersicherung.Zuordnung == eZuordnung.Kunde) ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            AlterInputBox box = new AlterInputBox(SelectedSonstigeVersicherung.Einzahlung.Ergebnis.BeginnAlter, db);
            ChildWindow win = new ChildWindow(box, this, VM, eChildWindowTyp.Empty, eChildWindowButtonsVisibility.OkAbbrechen);
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {

                SelectedSonstigeVersicherung.Einzahlung.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation(false);
            });
            VM.ChildWindowContent = win;
        }
        public ICommand AlterInputEinzAbCommandAlternative { get; set; }
        /// <summary>
        /// Same as AlterInputEinzAbCommandAction, but reads and writes EinzahlungAlternative.
        /// </summary>
        public void AlterInputEinzAbCommandAlternativeAction(object parameter)
        {
            DateTime db = (SelectedSonstigeVersicherung.Zuordnung == eZuordnung.Kunde) ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            AlterInputBox box = new AlterInputBox(SelectedSonstigeVersicherung.EinzahlungAlternative.Ergebnis.BeginnAlter, db);
            ChildWindow win = new ChildWindow(box, this, VM, eChildWindowTyp.Empty, eChildWindowButtonsVisibility.OkAbbrechen);
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {

                SelectedSonstigeVersicherung.EinzahlungAlternative.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation(false);
            });
            VM.ChildWindowContent = win;
        }
        public ICommand AlterInputEinzBisCommand { get; set; }
        /// <summary>
        /// End of payments: opens with the computed end age and stores the returned date as
        /// EndZeitpunkt.
        /// </summary>
        public void AlterInputEinzBisCommandAction(object parameter)
        {
            DateTime db = (SelectedSonstigeVersicherung.Zuordnung == eZuordnung.Kunde) ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            AlterInputBox box = new AlterInputBox(SelectedSonstigeVersicherung.Einzahlung.Ergebnis.EndAlter, db);
            ChildWindow win = new ChildWindow(box, this, VM, eChildWindowTyp.Empty, eChildWindowButtonsVisibility.OkAbbrechen);
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {

                SelectedSonstigeVersicherung.Einzahlung.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation(false);
            });
            VM.ChildWindowContent = win;
        }
        public ICommand AlterInputEinzBisCommandAlternative { get; set; }
        /// <summary>
        /// End of payments for EinzahlungAlternative, in the same way.
        /// </summary>
        public void AlterInputEinzBisCommandAlternativeAction(object parameter)
        {
            DateTime db = (SelectedSonstigeVersicherung.Zuordnung == eZuordnung.Kunde) ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            AlterInputBox box = new AlterInputBox(SelectedSonstigeVersicherung.EinzahlungAlternative.Ergebnis.EndAlter, db);
            ChildWindow win = new ChildWindow(box, this, VM, eChildWindowTyp.Empty, eChildWindowButtonsVisibility.OkAbbrechen);
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {

                SelectedSonstigeVersicherung.EinzahlungAlternative.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation(false);
            });
            VM.ChildWindowContent = win;
        }

        public ICommand ShowEingaben { get; set; }//Zeigt den Dialog für die allgemeinen Eingaben
        public ICommand VorsorgenDoubleClick { get; set; }
        public ICommand DuplicateEingaben { get; set; }
        public void DuplicateEingabenAction(object a)
        {//Dupliziert die ausgewählte Sonstige Versicherung!
            try
            {
                // DeepCopy gives a separate entry; the case reference is set to this case and
                // FP24ID gets a fresh GUID so the copy does not share the original's identifier.
                // Adding raises CollectionChanged, which selects the copy when it is last in the
                // view. Any exception ends the action without a message.
                SonstigeVersicherung var = SelectedSonstigeVersicherung.DeepCopy();
                var.Fall = Fall;
                var.FP24ID = Guid.NewGuid().ToString();
                //Hinzufügen
                Fall.SonstigeVersicherungen.Liste.Add(var);

            }
            catch { }
        }
        public ICommand AddSonstigeVersicherung { get; private set; }
        /// <summary>
        /// Creates an entry for this case. A custom Zuordnung is assigned after the dynamic one, so
        /// it wins when both are set. In the proposal view the entry gets the general line of
        /// business and Aktion neuabschluss, which keeps it inside that view's filter, and is
        /// flagged as a proposal.
        /// </summary>
        private void AddSonstigeVersicherungAction(object parameter)
        {
            //Hinzufügen
            SonstigeVersicherung neu = new SonstigeVersicherung(Fall);
            if (DynamicZuordnung)
                neu.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
            if (customZuordnung)
                neu.Zuordnung = Zuordnung;
            if (_typ == eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
            {
                neu.Versicherungssparte = eVersicherungssparte.Allgemein;
                neu.Aktion = eVersicherungAktion.neuabschluss;
                neu.IsVorschlag = true;
            }
            Fall.SonstigeVersicherungen.Liste.Add(neu);
            OnPropertyChanged("SonstigeVersicherungen");
        }
        public ICommand DeleteAllSonstigeVersicherungen { get; private set; }
        /// <summary>
        /// For proposals, only NeuAbschluss entries of the current assignment are removed from the
        /// case's list. The loop runs backwards over the filtered list, which is rebuilt on every
        /// read, so a removal does not shift indices that are still to be visited. All other types
        /// remove the visible entries from the case's list (a filtered view reads a copy).
        /// </summary>
        private void DeleteAllSonstigeVersicherungenAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Alle Einträge löschen") == true)
            {
                if (_typ == eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                {
                    for (int i = SonstigeVersicherungen.Count - 1; i > -1; i--)
                    {
                        var item = SonstigeVersicherungen[i];
                        if (item.Zuordnung == Zuordnung && item.Aktion == eVersicherungAktion.neuabschluss)
                        {
                            Fall.SonstigeVersicherungen.Liste.Remove(item);
                        }
                    }
                }
                else
                {
                    // The method group binds to the view as read once at this point, so the
                    // predicate checks membership against that single list instead of rebuilding
                    // the filter for each item.
                    Fall.SonstigeVersicherungen.Liste.RemoveAll(SonstigeVersicherungen.Contains);
                }

                // Renotifies the properties derived from the view so the grid, caption and detail
                // area reread them.
                OnPropertyChanged("SonstigeVersicherungen");
                OnPropertyChanged("InfoVisible");
                OnPropertyChanged("SelectedIndex");
                OnPropertyChanged("SelectedSonstigeVersicherung");
                OnPropertyChanged("BeschriftungSV");
            }
        }
        public ICommand SortZuordnungCommand { get; set; }
        /// <summary>
        /// The parameter must be a bool, true for ascending. The cast throws on anything else. The
        /// same applies to all the sort commands below. They sort the case's list, as a filtered
        /// view is a copy that keeps the list's order and is reread on its Reset.
        /// </summary>
        public void SortZuordnungCommandAction(object a)
        {
            // Each comparer receives the direction as its constructor argument.
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByZuordnung(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByZuordnung(false));
        }
        public ICommand SortSparteCommand { get; set; }
        public void SortSparteCommandAction(object a)
        {
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByVersicherungssparte(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByVersicherungssparte(false));
        }
        public ICommand SortBeschreibungCommand { get; set; }
        public void SortBeschreibungCommandAction(object a)
        {
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByBeschreibung(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByBeschreibung(false));
        }
        public ICommand SortGesellschaftCommand { get; set; }
        public void SortGesellschaftCommandAction(object a)
        {
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByGesellschaft(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByGesellschaft(false));
        }
        public ICommand SortVertragsnummerCommand { get; set; }
        public void SortVertragsnummerCommandAction(object a)
        {
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByVertragsnummer(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByVertragsnummer(false));
        }
        public ICommand SortJahresBeitragAlternativeCommand { get; set; }
        public void SortJahresBeitragAlternativeCommandAction(object a)
        {
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByJahresBeitragAlternative(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByJahresBeitragAlternative(false));
        }
        public ICommand SortDifferenzJahresbeitragCommand { get; set; }
        public void SortDifferenzJahresbeitragCommandAction(object a)
        {
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByDifferenzJahresbeitrag(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByDifferenzJahresbeitrag(false));
        }
        public ICommand SortJahresBeitragCommand { get; set; }
        public void SortJahresBeitragCommandAction(object a)
        {
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByJahresBeitrag(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByJahresBeitrag(false));
        }
        public ICommand SortRiKlasseCommand { get; set; }
        public void SortRiKlasseCommandAction(object a)
        {
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByRiKlasse(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByRiKlasse(false));
        }
        public ICommand SortAktionCommand { get; set; }
        public void SortAktionCommandAction(object a)
        {
            if ((bool)a == true)
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByAktion(true));
            else
                Fall.SonstigeVersicherungen.Liste.Sort(new SortSonstigeVersicherungByAktion(false));
        }

        /// <summary>
        /// Null only until the getter first runs, which replaces it with a blank entry.
        /// </summary>
        SonstigeVersicherung _selectedSonstigeVersicherung;
        public SonstigeVersicherung SelectedSonstigeVersicherung
        {
            // Never returns null. In dynamic mode, if the selected entry belongs to another
            // assignment than the case's current one, the last entry of the view takes its place;
            // with an empty view the old entry stays. That switch writes the field directly and
            // skips the setter's wiring below.
            get
            {
                if (_selectedSonstigeVersicherung == null)
                    _selectedSonstigeVersicherung = new SonstigeVersicherung();
                if (DynamicZuordnung)
                {
                    if (_selectedSonstigeVersicherung.Zuordnung != Fall.Zuordnungen.EinzelrechnerZuordnung)
                    {
                        if (SonstigeVersicherungen.Count > 0)
                            _selectedSonstigeVersicherung = SonstigeVersicherungen[SonstigeVersicherungen.Count - 1];
                    }
                }
                return _selectedSonstigeVersicherung;
            }
            set
            {
                // Null is ignored and keeps the previous selection.
                if (value != null)
                {
                    // AskDelete is turned on for each entry that becomes selected through this
                    // setter.
                    value.AskDelete = true;
                    _selectedSonstigeVersicherung = value;
                    // Hands the host view model to the entry and to both the existing and the new
                    // side of each benefit block, so all of them hold the same VM as this view
                    // model.
                    _selectedSonstigeVersicherung.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.Pflege.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.Pflege.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.EUBU.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.EUBU.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.Hausrat.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.Hausrat.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.KV.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.KV.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.Rechtsschutz.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.Rechtsschutz.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.Todesfall.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.Todesfall.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.Unfall.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.Unfall.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.Wohngebaeude.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.Wohngebaeude.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.Haftpflicht.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.Haftpflicht.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.Leistungen.Grundfaehigkeit.ChildWindowViewModel = VM;
                    _selectedSonstigeVersicherung.LeistungenNeu.Grundfaehigkeit.ChildWindowViewModel = VM;
                    // The Todesfall view models are rebuilt for the new entry, since each is bound
                    // to one benefit block; the notifications below make the view pick up the new
                    // instances.
                    LeistungenTodesfall = new LeistungTodesfallViewModel(VM, value.Leistungen.Todesfall, Fall);
                    LeistungenTodesfallAlternativ = new LeistungTodesfallViewModel(VM, value.LeistungenNeu.Todesfall, Fall);
                    OnPropertyChanged("SelectedSonstigeVersicherung");
                    OnPropertyChanged("InfoVisible");
                    OnPropertyChanged("LeistungenTodesfall");
                    OnPropertyChanged("LeistungenTodesfallAlternativ");
                }
            }
        }

        IList<string> _zuordnungenList;
        /// <summary>
        /// In dynamic mode the only choice offered is the case's current assignment as display
        /// text; otherwise the case-wide list from Fall.Ergebnisse is returned.
        /// </summary>
        public IList<string> ZuordnungenList
        {
            get
            {
                if (DynamicZuordnung)
                {
                    _zuordnungenList = new string[] { ZuordnungsConverter.Convert(Fall.Zuordnungen.EinzelrechnerZuordnung) };
                    return _zuordnungenList;
                }
                return Fall.Ergebnisse.ZuordnungenList;
            }
        }

        /// <summary>
        /// Six payment modes as display strings in the fixed order Monat, Quartal, Halbjahr, Jahr,
        /// Einmal, PeriodischeEinmalzahlung; a new list is built on each read.
        /// </summary>
        public List<string> Zahlungsweisen
        {
            get
            {
                return new List<string>()
                {
                    ZahlungsweiseConverter.Convert(eZahlungsweise.Monat),
                    ZahlungsweiseConverter.Convert(eZahlungsweise.Quartal),
                    ZahlungsweiseConverter.Convert(eZahlungsweise.Halbjahr),
                    ZahlungsweiseConverter.Convert(eZahlungsweise.Jahr),
                    ZahlungsweiseConverter.Convert(eZahlungsweise.Einmal),
                    ZahlungsweiseConverter.Convert(eZahlungsweise.PeriodischeEinmalzahlung)
                };
            }
        }
        /// <summary>
        /// Items for the line-of-business combo box. The proposal view gets eleven fixed selectable
        /// entries. Other types get Allgemein followed by ten groups, each a non-selectable header
        /// and then the names from the matching converter list.
        /// </summary>
        public List<object> ComboItems
        {
            get
            {
                List<object> items = new List<object>();
                if (_typ == eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                {
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Allgemein) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Hausrat) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Wohngebaeude) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Wohngebaeude2) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Unfall2) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Krankenhauszusatzversicherung) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Krankentagegeld) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.SGB_V_Krankenversicherung) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Pflege) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Risikoleben) });
                    items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.SonstigeRisikoversicherung) });
                    return items;
                }
                items.Add(new fpComboBoxItem() { Content = VersicherungsspartenConverter.Convert(eVersicherungssparte.Allgemein) });
                // Header rows have Selectable false, so they only separate the groups and cannot
                // be picked.
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Haftpflichtansprüche" });
                foreach (string item in VersicherungsspartenConverter.EnumHaftpflicht)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Unfall und Invalidität" });
                foreach (string item in VersicherungsspartenConverter.EnumUnfall)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Berufsunfähigkeit und Erwerbsminderung" });
                foreach (string item in VersicherungsspartenConverter.EnumBU)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Krankheit und Pflegebedürftigkeit" });
                foreach (string item in VersicherungsspartenConverter.EnumKrankenversicherungen)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Immobilie u. Wohnen" });
                foreach (string item in VersicherungsspartenConverter.EnumImmobilieWohnen)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Auto u. Reise" });
                foreach (string item in VersicherungsspartenConverter.EnumAutoReise)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Juristische Streitigkeiten" });
                foreach (string item in VersicherungsspartenConverter.EnumJuristischeStreitigkeiten)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Todesfall" });
                foreach (string item in VersicherungsspartenConverter.EnumTodesfall)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Haustiere" });
                foreach (string item in VersicherungsspartenConverter.EnumHaustiere)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }
                items.Add(new fpComboBoxItem() { Selectable = false, Content = "Sonstige Risiken" });
                foreach (string item in VersicherungsspartenConverter.EnumSonstigeRisiken)
                {
                    items.Add(new fpComboBoxItem() { Content = item });
                }

                return items;
            }
        }
        /// <summary>
        /// Footer row of the grid with totals over the view, so a filtered type sums only what it
        /// shows. The eight cells line up with the grid's columns: the sum sign, three empty cells,
        /// the annual contribution, an empty cell, the alternative annual contribution and the
        /// difference. Rebuilt on each read; UpdateListe notifies it.
        /// </summary>
        public List<fpFooterCell> SummeFooter
        {
            get
            {
                SonstigeVersicherungenErgebnisseSumme e = new SonstigeVersicherungenErgebnisseSumme(SonstigeVersicherungen);
                return new List<fpFooterCell>()
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(String.Empty),
                    new fpFooterCell(String.Empty),
                    new fpFooterCell(String.Empty),
                    new fpFooterCell(e.JahresBeitrag, eStringFormat.DecNoNK, TextAlignment.Right),
                    new fpFooterCell(String.Empty),
                    new fpFooterCell(e.JahresBeitragAlternative, eStringFormat.DecWithoutWhitespaceWithPointsNK, TextAlignment.Right),
                    new fpFooterCell(e.DifferenzJahresbeitrag, eStringFormat.DecWithoutWhitespaceWithPointsNK, TextAlignment.Right)
                };
            }
        }
        /// <summary>
        /// Singular only for exactly one: 1 gives "1 Eintrag", 0 gives "0 Einträge", 5 gives "5
        /// Einträge".
        /// </summary>
        string FormatEintrag(int count)
        {
            if (count == 1)
                return "1 Eintrag";
            else
                return count.ToString("0") + " Einträge";
        }
        /// <summary>
        /// Caption with the view's entry count; for example three proposals give "sonst.
        /// Versicherungen Vorschläge (3 Einträge)".
        /// </summary>
        public string BeschriftungSV
        {
            get
            {
                if (_typ == eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                    return "sonst. Versicherungen Vorschläge (" + FormatEintrag(SonstigeVersicherungen.Count) + ")";
                else
                    return "sonst. Versicherungen (" + FormatEintrag(SonstigeVersicherungen.Count) + ")";
            }
        }
        /// <summary>
        /// Collapses the detail area while the view is empty.
        /// </summary>
        public Visibility InfoVisible
        {
            get
            {
                if (SonstigeVersicherungen.Count == 0)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }
        /// <summary>
        /// The accept-proposals button shows only in the proposal view, and only when it has at
        /// least one entry.
        /// </summary>
        public Visibility ZeigeVorschlagUebernahme
        {
            get
            {
                if (_typ == eSonstigeVersicherungenViewModelTyp.VersorgungsstatusNeuVertraege)
                    if (SonstigeVersicherungen.Count > 0)
                        return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }


        private int _selectedIndex = 0;
        /// <summary>
        /// Raises its notification on every assignment, even of the same value; the index is stored
        /// here only and is not tied to SelectedSonstigeVersicherung.
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                _selectedIndex = value;
                OnPropertyChanged("SelectedIndex");
            }
        }
    }
}
