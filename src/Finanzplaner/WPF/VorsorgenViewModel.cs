/*
 * Manages the list of contracts (Vorsorge) for the case taken from XmlDataWPF.Instance.Eingaben at
 * construction. The list and the current selection live in Fall.Vorsorgen, so this class mostly
 * forwards to them and raises change notifications. Each new selection builds fresh
 * VorsorgenEingabenViewModel and LeistungTodesfallViewModel instances for it. Commands open child
 * windows through VM.ChildWindowContent, sort the shared list in place, or add, copy and delete
 * entries. The constructor subscribes to the list's CollectionChanged, which moves the selection
 * and is passed on through onChangeValue, and DoClose removes that subscription.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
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
    /// The selection is stored in Fall.Vorsorgen, not in this class, so any other code holding the
    /// same Fall sees the selection this view model sets.
    /// </summary>
    sealed class VorsorgenViewModel : ViewModelBaseGUI
    {
        public delegate void OnVorsorgenCollectionChanged(NotifyCollectionChangedAction action);
        /// <summary>
        /// Raised last in Liste_CollectionChanged with the action of the change, after the
        /// selection has moved and UpdateListe has run.
        /// </summary>
        public event OnVorsorgenCollectionChanged onChangeValue;

        /// <summary>
        /// isGesammtVorsorgen and _typ are handed to every VorsorgenEingabenViewModel built on
        /// selection. _typ also filters Vorsorgen. auszahlung decides whether the age commands edit
        /// the payout phase (true) or the payment phase (false).
        /// </summary>
        public VorsorgenViewModel(
            ViewModelBaseGUI vm
            , bool isGesammtVorsorgen = false
            , bool auszahlung = true
            , eVorsorgenViewModelTyp _typ = eVorsorgenViewModelTyp.Alle
            )
        {
            VM = vm;

            ShowGOC = false;

            // The case is read once here, and this class never assigns it again, so a case loaded
            // later is not seen by this instance.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            AddEventHandler(Fall);

            // typ and IsGesammtVorsorgen must be set before any selection is made, because the
            // SelectedVorsorge setter passes both on and Vorsorgen filters by typ.
            typ = _typ;

            IsGesammtVorsorgen = isGesammtVorsorgen;

            // SelectedVorsorge reads through Fall, so Fall must be assigned before this line.
            // Without a selected contract this is left to the selection below.
            if (SelectedVorsorge != null)
                LeistungenTodesfall = new LeistungTodesfallViewModel(VM, SelectedVorsorge.LeistungenTodesfall, Fall);

            AddVorsorgen = new DelegateCommand(AddVorsorgenAction);
            DeleteAllVorsorgen = new DelegateCommand(DeleteAllVorsorgenAction);
            // Connects the header check box of the grid to the whole case. Writing calls
            // Fall.Vorsorgen.SetAktiv with the box value, and reading gets the state from
            // GetAktivStatus.
            DCH = new DataGrid_Checkbox_Helper((bool b) => {
                Fall.Vorsorgen.SetAktiv(b);
            }, () => {
                return Fall.Vorsorgen.GetAktivStatus();
            });


            // Both branches fill the same two command properties, so the view binds to one pair of
            // names whichever phase is edited.
            if (auszahlung)
            {
                VorsorgeAlterBeginnCommand = new DelegateCommand(VorsorgeAlterBeginnAuszahlungCommandAction);
                VorsorgeAlterEndCommand = new DelegateCommand(VorsorgeAlterEndAuszahlungCommandAction);
            }
            else
            {
                VorsorgeAlterBeginnCommand = new DelegateCommand(VorsorgeAlterBeginnEinzahlungCommandAction);
                VorsorgeAlterEndCommand = new DelegateCommand(VorsorgeAlterEndEinzahlungCommandAction);
            }

            DuplicateEingaben = new DelegateCommand(DuplicateEingabenAction);
            SortZuordnungCommand = new DelegateCommand(SortZuordnungCommandAction);
            SortSchichtCommand = new DelegateCommand(SortSchichtCommandAction);
            SortBeitragEinzahlungCommand = new DelegateCommand(SortBeitragEinzahlungCommandAction);
            SortBeitragAuszahlungCommand = new DelegateCommand(SortBeitragAuszahlungCommandAction);
            SortZahlungsverlaufEinzahlungCommand = new DelegateCommand(SortZahlungsverlaufEinzahlungCommandAction);
            SortZahlungsverlaufAuszahlungCommand = new DelegateCommand(SortZahlungsverlaufAuszahlungCommandAction);
            SortVorsorgeartCommand = new DelegateCommand(SortVorsorgeartCommandAction);
            SortGesellschaftCommand = new DelegateCommand(SortGesellschaftCommandAction);
            SortDynamicAuszahlungCommand = new DelegateCommand(SortDynamicAuszahlungCommandAction);
            SortZahlweiseCommand = new DelegateCommand(SortZahlweiseCommandAction);
            // ShowEingaben and VorsorgenDoubleClick open the same child window. They use the
            // constructor argument vm, which is the VM property's value unless VM is reassigned
            // later.
            ShowEingaben = new DelegateCommand((object x) => {
                vm.ChildWindowContent = new ChildWindow(eRechner.Vorsorge, this, vm);
            });

            VorsorgenDoubleClick = new DelegateCommand((object x) => {
                vm.ChildWindowContent = new ChildWindow(eRechner.Vorsorge, this, vm);
            });

            // Must be undone in DoClose. Otherwise the shared list keeps this instance reachable
            // and it keeps moving the selection on every change.
            Fall.Vorsorgen.Liste.CollectionChanged += Liste_CollectionChanged;

            /*Wenn die Liste beim Start gefüllt ist, wird das erste Element beim Selektieren nicht
            * direkt ausgewählt. Hier wird es daher direkt ausgewählt um das möglich bearbeiten
            * der Eingaben direkt bereit zu stellen.
            */
            if (Vorsorgen.Count > 0 && SelectedVorsorge == null)
            {
                SelectedVorsorge = Vorsorgen[0];
            }

            BeitragVergangenheit = new DelegateCommand(BeitragVergangenheitAction);


            ShowRentenStaffelBUCommand = new DelegateCommand(ShowRentenStaffelBUCommandAction);

            ExpandVorsorgenCommand = new DelegateCommand(ExpandVorsorgenCommandAction);

            OpenExplorer = new DelegateCommand(OpenExplorerAction);

            // Raises the list-related notifications once after setup, so bindings read the current
            // list and labels.
            UpdateListe();

            // HideEingaben is set to Visible only so the toggle below flips it. Visible goes to
            // the else branch, so the view starts with HideEingaben Collapsed and ListHeight 160.
            HideEingaben = eVisibility.Visible;

            ExpandVorsorgenCommandAction(null);
        }


        /// <summary>
        /// Alle unless the caller passes another value. LvCheck narrows Vorsorgen to certain
        /// contract types.
        /// </summary>
        private eVorsorgenViewModelTyp typ;

        public ViewModelBaseGUI VM { get; set; }

        public LeistungTodesfallViewModel LeistungenTodesfall { get; set; }

        /// <summary>
        /// True only when the registered program version is Standard.
        /// </summary>
        public bool IsFPStandard { get { return Registrierung.FPVersionStatic == eFPVersion.Standard; } }


        protected override void Calculate()
        {

        }

        /// <summary>
        /// "GetAktivStatus" and "Count" are passed as plain strings and are not members of this
        /// class, so the compiler does not check them against the bindings.
        /// </summary>
        public void UpdateListe()
        {
            OnPropertyChanged(nameof(Vorsorgen));
            OnPropertyChanged(nameof(BeschriftungVorsorge));
            OnPropertyChanged(nameof(InfoVisible));
            OnPropertyChanged("GetAktivStatus");
            OnPropertyChanged("Count");
        }
        /// <summary>
        /// Keeps a selection after list changes. Add selects the added entry. Remove selects the
        /// last entry of Vorsorgen, or a new unsaved Vorsorge when none is left. For example, after
        /// removing the middle one of three, index 1 of the remaining two is selected. Other
        /// actions leave the selection alone.
        /// </summary>
        private void Liste_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Only the first new item is used. If it is not a Vorsorge, the cast yields null
                // and the setter ignores it, so the selection stays.
                SelectedVorsorge = e.NewItems[0] as Vorsorge;
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // With typ LvCheck this counts the filtered list, so the fallback entry can be
                // chosen while other types still remain in the case.
                if (Vorsorgen.Count > 0)
                {
                    SelectedVorsorge = Vorsorgen[Vorsorgen.Count - 1];

                }
                else
                {
                    // The placeholder is not added to Fall.Vorsorgen.Liste here. It only gives the
                    // input views an object to bind to.
                    SelectedVorsorge = new Vorsorge(Fall, true);
                }
            }

            UpdateListe();

            if (onChangeValue != null)
            {
                onChangeValue(e.Action);
            }
        }

        /// <summary>
        /// Raises no change event itself. ExpandVorsorgenCommandAction raises it after setting the
        /// value, and the same is true for HideEingaben.
        /// </summary>
        public double ListHeight { get; set; }

        public eVisibility HideEingaben { get; set; }


        public System.Windows.Input.ICommand OpenExplorer { get; set; }
        /// <summary>
        /// Derives the folder from the path of the last customer by cutting after the last
        /// backslash, for example a\b\c.x becomes a\b\ with the trailing backslash kept. An empty
        /// path, or one without a backslash, does nothing and shows no message. After confirmation
        /// the folder is passed to Process.Start.
        /// </summary>
        public void OpenExplorerAction(object patameter)
        {
            var tmp = XmlDataWPF.Instance.Einstellungen.Optionen.LetzterKunde;

            if (!string.IsNullOrEmpty(tmp))
            {
                if (tmp.Contains("\\"))
                {
                    tmp = tmp.Substring(0, tmp.LastIndexOf("\\") + 1);

                    if (MessageBoxHelper.Question($"Möchten Sie den Kundenordner '{tmp}' jetzt öffnen?"))
                    {
                        System.Diagnostics.Process.Start(tmp);
                    }
                }
            }
        }
        public string OpenExplorerTTT
        {
            get
            {
                return "Ordner des aktuellen Kunden öffnen. Die kann hilfreich sein, wenn sich im Kundenordner\r\nweitere kundenspezifische Dokumente wie z. B. Antragsunterlagen befinden, die betrachtet\r\nwerden sollen.";
            }
        }

        public System.Windows.Input.ICommand ExpandVorsorgenCommand { get; set; }
        /// <summary>
        /// Toggles between two states. Collapsed gives a 600-high list with HideEingaben Visible,
        /// and any other value gives 160 with HideEingaben Collapsed. All three dependent
        /// properties are then notified, because none of their setters raise change events.
        /// </summary>
        public void ExpandVorsorgenCommandAction(object parameter)
        {

            if (HideEingaben == eVisibility.Collapsed)
            {
                ListHeight = 600;
                HideEingaben = eVisibility.Visible;
            }
            else
            {
                ListHeight = 160;
                HideEingaben = eVisibility.Collapsed;
            }

            OnPropertyChanged(nameof(ListHeight));
            OnPropertyChanged(nameof(HideEingaben));
            OnPropertyChanged(nameof(expanderImage));
        }

        /// <summary>
        /// Computed from HideEingaben on each read, so it changes only when the toggle above raises
        /// its name.
        /// </summary>
        public Uri expanderImage
        {
            get
            {
                if (HideEingaben == eVisibility.Collapsed)
                    return new Uri("/Resources/Bilder/Allgemein/ico_Ausklapp-Menue-Pfeil.png", UriKind.Relative);
                else
                    return new Uri("/Resources/Bilder/Allgemein/ico_Ausklapp-Menue-Pfeil2.png", UriKind.Relative);
            }
        }
        public System.Windows.Input.ICommand ShowRentenStaffelBUCommand { get; set; }
        /// <summary>
        /// Expects a selected contract. The view model wraps the LeistungenEUBU of the contract
        /// selected at the time of the click.
        /// </summary>
        public void ShowRentenStaffelBUCommandAction(object parameter)
        {
            childRentenStaffelBU x = new childRentenStaffelBU();
            RentenStaffelBUViewModel vm = new RentenStaffelBUViewModel(this.SelectedVorsorge.LeistungenEUBU);

            VM.ChildWindowContent = new ChildWindow(x, vm, VM, new ChildWindowOptions { DoClose = true }, "Renten Staffel");
        }

        /// <summary>
        /// The base close runs first, then the list subscription from the constructor is removed.
        /// </summary>
        public override void DoClose()
        {
            base.DoClose();
            Fall.Vorsorgen.Liste.CollectionChanged -= Liste_CollectionChanged;
        }


        /// <summary>
        /// Read only when a selection builds a new VorsorgenEingabenViewModel, so changing it
        /// afterwards affects later selections only.
        /// </summary>
        public bool IsGesammtVorsorgen;

        public Finanzplaner.Kundenverwaltung.Fall Fall { get; set; }

        private VorsorgenEingabenViewModel _VorsorgenEingaben;
        /// <summary>
        /// Replaced on each selection. The setter raises nothing, so the SelectedVorsorge setter
        /// notifies this name.
        /// </summary>
        public VorsorgenEingabenViewModel VorsorgenEingaben
        {
            get { return _VorsorgenEingaben; }
            set { _VorsorgenEingaben = value; }
        }


        public DataGrid_Checkbox_Helper DCH { get; set; }

        /// <summary>
        /// For the LvCheck type this returns a new filtered list on every read, so Add, Clear and
        /// Sort go to Fall.Vorsorgen.Liste instead. For all other types it is the shared list
        /// itself.
        /// </summary>
        public FpList<Vorsorge> Vorsorgen
        {
            get
            {
                var x = Fall.Vorsorgen.Liste;

                // Example: a Bausparvertrag is kept, while a type that is not listed here is left
                // out. Because a new list is built on each read, two reads return different
                // objects with the same entries.
                if (typ == eVorsorgenViewModelTyp.LvCheck)
                {
                    x = new FpList<Vorsorge>(x.Where(m => m.Vorsorgeart == eVorsorgeart.sonstigeLvVersicherung
                    || m.Vorsorgeart == eVorsorgeart.PrivateRentenversicherung
                    || m.Vorsorgeart == eVorsorgeart.LebensversicherungKapitalgebunden
                    || m.Vorsorgeart == eVorsorgeart.Bausparvertrag
                    || m.Vorsorgeart == eVorsorgeart.Sparplan
                    || m.Vorsorgeart == eVorsorgeart.LebensversicherungFondsgebunden
                    || m.Vorsorgeart == eVorsorgeart.RiesterRentePrivat
                    ).ToList());
                }



                return x;
            }
        }

        /// <summary>
        /// The input box receives this property's name as the string "BeitragHeute", so renaming it
        /// means changing that argument as well.
        /// </summary>
        private double _BeitragHeute = 0;
        public double BeitragHeute
        {
            get { return _BeitragHeute; }
            set { _BeitragHeute = value; }
        }

        public ICommand BeitragVergangenheit { get; set; }
        /// <summary>
        /// Computes a starting payment back from today's payment. The window is pre-filled with the
        /// stored result, and on save the entered value is discounted by the yearly Dynamik
        /// percentage over the whole years between the computed payment start and Prognosedatum.
        /// </summary>
        public void BeitragVergangenheitAction(object parameter)
        {
            BeitragHeute = this.SelectedVorsorge.Ergebnisse.BeitragHeute;

            var win = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den heutigen Beitrag ein, um den Anfangswert zu ermitteln!", "BeitragHeute"), this, VM, new ChildWindowOptions { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });

            // Runs on save and reads SelectedVorsorge at that moment, not at the time the window
            // was opened.
            win.SaveCommand = new DelegateCommand((a) =>
            {
                // Counts months as year*12+month on both sides, then integer division keeps whole
                // years. For example, 30 months give 2 years, and -30 gives -2, which raises the
                // result instead of lowering it.
                var diffjahre = (Fall.Prognosedatum.Year * 12 + Fall.Prognosedatum.Month) - (SelectedVorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.Year * 12 + SelectedVorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.Month);
                diffjahre /= 12;

                // Example: today 1000 with Dynamik 3 over 2 years gives 1000 / 1.03^2 =
                // 942.596..., which is stored as 942.60.
                var x = BeitragHeute / Math.Pow(1 + SelectedVorsorge.ZahlungsstromEinzahlungsphase.Dynamik * 0.01, diffjahre);
                x = Math.Round(x, 2);
                SelectedVorsorge.ZahlungsstromEinzahlungsphase.Betrag = x;
            });

            VM.ChildWindowContent = win;

        }

        public ICommand ShowEingaben { get; set; }



        public ICommand VorsorgenDoubleClick { get; set; }

        public ICommand DuplicateEingaben { get; set; }
        /// <summary>
        /// A successful add raises Liste_CollectionChanged with Add, so the copy becomes the
        /// selected contract.
        /// </summary>
        public void DuplicateEingabenAction(object a)
        {
            try
            {
                var tmp = SelectedVorsorge.Copy(Fall);

                // This adds to the shared list of the case. Any exception thrown while copying
                // or adding is swallowed, so a failed copy leaves the list unchanged and shows no
                // message.
                Fall.Vorsorgen.Liste.Add(tmp);

            }
            catch { }
        }

        public ICommand AddVorsorgen { get; private set; }
        private void AddVorsorgenAction(object parameter)
        {
            Fall.Vorsorgen.AddItem(null);
        }

        public ICommand DeleteAllVorsorgen { get; private set; }
        /// <summary>
        /// With LvCheck the loop runs over a filtered copy, so removing from the shared list does
        /// not disturb it. Each removal raises Remove and moves the selection.
        /// </summary>
        private void DeleteAllVorsorgenAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Alle Einträge löschen"))
            {
                // This asks for confirmation first. Only the contracts shown by Vorsorgen are
                // removed.
                if (typ == eVorsorgenViewModelTyp.LvCheck)
                    foreach (var v in Vorsorgen) Fall.Vorsorgen.Liste.Remove(v);
                else
                    Vorsorgen.Clear();
            }
        }

        private IList<string> zuordnungenList;
        /// <summary>
        /// Built on first read and cached. Two persons give Kunde and Partner, and any other count
        /// gives Kunde only. A later change of AnzahlPersonen is not reflected.
        /// </summary>
        public IList<string> ZuordnungenList
        {
            get
            {
                if (zuordnungenList == null)
                {
                    if (Fall.AnzahlPersonen == 2)
                        zuordnungenList = new string[] {
                            ZuordnungsConverter.Convert(eZuordnung.Kunde)
                        ,   ZuordnungsConverter.Convert(eZuordnung.Partner)
                        };
                    else
                        zuordnungenList = new string[] {
                            ZuordnungsConverter.Convert(eZuordnung.Kunde) };
                }
                return zuordnungenList;
            }
        }

        /// <summary>
        /// Builds a new list on each read. The entry for versorgungbeiBUUnfalltodBBV comes first,
        /// followed by three non-selectable "Schicht" headers, each followed by that layer's types.
        /// </summary>
        public List<object> SchichtComboItems
        {
            get
            {
                var lst = new List<object>();

                lst.Add(new fpComboBoxItem { Content = VorsorgeartConverter.Convert(eVorsorgeart.versorgungbeiBUUnfalltodBBV) });
                lst.Add(new fpComboBoxItem { Content = "Schicht 1", Selectable = false });

                foreach (string item in VorsorgeartConverter.EnumItemsSchicht1)
                {
                    lst.Add(new fpComboBoxItem { Content = item });
                }

                lst.Add(new fpComboBoxItem { Content = "Schicht 2", Selectable = false });
                foreach (string item in VorsorgeartConverter.EnumItemsSchicht2)
                {
                    lst.Add(new fpComboBoxItem { Content = item });
                }

                lst.Add(new fpComboBoxItem { Content = "Schicht 3", Selectable = false });
                foreach (string item in VorsorgeartConverter.EnumItemsSchicht3)
                {
                    lst.Add(new fpComboBoxItem { Content = item });
                }

                return lst;
            }
        }

        /// <summary>
        /// Handlers are chosen in the constructor from the auszahlung flag.
        /// </summary>
        public ICommand VorsorgeAlterBeginnCommand { get; set; }
        public ICommand VorsorgeAlterEndCommand { get; set; }

        /// <summary>
        /// Uses the client's birth date when the contract belongs to Kunde and the partner's
        /// otherwise, and starts from the computed start age. Only the inner save writes the picked
        /// date and closes the window, so cancelling leaves the contract unchanged.
        /// </summary>
        public void VorsorgeAlterBeginnAuszahlungCommandAction(object parameter)
        {
            var geb = (SelectedVorsorge.Zuordnung == eZuordnung.Kunde) ? this.Fall.Kunde.Geburtsdatum : this.Fall.Ehepartner.Geburtsdatum;
            var box = new Controls.AlterInputBox(SelectedVorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnAlter, geb);
            var win = new ChildWindow(box, this, VM, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {
                SelectedVorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });
            VM.ChildWindowContent = win;
        }
        /// <summary>
        /// Same pattern as the start handler, but starts from the computed end age and writes
        /// EndZeitpunkt of the payout phase.
        /// </summary>
        public void VorsorgeAlterEndAuszahlungCommandAction(object parameter)
        {
            var geb = (SelectedVorsorge.Zuordnung == eZuordnung.Kunde) ? this.Fall.Kunde.Geburtsdatum : this.Fall.Ehepartner.Geburtsdatum;
            var box = new Controls.AlterInputBox(SelectedVorsorge.ZahlungsstromAuszahlungsphase.Ergebnis.EndAlter, geb);
            var win = new ChildWindow(box, this, VM, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {
                SelectedVorsorge.ZahlungsstromAuszahlungsphase.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });
            VM.ChildWindowContent = win;
        }

        /// <summary>
        /// Same pattern as the payout handlers, applied to the start of the payment phase.
        /// </summary>
        public void VorsorgeAlterBeginnEinzahlungCommandAction(object parameter)
        {
            var geb = (SelectedVorsorge.Zuordnung == eZuordnung.Kunde) ? this.Fall.Kunde.Geburtsdatum : this.Fall.Ehepartner.Geburtsdatum;
            var box = new Controls.AlterInputBox(SelectedVorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnAlter, geb);
            var win = new ChildWindow(box, this, VM, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {
                SelectedVorsorge.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });
            VM.ChildWindowContent = win;
        }
        /// <summary>
        /// Same pattern, applied to the end of the payment phase.
        /// </summary>
        public void VorsorgeAlterEndEinzahlungCommandAction(object parameter)
        {
            var geb = (SelectedVorsorge.Zuordnung == eZuordnung.Kunde) ? this.Fall.Kunde.Geburtsdatum : this.Fall.Ehepartner.Geburtsdatum;
            var box = new Controls.AlterInputBox(SelectedVorsorge.ZahlungsstromEinzahlungsphase.Ergebnis.EndAlter, geb);
            var win = new ChildWindow(box, this, VM, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand((a) =>
            {
                SelectedVorsorge.ZahlungsstromEinzahlungsphase.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });
            VM.ChildWindowContent = win;
        }

        public ICommand SortZahlweiseCommand { get; set; }
        /// <summary>
        /// The parameter is cast to bool, so the binding must pass a bool, and the flag goes
        /// straight to the comparer. The shared list is sorted in place, so a filtered LvCheck view
        /// also shows the new order on its next read. The sort handlers below follow this pattern
        /// with their own comparers.
        /// </summary>
        public void SortZahlweiseCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByZahlweise(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByZahlweise(false));
            }
        }

        public ICommand SortSchichtCommand { get; set; }
        public void SortSchichtCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeBySchicht(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeBySchicht(false));
            }
        }

        public ICommand SortZuordnungCommand { get; set; }
        public void SortZuordnungCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByZuordnung(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByZuordnung(false));
            }
        }

        public ICommand SortBeitragEinzahlungCommand { get; set; }
        public void SortBeitragEinzahlungCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByBeitragEinzahlung(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByBeitragEinzahlung(false));
            }
        }

        public ICommand SortBeitragAuszahlungCommand { get; set; }
        public void SortBeitragAuszahlungCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByBeitragAuszahlung(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByBeitragAuszahlung(false));
            }
        }

        public ICommand SortDynamicAuszahlungCommand { get; set; }
        public void SortDynamicAuszahlungCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByDynamicAuszahlung(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByDynamicAuszahlung(false));
            }
        }

        public ICommand SortZahlungsverlaufEinzahlungCommand { get; set; }
        public void SortZahlungsverlaufEinzahlungCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByZahlungsverlaufEinzahlung(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByZahlungsverlaufEinzahlung(false));
            }
        }

        public ICommand SortZahlungsverlaufAuszahlungCommand { get; set; }
        public void SortZahlungsverlaufAuszahlungCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByZahlungsverlaufAuszahlung(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByZahlungsverlaufAuszahlung(false));
            }
        }

        public ICommand SortVorsorgeartCommand { get; set; }
        public void SortVorsorgeartCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByVorsorgeart(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByVorsorgeart(false));
            }
        }

        public ICommand SortGesellschaftCommand { get; set; }
        public void SortGesellschaftCommandAction(object a)
        {
            if ((bool)a == true)
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByGesellschaft(true));
            }
            else
            {
                Fall.Vorsorgen.Liste.Sort(new SortVorsorgeByGesellschaft(false));
            }
        }


        /// <summary>
        /// The getter reads the selection from Fall.Vorsorgen. Null is ignored, so the previous
        /// selection and child view models stay. A non-null value is stored, has AskDelete set and
        /// gets VM as its window host, and then new input and death-benefit view models are built
        /// for it. "DC" is raised as a string and is not a member of this class.
        /// </summary>
        public Vorsorge SelectedVorsorge
        {
            get { return Fall.Vorsorgen.SelectedVorsorge; }
            set
            {
                if (value != null)
                {
                    value.AskDelete = true;
                    Fall.Vorsorgen.SelectedVorsorge = value;
                    value.ChildWindowViewModel = VM;
                    VorsorgenEingaben = new VorsorgenEingabenViewModel(value, VM, IsGesammtVorsorgen, typ);



                    LeistungenTodesfall = new LeistungTodesfallViewModel(VM, value.LeistungenTodesfall, Fall);


                    OnPropertyChanged(nameof(SelectedVorsorge));
                    OnPropertyChanged(nameof(InfoVisible));
                    OnPropertyChanged("DC");
                    OnPropertyChanged(nameof(VorsorgenEingaben));
                    OnPropertyChanged(nameof(LeistungenTodesfall));
                }
            }
        }

        /// <summary>
        /// Passed through from Fall.Vorsorgen. It is notified by UpdateListe and by the
        /// SelectedVorsorge setter.
        /// </summary>
        public eVisibility InfoVisible
        {
            get { return Fall.Vorsorgen.InfoVisible; }
        }

        /// <summary>
        /// Passed through from Fall.Vorsorgen and notified only by UpdateListe.
        /// </summary>
        public string BeschriftungVorsorge
        {
            get { return Fall.Vorsorgen.BeschriftungVorsorge; }
        }

    }


}
