/*
 * View model for the Basis-Rente (Rürup) calculator window. It wraps a BasisRenteRechner for the
 * current case, exposes that calculator's results, charts and footer rows for binding, and turns
 * user commands into calculator calls and child or sub windows. The constructor takes the Fall
 * from the shared XmlDataWPF inputs, registers change handlers on the case and its lists, wires
 * the commands, and runs Calculate before and after applying the saved contribution year.
 * Calculate reruns the calculator and then raises PropertyChanged for each derived property so
 * bindings reread them. Several commands write results back into shared inputs
 * (Einkommensteuerrechner, Kapitalkonto, Vorsorgen) before opening the matching window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Finanzplaner.WPF.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using System.Windows.Controls;
using Steuerelemente;
using Finanzplaner.ViewModel;
using System.IO;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Allgemein;
using Finanzplaner.WPF.Controls;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class BasisrenteRechnerViewModel : ViewModelBaseGUIRechentool
    {
        #region Felder

        /// <summary>
        /// The case being edited. It is read once from the shared inputs in the constructor and
        /// handed to the calculator, so the view model and the calculator work on the same object.
        /// </summary>
        private Fall _fall = null;
        /// <summary>
        /// Calculator built on _fall. Every result property reads its Ergebnisse directly, so they
        /// always reflect the last Berechnen run.
        /// </summary>
        Finanzplaner.Rechner.BasisRente.BasisRenteRechner _rechner = null;

        /// <summary>
        /// While false, Calculate returns right after base.Calculate without recomputing. Batch
        /// edits clear it, do their work, set it back and then call Calculate once.
        /// </summary>
        bool _refreshAll = true;
        /// <summary>
        /// Backing field of Prognosedatum; only the property setter writes it.
        /// </summary>
        DateTime prognosedatum;

        /// <summary>
        /// Cache of the current contribution year. The ActualJahrVorsorgeaufwand getter refreshes
        /// it from the inputs on every read, and the setter compares against it to ignore unchanged
        /// values.
        /// </summary>
        public int _actualJahr = 0;

        #endregion

        #region Konstruktor

        internal BasisrenteRechnerViewModel()
            : base()
        {
            this._fall = XmlDataWPF.Instance.Eingaben.Fall;

            Name = "Basis-Rente (Rürup)";
            ShowSOS = true;
            // The sidebar must be set up before the section flags below are switched on.
            InitSidebarAndFaq();
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Immobilien.Anzeigen = true;
            Sidebar.Beteiligungen.Anzeigen = true;
            Sidebar.Darlehen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;

            HilfeTexte = new Finanzplaner.Rechner.HilfeTexte();

            this.ShowZuordnung = true;

            // Created after the sidebar setup and before the handlers below, because the commands
            // and Calculate read from it.
            _rechner = new Finanzplaner.Rechner.BasisRente.BasisRenteRechner(_fall);

            // Registers this view model on the Basis-Rente inputs and on the case itself; the
            // lists below are observed separately.
            this.AddEventHandler(_fall.BasisRenteneingaben);
            this.AddEventHandler(_fall);

            this.ObserveCollection<Vorsorge>(_fall.Vorsorgen.Liste);
            this.ObserveCollection<Kind>(_fall.Kinder.Liste);
            this.ObserveCollection<Einnahme>(_fall.Einnahmen.Liste);
            this.ObserveCollection<Beteiligung>(_fall.Beteiligungen.Liste);

            // Beitraege returns the inputs' own contribution list, so this observes the same
            // collection the grid edits.
            this.ObserveCollection<InvestitionsRechner.BasisRenteBeitragJahr>(Beitraege);

            Drucker = new DelegateCommand(DruckerAction);
            HinweisAEG = new DelegateCommand(HinweisAEGAction);
            Günstigerprüfung = new DelegateCommand(GünstigerprüfungfAction);
            GuenstigerpruefungKunde = new DelegateCommand(GuenstigerpruefungKundeAction);
            GuenstigerpruefungPartner = new DelegateCommand(GuenstigerpruefungPartnerAction);
            Rentenbesteuerung = new DelegateCommand(RentenbesteuerungAction);
            Ertragsanteilbesteuerung = new DelegateCommand(ErtragsanteilbesteuerungAction);
            ShowSteuervorteile = new DelegateCommand(ShowSteuervorteileAction);
            ShowMaxBeitrag = new DelegateCommand(ShowMaxBeitragAction);
            OpenGP = new DelegateCommand(OpenGPAction);
            ShowBeratungsDokumentationExport = true;
            // Word export reuses the base class's Beratungsdokumentation command instead of a
            // local action.
            WordExport = BeratungsdokumentationExport;
            Excel = new DelegateCommand(ExcelAction);
            HinweisVorsorge = new DelegateCommand(HinweisVorsorgeAction);
            Steuer2005 = new DelegateCommand(Steuer2005Action);
            SteuerBR = new DelegateCommand(SteuerBRAction);
            Steuer2010 = new DelegateCommand(Steuer2010Action);
            SetzeZUVersteurndesEinkommenRuhestand = new DelegateCommand(SetzeZUVersteurndesEinkommenRuhestandAction);
            GrenzsteuersatzBasisRente = new DelegateCommand(GrenzsteuersatzBasisRenteAction);
            GrenzsteuersatzLeibRente = new DelegateCommand(GrenzsteuersatzLeibRenteAction);
            AddZahlungen = new DelegateCommand(AddZahlungenAction);
            ZahlungenVorbelegen = new DelegateCommand(ZahlungenVorbelegenAction);
            AddZahlung = new DelegateCommand(AddZahlungAction);
            CopyRenteCommand = new DelegateCommand(CopyRenteCommandAction);
            NettoVorgabeErstesJahr = new DelegateCommand(NettoVorgabeErstesJahrAction);
            NettoVorgabeJahr = new DelegateCommand(NettoVorgabeJahrAction);
            DeleteAll = new DelegateCommand(DeleteAllAction);
            // Opens the calculation-parameter view as a child window of this view model.
            Optionen = new DelegateCommand(a =>
            {
                var content = new Finanzplaner.WPF.Controls.BerechnungsoptionenView();
                ChildWindowContent = new ChildWindow(content, this, this, null, "Berechnungs-Parameter");
            });

            ShowPrognosedatum = true;
            FAQ = new DelegateCommand(delegate(object x) { FAQHelper.OpenLink("fragen-zum-basis-renten-rechner-rürup"); });

            KVHinweisKunde = new DelegateCommand(KVHinweisKundeAction);
            KVHinweisPartner = new DelegateCommand(KVHinweisPartnerAction);

            base.OnPropertyChanged("BestandModel");
            RegelaltersrentenCommand = new DelegateCommand(a=> 
            {
                ChildWindowContent = new ChildWindow(eRechner.Regelaltersrenten, this, this, null);
            });
            // Both effective-rate commands hand the payment list of one comparison's capital
            // account (Basis-Rente here, Leibrente below) to KapitalKontoExport.
            BasisrenteEffektivzins = new DelegateCommand(x=>
            {
                KapitalKontoExport(_rechner.Ergebnisse.ErgebnisVergleichBasisRente.Kapitalkonto._zahlungen);
            });
            Leibrenteffektivzins = new DelegateCommand(x =>
            {
                KapitalKontoExport(_rechner.Ergebnisse.ErgebnisVergleichLeibrente.Kapitalkonto._zahlungen);
            });
            
            // Runs the calculator, applies the saved contribution year to the inputs and points
            // the Günstigerprüfung results at it, then calculates again so all results match that
            // year.
            Calculate();
            EingabenBR.SetAktuellesJahr(this._fall.BasisRenteneingaben.ActualJahrVorsorgeaufwand);
            _rechner.SetzteGPAktuelleJahr();
            base.OnPropertyChanged("GpErgebnisse");
            base.OnPropertyChanged("ActualJahrVorsorgeaufwand");
            
            Calculate();
        }
        #endregion

        #region Properties

        public Fall Fall
        {
            get { return _fall; }
        }
        public Finanzplaner.eZuordnung Zuordnung
        {
            get
            {
                return this.Fall.Zuordnungen.EinzelrechnerZuordnung;
            }
            set
            {
                // Recalculates only when the assignment actually changes; setting the same value
                // does nothing.
                if (this.Fall.Zuordnungen.EinzelrechnerZuordnung != value)
                {
                    this.Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    Calculate();
                }
            }
        }

        public ICommand BasisrenteEffektivzins { get; set; }
        public ICommand Leibrenteffektivzins { get; set; }

        /// <summary>
        /// Asks for confirmation, then overwrites the shared Kapitalkonto inputs with the given
        /// payments and opens the Kapitalkonto window. Declining leaves everything unchanged.
        /// </summary>
        void KapitalKontoExport(List<KapitalKontoZahlung> zahlungen)
        {
            if (MessageBoxHelper.Question("Möchten Sie die aktuellen Daten an das Kapitalkonto übergeben?\r\nDie aktuellen Daten werden überschrieben."))
            {
                _rechner.CopyToKapitalKonto(XmlDataWPF.Instance.Eingaben.Kapitalkonto, zahlungen);
                new SubWindow(eRechner.KapitalKonto);
            }
        }
        public ICommand CopyRenteCommand { get; set; }
        void CopyRenteCommandAction(object parameter)
        {
            // Copying the pension is limited to the pro edition. Other editions get a warning, and
            // the Vorsorgen list is not touched.
            if (Registrierung.FPVersionStatic != eFPVersion.pro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            if (MessageBoxHelper.Question("Möchten Sie die berechnete Rente in die Vorsorgen übernehmen?"))
            {
                _rechner.KopiereRenteNachVorsorgen(false);
                new SubWindow(eRechner.Vorsorgen, UIHelper.SubWinState, 4);
            }
        }
        public ICommand RegelaltersrentenCommand { get; set; }
        public GuenstigerpruefungErgebnisPerson KVPerson { get; set; }
        /// <summary>
        /// Bound by name ("NettoVorgabe") from the input box in the two target-saving dialogs. Each
        /// dialog presets it to 1000 before it opens.
        /// </summary>
        public double NettoVorgabe { get; set; }
        public ICommand NettoVorgabeErstesJahr { get; set; }
        void NettoVorgabeErstesJahrAction(object parameter)
        {
            NettoVorgabe = 1000;
            var content = new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie die gewünschte Steuerersparnis in " + _rechner.Ergebnisse.ErstesJahr.ToString() + " ein!", "NettoVorgabe");
            var dialog = new ChildWindow(content, this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            // On OK, _refreshAll is cleared while the calculator solves for the target tax saving,
            // so Calculate does no intermediate recomputation. A single Calculate then refreshes
            // everything. This first-year variant passes -1, while NettoVorgabeJahr passes an
            // explicit year.
            dialog.SaveCommand = new DelegateCommand(a =>
            {
                this._refreshAll = false;
                _rechner.BerechneSteuerersparnisImJahr(NettoVorgabe, -1);
                this._refreshAll = true;
                Calculate();
            });
            ChildWindowContent = dialog;
        }
        public ICommand OpenGP { get; set; }
        void OpenGPAction(object parameter)
        {
            // The parameter is a calendar year, and subtracting the first input year gives the
            // list position. For example, year 2027 with von 2024 gives index 3. A year outside
            // the list range makes the indexer throw.
            int index = Convert.ToInt32(parameter) - _fall.BasisRenteneingaben.von;
            var ergebnis = _rechner.Ergebnisse.ErgebnisGP_mit_BR[index];
            // Stores the chosen year in the inputs before the detail window for that year's
            // Günstigerprüfung opens.
            _fall.BasisRenteneingaben.JahrGP = ergebnis.Jahr;

            SubWindow sub = new SubWindow(eRechner.Guenstigerpruefung, SubWindowState.Fullscreen, new GuenstigerpruefungViewModel(ergebnis.GPDetails), "Günstigerprüfung für das Jahr " + parameter);
        }
        public ICommand NettoVorgabeJahr { get; set; }
        void NettoVorgabeJahrAction(object parameter)
        {
            // The same year is used in the prompt and in the calculation call.
            int jahr = Convert.ToInt32(parameter);
            NettoVorgabe = 1000;
            var content = new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie die gewünschte Steuerersparnis in " + jahr.ToString() + " ein!", "NettoVorgabe");
            var dialog = new ChildWindow(content, this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            dialog.SaveCommand = new DelegateCommand(a =>
            {
                this._refreshAll = false;
                _rechner.BerechneSteuerersparnisImJahr(NettoVorgabe, jahr);
                this._refreshAll = true;
                Calculate();
            });
            ChildWindowContent = dialog;
        }
        public ICommand SetzeZUVersteurndesEinkommenRuhestand { get; set; }
        void SetzeZUVersteurndesEinkommenRuhestandAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie das zu versteuernde Einkommen im Ruhestand aus der Ruhestandsplanung übernehmen?"))
            {
                // Runs only after confirmation and does not call Calculate afterwards.
                _rechner.SetzeZUVersteurndesEinkommenRuhestand();
            }
            
        }
        public ICommand KVHinweisKunde { get; set; }
        void KVHinweisKundeAction(object parameter)
        {
            // KVPerson selects whose health-insurance note the shared KVHinweis window shows,
            // either Kunde here or Partner below.
            KVPerson = this.GpErgebnisse.Kunde;
            ChildWindowContent = new ChildWindow(eRechner.KVHinweis, this, this);
        }
        public ICommand KVHinweisPartner { get; set; }
        void KVHinweisPartnerAction(object parameter)
        {
            KVPerson = this.GpErgebnisse.Partner;
            ChildWindowContent = new ChildWindow(eRechner.KVHinweis, this, this);
        }
        public override void DoClose()
        {
            base.DoClose();
        }
        /// <summary>
        /// Setz Grenzsteuersatz die auf Renten-Jahr (erstes Jahr Basis-Rente)
        /// </summary>
        public ICommand GrenzsteuersatzBasisRente { get; private set; }
        void GrenzsteuersatzBasisRenteAction(object parameter)
        {
            // Replaces the shared income-tax calculator inputs with a set prepared by the
            // Basis-Rente calculator, then opens that calculator. The Leibrente and tax-year
            // commands below follow the same pattern; the tax-year ones also pass
            // ActualJahrVorsorgeaufwand.
            XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner = _rechner.SetzeGrenzsteuersatzBasisRente();
            new SubWindow(eRechner.Abgeltungsteuer);
        }
        /// <summary>
        /// Setz Grenzsteuersatz die auf Renten-Jahr (erstes Jahr Leibrente)
        /// </summary>
        public ICommand GrenzsteuersatzLeibRente { get; private set; }
        void GrenzsteuersatzLeibRenteAction(object parameter)
        {
            XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner = _rechner.SetzeGrenzsteuersatzLeibRente();
            new SubWindow(eRechner.Abgeltungsteuer);
        }
        /// <summary>
        /// Einkommensteuerrechner un Rürup - Rechner wird auf Rentenjahr gesetzt (2010)
        /// </summary>
        public ICommand Steuer2010 { get; private set; }
        void Steuer2010Action(object parameter)
        {
            XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner = _rechner.SetzteSteuer2010(ActualJahrVorsorgeaufwand);
            new SubWindow(eRechner.Abgeltungsteuer);
        }
        /// <summary>
        /// Einkommensteuerrechner un Rürup - Rechner wird auf Rentenjahr gesetzt (2005)
        /// </summary>
        public ICommand Steuer2005 { get; private set; }
        void Steuer2005Action(object parameter)
        {
            XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner = _rechner.SetzteSteuer2005(ActualJahrVorsorgeaufwand);
            new SubWindow(eRechner.Abgeltungsteuer);
        }
        /// <summary>
        /// Einkommensteuerrechner und Rürup - Rechner wird auf das Basis-Renten-Jahr gesetzt
        /// </summary>
        public ICommand SteuerBR { get; private set; }
        void SteuerBRAction(object parameter)
        {
            XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner = _rechner.SetzteSteuerBR(ActualJahrVorsorgeaufwand);
            new SubWindow(eRechner.Abgeltungsteuer);
        }
        private void ExcelAction(object parameter)
        {
            string filename = ExcelExportHelper.GetFileName(_fall, "Basis-Rente");
            // The export helper chooses the final path and passes it in as s. File.Create replaces
            // any existing file with the calculator's byte array.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, filename, this,
                (s) => 
                {
                    var data = _rechner.ExportToExcelByteArray();
                    using (var bw = new BinaryWriter(File.Create(s)))
                    {
                        bw.Write(data);
                        bw.Close();
                    }
                });
        }
        public ICommand HinweisVorsorge { get; private set; }
        void HinweisVorsorgeAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.HinweisVorsorge, this, this);
        }
        public ICommand ShowMaxBeitrag { get; private set; }
        void ShowMaxBeitragAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.MaxBeitrag, this, this);
        }
        public ICommand AddZahlungen { get; private set; }
        void AddZahlungenAction(object parameter)
        {
            // Sorts the contributions so the dialog lists them in order.
            _fall.BasisRenteneingaben.Beitraege.Sort();
            ChildWindowContent = new ChildWindow(eRechner.AddZahlungen, this, this);
        }
        public ICommand AddZahlung { get; private set; }
        void AddZahlungAction(object parameter)
        {
            // Adds one contribution row and raises EingabenBR so bindings reread the list. No
            // recalculation happens here.
            _fall.BasisRenteneingaben.AddBeitrag();
            base.OnPropertyChanged("EingabenBR");
        }
        public ICommand DeleteAll { get; private set; }
        void DeleteAllAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die Liste komplett löschen?\r\n\r\nAlle vorhanden Einträge werden überschrieben."))
            {
                // Clears the list only after confirmation and notifies bindings, without calling
                // Calculate.
                EingabenBR.Beitraege.Clear();
                base.OnPropertyChanged("EingabenBR");
            }
        }
        public ICommand ZahlungenVorbelegen { get; private set; }
        void ZahlungenVorbelegenAction(object parameter)
        {
            // Without result years there is nothing to prefill. The check also keeps Jahre[0] and
            // the last index valid below.
            if (ErgebnisBR.Jahre.Count == 0) return;
            if (MessageBoxHelper.Question("Möchten Sie die Liste mit allen Jahren vorbelegen?\r\n\r\nAlle vorhanden Einträge werden überschrieben."))
            {
                this._refreshAll = false;
                EingabenBR.Beitraege.Clear();
                // Adds one zero contribution for each year from the first to the last result year,
                // inclusive. For example, 2024 to 2030 gives 7 rows.
                for (int j = ErgebnisBR.Jahre[0].Jahr; j <= ErgebnisBR.Jahre[ErgebnisBR.Jahre.Count - 1].Jahr; j++)
                {
                    EingabenBR.Beitraege.Add(new InvestitionsRechner.BasisRenteBeitragJahr(j, 0));
                }
                this._refreshAll = true;
                base.OnPropertyChanged("EingabenBR");
                Calculate();
            }
        }
        public ICommand ShowSteuervorteile { get; private set; }
        void ShowSteuervorteileAction(object parameter)
        {
            // Computes the tax savings before the window opens, so it reads fresh values from
            // ErgebnisBR.
            _rechner.SetzeSteuerersparnisse();
            base.OnPropertyChanged("ErgebnisBR");
            ChildWindowContent = new ChildWindow(eRechner.Steuervorteile, this, this);
        }
        public ICommand HinweisAEG { get; private set; }
        void HinweisAEGAction(object parameter)
        {
            new SubWindow(eRechner.HinweisAEG, UIHelper.SubWinState);
        }

        public ICommand Günstigerprüfung { get; private set; }
        void GünstigerprüfungfAction(object parameter)
        {
            // Without Günstigerprüfung results there is no year to show, so the command does
            // nothing. The Kunde and Partner variants below use the same guard.
            if (_rechner.Ergebnisse.ErgebnisGP_ohne_BR.Count == 0) return;
            ChildWindowContent = new ChildWindow(eRechner.Guenstigerpruefung, null, this, null, "Günstigerprüfung für das Jahr " + ActualJahrVorsorgeaufwand);
        }
        public ICommand GuenstigerpruefungKunde { get; private set; }
        void GuenstigerpruefungKundeAction(object parameter)
        {
            if (_rechner.Ergebnisse.ErgebnisGP_ohne_BR.Count == 0) return;
            // Shows the client's details for the current contribution year; the partner variant
            // below does the same with Partner.
            ChildWindowContent = new ChildWindow(eRechner.Guenstigerpruefung, new GuenstigerpruefungViewModel(this.ErgebnisBR.GPAktuellesJahr.Kunde.GPDetails), this, null, "Günstigerprüfung für das Jahr " + ActualJahrVorsorgeaufwand);
        }
        public ICommand GuenstigerpruefungPartner { get; private set; }
        void GuenstigerpruefungPartnerAction(object parameter)
        {
            if (_rechner.Ergebnisse.ErgebnisGP_ohne_BR.Count == 0) return;
            ChildWindowContent = new ChildWindow(eRechner.Guenstigerpruefung, new GuenstigerpruefungViewModel(this.ErgebnisBR.GPAktuellesJahr.Partner.GPDetails), this, null, "Günstigerprüfung für das Jahr " + ActualJahrVorsorgeaufwand);
        }
        /// <summary>
        /// Rentenbesteuerung
        /// </summary>
        public ICommand Rentenbesteuerung { get; private set; }
        void RentenbesteuerungAction(object parameter)
        {
            RentenbesteuerungViewModel vm = new RentenbesteuerungViewModel();
            SubWindow sub = new SubWindow(eRechner.Rentenbesteuerung, UIHelper.SubWinState, vm);
            // Preselects the table rows that match this calculator's tax shares in the newly
            // opened Rentenbesteuerung window.
            SetSelectedIndex(vm);

        }
        /// <summary>
        /// Ertragsanteilbesteuerung
        /// </summary>
        public ICommand Ertragsanteilbesteuerung { get; private set; }
        void ErtragsanteilbesteuerungAction(object parameter)
        {
            RentenbesteuerungViewModel vm = new RentenbesteuerungViewModel();
            // Same window as Rentenbesteuerung, opened with an extra argument of 2 instead of the
            // default.
            SubWindow sub = new SubWindow(eRechner.Rentenbesteuerung, UIHelper.SubWinState, vm, "", 2);
            SetSelectedIndex(vm);
        }
        /// <summary>
        /// Finds the table rows whose percentage text equals each comparison's tax share rounded to
        /// whole percent, e.g. 83.4 becomes "83%", and selects them. First throws when no row
        /// matches, and the empty catch swallows that. A miss in the first table therefore also
        /// leaves the second one unselected.
        /// </summary>
        public void SetSelectedIndex(RentenbesteuerungViewModel rbvm)
        {
            try
            {
                var firstZeile = rbvm.Rechner.Besteurungsanteil.Where(e => e.Spalte2 == ErgebnisBR.ErgebnisVergleichBasisRente.Steueranteil.ToString("0") + "%").First();
                if (firstZeile != null)
                {
                    var index = rbvm.Rechner.Besteurungsanteil.IndexOf(firstZeile);
                    rbvm.SelectedIndexRentenbesteuerung = index;
                }

                var firstZeile2 = rbvm.Rechner.Ertragsanteilbesteuerung.Where(e => e.Spalte3 == ErgebnisBR.ErgebnisVergleichLeibrente.Steueranteil.ToString("0") + "%").First();
                if (firstZeile2 != null)
                {
                    var index = rbvm.Rechner.Ertragsanteilbesteuerung.IndexOf(firstZeile2);
                    rbvm.SelectedIndexErtragsanteil = index;
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Druck

        private void DruckerAction(object parameter)
        {
            // Print options come from the shared XmlData object, not from this view model.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetBasisRentePO()), this, "Basisrente drucken");
        }

        #endregion


        #region Recalculate

        /// <summary>
        /// Writes the date to both the field and the case, then recalculates on every set, even
        /// when the value is unchanged.
        /// </summary>
        public DateTime Prognosedatum
        {
            get
            {
                return prognosedatum;
            }
            set
            {
                prognosedatum = value;
                this.Fall.Prognosedatum = value;
                Calculate();
            }
        }
       
        public InvestitionsRechner.BasisRenteTexte Texte
        {
            get
            {
                // Comes from the last results, so it changes only after Calculate has run.
                return this.ErgebnisBR.Texte;
            }
        }

        public InvestitionsRechner.BasisRenteEingaben EingabenBR
        {
            get
            {
                return _fall.BasisRenteneingaben;
            }
        }
        public InvestitionsRechner.GuenstigerpruefungErgebnisDetails GPDetails
        {
            get
            {
                return this.GpErgebnisse.GPDetails;
            }
        }

        /// <summary>
        /// Results for the current contribution year. GPDetails and BestandModel derive from them,
        /// which is why the year setter notifies all three together.
        /// </summary>
        public InvestitionsRechner.GuenstigerpruefungErgebnisse GpErgebnisse
        {
            get
            {
                return _rechner.Ergebnisse.GPAktuellesJahr;
            }
        }

        public InvestitionsRechner.BasisRenteErgebnisse ErgebnisBR
        {
            get
            {
                return _rechner.Ergebnisse;
            }
        }

        public int ActualJahrVorsorgeaufwand
        {
            get
            {
                // Always reads the year from the inputs, so external changes show up on the next
                // read.
                _actualJahr = EingabenBR.ActualJahrVorsorgeaufwand;
                return _actualJahr;
            }
            set
            {
                // Because the getter refreshes the cache, setting the stored year again is a
                // no-op.
                if (value != _actualJahr)
                {
                    this._actualJahr = value;
                    // Stores the year in the inputs, points the Günstigerprüfung results at it,
                    // notifies dependents, and then recomputes only the tax savings. A full
                    // Calculate is not run.
                    this.EingabenBR.SetAktuellesJahr(value);
                    _rechner.SetzteGPAktuelleJahr();
                    base.OnPropertyChanged("GpErgebnisse");
                    base.OnPropertyChanged("GPDetails");
                    base.OnPropertyChanged("BestandModel");
                    base.OnPropertyChanged("ActualJahrVorsorgeaufwand");
                    _rechner.SetzeSteuerersparnisse();
                    base.OnPropertyChanged("ErgebnisBR");
                }
            }
        }
        protected override void Calculate()
        {
            // While example data is being loaded, nothing runs, not even base.Calculate.
            if (XmlDataWPF.setzeBeispielLaeuft) return;
            base.Calculate();

            // base.Calculate has already run here. Only the local recomputation and the
            // notifications are skipped.
            if (!_refreshAll || StopLocalCalculation) return;

            try
            {
                // Exceptions from the calculator or the sidebar check are swallowed. The
                // notifications below still fire, so bindings reread the last available results.
                _rechner.Berechnen();

                this.Sidebar.CheckFall(Fall);
                base.OnPropertyChanged("Sidebar");
            }
            catch { }

            // These names must match the property names exactly; the chart and footer properties
            // build new objects on each read, so notifying them is what redraws the view.
            base.OnPropertyChanged("ErgebnisBR");
            base.OnPropertyChanged("BestandModel");
            base.OnPropertyChanged("BeitragsvorteilModel");
            base.OnPropertyChanged("VergleichModel");
            base.OnPropertyChanged("model");
            base.OnPropertyChanged("FooterCells");
            base.OnPropertyChanged("FooterCells2");
            base.OnPropertyChanged("GpErgebnisse");
            base.OnPropertyChanged("Texte");
            base.OnPropertyChanged("SteuervorteileModel");
        }

        public Steuerelemente.ColumnAreaChart3DModel model
        {
            get
            {
                return Chart2GUIHelper.GetColumnAreaChart3DModel(_rechner.Ergebnisse.ChartVorsorgeaufwendungen);
            }
        }
        public ColumnAreaChartModel BestandModel
        {
            get
            {
                var options = new Chart2GUIHelperOptions();
                options.XAchseFontSize = 12;
                // Built from the current year's Günstigerprüfung chart data, so it changes with
                // ActualJahrVorsorgeaufwand.
                return Chart2GUIHelper.GetColumnAreaChartModel(GPDetails.ChartData, options);

            }
        }
        public ColumnAreaChartModel SteuervorteileModel
        {
            get
            {
                var options = new Chart2GUIHelperOptions();
                options.XAchseFontSize = 11;
                options.FlipLegendItems = true;
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.ChartBestehendeSteuervorteile, options);
            }
        }

        public ColumnAreaChartModel BeitragsvorteilModel
        {
            get
            {
                var options = new Chart2GUIHelperOptions();
                options.XAchseFontSize = 11;
                options.FlipLegendItems = true;
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.ChartVerlauf, options);
            }
        }

        public ColumnAreaChartModel VergleichModel
        {
            get
            {
                var options = new Chart2GUIHelperOptions();
                options.XAchseFontSize = 11;
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.ChartVergleich, options);
            }
        }

        /// <summary>
        /// There are 13 cells, one for each grid column. The third column carries the Σ label, the
        /// next three hold the Basis-Rente sum columns, the eighth is empty and the last five are
        /// the tax-advantage sums.
        /// </summary>
        public List<fpFooterCell> FooterCells
        {
            get
            {
                List<fpFooterCell> cells = new List<fpFooterCell>();
                cells.Add(new fpFooterCell());
                cells.Add(new fpFooterCell());
                cells.Add(new fpFooterCell("Σ"));
                cells.Add(new fpFooterCell());
                cells.Add(new fpFooterCell(this.ErgebnisBR.Summe.BeitragBasisRente, eStringFormat.Zahl));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Summe.SteuerVorteilBasisRente, eStringFormat.Zahl));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Summe.NettoAufwandBasisRente, eStringFormat.Zahl));
                cells.Add(new fpFooterCell(string.Empty));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Summe.SteuervorteilSoli, eStringFormat.Zahl));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Summe.SteuervorteilbestehendeVorsorgeaufwendungen, eStringFormat.Zahl));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Summe.SteuervorteilBEG, eStringFormat.Zahl));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Summe.SteuervorteilGesamt, eStringFormat.Zahl));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Summe.Nettoaufwand_nach_Steuern, eStringFormat.Zahl));
                return cells;
            }
        }
        public List<fpFooterCell> FooterCells2
        {
            get
            {
                List<fpFooterCell> cells = new List<fpFooterCell>();
                cells.Add(new fpFooterCell());
                cells.Add(new fpFooterCell());
                // Same column layout as FooterCells, but with monthly averages. The eighth column,
                // which is empty in the sum row, shows the Foerderquote.
                cells.Add(new fpFooterCell("Ø p. M."));
                cells.Add(new fpFooterCell());
                cells.Add(new fpFooterCell(this.ErgebnisBR.Durchschnitt.BeitragBasisRente, eStringFormat.Euro));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Durchschnitt.SteuerVorteilBasisRente, eStringFormat.Euro));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Durchschnitt.NettoAufwandBasisRente, eStringFormat.Euro));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Foerderquote, eStringFormat.Prozent2));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Durchschnitt.SteuervorteilSoli, eStringFormat.Euro));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Durchschnitt.SteuervorteilbestehendeVorsorgeaufwendungen, eStringFormat.Euro));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Durchschnitt.SteuervorteilBEG, eStringFormat.Euro));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Durchschnitt.SteuervorteilGesamt, eStringFormat.Euro));
                cells.Add(new fpFooterCell(this.ErgebnisBR.Durchschnitt.Nettoaufwand_nach_Steuern, eStringFormat.Euro));
                return cells;
            }
        }
        /// <summary>
        /// Returns the inputs' own list, so edits through this property change the case directly.
        /// </summary>
        public FpList<InvestitionsRechner.BasisRenteBeitragJahr> Beitraege
        {
            get
            {
                return EingabenBR.Beitraege;
            }
        }
        #endregion
    }
}
