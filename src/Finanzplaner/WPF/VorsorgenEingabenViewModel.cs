/*
 * Backs the input form for a single provision item (Vorsorge) of the case that was loaded into
 * XmlDataWPF when the view model was built. The constructor stores the item, the host view model
 * and the list flags, then creates one DelegateCommand per button. Most commands open a dialog by
 * assigning a new ChildWindow to ChildWindowParent.ChildWindowContent. The table dialogs use this
 * view model as their model and bind to the read-through list and footer properties at the end of
 * the class. The age dialogs write the chosen date back into the item's payment streams only when
 * OK is pressed. The estimate commands write payout dynamics into the shared case before opening a
 * calculator in a SubWindow. A small second class pairs a retirement display view model with a
 * provision list view model.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Tabellen.Vorsorgen.Child;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using System;
using System.Windows;
using System.Windows.Input;
namespace Finanzplaner.WPF
{
    /// <summary>
    /// Holds one selected Vorsorge, which must not be null. The setter calls UpdateSteuervorschrift
    /// on it, the constructor subscribes to its PropertyChanged, and almost every property and
    /// command reads it without a null check.
    /// </summary>
    public sealed class VorsorgenEingabenViewModel : ViewModelBaseGUI
    {
        #region "members...."
        /// <summary>
        /// This is a public field, so assigning it after construction raises no notification.
        /// SchichtComboItems reads it to choose between the grouped list of all types and the list
        /// for the item's own category.
        /// </summary>
        public bool IsGesammtVorsorgen = false;
        /// <summary>
        /// When this is LvCheck, SchichtComboItems returns the LV/RV-Analyse list and ignores
        /// IsGesammtVorsorgen.
        /// </summary>
        private eVorsorgenViewModelTyp typ;
        #endregion

        #region "ctor...."
        /// <summary>
        /// The order matters. typ, IsGesammtVorsorgen and SelectedItem are set before
        /// SchichtComboItems is raised, because its getter reads all three. Passing a null selItem
        /// throws in the SelectedItem setter.
        /// </summary>
        public VorsorgenEingabenViewModel(Vorsorge selItem, ViewModelBaseGUI childWindowParent, bool isGesammtVorsorgen = false, eVorsorgenViewModelTyp typ = eVorsorgenViewModelTyp.Alle)
        {
            this.HilfeTexte = new HilfeTexte();
            // Fall, Person and AngabenVisible all read this reference. EstimateRenteCommandAction
            // goes through XmlDataWPF.Instance.Eingaben.Fall instead.
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            this.typ = typ;
            ChildWindowParent = childWindowParent;
            IsGesammtVorsorgen = isGesammtVorsorgen;
            SelectedItem = selItem;

            ShowGOC = false;

            // Makes bindings read the combo list again now that the three inputs it depends on are
            // set.
            OnPropertyChanged("SchichtComboItems");

            //init all RelayCommands
            Calculate();
            this.Rentenwerte = new DelegateCommand(this.RentenwerteAction);
            EstimateRenteCommand = new DelegateCommand(this.EstimateRenteCommandAction);
            VersorgungswerkBeitragCommand = new DelegateCommand(this.VersorgungswerkBeitragAction);
            // Ignores the command parameter and hands off to the helper that opens the pension
            // information request.
            RenteninformationAnfragen = new DelegateCommand(x => MiddlewareModel.Allgemein.ProcessHelper.OpenRentenauskunft());
            // The handler is attached to the item passed in here. The SelectedItem setter neither
            // attaches it to a new item nor detaches it from the old one.
            this.SelectedItem.PropertyChanged += SelectedItem_PropertyChanged;
            this.AlterInputAuszAbCommand = new DelegateCommand(this.AlterInputAuszAbCommandAction);
            this.AlterInputAuszBisCommand = new DelegateCommand(this.AlterInputAuszBisCommandAction);
            this.AlterInputEinzAbCommand = new DelegateCommand(this.AlterInputEinzAbCommandAction);
            this.AlterInputEinzBisCommand = new DelegateCommand(this.AlterInputEinzBisCommandAction);
            this.ShowVersichererCommand = new DelegateCommand(this.ShowVersichererCommandAction);
            this.CopyToLVRVCheck = new DelegateCommand(this.CopyToLVRVCheckAction);
            this.ShowDepotCommand = new DelegateCommand(this.ShowDepotCommandAction);
            this.ShowRKWCommand = new DelegateCommand(this.ShowRKWCommandAction);
            this.ShowAnsparphasenCommand = new DelegateCommand(this.ShowAnsparphasenCommandAction);
            this.ShowTeilauszahlung = new DelegateCommand(this.ShowTeilauszahlungAction);
            this.ShowAuszahlphasenCommand = new DelegateCommand(this.ShowAuszahlphasenCommandAction);
        }
        #endregion
        public HilfeTexte HilfeTexte { get; set; }
        #region "properies...."
        /// <summary>
        /// The host that shows dialogs through its ChildWindowContent property. Every Show and
        /// AlterInput command assigns to it, so it must be set before any of them runs.
        /// </summary>
        public ViewModelBaseGUI ChildWindowParent { get; set; }
        /// <summary>
        /// Reads the static edition on every get, so the result follows the current registration
        /// status.
        /// </summary>
        public bool IsFPStandard
        {
            get
            {
                return (Registrierung.FPVersionStatic == eFPVersion.Standard);
            }
        }
        public ICommand ShowVersichererCommand { get; set; }
        /// <summary>
        /// Opens the insurer picker with the current Gesellschaft preselected. OK calls
        /// SetVersicherer(false) on the picker model. The item is only updated, and the window only
        /// closed, when that raises SetVersichererEvent.
        /// </summary>
        private void ShowVersichererCommandAction(object para)
        {
            var uc = new Finanzplaner.WPF.Controls.SonstigeVersicherungenAuswahlView();
            var model = new SonstigeVersicherungenAuswahlViewModel(this.ChildWindowParent, this.SelectedItem.Gesellschaft);
            var cw = new ChildWindow(uc, model, this.ChildWindowParent, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            // The view's DataContext is set here to the picker model explicitly, in addition to
            // passing the model to the ChildWindow.
            uc.DataContext = model;
            cw.InnerSaveCommand = new DelegateCommand(a => model.SetVersicherer(false));
            // The handler copies both name and address before closing the window. If the event is
            // never raised, the window stays open and the item is unchanged.
            model.SetVersichererEvent += (name, anschrift) =>
            {
                this.SelectedItem.Gesellschaft = name;
                this.SelectedItem.GesellschaftAnschrift = anschrift;
                cw.OutAnimation();
            };

            this.ChildWindowParent.ChildWindowContent = cw;
        }
        public ICommand ShowAuszahlphasenCommand { get; set; }
        /// <summary>
        /// The detail editor gets its own model built from the payout-phase payment stream and the
        /// case. This view model is not the binding source here.
        /// </summary>
        public void ShowAuszahlphasenCommandAction(object o)
        {
            var uc = new ZahlungsstromDetailView();
            var model = new ZahlungsstromDetailViewModel(this.ChildWindowParent, this.SelectedItem.ZahlungsstromAuszahlungsphase, this.Fall, ZahlungsstromDetailsTyp.AuszahlungsphaseVorsorge);
            this.ChildWindowParent.ChildWindowContent = new ChildWindow(uc, model, this.ChildWindowParent, null, "weitere Auszahlungen");
        }
        public ICommand ShowAnsparphasenCommand { get; set; }
        /// <summary>
        /// Mirrors the payout dialog, but edits the contribution-phase stream under a different
        /// detail type and title.
        /// </summary>
        public void ShowAnsparphasenCommandAction(object o)
        {
            var uc = new ZahlungsstromDetailView();
            var model = new ZahlungsstromDetailViewModel(this.ChildWindowParent, this.SelectedItem.ZahlungsstromEinzahlungsphase, this.Fall, ZahlungsstromDetailsTyp.EinzahlungsphaseVorsorge);
            this.ChildWindowParent.ChildWindowContent = new ChildWindow(uc, model, this.ChildWindowParent, null, "weitere Zuzahlungen");
        }
        public ICommand ShowRKWCommand { get; set; }
        /// <summary>
        /// Passes this view model as the dialog's model, so the RKW view can bind to RkwList and
        /// RkwFooter.
        /// </summary>
        public void ShowRKWCommandAction(object o)
        {
            var uc = new RkwListeView();
            this.ChildWindowParent.ChildWindowContent = new ChildWindow(uc, this, this.ChildWindowParent , null  , "Hochrechnung" );
        }
        public ICommand ShowTeilauszahlung { get; set; }
        /// <summary>
        /// Passes this view model as the dialog's model, so the view can bind to
        /// TeilauszahlungenList and TeilauszahlungenFooter.
        /// </summary>
        public void ShowTeilauszahlungAction(object parameter)
        {
            var uc = new TeilauszahlungenView();
            this.ChildWindowParent.ChildWindowContent = new ChildWindow(uc, this, this.ChildWindowParent, null, "Teilauszahlungen");
        }
        public ICommand ShowDepotCommand { get; set; }
        public void ShowDepotCommandAction(object o)
        {
            var uc = new DepotlisteView();
            // Raises DepotList before the window opens, so the table reads the current yearly
            // amounts of the payout phase. The window is opened with an empty title.
            OnPropertyChanged("DepotList");
            this.ChildWindowParent.ChildWindowContent = new ChildWindow(uc, this, this.ChildWindowParent, null, "");
        }

        public ICommand CopyToLVRVCheck { get; set; }
        /// <summary>
        /// After a yes, opens the Rentenanalyse calculator in a SubWindow using the shared
        /// sub-window state. After a no, nothing happens.
        /// </summary>
        public void CopyToLVRVCheckAction(object parameter)
        {
            var result = MessageBoxHelper.Question("Möchten Sie die Daten jetzt an den LV/RV-Check übergeben?", "");
            if (result)
            {
                new SubWindow(eRechner.Rentenanalyse, UIHelper.SubWinState);
            }
        }

        public ICommand RenteninformationAnfragen { get; set; }

        public ICommand AlterInputAuszAbCommand { get; set; }

        /// <summary>
        /// Picks the customer when the item is assigned to Kunde, and the spouse for any other
        /// assignment. The box starts at the payout phase's current begin age and uses that
        /// person's birth date. OK stores box.RetDateTime as BeginnZeitpunkt and closes the window.
        /// Cancel leaves the stream unchanged.
        /// </summary>
        public void AlterInputAuszAbCommandAction(object parameter)
        {
            var konsument = (SelectedItem.Zuordnung == eZuordnung.Kunde) ? this.Fall.Kunde : this.Fall.Ehepartner;
            var box = new AlterInputBox(this.SelectedItem.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnAlter, konsument.Geburtsdatum);
            var win = new ChildWindow(box, this, this.ChildWindowParent, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand(a =>
            {
                this.SelectedItem.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation();
            });
            this.ChildWindowParent.ChildWindowContent = win;
        }

        public ICommand AlterInputAuszBisCommand { get; set; }

        /// <summary>
        /// Same flow as the begin-age dialog, but it starts from the payout phase's EndAlter and
        /// writes EndZeitpunkt.
        /// </summary>
        public void AlterInputAuszBisCommandAction(object parameter)
        {
            var konsument = (SelectedItem.Zuordnung == eZuordnung.Kunde) ? this.Fall.Kunde : this.Fall.Ehepartner;
            var box = new AlterInputBox(this.SelectedItem.ZahlungsstromAuszahlungsphase.Ergebnis.EndAlter, konsument.Geburtsdatum);
            var win = new ChildWindow(box, this, this.ChildWindowParent, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand(a =>
            {                
                this.SelectedItem.ZahlungsstromAuszahlungsphase.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation();
            });
            this.ChildWindowParent.ChildWindowContent = win;
        }

        public ICommand AlterInputEinzAbCommand { get; set; }

        /// <summary>
        /// Same flow, applied to the contribution phase: it starts from its BeginnAlter and writes
        /// its BeginnZeitpunkt.
        /// </summary>
        public void AlterInputEinzAbCommandAction(object parameter)
        {
            var konsument = (SelectedItem.Zuordnung == eZuordnung.Kunde) ? this.Fall.Kunde : this.Fall.Ehepartner;
            var box = new AlterInputBox(this.SelectedItem.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnAlter, konsument.Geburtsdatum);
            var win = new ChildWindow(box, this, this.ChildWindowParent, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand(a =>
            {
                this.SelectedItem.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation();
            });
            this.ChildWindowParent.ChildWindowContent = win;
        }

        public ICommand AlterInputEinzBisCommand { get; set; }

        /// <summary>
        /// Same flow, applied to the contribution phase: it starts from its EndAlter and writes its
        /// EndZeitpunkt.
        /// </summary>
        public void AlterInputEinzBisCommandAction(object parameter)
        {
            var konsument = (SelectedItem.Zuordnung == eZuordnung.Kunde) ? this.Fall.Kunde : this.Fall.Ehepartner;
            var box = new AlterInputBox(this.SelectedItem.ZahlungsstromEinzahlungsphase.Ergebnis.EndAlter, konsument.Geburtsdatum);
            var win = new ChildWindow(box, this, this.ChildWindowParent, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand(a =>
            {                
                this.SelectedItem.ZahlungsstromEinzahlungsphase.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation();
            });
            this.ChildWindowParent.ChildWindowContent = win;
        }

        public ICommand VersorgungswerkBeitragCommand { get; set; }

        /// <summary>
        /// Only after the user confirms does it let the item estimate its contribution to the
        /// pension fund from the income.
        /// </summary>
        public void VersorgungswerkBeitragAction(object parameter)
        {
            var result = MessageBoxHelper.Question("Möchten Sie jetzt den Beitrag zum Versorgungswerk auf Basis des Einkommens setzen?", "");
            if (result)
            {
                _SelectedItem.ScheatzeVersorgungswerkBeitrag();
            }
        }

        public ICommand EstimateRenteCommand { get; set; }
        /// <summary>
        /// For the two pension types, the dynamics of the payout phase are copied into the shared
        /// case data before the calculator opens. The statutory pension (GesetzlicheAltersrente) sets the assumed pension increase and
        /// the Pensionszusage the assumed company pension increase. The calculator also reads whose data to use
        /// from EinzelrechnerZuordnung.
        /// </summary>
        public void EstimateRenteCommandAction(object parameter)
        {
            if (_SelectedItem.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente)
            {
                // Any assignment other than Kunde is routed to the spouse's pension data below.
                XmlDataWPF.Instance.Eingaben.Fall.Zuordnungen.EinzelrechnerZuordnung = this.SelectedItem.Zuordnung;
                if (this.SelectedItem.Zuordnung == eZuordnung.Kunde)
                {
                    
                    XmlDataWPF.Instance.Eingaben.Fall.Kunde.Rentenangaben.AngenommeneRentensteigerung = SelectedItem.ZahlungsstromAuszahlungsphase.Dynamik;
                }
                else
                {
                    XmlDataWPF.Instance.Eingaben.Fall.Ehepartner.Rentenangaben.AngenommeneRentensteigerung = SelectedItem.ZahlungsstromAuszahlungsphase.Dynamik;
                }
                new SubWindow(eRechner.EinzelOGA);
            }
            else if (_SelectedItem.Vorsorgeart == eVorsorgeart.Pensionszusage)
            {
                XmlDataWPF.Instance.Eingaben.Fall.Zuordnungen.EinzelrechnerZuordnung = this.SelectedItem.Zuordnung;
                if (this.SelectedItem.Zuordnung == eZuordnung.Kunde)
                {
                    
                    XmlDataWPF.Instance.Eingaben.Fall.Kunde.Rentenangaben.AngenommenePensionssteigerung = SelectedItem.ZahlungsstromAuszahlungsphase.Dynamik;
                }
                else
                {
                    XmlDataWPF.Instance.Eingaben.Fall.Ehepartner.Rentenangaben.AngenommenePensionssteigerung = SelectedItem.ZahlungsstromAuszahlungsphase.Dynamik;
                }
                new SubWindow(eRechner.BetriebsrenteEinzel);
            }
            else
            {
                // For every other type there is no calculator. The user is asked instead, and only
                // a yes makes the item compute its possible withdrawal from the given returns.
                var result = MessageBoxHelper.Question("Möchten Sie die mögliche Entnahme auf Basis der vorgegebenen Renditen bestimmen?", "");
                if (result)
                {
                    _SelectedItem.BestimmeEntnahme();
                }
            }
        }

        public ICommand Rentenwerte { get; set; }
        /// <summary>
        /// Only the statutory pension (GesetzlicheAltersrente) has a pension value calculator. For every other type this does
        /// nothing.
        /// </summary>
        public void RentenwerteAction(object parameter)
        {
            if (_SelectedItem.Vorsorgeart == eVorsorgeart.GesetzlicheAltersrente)
            {
                new SubWindow(eRechner.Rentenwerte);
            }
        }
        /// <summary>
        /// Resolves the same way as the age dialogs: Kunde gives the customer and anything else
        /// gives the spouse. A Zuordnung change on the subscribed item raises this property.
        /// </summary>
        public Erwachsener Person
        {
            get
            {
                if (SelectedItem.Zuordnung == eZuordnung.Kunde)
                    return _fall.Kunde;
                else
                    return _fall.Ehepartner;
            }
        }
        /// <summary>
        /// Overrides the base with an empty body.
        /// </summary>
        protected override void Calculate()
        {
           
        }

        /// <summary>
        /// The source is chosen in this order: VorsorgenAuswahl if it is set, then the
        /// LV/RV-Analyse list for LvCheck, then the grouped list when IsGesammtVorsorgen is set,
        /// else the list for the item's category. Headers are added with Selectable = false. Each
        /// read without VorsorgenAuswahl builds a new list.
        /// </summary>
        public System.Collections.Generic.List<object> SchichtComboItems
        {
            get
            {
                if (VorsorgenAuswahl != null)
                {
                    return VorsorgenAuswahl;
                }
                System.Collections.Generic.List<object> obj = new System.Collections.Generic.List<object>();

                if (this.typ == eVorsorgenViewModelTyp.LvCheck)
                {
                    obj.Add(new fpComboBoxItem { Selectable = false, Content = "LV/RV-Analyse" });
                    foreach (var item in VorsorgeartConverter.EnumItemsLVRVAnalyse)
                    {
                        obj.Add(new fpComboBoxItem { Content = item, });
                    }
                    return obj;
                }
                // The grouped list starts with the total entry. Then comes a header for each of
                // Schicht 1, 2 and 3, each followed by that layer's types. With two types per
                // layer, that gives 1 + 3 + 6 = 10 entries.
                if (IsGesammtVorsorgen)
                {                 
                    obj.Add(new fpComboBoxItem { Content = VorsorgeartConverter.Convert(eVorsorgeart.VorsorgenGesamt) });
                    obj.Add(new fpComboBoxItem { Selectable = false, Content = "Schicht 1" });
                    foreach (var item in VorsorgeartConverter.EnumItemsSchicht1)
                    {
                        obj.Add(new fpComboBoxItem { Content = item, });
                    }
                    obj.Add(new fpComboBoxItem { Selectable = false, Content = "Schicht 2" });
                    foreach (var item in VorsorgeartConverter.EnumItemsSchicht2)
                    {
                        obj.Add(new fpComboBoxItem { Content = item, });
                    }
                    obj.Add(new fpComboBoxItem { Selectable = false, Content = "Schicht 3" });
                    foreach (var item in VorsorgeartConverter.EnumItemsSchicht3)
                    {
                        obj.Add(new fpComboBoxItem { Content = item, });
                    }
                }
                else
                {
                    // The categories are tested in this order and the first match wins. If the
                    // type fits none of them, the list stays empty.
                    if (VorsorgeartConverter.isGeldanlage(SelectedItem.Vorsorgeart))
                    {
                        foreach (var item in VorsorgeartConverter.VorsorgeartenVermögenText)
                        {
                            obj.Add(new fpComboBoxItem { Content = item });
                        }
                    }
                    else if (VorsorgeartConverter.isLVRV(SelectedItem.Vorsorgeart))
                    {
                        foreach (var item in VorsorgeartConverter.VorsorgeartenVersicherungText)
                        {
                            obj.Add(new fpComboBoxItem { Content = item });
                        }
                    }
                    else if (Vorsorge.IsAltersvorsorgeart(SelectedItem.Vorsorgeart))
                    {
                        foreach (var item in VorsorgeartConverter.VorsorgeartenRentenText)
                        {
                            obj.Add(new fpComboBoxItem { Content = item });
                        }
                    }
                }
               
                return obj;
            }
        }

        /// <summary>
        /// When this is non-null, the combo shows this list unchanged. Being a field, assigning it
        /// raises no notification.
        /// </summary>
        public System.Collections.Generic.List<object> VorsorgenAuswahl;
        private Kundenverwaltung.Fall _fall;
        public Fall Fall
        {
            get { return _fall; }
        }

        private Vorsorge _SelectedItem;
        /// <summary>
        /// Only SelectedItem is raised here. Dependent properties such as Person, DepotList,
        /// RkwList and the footers are not notified by this setter.
        /// </summary>
        public Vorsorge SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                _SelectedItem = value;
                _SelectedItem.UpdateSteuervorschrift();
                OnPropertyChanged("SelectedItem");
            }
        }
        /// <summary>
        /// Returns 1 only when the case holds at least one provision and an item is selected,
        /// otherwise 0.
        /// </summary>
        public double AngabenVisible
        {
            get
            {
                if (_fall.Vorsorgen.Liste.Count > 0 && SelectedItem != null)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
        }

        public bool ZahlungsendeAuszahlungsphaseEnabled
        {
            // False only for the one-time payment mode Einmal. Every other payment mode enables
            // the end of the payout phase.
            get { return (SelectedItem.ZahlungsstromAuszahlungsphase.Zahlungsweise != eZahlungsweise.Einmal); }
        }

        /// <summary>
        /// Only Zuordnung changes are forwarded, because Person is the only property here that is
        /// derived from it.
        /// </summary>
        private void SelectedItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Zuordnung")
                OnPropertyChanged("Person");
        }

        /// <summary>
        /// Always Visible, whatever the item or mode.
        /// </summary>
        public Visibility ShowVersicherer
        {
            get
            {
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Returns the result's own list object, read through the current item on every get.
        /// ShowDepotCommandAction raises this property before it opens the table.
        /// </summary>
        public System.Collections.Generic.List<Finanzplaner.InvestitionsRechner.JahresWert> DepotList
        {
            get
            {
                return this.SelectedItem.ZahlungsstromAuszahlungsphase.Ergebnis.Betraege.JahresBetraege;
            }
        }

        /// <summary>
        /// Read through the current item on every get. It feeds the table in the RKW dialog.
        /// </summary>
        public System.Collections.Generic.List<Finanzplaner.VorsorgeHochrechnungMonat> RkwList
        {
            get
            {
                return this.SelectedItem.Ergebnisse.MonateRKW;
            }
        }

        /// <summary>
        /// Read through the current item on every get. It feeds the partial-payout dialog.
        /// </summary>
        public System.Collections.Generic.List<Finanzplaner.Rechner.BesteuerungTeilauszahlungJahr> TeilauszahlungenList
        {
            get
            {
                return this.SelectedItem.Ergebnisse.TeilauszahlungErgebnisse.Jahre;
            }
        }

        /// <summary>
        /// Builds four cells in table column order: empty, total contribution, total interest,
        /// empty. The two totals are formatted with the money format, and a new list is built on
        /// every read.
        /// </summary>
        public System.Collections.Generic.List<fpFooterCell> RkwFooter
        {
            get
            {
                System.Collections.Generic.List<fpFooterCell> list = new System.Collections.Generic.List<fpFooterCell>();
                var zelleLeerLinks = new fpFooterCell("");
                var zelleBeitrag = new fpFooterCell(string.Format(FormatHelper.GetFormat(eStringFormat.money), this.SelectedItem.Ergebnisse.MonateRKWSumme.Beitrag));
                var zelleZinsen = new fpFooterCell(string.Format(FormatHelper.GetFormat(eStringFormat.money), this.SelectedItem.Ergebnisse.MonateRKWSumme.Zinsen));
                var zelleLeerRechts = new fpFooterCell("");
                list.Add(zelleLeerLinks);
                list.Add(zelleBeitrag);
                list.Add(zelleZinsen);
                list.Add(zelleLeerRechts);
                return list;
            }
        }

        /// <summary>
        /// Builds five cells: two empty, then the totals of payout, contribution share and
        /// earnings, each in the money format.
        /// </summary>
        public System.Collections.Generic.List<fpFooterCell> TeilauszahlungenFooter
        {
            get
            {
                return new System.Collections.Generic.List<fpFooterCell>()
                {
                    new fpFooterCell(""),
                    new fpFooterCell(""),
                    new fpFooterCell(string.Format(FormatHelper.GetFormat(eStringFormat.money), this.SelectedItem.Ergebnisse.TeilauszahlungErgebnisse.SummeJahre.Leistung)),
                    new fpFooterCell(string.Format(FormatHelper.GetFormat(eStringFormat.money), this.SelectedItem.Ergebnisse.TeilauszahlungErgebnisse.SummeJahre.anteileBeitraege)),
                    new fpFooterCell(string.Format(FormatHelper.GetFormat(eStringFormat.money), this.SelectedItem.Ergebnisse.TeilauszahlungErgebnisse.SummeJahre.Ertrag))
                };
            }
        }
        #endregion
    }
    /// <summary>
    /// Pairs a retirement display view model with a provision list view model. It passes itself as
    /// the list's first constructor argument, forwards the total-list flag and sets the third
    /// argument to true.
    /// </summary>
    internal sealed class Vorsorgen_SubWindow_ViewModel : ViewModelBaseGUI
    {
        public VorsorgenViewModel VorsorgenViewModel { get; set; }
        public Rechner.RuhestandsdisplayViewModel RuhestandViewModel { get; set; }

        public Vorsorgen_SubWindow_ViewModel(Rechner.RuhestandsdisplayViewModel model, bool isGesammtVorsorgen)
        {
            this.RuhestandViewModel = model;
            this.VorsorgenViewModel = new VorsorgenViewModel(this, isGesammtVorsorgen, true);
        }
    }
}
