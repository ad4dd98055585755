/*
 * Drives the asset structure analysis screen. It keeps three view lists (Vermögen, Versicherungen,
 * Renten) in step with the case's provision, property and asset lists, reruns the VSA calculation
 * when entries or the person assignment change, and turns the results into chart models for
 * binding. Data moves from the case lists into the view lists in InitListen and
 * VorsorgenCollectionChanged, and back from the view lists into the case lists in
 * ListenCollectionChanged. The flags eIgnore and eIgnore2 stop each direction from echoing into
 * the other. Calculate refreshes the sidebar, runs the calculator and raises change notifications
 * for the results, and DoClose detaches the list and entry handlers this class attaches.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Finanzplaner.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using Finanzplaner.VSA;
using Finanzplaner.WPF.Common;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using Steuerelemente.Graphics;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// ViewModel für den VSA-Rechner
    /// </summary>
    internal sealed class VSAViewModel : ViewModelBaseGUIRechentool
    {
        #region private fields

        /// <summary>
        /// Supplies the three sets of Vorsorgearten that decide whether a case provision appears
        /// under Versicherungen, Vermögen or Renten; a provision whose type is in several sets
        /// lands in several view lists.
        /// </summary>
        private VorsorgeartConverter _vorsorgeartConverter = new VorsorgeartConverter();

        /// <summary>
        /// Type of the entry last passed to the SelectedVSAVorsorge setter; the getter and
        /// ShowEingabenAction branch on it to find which case list holds the current selection.
        /// </summary>
        private eVorsorgeart _vorsorgeArtLastSelectedItem;
        /// <summary>
        /// Matters only for the eight liquid and securities kinds: true when the selected entry of
        /// such a kind is a Vorsorge kept in Fall.Vorsorgen, false when it is a VermoegensWert kept
        /// in Fall.Vermoegenswerte.
        /// </summary>
        private bool _vorsorgeMitVermoegensart;
        private Fall _fall;
        public VSA.VSA _rechner;

        /// <summary>
        /// Guard for ListenCollectionChanged: while true, changes to the view lists are copied into
        /// the case lists. InitListen and VorsorgenCollectionChanged set it to false while they
        /// fill the view lists from the case, so those entries are not written into the case a
        /// second time.
        /// </summary>
        private bool eIgnore = true;
        /// <summary>
        /// Guard for VorsorgenCollectionChanged: while true, provisions added to
        /// Fall.Vorsorgen.Liste are sorted into the view lists. ListenCollectionChanged sets it to
        /// false while it writes its own additions into the case, so they do not come back into the
        /// view lists.
        /// </summary>
        private bool eIgnore2 = true;

        #endregion private fields

        /// <summary>
        /// Order matters here: the case and the calculator must exist before the handlers that read
        /// Fall are registered, and the three view lists must exist before InitListen subscribes to
        /// them and fills them.
        /// </summary>
        internal VSAViewModel()
        {
            Name = "VermögensStrukturAnalyse";
            ShowSOS = true;
            InitSidebarAndFaq();
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Immobilien.Anzeigen = true;
            Sidebar.Beteiligungen.Anzeigen = true;
            Sidebar.Darlehen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;
            Sidebar.Vermoegenswerte.Anzeigen = true;

            AddVorsorge = new DelegateCommand(AddVorsorgeAction); // neuer Vorsorgeeintrag
            AddImmobilie = new DelegateCommand(AddImmobilieAction); // neuer Immobilieneintrag
            AddVermögen = new DelegateCommand(AddVermögenAction); // neuer sonstiger Vermögenswert (Eintrag)
            AddVersicherung = new DelegateCommand(AddVersicherungAction); // neuer Eintrag bei Versicherungen
            AddRente = new DelegateCommand(AddRenteAction); // neuer Eintrag bei Renten

            // The Fall property reads this field, so it has to be set before AddEventHandler(Fall)
            // and before the Vorsorgen lists below are built on the case.
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            // The calculator works on the shared case and on the VSA inputs of the loaded data;
            // Eingaben, Ergebnisse and Texte all read through this instance.
            _rechner = new VSA.VSA(_fall)
            {
                Eingaben = XmlDataWPF.Instance.Eingaben.VSA
            };
            AddEventHandler(Fall);
            AddEventHandler(Fall.Kunde);
            AddEventHandler(Fall.Ehepartner);
            AddEventHandler(_rechner.Eingaben);

            Drucker = new DelegateCommand(DruckerAction);
            Optionen = new DelegateCommand(OptionenAction);

            UmlaufRendite = new DelegateCommand(UmlaufrenditeAction);
            ShowEingaben = new DelegateCommand(ShowEingabenAction);

            // Button zum Zurücksetzen auf alle Eingabefelder der Ausgabenstruktur in der Seite Eingaben
            ResetAusgabenstruktur = new DelegateCommand(ResetAusgabenstrukturAction);
            // Button zum Zurücksetzen auf alle Eingabefelder des Vermögens in der Seite Eingaben
            ResetStaatsverschuldung = new DelegateCommand(ResetStaatsverschuldungAction);

            ShowHCharts = true;
            ShowInflation = true;
            ShowUmlaufR = true;
            ShowRente = true;
            ShowZuordnungBeide = true;
            ShowPrognosedatum = true;
            ShowGOC = false;

            // Vermögen mixes Vorsorge, Immobilie and VermoegensWert entries, which is why it is
            // typed on the common interface.
            Vermögen = new FpList<IVSAVorsorge>();
            // Das reicht nur um die ganzen Einträge zu sehen. Zum Bearbeiten muss rechts eine Seite angezeigt werden
            // deswegen wird über das ContentObjekt eine eigene Klasse erstellt über die die Eingabe gemacht werden kann
            Versicherungen = new Vorsorgen(Fall);
            Renten = new Vorsorgen(Fall);

            ImmobilienViewModel = new ImmobilienViewModel(this);
            Aufraeumliste.Add(ImmobilienViewModel);

            // Fills the view lists from the case and ends with a first Calculate.
            InitListen();

            // Calculate calls this as well, but returns before it while an example is being set,
            // so the assignment choices are set here too.
            FixZuordnungListVermoegen();
        }

        /// <summary>
        /// True only in the Starter edition.
        /// </summary>
        public bool StdLocked => Registrierung.FPVersionStatic == eFPVersion.Starter;

        /// <summary>
        /// Replaces the assignment choices of each entry in Vermögen: Vorsorge entries get the
        /// provision rules of GetZuordnung, Immobilie and VermoegensWert entries the asset rules.
        /// Because Calculate calls it afterwards, a change in the number of persons reaches the
        /// choices on the next recalculation.
        /// </summary>
        private void FixZuordnungListVermoegen()
        {
            foreach (var item in Vermögen)
            {
                if (item is Vorsorge)
                {
                    item.ZuordnungenListVermoegen = GetZuordnung(true, item.Vorsorgeart);
                }
                else
                {
                    item.ZuordnungenListVermoegen = GetZuordnung(false, item.Vorsorgeart);
                }
            }
        }

        /// <summary>
        /// Methode zum Erstellen der Zuordnung. Vorsorgeeinträge müssen anders behandelt werden als die Vermögenseinträge
        /// </summary>
        /// <param name="isVorsorge"></param>
        /// <param name="vorsorgeart"></param>
        /// <returns></returns>
        private IList<string> GetZuordnung(bool isVorsorge, eVorsorgeart vorsorgeart)
        {
            // Partner and Beide are offered only when exactly two persons are set. Example with
            // two persons: a Bausparvertrag provision offers Kunde, Partner, Beide; a capital life
            // insurance provision offers Kunde and Partner; any property or asset offers all
            // three. With any other count each entry offers only Kunde.
            if (Fall.AnzahlPersonen == 2)
            {
                return isVorsorge
                    ? vorsorgeart == eVorsorgeart.Bausparvertrag
                        ? new[] { ZuordnungsConverter.Convert(eZuordnung.Kunde), ZuordnungsConverter.Convert(eZuordnung.Partner), ZuordnungsConverter.Convert(eZuordnung.Beide) }
                        : new[] { ZuordnungsConverter.Convert(eZuordnung.Kunde), ZuordnungsConverter.Convert(eZuordnung.Partner) }
                    : new[] { ZuordnungsConverter.Convert(eZuordnung.Kunde), ZuordnungsConverter.Convert(eZuordnung.Partner), ZuordnungsConverter.Convert(eZuordnung.Beide) };
            }
            else
            {
                return new[] { ZuordnungsConverter.Convert(eZuordnung.Kunde) };
            }
        }

        #region Commands

        public ICommand ResetStaatsverschuldung { get; set; }

        /// <summary>
        /// Delegates to the input object; this method itself does not call Calculate.
        /// </summary>
        private void ResetStaatsverschuldungAction(object parameter)
        {
            Eingaben.ResetStaatsverschuldung();
        }

        public ICommand ResetAusgabenstruktur { get; set; }

        /// <summary>
        /// Same pattern as the debt reset: only the input object's reset is called.
        /// </summary>
        private void ResetAusgabenstrukturAction(object parameter)
        {
            Eingaben.ResetAusgabenstruktur();
        }

        public ICommand UmlaufRendite { get; set; }

        private void UmlaufrenditeAction(object parameter)
        {
            // The created window object is not stored by this view model; the options dialog below
            // follows the same pattern.
            new SubWindow(eRechner.Umlaufrenditenrechner, SubWindowState.Normal, 0, 0);
        }

        private void OptionenAction(object parameter)
        {
            new SubWindow(eRechner.Optionen, SubWindowState.Dialog, 0, 0);
        }

        private void DruckerAction(object parameter)
        {
            // The print dialog receives the stored VSA print options and the current Zuordnung of
            // the case.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetVSAPO(), Zuordnung, true, false),
                                                    this, "VSA drucken", false, true, true);
        }

        public ICommand ShowEingaben { get; set; }

        private void ShowEingabenAction(object parameter)
        {
            // The property branch tests the type of the entry that SelectedVSAVorsorge returns,
            // the provision branch tests the recorded last type; for the eight liquid and
            // securities kinds neither branch runs and no window is opened.
            if (SelectedVSAVorsorge.Vorsorgeart == eVorsorgeart.Immobilie)
            {
                Immobilie i = SelectedVSAVorsorge as Immobilie;
                // A new ImmobilienViewModel is built for each window with the selected property
                // preset; it is separate from the ImmobilienViewModel property created in the
                // constructor.
                ImmobilienViewModel viewmodel =
                    new ImmobilienViewModel(this)
                    {
                        SelectedImmobilie = i
                    };
                ChildWindowContent = new ChildWindow(eRechner.ImmobilienKapitalwert, viewmodel, this);
            }
            else if (_vorsorgeArtLastSelectedItem != eVorsorgeart.Girokonto
                  && _vorsorgeArtLastSelectedItem != eVorsorgeart.Tagesgeld
                  && _vorsorgeArtLastSelectedItem != eVorsorgeart.Festgeld
                  && _vorsorgeArtLastSelectedItem != eVorsorgeart.StaatsLaenderanleihe
                  && _vorsorgeArtLastSelectedItem != eVorsorgeart.Wertpapierdepot
                  && _vorsorgeArtLastSelectedItem != eVorsorgeart.Aktien
                  && _vorsorgeArtLastSelectedItem != eVorsorgeart.ZertifikatAufAktienOderAktienindizes
                  && _vorsorgeArtLastSelectedItem != eVorsorgeart.Investmentfonds)

            {
                Vorsorge v = SelectedVSAVorsorge as Vorsorge;
                // Provision types open the provision editor with the type filter
                // eVorsorgenViewModelTyp.Alle and the selected Vorsorge preset.
                VorsorgenViewModel viewmodel = new VorsorgenViewModel(this, false, true, eVorsorgenViewModelTyp.Alle)
                {
                    SelectedVorsorge = v
                };
                ChildWindowContent = new ChildWindow(eRechner.VSA_Vorsorge, viewmodel, this);
            }
        }

        public ImmobilienViewModel ImmobilienViewModel { get; set; }

        public ICommand AddVersicherung { get; private set; }

        private void AddVersicherungAction(object parameter)
        {
            // New insurance entries start as Risikolebensversicherung. When Zuordnung names one
            // person the entry is assigned to that person; with Beide it keeps what the Vorsorge
            // constructor set. Adding to Versicherungen triggers ListenCollectionChanged, which
            // puts the entry into Fall.Vorsorgen, subscribes it, selects it and recalculates.
            Vorsorge v = new Vorsorge(Fall, true) { Vorsorgeart = eVorsorgeart.Risikolebensversicherung };
            if (Zuordnung != eZuordnung.Beide)
            {
                v.Zuordnung = Zuordnung;
            }
            Versicherungen.Add(v);
        }

        /// <summary>
        /// Command für das Hinzufügen eins Vorsorgeeintrags im VSA Rechner
        /// Die voreingestellte Werte ist die der Lebensversicherung
        /// </summary>
        public ICommand AddVorsorge { get; private set; }

        private void AddVorsorgeAction(object parameter)
        {
            // Starts as capital life insurance. Only entries added to Vermögen get
            // ZuordnungenListVermoegen set here; the insurance and pension add actions leave it
            // unset.
            Vorsorge v = new Vorsorge(Fall, true) { Vorsorgeart = eVorsorgeart.LebensversicherungKapitalgebunden, ZuordnungenListVermoegen = GetZuordnung(true, eVorsorgeart.LebensversicherungKapitalgebunden) };
            if (Zuordnung != eZuordnung.Beide)
            {
                v.Zuordnung = Zuordnung;
            }

            Vermögen.Add(v);
        }

        public ICommand AddImmobilie { get; private set; }

        private void AddImmobilieAction(object parameter)
        {
            // The property gets asset assignment choices; ImmobilienBeruecksichtigen is already Ja
            // when the add triggers ListenCollectionChanged and its Calculate.
            Immobilie i = new Immobilie { Vorsorgeart = eVorsorgeart.Immobilie };
            i.ZuordnungenListVermoegen = GetZuordnung(false, eVorsorgeart.Immobilie);
            if (Zuordnung != eZuordnung.Beide)
            {
                i.Zuordnung = Zuordnung;
            }

            Fall.ImmobilienBeruecksichtigen = eJaNeinUnbekannt.Ja;
            Vermögen.Add(i);
        }

        public ICommand AddVermögen { get; private set; }

        private void AddVermögenAction(object parameter)
        {
            // Starts as Girokonto. Unlike AddImmobilieAction, the consideration flag of the case
            // is set only after the entry has been added.
            VermoegensWert v = new VermoegensWert { Vorsorgeart = eVorsorgeart.Girokonto };
            v.ZuordnungenListVermoegen = GetZuordnung(false, eVorsorgeart.Girokonto);
            if (Zuordnung != eZuordnung.Beide)
            {
                v.Zuordnung = Zuordnung;
            }
            Vermögen.Add(v);
            Fall.VermoegenswerteBeruecksichtigen = eJaNeinUnbekannt.Ja;
        }

        /// <summary>
        /// Command für die Vorsorge im VSA Rechner
        /// Die voreingestellte Werte ist die der gesetzlichen Rente
        /// </summary>
        public ICommand AddRente { get; private set; }

        private void AddRenteAction(object parameter)
        {
            // Starts as gesetzliche Altersrente and reaches Fall.Vorsorgen through the same
            // ListenCollectionChanged path as the other add actions.
            Vorsorge v = new Vorsorge(Fall, true) { Vorsorgeart = eVorsorgeart.GesetzlicheAltersrente };
            if (Zuordnung != eZuordnung.Beide)
            {
                v.Zuordnung = Zuordnung;
            }

            Renten.Add(v);
        }

        #endregion Commands

        #region Listen

        /// <summary>
        /// The selection is not stored in this class; the getter reads it back from the case list
        /// that matches the recorded type. Example: after selecting a Tagesgeld VermoegensWert,
        /// _vorsorgeMitVermoegensart is false and Fall.Vermoegenswerte.SelectedVermoegen is
        /// returned; after selecting a Tagesgeld entry that is a Vorsorge,
        /// Fall.Vorsorgen.SelectedVorsorge is returned.
        /// </summary>
        public IVSAVorsorge SelectedVSAVorsorge
        {
            get
            {
                if (_vorsorgeArtLastSelectedItem == eVorsorgeart.Immobilie)
                {
                    return Fall.Immobilien.SelectedImmobilie;
                }
                else if (_vorsorgeArtLastSelectedItem == eVorsorgeart.Girokonto
                      || _vorsorgeArtLastSelectedItem == eVorsorgeart.Tagesgeld
                      || _vorsorgeArtLastSelectedItem == eVorsorgeart.Festgeld
                      || _vorsorgeArtLastSelectedItem == eVorsorgeart.StaatsLaenderanleihe
                      || _vorsorgeArtLastSelectedItem == eVorsorgeart.Wertpapierdepot
                      || _vorsorgeArtLastSelectedItem == eVorsorgeart.Aktien
                      || _vorsorgeArtLastSelectedItem == eVorsorgeart.ZertifikatAufAktienOderAktienindizes
                      || _vorsorgeArtLastSelectedItem == eVorsorgeart.Investmentfonds)
                {
                    return _vorsorgeMitVermoegensart ? (IVSAVorsorge)Fall.Vorsorgen.SelectedVorsorge : Fall.Vermoegenswerte.SelectedVermoegen;
                }
                else
                {
                    return Fall.Vorsorgen.SelectedVorsorge;
                }
            }
            set
            {
                // A null value is ignored, so clearing the selection keeps the previous selection
                // and the recorded type.
                if (value != null)
                {
                    // Recorded before branching, so the liquid-kind test below and later getter
                    // calls see the new type.
                    _vorsorgeArtLastSelectedItem = value.Vorsorgeart;
                    Immobilie i;
                    VermoegensWert v;
                    Vorsorge x;
                    Vorsorge vorsorge;
                    // Each entry that becomes the selection gets AskDelete set to true. The setter
                    // raises notifications under SelectedImmobilie, SelectedVorsorge or
                    // SelectedVermoegen, not under its own name.
                    if (value.Vorsorgeart == eVorsorgeart.Immobilie)
                    {
                        i = value as Immobilie;
                        i.AskDelete = true;
                        Fall.Immobilien.SelectedImmobilie = i;
                        OnPropertyChanged("SelectedImmobilie");
                        OnPropertyChanged("SelectedVorsorge");
                    }
                    else if (_vorsorgeArtLastSelectedItem == eVorsorgeart.Girokonto
                          || _vorsorgeArtLastSelectedItem == eVorsorgeart.Tagesgeld
                          || _vorsorgeArtLastSelectedItem == eVorsorgeart.Festgeld
                          || _vorsorgeArtLastSelectedItem == eVorsorgeart.StaatsLaenderanleihe
                          || _vorsorgeArtLastSelectedItem == eVorsorgeart.Aktien
                          || _vorsorgeArtLastSelectedItem == eVorsorgeart.Wertpapierdepot
                          || _vorsorgeArtLastSelectedItem == eVorsorgeart.ZertifikatAufAktienOderAktienindizes
                          || _vorsorgeArtLastSelectedItem == eVorsorgeart.Investmentfonds)
                    {
                        // A liquid or securities kind may be a VermoegensWert or a Vorsorge; the
                        // cast decides which case list takes the selection and sets
                        // _vorsorgeMitVermoegensart for the getter.
                        v = value as VermoegensWert;
                        if (v != null)
                        {
                            v.AskDelete = true;
                            Fall.Vermoegenswerte.SelectedVermoegen = v;
                            _vorsorgeMitVermoegensart = false;
                            OnPropertyChanged("SelectedVermoegen");
                        }
                        else
                        {
                            x = value as Vorsorge;
                            x.AskDelete = true;
                            Fall.Vorsorgen.SelectedVorsorge = x;
                            _vorsorgeMitVermoegensart = true;
                            OnPropertyChanged("SelectedVorsorge");
                        }
                    }
                    else
                    {
                        // All other kinds are expected to be Vorsorge; a value of another type
                        // changes only the recorded type.
                        vorsorge = value as Vorsorge;
                        if (vorsorge == null)
                        {
                            // Nicht erwartet
                        }
                        else
                        {
                            vorsorge.AskDelete = true;
                            Fall.Vorsorgen.SelectedVorsorge = vorsorge;
                            OnPropertyChanged("SelectedVorsorge");
                        }
                    }
                }
            }
        }

        #endregion Listen

        #region INitListen

        private void InitListen()
        {
            // Subscribing happens before filling, so the additions below fire
            // ListenCollectionChanged; eIgnore is false during each loop, which makes those events
            // do nothing. Only Fall.Vorsorgen.Liste is watched for changes made outside this
            // class, not the property or asset lists.
            Vermögen.CollectionChanged += ListenCollectionChanged;
            Versicherungen.CollectionChanged += ListenCollectionChanged;
            Renten.CollectionChanged += ListenCollectionChanged;
            Fall.Vorsorgen.Liste.CollectionChanged += VorsorgenCollectionChanged;

            // Each loop selects every entry in turn, so afterwards the selection is the last asset
            // if any exist, else the last property, else the last provision.
            if (Fall.Vorsorgen.Liste.Count > 0)
            {
                eIgnore = false;

                // Each provision is linked to the case if it has none, sorted by type into zero or
                // more view lists, subscribed for recalculation and layout refresh, and selected.
                foreach (Vorsorge v in Fall.Vorsorgen.Liste)
                {
                    if (v.Fall == null)
                    {
                        v.Fall = Fall;
                    }

                    if (_vorsorgeartConverter.VorsorgeartenVersicherung.Contains(v.Vorsorgeart))
                    {
                        Versicherungen.Add(v);
                    }

                    if (_vorsorgeartConverter.VorsorgeartenVermögen.Contains(v.Vorsorgeart))
                    {
                        Vermögen.Add(v);
                    }

                    if (_vorsorgeartConverter.VorsorgeartenRenten.Contains(v.Vorsorgeart))
                    {
                        Renten.Add(v);
                    }

                    v.PropertyChanged += v_PropertyChanged;
                    v.onChangeValue += Eintrag_onChangeValue;
                    SelectedVSAVorsorge = v;
                }
                eIgnore = true;
            }

            if (Fall.Immobilien.Liste.Count > 0)
            {
                eIgnore = false;
                // Properties and assets go only into Vermögen, not into Versicherungen or Renten.
                foreach (Immobilie i in Fall.Immobilien.Liste)
                {
                    Vermögen.Add(i);
                    i.PropertyChanged += v_PropertyChanged;
                    i.onChangeValue += Eintrag_onChangeValue;
                    SelectedVSAVorsorge = i;
                }
                eIgnore = true;
            }

            // Lade anderweitige Vermögenswerte, die in der VSA aber nicht in mindestens einer anderen Vorsorgekategorie gedacht werden
            if (Fall.Vermoegenswerte.Liste.Count > 0)
            {
                eIgnore = false;
                foreach (VermoegensWert v in Fall.Vermoegenswerte.Liste)
                {
                    Vermögen.Add(v);
                    v.PropertyChanged += v_PropertyChanged;
                    v.onChangeValue += Eintrag_onChangeValue;
                    SelectedVSAVorsorge = v;
                }
                eIgnore = true;
            }
            // One calculation after all lists are filled, since the per-entry Calculate in
            // ListenCollectionChanged was blocked by eIgnore.
            Calculate();
        }

        #endregion INitListen

        #region VMethoden für Aktualiserung

        /// <summary>
        /// Any property change on a subscribed entry reruns the full calculation.
        /// </summary>
        private void v_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Calculate();
        }

        /// <summary>
        /// Handles provisions added to Fall.Vorsorgen.Liste by code other than
        /// ListenCollectionChanged. Only Add is handled, so removals from the case list are not
        /// mirrored into the view lists, and items arriving here are not subscribed to
        /// PropertyChanged or onChangeValue. A batch ends in one Calculate.
        /// </summary>
        private void VorsorgenCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && eIgnore2)
            {
                // Off while the view lists are filled so ListenCollectionChanged does not write
                // these provisions back into the case.
                eIgnore = false;
                foreach (var item in e.NewItems)
                {
                    if (_vorsorgeartConverter.VorsorgeartenVersicherung.Contains((item as Vorsorge).Vorsorgeart))
                    {
                        Versicherungen.Add(item as Vorsorge);
                    }

                    if (_vorsorgeartConverter.VorsorgeartenVermögen.Contains((item as Vorsorge).Vorsorgeart))
                    {
                        Vermögen.Add(item as Vorsorge);
                    }

                    if (_vorsorgeartConverter.VorsorgeartenRenten.Contains((item as Vorsorge).Vorsorgeart))
                    {
                        Renten.Add(item as Vorsorge);
                    }
                }
                Calculate();
                eIgnore = true;
            }
        }

        /// <summary>
        /// Each Add or Remove is tested against the three kinds in turn: provisions go to
        /// Fall.Vorsorgen, properties to Fall.Immobilien, assets to Fall.Vermoegenswerte. Added
        /// entries are subscribed and selected. On Remove only the first item in OldItems is looked
        /// at.
        /// </summary>
        private void ListenCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (eIgnore)
            {
                // Item hinzugefügt ===============================================================================
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // Off while writing into Fall.Vorsorgen.Liste, so VorsorgenCollectionChanged
                    // does not put the same entry into the view lists again.
                    eIgnore2 = false;
                    foreach (var item in e.NewItems)
                    {
                        if (VorsorgeartConverter.IsVorsorge(item as IVSAVorsorge))
                        {
                            Fall.Vorsorgen.Liste.Add(item as Vorsorge);
                            (item as Vorsorge).PropertyChanged += v_PropertyChanged;
                            (item as Vorsorge).onChangeValue += Eintrag_onChangeValue;
                            SelectedVSAVorsorge = item as Vorsorge;
                        }
                    }
                    eIgnore2 = true;
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    if (VorsorgeartConverter.IsVorsorge(e.OldItems[0] as IVSAVorsorge))
                    {
                        Fall.Vorsorgen.Liste.Remove(e.OldItems[0] as Vorsorge);
                    }
                }

                // Item hinzugefügt ===============================================================================
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    // Fall.Immobilien.Liste has no handler from this class, so eIgnore2 is toggled
                    // here only to match the other blocks.
                    eIgnore2 = false;
                    foreach (var item in e.NewItems)
                    {
                        if (VorsorgeartConverter.IsImmobilie(item as IVSAVorsorge))
                        {
                            Fall.Immobilien.Liste.Add(item as Immobilie);
                            (item as Immobilie).PropertyChanged += v_PropertyChanged;
                            (item as Immobilie).onChangeValue += Eintrag_onChangeValue;
                            SelectedVSAVorsorge = item as Immobilie;
                        }
                    }
                    eIgnore2 = true;
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    if (VorsorgeartConverter.IsImmobilie(e.OldItems[0] as IVSAVorsorge))
                    {
                        var ok = Fall.Immobilien.Liste.Remove(e.OldItems[0] as Immobilie);
                    }
                }

                // Item hinzugefügt ===============================================================================
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    eIgnore2 = false;
                    foreach (var item in e.NewItems)
                    {
                        if (VorsorgeartConverter.IsVermoegenswert(item as IVSAVorsorge))
                        {
                            Fall.Vermoegenswerte.Liste.Add(item as VermoegensWert);
                            (item as VermoegensWert).PropertyChanged += v_PropertyChanged;
                            (item as VermoegensWert).onChangeValue += Eintrag_onChangeValue;
                            SelectedVSAVorsorge = item as VermoegensWert;
                        }
                    }
                    eIgnore2 = true;
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    if (VorsorgeartConverter.IsVermoegenswert(e.OldItems[0] as IVSAVorsorge))
                    {
                        Fall.Vermoegenswerte.Liste.Remove(e.OldItems[0] as VermoegensWert);
                    }
                }

                // Outside the action checks, so any change to a view list, not only Add and
                // Remove, ends in one recalculation while eIgnore is true.
                Calculate();
            }
        }

        #endregion VMethoden für Aktualiserung

        /// <summary>
        /// Holds provisions of asset types, properties and other asset values together.
        /// </summary>
        public FpList<IVSAVorsorge> Vermögen { get; set; }

        public FpList<Vorsorge> Versicherungen { get; set; }

        public FpList<Vorsorge> Renten { get; set; }

        public Visibility InteropVisibility => Visibility.Visible;

        /// <summary>
        /// Carries no meaning as a value; Eintrag_onChangeValue toggles it and raises its
        /// notification.
        /// </summary>
        public bool UpdateDataGridLayout { get; set; }

        #region Close

        /// <summary>
        /// Detaches from the view lists and the case lists so that the long-lived case no longer
        /// calls into a closed view. Provision, property and asset entries are unsubscribed from
        /// PropertyChanged and onChangeValue here.
        /// </summary>
        public override void DoClose()
        {
            // The view-list handlers go first; the entry loops then walk the case lists, so they
            // reach the entries currently held by the case.
            Vermögen.CollectionChanged -= ListenCollectionChanged;
            Versicherungen.CollectionChanged -= ListenCollectionChanged;
            Renten.CollectionChanged -= ListenCollectionChanged;
            Fall.Vorsorgen.Liste.CollectionChanged -= VorsorgenCollectionChanged;

            foreach (Vorsorge v in Fall.Vorsorgen.Liste)
            {
                v.PropertyChanged -= v_PropertyChanged;
                v.onChangeValue -= Eintrag_onChangeValue;
            }

            foreach (Immobilie i in Fall.Immobilien.Liste)
            {
                i.PropertyChanged -= v_PropertyChanged;
                i.onChangeValue -= Eintrag_onChangeValue;
            }

            foreach (VermoegensWert w in Fall.Vermoegenswerte.Liste)
            {
                w.PropertyChanged -= v_PropertyChanged;
                w.onChangeValue -= Eintrag_onChangeValue;
            }
        }

        /// <summary>
        /// Every sender sets ChangeItFix before it raises onChangeValue. Flipping the flag changes
        /// the bound value, which makes the view redraw the grid layout after a fixed-value change.
        /// </summary>
        private void Eintrag_onChangeValue()
        {
            UpdateDataGridLayout = !UpdateDataGridLayout;
            OnPropertyChanged("UpdateDataGridLayout");
        }

        #endregion Close

        #region Eigenschaften

        #region Zuordnung

        /// <summary>
        /// Stored in the case rather than in this class. Setting the value it already has does not
        /// recalculate; the add actions copy it onto new entries unless it is Beide.
        /// </summary>
        public eZuordnung Zuordnung
        {
            get { return Fall.Zuordnungen.VSA; }
            set
            {
                if (Fall.Zuordnungen.VSA != value)
                {
                    Fall.Zuordnungen.VSA = value;
                    Calculate();
                }
            }
        }

        #endregion Zuordnung

        /// <summary>
        /// Returns the case captured in the constructor.
        /// </summary>
        public Fall Fall => _fall;

        /// <summary>
        /// Read through the calculator on each access, so bindings see new values when Calculate
        /// raises these names.
        /// </summary>
        public VSAEingaben Eingaben => _rechner.Eingaben;

        public VSAErgebnis Ergebnisse => _rechner.Ergebnis;

        public VSATexte Texte => _rechner.Ergebnis.Texte;

        #endregion Eigenschaften

        #region IRechner

        /// <summary>
        /// While an example case is being set up the whole method is skipped, notifications and the
        /// assignment fix included. The sidebar check runs before the calculation. Of the chart
        /// properties only the Ausgabestruktur pie and the four asset-class tables are named below.
        /// </summary>
        protected override void Calculate()
        {
            if (XmlDataWPF.setzeBeispielLaeuft)
            {
                return;
            }

            Sidebar.CheckFall(_fall);
            OnPropertyChanged(nameof(Sidebar));
            _rechner.Berechnen();
            OnPropertyChanged("Eingaben");
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("Zuordnung");
            OnPropertyChanged("PieModelAusgabestruktur");
            OnPropertyChanged("PieModelVermoegenspositionen");
            OnPropertyChanged("PieModelVermoegenspositionen_Versicherung");
            OnPropertyChanged("PieModelVermoegenspositionen_Versicherung_Renten");
            OnPropertyChanged("PieModelVermoegenspositionen_Idealeaufteilung");

            // Fix: Auf globaler Ebene sind die Indizes für die ComboBox falsch, daher muss hier immer angepasst werden.
            FixZuordnungListVermoegen();
        }

        #endregion IRechner

        /// <summary>
        /// Built anew on each read from Ergebnisse.Defizite: one series with one point per year,
        /// labelled with the year. The tooltip shows the value with group separators and up to two
        /// decimals. Calculate does not raise a notification under this name.
        /// </summary>
        public LineAreaChartModel VSAStaatsVChartModel
        {
            get
            {
                FiPoPen lineFiPo = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Colors.Red, 0.5, 1.5), Colors.DarkRed, 1);

                List<LineAreaChartItem> plaIPs = new List<LineAreaChartItem>();
                LineAreaChartItem plaIPx;
                plaIPx = new LineAreaChartItem(lineFiPo, "");
                foreach (var x in Ergebnisse.Defizite)
                {
                    var item = x;
                    plaIPx.Add(new LineAreaChartData(item.Value, item.Jahr, "Jahr: " + item.Jahr));
                }
                plaIPs.Add(plaIPx);

                return new LineAreaChartModel(plaIPs)
                {
                    TooltipFormat = "{0:#,0.##} Mrd. €"
                };
            }
        }

        /// <summary>
        /// One red series of width 3 from Ergebnisse.Kaufkraft with Minimum set to 75 and a percent
        /// tooltip; Calculate does not raise a notification under this name.
        /// </summary>
        public LineAreaChartModel VSAKaufkraftChartModel
        {
            get
            {
                FiPoPen lineFiPo = new FiPoPen(Colors.Red, 3);
                List<LineAreaChartItem> plaIPs = new List<LineAreaChartItem>();
                LineAreaChartItem plaIPx;
                plaIPx = new LineAreaChartItem(lineFiPo, "");
                foreach (var item in Ergebnisse.Kaufkraft)
                {
                    plaIPx.Add(new LineAreaChartData(item.Value, item.Jahr));
                }
                plaIPs.Add(plaIPx);
                return new LineAreaChartModel(plaIPs)
                {
                    Minimum = 75,
                    TooltipFormat = "{0:#,0.##} %",
                    ZusatzKaufkraft = true
                };
            }
        }

        /// <summary>
        /// One slice per element of AufteilungGeldSachwerte, in list order; each fpColor is copied
        /// channel by channel into a WPF Color that is passed for both colour arguments of the pen.
        /// Calculate does not raise a notification under this name.
        /// </summary>
        public PieModel PieModelGeldSachwerte
        {
            get
            {
                PieModel model = new PieModel();

                for (int i = 0; i < Ergebnisse.AufteilungGeldSachwerte.Elemente.Count; i++)
                {
                    fpColor dfarbe = Ergebnisse.AufteilungGeldSachwerte.Elemente[i].Farbe;
                    System.Windows.Media.Color farbe = System.Windows.Media.Color.FromArgb(dfarbe.A, dfarbe.R, dfarbe.G, dfarbe.B);
                    model.Add(new Pie(new FiPoPen(farbe, farbe, 1), Ergebnisse.AufteilungGeldSachwerte.Elemente[i].Wert, Ergebnisse.AufteilungGeldSachwerte.Elemente[i].Beschriftung));
                }

                return model;
            }
        }

        /// <summary>
        /// Same conversion as the money and real-asset pie, over the expense structure; Calculate
        /// raises this name.
        /// </summary>
        public PieModel PieModelAusgabestruktur
        {
            get
            {
                PieModel model = new PieModel();
                foreach (Finanzplaner.Charts.PieChartDatenElement item in Ergebnisse.AusgabenStruktur.Elemente)
                {
                    fpColor dfarbe = item.Farbe;
                    System.Windows.Media.Color farbe = System.Windows.Media.Color.FromArgb(dfarbe.A, dfarbe.R, dfarbe.G, dfarbe.B);
                    model.Add(new Pie(new FiPoPen(farbe, farbe, 1), item.Wert, item.Beschriftung));
                }
                return model;
            }
        }

        /// <summary>
        /// Same conversion over AufteilungLV; Calculate does not raise a notification under this
        /// name.
        /// </summary>
        public PieModel PieModelPortfolio
        {
            get
            {
                PieModel model = new PieModel();
                for (int i = 0; i < Ergebnisse.AufteilungLV.Elemente.Count; i++)
                {
                    fpColor dfarbe = Ergebnisse.AufteilungLV.Elemente[i].Farbe;
                    System.Windows.Media.Color farbe = System.Windows.Media.Color.FromArgb(dfarbe.A, dfarbe.R, dfarbe.G, dfarbe.B);
                    model.Add(new Pie(new FiPoPen(farbe, farbe, 1), Ergebnisse.AufteilungLV.Elemente[i].Wert, Ergebnisse.AufteilungLV.Elemente[i].Beschriftung));
                }
                return model;
            }
        }

        /// <summary>
        /// Gives the table chart both the percentage and the amount for each of the four asset
        /// classes, here for liquid assets only.
        /// </summary>
        public PieTableChartModel PieModelVermoegenspositionen
        {
            get
            {
                return new PieTableChartModel()
                {
                    NominalwertP = Ergebnisse.Vermoegensaufteilung_Liquide.Anteil_Nominalkapital_Prozent,
                    ProduktivkapitalP = Ergebnisse.Vermoegensaufteilung_Liquide.Anteil_Produktivkapital_Prozent,
                    RohstoffeP = Ergebnisse.Vermoegensaufteilung_Liquide.Anteil_Rohstoffe_Prozent,
                    IntrinsischeWerteP = Ergebnisse.Vermoegensaufteilung_Liquide.Anteil_intrinsische_Werte_Prozent,

                    Nominalwert = Ergebnisse.Vermoegensaufteilung_Liquide.Anteil_Nominalkapital,
                    Produktivkapital = Ergebnisse.Vermoegensaufteilung_Liquide.Anteil_Produktivkapital,
                    Rohstoffe = Ergebnisse.Vermoegensaufteilung_Liquide.Anteil_Rohstoffe,
                    IntrinsischeWerte = Ergebnisse.Vermoegensaufteilung_Liquide.Anteil_intrinsische_Werte,
                    Header = "Zusammensetzung des Gesamtvermögens nach Assetklassen",
                };
            }
        }

        /// <summary>
        /// Same four classes, for liquid assets together with insurance.
        /// </summary>
        public PieTableChartModel PieModelVermoegenspositionen_Versicherung
        {
            get
            {
                return new PieTableChartModel()
                {
                    NominalwertP =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_Nominalkapital_Prozent,
                    ProduktivkapitalP =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_Produktivkapital_Prozent,
                    RohstoffeP =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_Rohstoffe_Prozent,
                    IntrinsischeWerteP =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_intrinsische_Werte_Prozent,

                    Nominalwert =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_Nominalkapital,
                    Produktivkapital =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_Produktivkapital,
                    Rohstoffe =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_Rohstoffe,
                    IntrinsischeWerte =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung.Anteil_intrinsische_Werte,
                    Header = "Zusammensetzung des Gesamtvermögens nach Assetklassen",
                };
            }
        }

        /// <summary>
        /// Same four classes, for liquid assets, insurance and pensions together.
        /// </summary>
        public PieTableChartModel PieModelVermoegenspositionen_Versicherung_Renten
        {
            get
            {
                return new PieTableChartModel()
                {
                    NominalwertP =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Nominalkapital_Prozent,

                    ProduktivkapitalP =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Produktivkapital_Prozent,

                    RohstoffeP =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Rohstoffe_Prozent,

                    IntrinsischeWerteP =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_intrinsische_Werte_Prozent,

                    Nominalwert =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Nominalkapital,

                    Produktivkapital =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Produktivkapital,

                    Rohstoffe =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_Rohstoffe,

                    IntrinsischeWerte =
                    Ergebnisse.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten.Anteil_intrinsische_Werte,
                    Header = "Zusammensetzung des Gesamtvermögens nach Assetklassen",
                };
            }
        }

        /// <summary>
        /// Same four classes from the ideal split; only the header text differs from the other
        /// three tables.
        /// </summary>
        public PieTableChartModel PieModelVermoegenspositionen_Idealeaufteilung
        {
            get
            {
                return new PieTableChartModel()
                {
                    NominalwertP = Ergebnisse.Vermoegensaufteilung_Ideal.Anteil_Nominalkapital_Prozent,

                    ProduktivkapitalP =
                    Ergebnisse.Vermoegensaufteilung_Ideal.Anteil_Produktivkapital_Prozent,

                    RohstoffeP =
                    Ergebnisse.Vermoegensaufteilung_Ideal.Anteil_Rohstoffe_Prozent,

                    IntrinsischeWerteP =
                    Ergebnisse.Vermoegensaufteilung_Ideal.Anteil_intrinsische_Werte_Prozent,

                    Nominalwert =
                    Ergebnisse.Vermoegensaufteilung_Ideal.Anteil_Nominalkapital,

                    Produktivkapital =
                    Ergebnisse.Vermoegensaufteilung_Ideal.Anteil_Produktivkapital,

                    Rohstoffe =
                    Ergebnisse.Vermoegensaufteilung_Ideal.Anteil_Rohstoffe,

                    IntrinsischeWerte =
                    Ergebnisse.Vermoegensaufteilung_Ideal.Anteil_intrinsische_Werte,
                    Header = "Beispielhafte VSA-Einkommensaufteilung unter völliger Unsicherheit",
                };
            }
        }
    }
}
