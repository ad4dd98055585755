/*
 * Backs a WPF screen that lists a case's contracts from the Fall's Vorsorgen and
 * SonstigeVersicherungen lists, in one filterable main table and three category tables
 * (Personenversicherungen, Sachversicherungen, Altersvorsorgen), each with a footer sum. Calculate
 * is the hub. The constructor runs it, and so does any change to Filter, Sortierung,
 * ZuordnungFilter or FilterText; it rebuilds the bound collections from
 * VersicherungenListe.GetVersicherungenListe, totals the active items' yearly payments for the
 * forecast year, and recounts the categories. The create, edit and duplicate commands pick one of
 * two child view models by the runtime type of the selected item and show an editor by assigning
 * VM.ChildWindowContent. The delete commands remove the entry from the Fall lists and recalculate.
 * The list and sum fields are replaced rather than mutated, so each rebuild raises property
 * changes for the collection, its footer cells and the caption.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Steuerelemente;


namespace Finanzplaner.WPF
{
    /// <summary>
    /// Holds the state of the contract overview for one Fall. All four tables are built from
    /// Fall.Vorsorgen.Liste and Fall.SonstigeVersicherungen.Liste, and the child view models
    /// created here edit entries in those same lists.
    /// </summary>
    public sealed class VersicherungenViewModel : ViewModelBaseGUI
    {
        #region Private Member
        /// <summary>
        /// Index of the visible tab, as AnlegenAction maps it: 0 is the filtered main table, 1 is
        /// Personenversicherungen, 2 is Sachversicherungen, and any other value is Altersvorsorgen.
        /// </summary>
        private int _tabIndex;
        private eVisibility _zeigeFilter;
        /// <summary>
        /// One selection per table, so that each table's edit, delete and duplicate commands act
        /// only on the row picked in that table.
        /// </summary>
        private VersicherungItem _selectedVersicherung;
        private VersicherungItem _selectedPersonenVersicherung;
        private VersicherungItem _selectedSachVersicherung;
        private VersicherungItem _selectedAltersvorsorge;
        /// <summary>
        /// Category filter for the main table only. The three category tables pass fixed filter
        /// values to GetVersicherungenListe instead.
        /// </summary>
        private eVersicherungenFilter _filter;
        /// <summary>
        /// Sort order shared by all four tables; each rebuild in Calculate passes it to every list
        /// query.
        /// </summary>
        private eVersicherungssortierung _sortierung;
        private List<string> _filterItems;
        private ObservableCollection<VersicherungItem> _versicherungen;
        /// <summary>
        /// Footer sums, each rebuilt by Calculate from the active items of its table. They have no
        /// public property of their own and reach the view only through the matching FooterCells
        /// properties.
        /// </summary>
        private double _versicherungenSumme;
        private ObservableCollection<VersicherungItem> _personenversicherungen;
        private double _personenVersicherungenSumme;
        /// <summary>
        /// Counts over the raw Fall lists, set at the end of Calculate. They ignore every filter,
        /// unlike the tables and sums.
        /// </summary>
        private int _countPersonenversicherungen;
        private int _countSachversicherungen;
        private double _sachVersicherungenSumme;
        private int _countAltervorsogen;
        private int _countGesamt;
        private double _altersvorsorgenSumme;
        /// <summary>
        /// Both entry panels start hidden.
        /// </summary>
        private eVisibility _zeigeEingabenSonstigeVersicherung = eVisibility.Hidden;
        private eVisibility _zeigeEingabenVorsorge = eVisibility.Hidden;
        /// <summary>
        /// Starts at Alle, the same value ResetFilterAction restores.
        /// </summary>
        private eZuordnung _zuordnungFilter = eZuordnung.Alle;
        /// <summary>
        /// Starts as "*", the same text ResetFilterAction restores.
        /// </summary>
        private string _filterText = "*";
        /// <summary>
        /// Replaced, not cleared, on each rebuild. The empty instances from the constructor stay in
        /// place until a Calculate runs while ZeigeSachversicherungen or
        /// ZeigePersonenversicherungen is Visible.
        /// </summary>
        private ObservableCollection<VersicherungItem> _sachversicherungen;
        private ObservableCollection<VersicherungItem> _altersvorsorgen;
        #endregion
        #region Konstruktor

        /// <summary>
        /// vm serves as the host that receives child windows (VM) and as this instance's
        /// ChildWindowViewModel. It is also handed to the two child view models, which edit the
        /// same Fall lists that this class reads.
        /// </summary>
        public VersicherungenViewModel(ViewModelBaseGUI vm, Fall f)
        {
            VM = vm;
            Fall = f;

            ChildWindowViewModel = vm;

            _versicherungen = new ObservableCollection<VersicherungItem>();
            _personenversicherungen = new ObservableCollection<VersicherungItem>();
            _sachversicherungen = new ObservableCollection<VersicherungItem>();
            _altersvorsorgen = new ObservableCollection<VersicherungItem>();

            // Both child view models are built with the Alle type, so they can take any Vorsorge
            // or SonstigeVersicherung this screen passes to them for editing.
            VorsorgenViewModel = new VorsorgenViewModel(vm, true, true, eVorsorgenViewModelTyp.Alle);
            SonstigeVersicherungenViewModel = new SonstigeVersicherungenViewModel(vm, eSonstigeVersicherungenViewModelTyp.Alle, false, false);

            // Registers both source lists with the base class's ObserveCollection, since every
            // table here is built from them.
            ObserveCollection(Fall.Vorsorgen.Liste);
            ObserveCollection(Fall.SonstigeVersicherungen.Liste);

            Aufraeumliste.Add(VorsorgenViewModel);
            Aufraeumliste.Add(SonstigeVersicherungenViewModel);

            // Each table has its own delete, edit and duplicate commands because each binds to its
            // own selection property. All of them share DeleteEintrag, EditItem and DuplicateItem.
            DeleteCommand = new DelegateCommand(DeleteCommandAction);
            DeletePersonenversicherungCommand = new DelegateCommand(DeletePersonenversicherungCommandAction);
            DeleteSachversicherungCommand = new DelegateCommand(DeleteSachversicherungCommandAction);
            DeleteAltersvorsorgeCommand = new DelegateCommand(DeleteAltersvorsorgeCommandAction);
            EditCommand = new DelegateCommand(EditCommandAction);
            EditAltersvorsorgeCommand = new DelegateCommand(EditAltersvorsorgeCommandAction);
            EditSachversicherungCommand = new DelegateCommand(EditSachversicherungCommandAction);
            EditPersonenversicherungCommand = new DelegateCommand(EditPersonenversicherungCommandAction);
            DuplicateEingaben = new DelegateCommand(DuplicateEingabenAction);
            DuplicatePersonenversicherung = new DelegateCommand(DuplicatePersonenversicherungAction);
            DuplicateSachversicherung = new DelegateCommand(DuplicateSachversicherungAction);
            DuplicatAltersvorsorge = new DelegateCommand(DuplicatAltersvorsorgeAction);
            Anlegen = new DelegateCommand(AnlegenAction);
            ResetFilter = new DelegateCommand(ResetFilterAction);
            SortZuordnungCommand = new DelegateCommand(SortZuordnungCommandAction);

            // Calculate refreshes FilterItems again and fills the main and Altersvorsorgen tables
            // and the counts, so the screen has data as soon as the constructor returns.
            FilterItems = VersichungFilterHelper.GetFilter(Fall);
            Calculate();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Host view model. Every picker or editor opened here is shown by assigning its
        /// ChildWindowContent.
        /// </summary>
        public ViewModelBaseGUI VM
        {
            get;
            set;
        }
        public int TabIndex
        {
            get
            {
                return _tabIndex;
            }
            set
            {
                if (value != _tabIndex)
                {
                    _tabIndex = value;
                    OnPropertyChanged("TabIndex");
                    // The filter panel is shown only on tab 0, because the filters drive only the
                    // main table's category choice. The TabIndex notification goes out before
                    // ZeigeFilter is updated.
                    ZeigeFilter = _tabIndex == 0 ? eVisibility.Visible : eVisibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Set only from TabIndex; it notifies only on an actual change.
        /// </summary>
        public eVisibility ZeigeFilter
        {
            get
            {
                return _zeigeFilter;
            }
            set
            {
                if (value != _zeigeFilter)
                {
                    _zeigeFilter = value;
                    OnPropertyChanged("ZeigeFilter");
                }
            }
        }
        public eVisibility ZeigeEingabenSonstigeVersicherung
        {
            get
            {
                return _zeigeEingabenSonstigeVersicherung;
            }
            set
            {
                if (value != _zeigeEingabenSonstigeVersicherung)
                {
                    _zeigeEingabenSonstigeVersicherung = value;
                    OnPropertyChanged("ZeigeEingabenSonstigeVersicherung");
                }
            }
        }
        public eVisibility ZeigeEingabenVorsorge
        {
            get
            {
                return _zeigeEingabenVorsorge;
            }
            set
            {
                if (value != _zeigeEingabenVorsorge)
                {
                    _zeigeEingabenVorsorge = value;
                    OnPropertyChanged("ZeigeEingabenVorsorge");
                }
            }
        }

        public ICommand ResetFilter { get; set; }
        /// <summary>
        /// Each of the three setters recalculates only when its value really changes. A reset can
        /// therefore run Calculate up to three times, or not at all if every filter is already at
        /// its default.
        /// </summary>
        public void ResetFilterAction(object parametre)
        {
            Filter = eVersicherungenFilter.AlleAnzeigen;
            ZuordnungFilter = eZuordnung.Alle;
            FilterText = "*";
        }
        public void DoubleClick(VersicherungArtEintrag item)
        {
        }
        #endregion


        public string Hinweis
        {
            get
            {
                return "<p>In dieser Tabelle werden alle relevanten Bestandsverträge und Anlagen erfasst, die Sie in Ihren Berechnungen berücksichtigen wollen.</p><p>Im Rahmen der ganzheitlichen Beratung können Sie hier neben den Rentenanwartschaften, Personenversicherungen und Geldanlagen auch alle Sachversicherungen erfassen.</p><p>Die Erfassung eines Bestandsvertrages erfolgt mittels der Schaltfläche + Vertrag hinzufügen, rechts oberhalb der Tabelle.</p><p>Durch die linksseitige Filterfunktion können die gesuchten Verträge schneller ausfindig gemacht werden.</p>";
            }
        }

        public string HinweisFilter1
        {
            get
            {
                return "<p>Hier können Sie Filtern welche Vertragstypen in der Liste sichtbar sein sollen. Es werden nur die Vertragstypen zum Filtern angeboten, die auch vorhanden sind.</p>";
            }
        }

        public string HinweisFilter2
        {
            get
            {
                return "<p>Hier können Sie Filtern für welche Person die Verträge gezeigt werden sollen. </p>";
            }
        }

        public string HinweisFilter3
        {
            get
            {
                // The search over these columns is done by
                // VersicherungenListe.GetVersicherungenListe, which receives FilterText on every
                // rebuild.
                return "<p>Hier können Sie einen selbstdefinierten Filter vorgeben. Gesucht wird dabei in den Spalten:<ul><li>Zuordnung</li><li>Typ</li><li>Versichungstyp</li><li>Gesellschaft</li><li>Leistungen(en)</li></ul></p>";
            }
        }
        public ICommand Anlegen { get; set; }
        /// <summary>
        /// Opens a type picker. Once a type is confirmed, it creates the matching entry in the Fall
        /// and opens the editor for that entry.
        /// </summary>
        public void AnlegenAction(object parameter)
        {
            eVersicherungenFilter f;
            // On tab 0 the picker is preset with the main table's current filter. The other tabs
            // preset their own category; for example, TabIndex 2 gives Sachversicherungen.
            if (TabIndex == 0)
            {
                f = _filter;
            }
            else if (TabIndex == 1)
            {
                f = eVersicherungenFilter.Personenversicherungen;
            }
            else if (TabIndex == 2)
            {
                f = eVersicherungenFilter.Sachversicherungen;
            }
            else
            {
                f = eVersicherungenFilter.Altersvorsorgen;
            }

            // The picker also gets the current FilterText and the
            // ZeigevordefinierteFilterBeimAnlegen visibility, so it starts from the same filtering
            // the user sees.
            var model = new VersicherungenAnlegenModel(f, ZeigevordefinierteFilterBeimAnlegen, FilterText);
            var cw = new ChildWindow(eRechner.VersicherungsModell, model, VM, new ChildWindowOptions { BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen, Typ = eChildWindowTyp.Empty });
            // a is captured by the lambdas below. The picker's CalculationNeeded event and its
            // inner save button both store the chosen type in a, and SaveCommand reads whatever a
            // holds when it runs.
            VersicherungArtEintrag a = new VersicherungArtEintrag();
            model.CalculationNeeded += (sender, e) =>
            {
                a = model.SelectedVertragsart;
                // Both the event and the inner save command end the picker with OutAnimation(true)
                // right after recording the choice.
                cw.OutAnimation(true);
            };
            cw.InnerSaveCommand = new DelegateCommand((b) =>
            {
                a = model.SelectedVertragsart;
                cw.OutAnimation(true);
            });
            cw.SaveCommand = new DelegateCommand((b) =>
            {
                // A set Versicherungssparte takes precedence and produces a SonstigeVersicherung.
                // Vorsorgeart is checked only when the sparte is Undefiniert, and if both are
                // Undefiniert nothing is created.
                if (a.Versicherungssparte != eVersicherungssparte.Undefiniert)
                {
                    var sv = new SonstigeVersicherung(Fall)
                    {
                        Versicherungssparte = a.Versicherungssparte
                    };
                    // The entry goes into the Fall list before its editor is shown, and the
                    // Calculate call below then puts it into the tables.
                    Fall.SonstigeVersicherungen.Liste.Add(sv);
                    SonstigeVersicherungenViewModel.SelectedSonstigeVersicherung = sv;
                    // Assigning ChildWindowContent again replaces the picker with the editor for
                    // the new entry, with the new entry preselected in the child view model.
                    VM.ChildWindowContent = new ChildWindow(eRechner.SonstigeVersicherung, SonstigeVersicherungenViewModel, VM);
                    Calculate();
                }
                else if (a.Vorsorgeart != eVorsorgeart.Undefiniert)
                {
                    var sv = new Vorsorge(Fall, true)
                    {
                        Vorsorgeart = a.Vorsorgeart
                    };
                    Fall.Vorsorgen.Liste.Add(sv);
                    VorsorgenViewModel.SelectedVorsorge = sv;
                    VM.ChildWindowContent = new ChildWindow(eRechner.Vorsorge, VorsorgenViewModel, VM);
                    Calculate();
                }
            });
            // The picker is shown last, after its commands and event handler are attached.
            VM.ChildWindowContent = cw;
        }

        /// <summary>
        /// ZeigePersonenversicherungen and ZeigeSachversicherungen control whether Calculate
        /// rebuilds those two tables. As plain auto-properties, they raise no change notification
        /// and do not trigger a recalculation when set.
        /// </summary>
        public eVisibility ZeigePersonenversicherungen { get; set; }
        public eVisibility ZeigeSachversicherungen { get; set; }
        public eVisibility ZeigeGesamt { get; set; }
        /// <summary>
        /// Passed into the picker model by AnlegenAction.
        /// </summary>
        public eVisibility ZeigevordefinierteFilterBeimAnlegen { get; set; }
        internal VorsorgenViewModel VorsorgenViewModel { get; set; }
        internal SonstigeVersicherungenViewModel SonstigeVersicherungenViewModel { get; set; }

        public ICommand SortZuordnungCommand { get; set; }
        public void SortZuordnungCommandAction(object a)
        {

        }
        /// <summary>
        /// Rebuilds the tables in a fixed order. The main table uses the current Filter, Personen-
        /// and Sachversicherungen are rebuilt only when visible, Altersvorsorgen are always
        /// rebuilt, and the counts come last. Each table section fetches its list with the shared
        /// FilterText, ZuordnungFilter and Sortierung, copies it into a new ObservableCollection,
        /// and sums the active items.
        /// </summary>
        protected override void Calculate()
        {
            #region Versicherungen/Geldanlagen/Pflege
            var viList = VersicherungenListe.GetVersicherungenListe(Fall, FilterText, Filter, _zuordnungFilter, Sortierung, false);
            var _erg = new ObservableCollection<VersicherungItem>();
            _erg.Clear();
            // Reset before the loop, so an empty result gives a footer sum of 0.
            _versicherungenSumme = 0;
            for (int i = 0; i < viList.Count; i++)
            {
                _erg.Add(viList[i]);
                // Only active items count toward the footer sum, though inactive ones still appear
                // in the table. For example, active items paying 1200 and 600 in the forecast year
                // plus an inactive one paying 300 give a sum of 1800.
                if (viList[i].Aktiv)
                {
                    // A Vorsorge contributes the yearly value of its
                    // ZahlungsstromEinzahlungsphase. Any other item is read as a
                    // SonstigeVersicherung and contributes its Einzahlung. Both use the year of
                    // Fall.Prognosedatum.
                    if (viList[i].item is Vorsorge)
                    {
                        _versicherungenSumme += (viList[i].item as Vorsorge).ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.GetJahresWert(Fall.Prognosedatum.Year);
                    }
                    else
                    {
                        _versicherungenSumme += (viList[i].item as SonstigeVersicherung).Einzahlung.Ergebnis.Betraege.GetJahresWert(Fall.Prognosedatum.Year);
                    }
                }
            }
            // The field is replaced and the change is announced by name, bypassing the
            // Versicherungen setter, so bindings pick up the new instance.
            _versicherungen = _erg;
            // Recomputed on every pass, because GetFilter derives the offered filter entries from
            // the Fall's current contents.
            FilterItems = VersichungFilterHelper.GetFilter(Fall);
            OnPropertyChanged("Versicherungen");
            // Beschriftung reads _versicherungen.Count and the footer cells read the new sum, so
            // both must be re-announced after the rebuild.
            OnPropertyChanged("Beschriftung");
            OnPropertyChanged("VersicherungenFooterCells");
            #endregion

            #region Personenversicherungen
            // When this table is not Visible, its collection and sum are left as they were after
            // the last rebuild.
            if (ZeigePersonenversicherungen == eVisibility.Visible)
            {
                // Uses a fixed category instead of Filter. The category tables ignore the main
                // table's category filter but still honour FilterText, ZuordnungFilter and
                // Sortierung.
                var piList = VersicherungenListe.GetVersicherungenListe(Fall, FilterText, eVersicherungenFilter.Personenversicherungen, _zuordnungFilter, Sortierung, false);
                var _person = new ObservableCollection<VersicherungItem>();
                _personenVersicherungenSumme = 0;
                for (int i = 0; i < piList.Count; i++)
                {
                    _person.Add(piList[i]);
                    if (piList[i].Aktiv)
                    {
                        if (piList[i].item is Vorsorge)
                        {
                            _personenVersicherungenSumme += (piList[i].item as Vorsorge).ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.GetJahresWert(Fall.Prognosedatum.Year);
                        }
                        else
                        {
                            _personenVersicherungenSumme += (piList[i].item as SonstigeVersicherung).Einzahlung.Ergebnis.Betraege.GetJahresWert(Fall.Prognosedatum.Year);
                        }
                    }
                }
                _personenversicherungen = _person;
                OnPropertyChanged("Personenversicherungen");
                OnPropertyChanged("PersonenVersicherungenFooterCells");
            }
            #endregion

            #region Sachversicherungen
            if (ZeigeSachversicherungen == eVisibility.Visible)
            {
                // Same steps as the Personenversicherungen section, with the Sachversicherungen
                // category and its own sum.
                var siList = VersicherungenListe.GetVersicherungenListe(Fall, FilterText, eVersicherungenFilter.Sachversicherungen, _zuordnungFilter, Sortierung, false);
                var _sach = new ObservableCollection<VersicherungItem>();
                _sachVersicherungenSumme = 0;
                for (int i = 0; i < siList.Count; i++)
                {
                    _sach.Add(siList[i]);
                    if (siList[i].Aktiv)
                    {
                        if (siList[i].item is Vorsorge)
                        {
                            _sachVersicherungenSumme += (siList[i].item as Vorsorge).ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.GetJahresWert(Fall.Prognosedatum.Year);
                        }
                        else
                        {
                            _sachVersicherungenSumme += (siList[i].item as SonstigeVersicherung).Einzahlung.Ergebnis.Betraege.GetJahresWert(Fall.Prognosedatum.Year);
                        }
                    }
                }
                _sachversicherungen = _sach;
                OnPropertyChanged("Sachversicherungen");
                OnPropertyChanged("SachVersicherungenFooterCells");
            }
            #endregion

            #region Altersvorsorgen

            // Unlike the two tables above, Altersvorsorgen are rebuilt regardless of any
            // visibility flag.
            var aList = VersicherungenListe.GetVersicherungenListe(Fall, FilterText, eVersicherungenFilter.Altersvorsorgen, _zuordnungFilter, Sortierung, false);
            var _alter = new ObservableCollection<VersicherungItem>();
            _altersvorsorgenSumme = 0;
            for (int i = 0; i < aList.Count; i++)
            {
                _alter.Add(aList[i]);
                if (aList[i].Aktiv)
                {
                    if (aList[i].item is Vorsorge)
                    {
                        _altersvorsorgenSumme += (aList[i].item as Vorsorge).ZahlungsstromEinzahlungsphase.Ergebnis.Betraege.GetJahresWert(Fall.Prognosedatum.Year);
                    }
                    else
                    {
                        _altersvorsorgenSumme += (aList[i].item as SonstigeVersicherung).Einzahlung.Ergebnis.Betraege.GetJahresWert(Fall.Prognosedatum.Year);
                    }
                }
            }
            _altersvorsorgen = _alter;
            OnPropertyChanged("Altersvorsorgen");
            OnPropertyChanged("AltersvorsorgenFooterCells");
            // The counts ignore all filters and work on the raw Fall lists. Contracts whose Aktion
            // is kuendigen are left out, and the rest are split by
            // VersicherungsspartenConverter.isPersonenversicherung. For example, three entries
            // with one marked kuendigen, one Personen- and one Sachversicherung give 1 and 1.
            var _cp = 0;
            var _cs = 0;
            //Zählen
            foreach (var versicherung in Fall.SonstigeVersicherungen.Liste)
            {
                if (versicherung.Aktion != eVersicherungAktion.kuendigen)
                {
                    if (VersicherungsspartenConverter.isPersonenversicherung(versicherung.Versicherungssparte))
                    {
                        ++_cp;
                    }
                    else
                    {
                        ++_cs;
                    }
                }
            }
            CountPersonenversicherungen = _cp;
            CountSachversicherungen = _cs;
            // Every Vorsorge counts, with no Aktion check. With 2 Vorsorgen and the counts above,
            // CountGesamt is 1 + 1 + 2 = 4.
            CountAltervorsogen = Fall.Vorsorgen.Liste.Count;
            CountGesamt = CountPersonenversicherungen + _cs + CountAltervorsogen;
            #endregion
        }
        public Fall Fall { get; set; }
        /// <summary>
        /// Selection in the main table, read by EditCommand, DeleteCommand and DuplicateEingaben.
        /// </summary>
        public VersicherungItem SelectedVersicherung
        {
            get
            {
                return _selectedVersicherung;
            }
            set
            {
                if (value != _selectedVersicherung)
                {
                    _selectedVersicherung = value;
                    OnPropertyChanged("SelectedVersicherung");
                }
            }
        }
        public VersicherungItem SelectedPersonenVersicherung
        {
            get
            {
                return _selectedPersonenVersicherung;
            }
            set
            {
                if (value != _selectedPersonenVersicherung)
                {
                    _selectedPersonenVersicherung = value;
                    OnPropertyChanged("SelectedPersonenVersicherung");
                }
            }
        }
        public VersicherungItem SelectedSachVersicherung
        {
            get
            {
                return _selectedSachVersicherung;
            }
            set
            {
                if (value != _selectedSachVersicherung)
                {
                    _selectedSachVersicherung = value;
                    OnPropertyChanged("SelectedSachVersicherung");
                }
            }
        }
        public VersicherungItem SelectedAltersvorsorge
        {
            get
            {
                return _selectedAltersvorsorge;
            }
            set
            {
                if (value != _selectedAltersvorsorge)
                {
                    _selectedAltersvorsorge = value;
                    OnPropertyChanged("SelectedAltersvorsorge");
                }
            }
        }
        /// <summary>
        /// The field is set before Calculate runs, because Calculate reads it. The Filter
        /// notification follows only after the lists have been rebuilt.
        /// </summary>
        public eVersicherungenFilter Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                if (value != _filter)
                {
                    _filter = value;
                    Calculate();
                    OnPropertyChanged("Filter");
                }
            }
        }

        /// <summary>
        /// Like Filter, the new value must be stored before Calculate, which passes it to all four
        /// list queries.
        /// </summary>
        public eVersicherungssortierung Sortierung
        {
            get
            {
                return _sortierung;
            }
            set
            {
                if (value != _sortierung)
                {
                    _sortierung = value;
                    Calculate();
                    OnPropertyChanged("Sortierung");
                }
            }
        }
        /// <summary>
        /// Calculate passes _zuordnungFilter directly, so the field assignment must come first.
        /// </summary>
        public eZuordnung ZuordnungFilter
        {
            get
            {
                return _zuordnungFilter;
            }
            set
            {
                if (value != _zuordnungFilter)
                {
                    _zuordnungFilter = value;
                    Calculate();
                    OnPropertyChanged("ZuordnungFilter");
                }
            }
        }
        /// <summary>
        /// Compared by reference, so assigning a different list with the same entries still raises
        /// the notification.
        /// </summary>
        public List<string> FilterItems
        {
            get
            {
                return _filterItems;
            }
            set
            {
                if (value != _filterItems)
                {
                    _filterItems = value;
                    OnPropertyChanged("FilterItems");
                }
            }
        }
        /// <summary>
        /// Compared by string value. A new text runs Calculate, which passes it to every table's
        /// GetVersicherungenListe call.
        /// </summary>
        public string FilterText
        {
            get
            {
                return _filterText;
            }
            set
            {
                if (_filterText != value)
                {
                    _filterText = value;
                    Calculate();
                    OnPropertyChanged("FilterText");
                }
            }
        }
        /// <summary>
        /// Clones the selected entry with DeepCopy, points the copy at this Fall and gives it a
        /// fresh GUID as FP24ID so that it does not share the original's identifier. It then adds
        /// the copy with AddItem and opens the editor on the copy rather than the original.
        /// </summary>
        private void DuplicateItem(VersicherungItem selectedItem)
        {
            // An item that is neither Vorsorge nor SonstigeVersicherung is ignored, and so is a
            // null selection.
            if (selectedItem == null)
            {
                return;
            }
            if (selectedItem.item is Vorsorge)
            {
                //Bestehenden Eintrag in die Liste kopieren
                var v = (selectedItem.item as Vorsorge).DeepCopy();
                v.Fall = Fall;
                v.FP24ID = Guid.NewGuid().ToString();
                var vo = Fall.Vorsorgen.AddItem(v);
                VorsorgenViewModel.SelectedVorsorge = v;
                // The child view model's ChildWindowViewModel is set back to VM before each editor
                // opens, so the editor reports to this screen's host.
                VorsorgenViewModel.ChildWindowViewModel = VM;
                VM.ChildWindowContent = new ChildWindow(eRechner.Vorsorge, VorsorgenViewModel, VM);
            }
            else if (selectedItem.item is SonstigeVersicherung)
            {
                //Bestehenden Eintrag in die Liste kopieren
                var v = (selectedItem.item as SonstigeVersicherung).DeepCopy();
                v.Fall = Fall;
                v.FP24ID=Guid.NewGuid().ToString();
                var vo = Fall.SonstigeVersicherungen.AddItem(v);
                SonstigeVersicherungenViewModel.SelectedSonstigeVersicherung = v;
                SonstigeVersicherungenViewModel.ChildWindowViewModel = VM;
                VM.ChildWindowContent = new ChildWindow(eRechner.SonstigeVersicherung, SonstigeVersicherungenViewModel, VM);
            }
        }
        public ICommand DuplicateEingaben { get; set; }
        public void DuplicateEingabenAction(object parameter)
        {
            // The copy is made only if the user confirms. A declined question leaves the Fall
            // unchanged.
            if (!MessageBoxHelper.Question("Möchten Sie den aktuellen Vertrag duplizieren?", "Vertrag duplizieren", null))
            {
                return;
            }
            DuplicateItem(SelectedVersicherung);
        }

        public ICommand DuplicatePersonenversicherung { get; set; }
        public void DuplicatePersonenversicherungAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie den aktuellen Vertrag duplizieren?", "Vertrag duplizieren", null))
            {
                return;
            }
            DuplicateItem(SelectedPersonenVersicherung);

        }
        /// <summary>
        /// All four duplicate actions ask the same question and differ only in which table's
        /// selection they pass on.
        /// </summary>
        public ICommand DuplicatAltersvorsorge { get; set; }
        public void DuplicatAltersvorsorgeAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie den aktuellen Vertrag duplizieren?", "Vertrag duplizieren", null))
            {
                return;
            }
            DuplicateItem(SelectedAltersvorsorge);

        }
        public ICommand DuplicateSachversicherung { get; set; }
        public void DuplicateSachversicherungAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie den aktuellen Vertrag duplizieren?", "Vertrag duplizieren", null))
            {
                return;
            }
            DuplicateItem(SelectedSachVersicherung);
        }
        /// <summary>
        /// Chooses the editor by runtime type, like DuplicateItem, but hands over the existing
        /// instance. Because Vorsorge and SonstigeVersicherung are reference types, changes made in
        /// the editor apply to the entry in the Fall list. A null selection, or an item of neither
        /// type, opens nothing.
        /// </summary>
        private void EditItem(VersicherungItem selectedItem)
        {
            if (selectedItem == null)
            {
                return;
            }
            if (selectedItem.item is Vorsorge)
            {
                VorsorgenViewModel.SelectedVorsorge = selectedItem.item as Vorsorge;
                VorsorgenViewModel.ChildWindowViewModel = VM;
                VM.ChildWindowContent = new ChildWindow(eRechner.Vorsorge, VorsorgenViewModel, VM);
            }
            else if (selectedItem.item is SonstigeVersicherung)
            {
                SonstigeVersicherungenViewModel.SelectedSonstigeVersicherung = selectedItem.item as SonstigeVersicherung;
                SonstigeVersicherungenViewModel.ChildWindowViewModel = VM;
                VM.ChildWindowContent = new ChildWindow(eRechner.SonstigeVersicherung, SonstigeVersicherungenViewModel, VM);
            }
        }

        public ICommand EditCommand { get; set; }
        public void EditCommandAction(object parameter)
        {
            EditItem(SelectedVersicherung);
        }
        /// <summary>
        /// Removes the entry from whichever Fall list matches its runtime type and then rebuilds
        /// all tables. If the entry is not in that list, Remove returns false and Calculate still
        /// runs.
        /// </summary>
        private void DeleteEintrag(VersicherungItem selectedItem)
        {
            if (selectedItem == null)
            {
                return;
            }
            if (selectedItem.item is Vorsorge)
            {
                var _e = Fall.Vorsorgen.Liste.Remove(selectedItem.item as Vorsorge);
                Calculate();
            }
            else if (selectedItem.item is SonstigeVersicherung)
            {
                var _e = Fall.SonstigeVersicherungen.Liste.Remove(selectedItem.item as SonstigeVersicherung);
                Calculate();
            }
        }
        public ICommand DeleteCommand { get; set; }
        public void DeleteCommandAction(object parameter)
        {
            // Deletion happens only after the user confirms. The four delete actions differ only
            // in which selection they pass on.
            if (MessageBoxHelper.Question("Möchten Sie den ausgewählten Vertrag löschen?", "Vetrag löschen", null))
            {
                DeleteEintrag(SelectedVersicherung);
            }
        }
        public ICommand DeletePersonenversicherungCommand { get; set; }

        public void DeletePersonenversicherungCommandAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie den ausgewählten Vertrag löschen?", "Vetrag löschen", null))
            {
                DeleteEintrag(SelectedPersonenVersicherung);
            }
        }

        public ICommand DeleteSachversicherungCommand { get; set; }
        public void DeleteSachversicherungCommandAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie den ausgewählten Vertrag löschen?", "Vetrag löschen", null))
            {
                DeleteEintrag(SelectedSachVersicherung);
            }
        }
        public ICommand DeleteAltersvorsorgeCommand { get; set; }
        public void DeleteAltersvorsorgeCommandAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie den ausgewählten Vertrag löschen?", "Vetrag löschen", null))
            {
                DeleteEintrag(SelectedAltersvorsorge);
            }
        }
        public ICommand EditPersonenversicherungCommand { get; set; }
        public void EditPersonenversicherungCommandAction(object parameter)
        {
            EditItem(SelectedPersonenVersicherung);
        }
        public ICommand EditSachversicherungCommand { get; set; }
        public void EditSachversicherungCommandAction(object parameter)
        {
            EditItem(SelectedSachVersicherung);
        }
        public ICommand EditAltersvorsorgeCommand { get; set; }
        public void EditAltersvorsorgeCommandAction(object parameter)
        {
            EditItem(SelectedAltersvorsorge);
        }
        /// <summary>
        /// Calculate writes _versicherungen directly. This setter is the path for outside
        /// assignment and raises only the Versicherungen notification, not Beschriftung or the
        /// footer.
        /// </summary>
        public ObservableCollection<VersicherungItem> Versicherungen
        {
            get
            {
                return _versicherungen;
            }
            set
            {
                if (value != _versicherungen)
                {
                    _versicherungen = value;
                    OnPropertyChanged("Versicherungen");
                }
            }
        }
        /// <summary>
        /// Built anew on every read from _versicherungenSumme. The Σ label sits in the first of 11
        /// cells and the sum in the sixth, after the Detail column, following the main table's
        /// column order.
        /// </summary>
        public List<fpFooterCell> VersicherungenFooterCells
        {
            get
            {
                return new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(),//Typ
                    new fpFooterCell(),//Bezeichnung
                    new fpFooterCell(),//Gesellschaft
                    new fpFooterCell(),//Detail
                    new fpFooterCell(_versicherungenSumme, eStringFormat.WaehrungZweiNachkommastellen),
                    new fpFooterCell(),//Zuordnung
                    new fpFooterCell(),//Leistung
                    new fpFooterCell(),//Beginn
                    new fpFooterCell(),//Ende
                    new fpFooterCell(),//Individualistik
                };
            }
        }
        public ObservableCollection<VersicherungItem> Personenversicherungen
        {
            get
            {
                return _personenversicherungen;
            }
            set
            {
                if (value != _personenversicherungen)
                {
                    _personenversicherungen = value;
                    OnPropertyChanged("Personenversicherungen");
                }
            }
        }
        /// <summary>
        /// Also 11 cells, but this table has no Detail column, so the sum moves to the fifth cell
        /// and an extra empty cell pads the end.
        /// </summary>
        public List<fpFooterCell> PersonenVersicherungenFooterCells
        {
            get
            {
                return new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(),//Typ
                    new fpFooterCell(),//Bezeichnung
                    new fpFooterCell(),//Gesellschaft
                    new fpFooterCell(_personenVersicherungenSumme, eStringFormat.WaehrungZweiNachkommastellen),
                    new fpFooterCell(),//Zuordnung
                    new fpFooterCell(),//Leistung
                    new fpFooterCell(),//Beginn
                    new fpFooterCell(),//Ende
                    new fpFooterCell(),//Individualistik
                    new fpFooterCell(),
                };
            }
        }
        /// <summary>
        /// Each count setter raises a change only when the value differs, so a recount in Calculate
        /// that finds the same number stays silent.
        /// </summary>
        public int CountPersonenversicherungen
        {
            get
            {
                return _countPersonenversicherungen;
            }
            set
            {
                if (value != _countPersonenversicherungen)
                {
                    _countPersonenversicherungen = value;
                    OnPropertyChanged("CountPersonenversicherungen");
                }
            }
        }

        public int CountSachversicherungen
        {
            get
            {
                return _countSachversicherungen;
            }
            set
            {
                if (value != _countSachversicherungen)
                {
                    _countSachversicherungen = value;
                    OnPropertyChanged("CountSachversicherungen");
                }
            }
        }

        /// <summary>
        /// Same layout as the Personenversicherungen footer: the sum is in the fifth cell and an
        /// empty cell pads the end.
        /// </summary>
        public List<fpFooterCell> SachVersicherungenFooterCells
        {
            get
            {
                return new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(),//Typ
                    new fpFooterCell(),//Bezeichnung
                    new fpFooterCell(),//Gesellschaft
                    new fpFooterCell(_sachVersicherungenSumme, eStringFormat.WaehrungZweiNachkommastellen),
                    new fpFooterCell(),//Zuordnung
                    new fpFooterCell(),//Leistung
                    new fpFooterCell(),//Beginn
                    new fpFooterCell(),//Ende
                    new fpFooterCell(),//Individualistik
                    new fpFooterCell(),
                };
            }
        }
        public int CountAltervorsogen
        {
            get
            {
                return _countAltervorsogen;
            }
            set
            {
                if (value != _countAltervorsogen)
                {
                    _countAltervorsogen = value;
                    OnPropertyChanged("CountAltervorsogen");
                }
            }
        }

        public int CountGesamt
        {
            get
            {
                return _countGesamt;
            }
            set
            {
                if (value != _countGesamt)
                {
                    _countGesamt = value;
                    OnPropertyChanged("CountGesamt");
                }
            }
        }
        /// <summary>
        /// Same layout as the main table's footer, with the Altersvorsorgen sum in the sixth cell
        /// after Detail.
        /// </summary>
        public List<fpFooterCell> AltersvorsorgenFooterCells
        {
            get
            {
                return new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(),//Typ
                    new fpFooterCell(),//Bezeichnung
                    new fpFooterCell(),//Gesellschaft
                    new fpFooterCell(),//Detail
                    new fpFooterCell(_altersvorsorgenSumme, eStringFormat.WaehrungZweiNachkommastellen),
                    new fpFooterCell(),//Zuordnung
                    new fpFooterCell(),//Leistung
                    new fpFooterCell(),//Beginn
                    new fpFooterCell(),//Ende
                    new fpFooterCell(),//Individualistik
                };
            }
        }

        /// <summary>
        /// Calculate normally replaces this collection through its field. The setter exists for
        /// outside assignment and notifies only on a new instance.
        /// </summary>
        public ObservableCollection<VersicherungItem> Sachversicherungen
        {
            get
            {
                return _sachversicherungen;
            }
            set
            {
                if (value != _sachversicherungen)
                {
                    _sachversicherungen = value;
                    OnPropertyChanged("Sachversicherungen");
                }
            }
        }
        public ObservableCollection<VersicherungItem> Altersvorsorgen
        {
            get
            {
                return _altersvorsorgen;
            }
            set
            {
                if (value != _altersvorsorgen)
                {
                    _altersvorsorgen = value;
                    OnPropertyChanged("Altersvorsorgen");
                }
            }
        }
        /// <summary>
        /// Uses the singular only for exactly one entry; zero and larger counts use the plural, so
        /// 0 gives "(0 Einträge)" and 3 gives "(3 Einträge)". It counts the filtered main table,
        /// not the Fall lists.
        /// </summary>
        public string Beschriftung
        {
            get
            {
                if (_versicherungen.Count == 1)
                {
                    return "Vertragseingabe / Vertragsübersicht" + " (1 Eintrag)";
                }
                else
                {
                    return "Vertragseingabe / Vertragsübersicht" + " (" + _versicherungen.Count.ToString() + " Einträge)";
                }
            }
        }
    }
}
