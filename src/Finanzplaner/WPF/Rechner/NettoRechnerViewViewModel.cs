/*
 * Backs the net-pension calculator screen: the constructor binds to the current case from
 * XmlDataWPF, builds an InvestitionsRechner on it, sets up sidebar, commands and change observers,
 * and runs a first calculation. Calculate runs BerechnenNettoRente and raises change notifications
 * for every derived property, which the view then reads back. The selected planning year
 * (ActualPlanungsjahr) is the shared pivot: its setter pushes the year into the case input and the
 * calculator, refreshes the net-pension results, and notifies all year-dependent charts and result
 * objects, which index the result lists relative to ErstesJahr or NettoRentenRechnerBeginnJahr.
 * Three proposed pensions (NeueRente1–3) can be edited in a child window or copied into the case's
 * provisions. The _rechnungLaeuft flag blocks recalculation while a calculation or the print
 * dialog is active.
 */
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Steuerelemente;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// View model for the net-pension calculator; all result properties read from the single
    /// _rechner.Ergebnis and the selected year, so they are only valid after Calculate has run at
    /// least once.
    /// </summary>
    internal sealed class NettorechnerViewViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// True for every registered version except FP_EXPERTEN.
        /// </summary>
        public bool IsFPLight
        {
            get { return Registrierung.FPVersionStatic == eFPVersion.FP_EXPERTEN ? false : true; }
        }

        public VorsorgenViewModel VorsorgenViewModel { get; set; }

        /// <summary>
        /// Set while Calculate is running and while the print dialog is open; Calculate returns
        /// early while it is set, so notifications or year changes raised during a run cannot start
        /// a nested run.
        /// </summary>
        private bool _rechnungLaeuft;

        internal NettorechnerViewViewModel()
        {
            Name = "Netto-Renten-Rechner";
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
            HilfeTexte = new HilfeTexte();
            ShowRechner = true;
            ShowFörderRechner = true;
            // _fall must be assigned before the calculator is built on it and before the observers
            // below attach to its lists.
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new InvestitionsRechner.InvestitionsRechner(_fall);
            // One shared editor view model serves all three proposed pensions; OpenVorsorge swaps
            // its SelectedVorsorge each time.
            VorsorgenViewModel = new VorsorgenViewModel(this, true, true, eVorsorgenViewModelTyp.Alle);
            Aufraeumliste.Add(VorsorgenViewModel);

            // Fall here is the property reading _fall, so this depends on the assignment above.
            AddEventHandler(Fall);

            // Watches the five case lists; _fall.Vorsorgen.Liste is also the list
            // VorschlagKopieren appends to.
            ObserveCollection<Ausgabe>(_fall.Ausgaben.Liste);
            ObserveCollection<Einnahme>(_fall.Einnahmen.Liste);
            ObserveCollection<Vorsorge>(_fall.Vorsorgen.Liste);
            ObserveCollection<Kind>(_fall.Kinder.Liste);
            ObserveCollection<Finanzierungsrechner.Finanzierungsrechner>(_fall.Darlehen.Liste);
            Drucker = new DelegateCommand(DruckerAction);
            ShowPrognosedatum = true;

            Optionen = new DelegateCommand(OptionenAction);
            RuhestandsbeginnJahr = new DelegateCommand(RuhestandsbeginnJahrAction);
            // The FAQ button only opens the help topic for this calculator and does not touch the
            // case.
            FAQ = new DelegateCommand(x => { FAQHelper.OpenLink("fragen-zum-netto-renten-rechner"); });

            // Runs before the sort and proposal commands exist but after _rechner is created,
            // because every result property reads _rechner.Ergebnis and the first run also sets
            // ActualPlanungsjahr.
            Calculate();

            SortBeschreibungZDetailCommand = new DelegateCommand(SortBeschreibungZDetailCommandAction);
            SortMonatZDetailCommand = new DelegateCommand(SortMonatZDetailCommandAction);
            SortJahrZDetailCommand = new DelegateCommand(SortJahrZDetailCommandAction);
            SortSchichtZDetailCommand = new DelegateCommand(SortSchichtZDetailCommandAction);
            SortZuordnungZDetailCommand = new DelegateCommand(SortZuordnungZDetailCommandAction);
            SortBesteuerungsanteilZDetailCommand = new DelegateCommand(SortBesteuerungsanteilZDetailCommandAction);

            OpenVorsorgen1 = new DelegateCommand(OpenVorsorgen1Action);
            OpenVorsorgen2 = new DelegateCommand(OpenVorsorgen2Action);
            OpenVorsorgen3 = new DelegateCommand(OpenVorsorgen3Action);
            VorschlagKopieren1 = new DelegateCommand(VorschlagKopieren1Action);
            VorschlagKopieren2 = new DelegateCommand(VorschlagKopieren2Action);
            VorschlagKopieren3 = new DelegateCommand(VorschlagKopieren3Action);
            // When a proposal's assignment changes, the selected year jumps to that person's
            // desired retirement-start year; any value other than Kunde is treated as the partner.
            // Going through the ActualPlanungsjahr setter refreshes all year-dependent results.
            Fall.NettoRentenEingabe.NeueRente1.ObservePropertyChange(() => Fall.NettoRentenEingabe.NeueRente1.Zuordnung,
                                                                     () =>
                                                                     {
                                                                         if (Fall.NettoRentenEingabe.NeueRente1.Zuordnung == eZuordnung.Kunde)
                                                                         {
                                                                             ActualPlanungsjahr = Fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
                                                                         }
                                                                         else
                                                                         {
                                                                             ActualPlanungsjahr = Fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
                                                                         }
                                                                     });
            // Same rule as for NeueRente1, applied to the second proposal.
            Fall.NettoRentenEingabe.NeueRente2.ObservePropertyChange(() => Fall.NettoRentenEingabe.NeueRente2.Zuordnung,
                                                                     () =>
                                                                     {
                                                                         if (Fall.NettoRentenEingabe.NeueRente2.Zuordnung == eZuordnung.Kunde)
                                                                         {
                                                                             ActualPlanungsjahr = Fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
                                                                         }
                                                                         else
                                                                         {
                                                                             ActualPlanungsjahr = Fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
                                                                         }
                                                                     });
            // Same rule as for NeueRente1, applied to the third proposal.
            Fall.NettoRentenEingabe.NeueRente3.ObservePropertyChange(() => Fall.NettoRentenEingabe.NeueRente3.Zuordnung,
                                                                     () =>
                                                                     {
                                                                         if (Fall.NettoRentenEingabe.NeueRente3.Zuordnung == eZuordnung.Kunde)
                                                                         {
                                                                             ActualPlanungsjahr = Fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
                                                                         }
                                                                         else
                                                                         {
                                                                             ActualPlanungsjahr = Fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
                                                                         }
                                                                     });
        }

        public ICommand RuhestandsbeginnJahr { get; set; }

        public ICommand OpenVorsorgen1 { get; set; }

        public ICommand OpenVorsorgen2 { get; set; }

        public ICommand OpenVorsorgen3 { get; set; }

        /// <summary>
        /// Copies a proposed pension into the case's existing provisions after a yes/no
        /// confirmation; on "no" the case is left unchanged.
        /// </summary>
        private void VorschlagKopieren(Vorsorge neueRente)
        {
            bool answer = MessageBoxHelper.Question("Möchten Sie den Vorschlag in die Liste der bestehnden Vorsorgen übernehmen?", "");

            if (!answer)
            {
                return;
            }

            // The copy from DeepCopy gets a fresh GUID as FP24ID and is attached to this case, so
            // repeated copies of the same proposal become separate entries with distinct IDs while
            // the proposal itself stays in NettoRentenEingabe.
            var vorsorgeCopy = neueRente.DeepCopy();
            vorsorgeCopy.FP24ID = Guid.NewGuid().ToString();
            vorsorgeCopy.Fall = _fall;
            _fall.Vorsorgen.Liste.Add(vorsorgeCopy);
        }

        private void VorschlagKopieren1Action(object parameter)
        {
            VorschlagKopieren(_fall.NettoRentenEingabe.NeueRente1);
        }

        private void VorschlagKopieren2Action(object parameter)
        {
            VorschlagKopieren(_fall.NettoRentenEingabe.NeueRente2);
        }

        private void VorschlagKopieren3Action(object parameter)
        {
            VorschlagKopieren(_fall.NettoRentenEingabe.NeueRente3);
        }

        /// <summary>
        /// Opens the proposal object itself, not a copy, in the shared provisions editor, so edits
        /// made there change NettoRentenEingabe directly.
        /// </summary>
        private void OpenVorsorge(Vorsorge newVorsorge)
        {
            VorsorgenViewModel.SelectedVorsorge = newVorsorge;
            // Restricts the type selection to the fixed short list rather than the full
            // converter-driven list.
            VorsorgenViewModel.VorsorgenEingaben.VorsorgenAuswahl = SchichtComboItemsShort;
            VorsorgenViewModel.ChildWindowViewModel = this;
            // Assigning ChildWindowContent is what shows the editor; the view model fields must be
            // set before this.
            ChildWindowContent = new ChildWindow(eRechner.VorsorgeRechnerView, VorsorgenViewModel, this);
        }

        private void OpenVorsorgen1Action(object parameter)
        {
            OpenVorsorge(Fall.NettoRentenEingabe.NeueRente1);
        }

        private void OpenVorsorgen2Action(object parameter)
        {
            OpenVorsorge(Fall.NettoRentenEingabe.NeueRente2);
        }

        private void OpenVorsorgen3Action(object parameter)
        {
            OpenVorsorge(Fall.NettoRentenEingabe.NeueRente3);
        }

        /// <summary>
        /// Sets the selected year to the retirement start: with one person the customer's desired
        /// start year, otherwise the later of customer and partner. Example: customer 2040, partner
        /// 2043 gives 2043.
        /// </summary>
        public void RuhestandsbeginnJahrAction(object parameter)
        {
            int planungsJahr;
            if (_fall.AnzahlPersonen == 1)
            {
                planungsJahr = _fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
                // Assigned through the setter, which stores the value as is; the getter clamps it
                // into the result's year range on the next read.
                ActualPlanungsjahr = planungsJahr;
                return;
            }

            planungsJahr = _fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
            if (_fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year > planungsJahr)
            {
                planungsJahr = _fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;
            }

            ActualPlanungsjahr = planungsJahr;
        }

        private void OptionenAction(object parameter)
        {
            // Opens the options window as a dialog; no reference is kept.
            new SubWindow(eRechner.NettorentenOptionenWindow, SubWindowState.Dialog);
        }

        public ICommand VorschlagKopieren1 { get; set; }

        public ICommand VorschlagKopieren2 { get; set; }

        public ICommand VorschlagKopieren3 { get; set; }

        public override void DoClose()
        {
            base.DoClose();
        }

        /// <summary>
        /// Printing is only offered in the FP_EXPERTEN version; other versions get a warning and
        /// nothing else happens.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.FP_EXPERTEN)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            // Blocks Calculate for as long as the print dialog is open, so results stay the ones
            // being printed.
            _rechnungLaeuft = true;
            // Copies the selected year into the case input so the print options see the year
            // currently shown.
            _fall.NettoRentenEingabe.ActualPlanungsjahr = _actualPlanungsjahr;
            var cw = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetNettorentenPO(), eZuordnung.Kunde, true, false), this, "Nettorenten drucken", false, true, true);
            // Closing the dialog clears the flag, which lets calculations run again.
            cw.ClosedCommand = new DelegateCommand(x => { _rechnungLaeuft = false; });
            ChildWindowContent = cw;
        }

        public ICommand SortBeschreibungZDetailCommand { get; set; }

        /// <summary>
        /// Sorts the detail rows of the selected year's GpErgebnisse in place; the parameter must
        /// be a bool (the cast throws otherwise) and is passed to the comparer as its direction
        /// flag. The five sort actions below follow the same pattern with other comparers.
        /// </summary>
        public void SortBeschreibungZDetailCommandAction(object a)
        {
            GpErgebnisse.ZDetails.Sort(new SortBeschreibungZDetail((bool)a));
        }

        public ICommand SortMonatZDetailCommand { get; set; }

        public void SortMonatZDetailCommandAction(object a)
        {
            // Same in-place sort of the selected year's ZDetails, by the month comparer.
            GpErgebnisse.ZDetails.Sort(new SortMonatZDetail((bool)a));
        }

        public ICommand SortJahrZDetailCommand { get; set; }

        public void SortJahrZDetailCommandAction(object a)
        {
            // Same in-place sort of the selected year's ZDetails, by the year comparer.
            GpErgebnisse.ZDetails.Sort(new SortJahrZDetail((bool)a));
        }

        public ICommand SortSchichtZDetailCommand { get; set; }

        public void SortSchichtZDetailCommandAction(object a)
        {
            // Same in-place sort of the selected year's ZDetails, by the Schicht comparer.
            GpErgebnisse.ZDetails.Sort(new SortSchichtZDetail((bool)a));
        }

        public ICommand SortZuordnungZDetailCommand { get; set; }

        public void SortZuordnungZDetailCommandAction(object a)
        {
            // Same in-place sort of the selected year's ZDetails, by the assignment comparer.
            GpErgebnisse.ZDetails.Sort(new SortZuordnungZDetail((bool)a));
        }

        public ICommand SortBesteuerungsanteilZDetailCommand { get; set; }

        public void SortBesteuerungsanteilZDetailCommandAction(object a)
        {
            // Same in-place sort of the selected year's ZDetails, by the taxable-share comparer.
            GpErgebnisse.ZDetails.Sort(new SortBesteuerungsanteilZDetail((bool)a));
        }

        /// <summary>
        /// Recalculates net-pension results and refreshes the bindings; base.Calculate always runs
        /// first, even when the local calculation is skipped.
        /// </summary>
        protected override void Calculate()
        {
            base.Calculate();
            // Skipped while a run or the print dialog is active, or when StopLocalCalculation is
            // set.
            if (_rechnungLaeuft || StopLocalCalculation)
            {
                return;
            }

            // Also skipped while XmlDataWPF is loading an example case.
            if (XmlDataWPF.setzeBeispielLaeuft)
            {
                return;
            }
            // Sidebar is checked against the case and refreshed before the calculation, so it
            // updates even if the calculation throws.
            Sidebar.CheckFall(_fall);
            OnPropertyChanged("Sidebar");
            // The finally block clears this flag again, even when BerechnenNettoRente throws, so
            // later calculations are never blocked for good.
            _rechnungLaeuft = true;
            try
            {
                _rechner.BerechnenNettoRente();
                if (ActualPlanungsjahr > Ergebnis.LetztesJahr)
                {
                    ActualPlanungsjahr = Ergebnis.LetztesJahr;
                }
                if (ActualPlanungsjahr < Ergebnis.ErstesJahr)
                {
                    ActualPlanungsjahr = Ergebnis.ErstesJahr;
                }
                // All derived properties are notified after the run because each one is computed
                // on read from the new result.
                OnPropertyChanged("ActualPlanungsjahr");
                OnPropertyChanged("Ergebnis");
                OnPropertyChanged("ZahlungenDetailsNettoRente");
                OnPropertyChanged("Ergebnis");
                OnPropertyChanged("GpErgebnisse");
                OnPropertyChanged("NrErgebnisse");
                OnPropertyChanged("NrErgebnisseRente1");
                OnPropertyChanged("NrErgebnisseRente2");
                OnPropertyChanged("NrErgebnisseRente3");
                OnPropertyChanged("HorizontalBruttorentenChartModel");
                OnPropertyChanged("VerlaufChartModel");
                OnPropertyChanged("RentencheckChartModel");
            }
            finally
            {
                _rechnungLaeuft = false;
            }
        }

        public Fall Fall { get { return _fall; } }

        /// <summary>
        /// Full result of the last run; replaced in content only by Calculate and the
        /// ActualPlanungsjahr setter.
        /// </summary>
        public InvestitionsRechnerErgebnis Ergebnis { get { return _rechner.Ergebnis; } }

        public ObservableCollection<NettoRentenRechnerErgebnisJahr> ZahlungenDetailsNettoRente
        {
            // Builds a new collection on every read, a snapshot of the years without new pensions;
            // changes to it do not reach the result.
            get { return new ObservableCollection<NettoRentenRechnerErgebnisJahr>(_rechner.Ergebnis.NettoRentenRechnerErgebnis.JahreOhneNeueRente); }
        }

        /// <summary>
        /// Fixed type list for the proposal editor: Altersvorsorgevertrag first, then groups headed
        /// by non-selectable "Schicht 1", "Schicht 2" and "Schicht 3" items. A new list is built on
        /// each read.
        /// </summary>
        public List<object> SchichtComboItemsShort
        {
            get
            {
                List<object> result = new List<object>();

                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Altersvorsorgevertrag) });
                result.Add(new fpComboBoxItem() { Selectable = false, Content = "Schicht 1" });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.FondsgebundeneRentenversicherung) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.LebensversicherungKapitalgebunden) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.PrivateRentenversicherung) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.PrivateRentenversicherungFondsgebunden) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Berufsunfaehigkeitsrente) });
                result.Add(new fpComboBoxItem() { Selectable = false, Content = "Schicht 2" });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Ruecklage) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Kapitalanlage) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Geschlossener_Fonds) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Immobilie) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Dividendenausschuettung) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.ETF_Sparplan) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.ETF_Fonds) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Wertsicherung) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Einzelventures) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.SonstigeGeldanlage) });
                result.Add(new fpComboBoxItem() { Selectable = false, Content = "Schicht 3" });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Anwaltliche_Beratung) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Arztliche_Beratung) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Steuerliche_Beratung) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Immobilienmakler) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Versicherungsmakler) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Finanzmakler) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.NahUndHaushaltsnahe_Dienstleistungen) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Einzelunternehmen) });
                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Weiteres) });

                return result;
            }
        }

        /// <summary>
        /// Same grouping as SchichtComboItemsShort, but the group entries come from the converter's
        /// per-layer enumerations instead of a fixed list.
        /// </summary>
        public List<object> SchichtComboItems
        {
            get
            {
                List<object> result = new List<object>();

                result.Add(new fpComboBoxItem() { Content = VorsorgeartConverter.Convert(eVorsorgeart.Altersvorsorgevertrag) });
                result.Add(new fpComboBoxItem() { Selectable = false, Content = "Schicht 1" });
                foreach (string item in VorsorgeartConverter.EnumItemsSchicht1)
                {
                    result.Add(new fpComboBoxItem() { Content = item });
                }
                result.Add(new fpComboBoxItem() { Selectable = false, Content = "Schicht 2" });
                foreach (string item in VorsorgeartConverter.EnumItemsSchicht2)
                {
                    result.Add(new fpComboBoxItem() { Content = item });
                }
                result.Add(new fpComboBoxItem() { Selectable = false, Content = "Schicht 3" });
                foreach (string item in VorsorgeartConverter.EnumItemsSchicht3)
                {
                    result.Add(new fpComboBoxItem() { Content = item });
                }

                return result;
            }
        }

        /// <summary>
        /// Single unlabeled stacked column of the selected year's monthly values from NrErgebnisse:
        /// net income, taxes and social contributions, each labelled with its euro amount.
        /// </summary>
        public ColumnAreaChartModel HorizontalBruttorentenChartModel
        {
            get
            {
                FiPoPen nettoRente = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Colors.DarkOrange, Colors.Orange, true), Colors.White);
                FiPoPen steuern = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Color.FromRgb(180, 180, 0), Colors.Yellow, true), Colors.Black);
                FiPoPen sv = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Color.FromRgb(0, 0, 180), Colors.Blue, true), Colors.White);
                var columns = new List<ColumnAreaChartItem>();
                var column = new ColumnAreaChartItem("", new FiPoFont("Arial", 10));
                // Segment labels carry the values, so the legend list stays empty.
                column.Add(new ColumnAreaChartData(steuern,
                                                   Constants.fArial12BoldBlack,
                                                   NrErgebnisse.NettoNachSteuernSVMonatlich,
                                                   "Nettoeinnahmen: " + NrErgebnisse.NettoNachSteuernSVMonatlich.toEuroString()));
                column.Add(new ColumnAreaChartData(sv,
                                                   Constants.fArial12BoldWhite,
                                                   NrErgebnisse.SteuernMonatlich,
                                                   "Steuern: " + NrErgebnisse.SteuernMonatlich.toEuroString()));
                column.Add(new ColumnAreaChartData(nettoRente,
                                                   Constants.fArial12BoldWhite,
                                                   NrErgebnisse.SVMonatlich,
                                                   "Sozialversicherungsbeiträge: " + NrErgebnisse.SVMonatlich.toEuroString()));
                columns.Add(column);
                var legend = new List<ColumnAreaChartLegend>();
                return new ColumnAreaChartModel(columns, legend, Constants.fArial14BoldBlack, Constants.fArial12NormalBlack, Constants.fArial12NormalBlack, "{0:#,0}", "{0:#,0.00} €", true);
            }
        }

        /// <summary>
        /// One stacked column per year from NettoRentenRechnerBeginnJahr to LetztesJahr inclusive,
        /// each splitting the year into net income, taxes and social contributions.
        /// </summary>
        public ColumnAreaChartModel VerlaufChartModel
        {
            get
            {
                List<ColumnAreaChartItem> columns = new List<ColumnAreaChartItem>();
                // Size-1 transparent font hides per-segment labels; the legend below names the
                // three series instead.
                FiPoFont legendFont = new FiPoFont("Arial", 1, Colors.Transparent);
                for (int jahr = Ergebnis.NettoRentenRechnerBeginnJahr; jahr <= Ergebnis.LetztesJahr; jahr++)
                {
                    ColumnAreaChartItem column = new ColumnAreaChartItem(jahr.ToString(), new FiPoFont("Arial", 10));

                    // Jahre is indexed from ErstesJahr, not from the loop's start year. Example:
                    // ErstesJahr 2025, NettoRentenRechnerBeginnJahr 2040, so the first column
                    // reads Jahre[15].
                    GuenstigerpruefungErgebnisse jahresdaten = _rechner.Ergebnis.Jahre[jahr - Ergebnis.ErstesJahr];
                    var daten = jahresdaten.SummeNettoeinnahmenJahr;
                    ColumnAreaChartData data = new ColumnAreaChartData(Constants.penYellow, legendFont, daten, jahresdaten);
                    column.Add(data);

                    daten = jahresdaten.SummeSteuernJahr;
                    data = new ColumnAreaChartData(Constants.penBlue, legendFont, daten, jahresdaten);
                    column.Add(data);

                    daten = jahresdaten.Sozialversicherungsabgaben;
                    data = new ColumnAreaChartData(Constants.penOrange, legendFont, daten, jahresdaten);
                    column.Add(data);

                    columns.Add(column);
                }

                List<ColumnAreaChartLegend> legend = new List<ColumnAreaChartLegend>() { new ColumnAreaChartLegend("Nettoeinnahmen", Constants.penYellow),
                                                                                          new ColumnAreaChartLegend("Steuern", Constants.penBlue),
                                                                                          new ColumnAreaChartLegend("SV-Abgaben", Constants.penOrange)};

                // SelectedJahr is an offset from the first plotted year: selected year 2045 with
                // start 2040 highlights column 5.
                return new ColumnAreaChartModel(columns, legend, Constants.fArial14BoldBlack, Constants.fArial12NormalBlack, Constants.fArial12NormalBlack, "{0:#,0}", "{0:#,0.00} €", false) { RuhestandNetto = true, SelectedJahr = ActualPlanungsjahr - Ergebnis.NettoRentenRechnerBeginnJahr };
            }
        }

        /// <summary>
        /// Detail result for the selected year, indexed from ErstesJahr; an index outside Jahre
        /// falls back to the first year, so Jahre must not be empty.
        /// </summary>
        public GuenstigerpruefungErgebnisse GpErgebnisse
        {
            get
            {
                // Example: ErstesJahr 2025 and selected year 2030 give index 5.
                int index = ActualPlanungsjahr - Ergebnis.ErstesJahr;
                if (index < 0 || index >= _rechner.Ergebnis.Jahre.Count)
                {
                    return _rechner.Ergebnis.Jahre[0];
                }
                return _rechner.Ergebnis.Jahre[index];
            }
        }

        /// <summary>
        /// Net-pension figures for the selected year from the years without new pensions, indexed
        /// from NettoRentenRechnerBeginnJahr; any year outside the list falls back to its first
        /// entry.
        /// </summary>
        public NettoRentenRechnerErgebnisJahr NrErgebnisse
        {
            get
            {
                // Example: start 2040 and selected 2035 give index -5, so entry 0 is returned.
                int index = ActualPlanungsjahr - Ergebnis.NettoRentenRechnerBeginnJahr;
                if (index < 0 || index >= _rechner.Ergebnis.NettoRentenRechnerErgebnis.JahreOhneNeueRente.Count)
                {
                    return _rechner.Ergebnis.NettoRentenRechnerErgebnis.JahreOhneNeueRente[0];
                }
                return _rechner.Ergebnis.NettoRentenRechnerErgebnis.JahreOhneNeueRente[index];
            }
        }

        /// <summary>
        /// Evaluation for the first proposal; not indexed by year, it is refreshed by
        /// SetzeNettoRentenRechnerErgebnisse in the ActualPlanungsjahr setter.
        /// </summary>
        public NettoRentenRechnerErgebnisJahr NrErgebnisseRente1
        {
            get
            {
                return _rechner.Ergebnis.NettoRentenRechnerErgebnisRente1.Auswertung;
            }
        }

        /// <summary>
        /// Evaluation for the second proposal, refreshed the same way as NrErgebnisseRente1.
        /// </summary>
        public NettoRentenRechnerErgebnisJahr NrErgebnisseRente2
        {
            get
            {
                return _rechner.Ergebnis.NettoRentenRechnerErgebnisRente2.Auswertung;
            }
        }

        /// <summary>
        /// Evaluation for the third proposal, refreshed the same way as NrErgebnisseRente1.
        /// </summary>
        public NettoRentenRechnerErgebnisJahr NrErgebnisseRente3
        {
            get
            {
                return _rechner.Ergebnis.NettoRentenRechnerErgebnisRente3.Auswertung;
            }
        }

        /// <summary>
        /// Selected planning year that all year-dependent results use.
        /// </summary>
        public int ActualPlanungsjahr
        {
            get
            {
                // Zero means not loaded yet, so the year stored in the case input is used.
                if (_actualPlanungsjahr == 0)
                {
                    _actualPlanungsjahr = Fall.NettoRentenEingabe.ActualPlanungsjahr;
                }

                // Clamps into the result's range by writing the field only, without the setter's
                // updates of case and calculator. Example: stored 2080 with LetztesJahr 2070
                // returns 2070.
                if (_actualPlanungsjahr < Ergebnis.ErstesJahr)
                {
                    _actualPlanungsjahr = Ergebnis.ErstesJahr;
                }

                if (_actualPlanungsjahr > Ergebnis.LetztesJahr)
                {
                    _actualPlanungsjahr = Ergebnis.LetztesJahr;
                }

                return _actualPlanungsjahr;
            }

            set
            {
                // Updates run only on a real change; assigning the current value does nothing.
                if (_actualPlanungsjahr != value)
                {
                    _actualPlanungsjahr = value;
                    // Order matters: case input and calculator get the year first, then the
                    // net-pension results are recomputed from the result and case, and only then
                    // are the bindings notified so they read fresh values.
                    _fall.NettoRentenEingabe.SetAktuellesJahr(value);
                    _rechner.SetAktuellesJahr(value,true);
                    NettoRentenRechner.SetzeNettoRentenRechnerErgebnisse(_rechner.Ergebnis, _fall);
                    OnPropertyChanged("ActualPlanungsjahr");
                    OnPropertyChanged("GpErgebnisse");
                    OnPropertyChanged("HorizontalBruttorentenChartModel");
                    OnPropertyChanged("NrErgebnisse");
                    OnPropertyChanged("NrErgebnisseRente1");
                    OnPropertyChanged("NrErgebnisseRente2");
                    OnPropertyChanged("NrErgebnisseRente3");
                    OnPropertyChanged("RentencheckChartModel");
                    OnPropertyChanged("VerlaufChartModel");
                    OnPropertyChanged("Ergebnis");
                }
            }
        }

        /// <summary>
        /// Retirement start year as computed by the last run.
        /// </summary>
        public int RentenbeginnJahr
        {
            get { return _rechner.Ergebnis.RentenbeginnJahr; }
        }

        /// <summary>
        /// Last year of the case's planning horizon, taken from BerechnungBisZeitpunkt.
        /// </summary>
        public int PlanungsEndJahr
        {
            get { return _fall.Ergebnisse.BerechnungBisZeitpunkt.Year; }
        }

        /// <summary>
        /// Retirement-check chart built fresh on each read from the net-pension diagram data, with
        /// bar labels at size 13 and x-axis labels at size 10.
        /// </summary>
        public ColumnAreaChartModel RentencheckChartModel
        {
            get
            {
                var helperOption = new Chart2GUIHelperOptions();
                helperOption.BarFontSize = 13;
                helperOption.XAchseFontSize = 10;
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnis.NettoRentenRechnerErgebnis.NettoRentenRechnerDiagrammDaten, helperOption);
            }
        }

        /// <summary>
        /// Created once in the constructor on _fall; every result property reads its Ergebnis.
        /// </summary>
        private InvestitionsRechner.InvestitionsRechner _rechner;
        private Fall _fall;
        /// <summary>
        /// Backing field for ActualPlanungsjahr; 0 means the year has not been read from the case
        /// input yet.
        /// </summary>
        private int _actualPlanungsjahr;
    }
}
