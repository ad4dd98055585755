/*
 * Drives the AgSt calculator screen, which compares a Fondsanlage with a Fondspolice. The
 * constructor binds an AGStRechner to the shared Fall and to the stored AgstRechner inputs from
 * XmlDataWPF.Instance, then calculates once. Calculate copies case data into the inputs, runs
 * Berechnen and raises change notifications for each result-bound property, so charts and footers
 * rebuild on their next read. Commands open child dialogs for person details, costs and taxes, run
 * reverse calculations from values typed into input boxes, or write results into the stored inputs
 * of other tools before opening them. The Zuordnung setting lives on the Fall and decides which
 * adult Person returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Kundenverwaltung.Children;
using Finanzplaner.WPF.Controls;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;

namespace Finanzplaner.WPF.Rechner
{
    sealed class AGSTrechnerViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// The shared Fall from XmlDataWPF.Instance; Person, Zuordnung and Calculate all read it.
        /// </summary>
        public Fall _fall;
        /// <summary>
        /// Set while Calculate runs; a nested Calculate call sees it and returns after refreshing
        /// only the sidebar.
        /// </summary>
        private bool isRunning = false;
        public AGStRechner _rechner;

        internal AGSTrechnerViewModel()
        {
            HilfeTexte = new HilfeTexte();
            Name = "AgSt, Kosten, FLV vs Fonds";
            ShowSOS = true;

            InitSidebarAndFaq();
            Sidebar.Einkommen.Anzeigen = true;

            ShowPersonBGZusatz = new DelegateCommand(ShowPersonBGZusatzAction);
            ShowPersonKV = new DelegateCommand(ShowPersonKVAction);
            ShowPersonGehaltsangaben = new DelegateCommand(ShowPersonGehaltsangabenAction);
            OpenSteuern = new DelegateCommand(OpenSteuernAction);

            OpenKosten = new DelegateCommand(OpenKostenAction);

            ShowZuordnung = true;

            Auszahlung = new DelegateCommand(AuszahlungAction);
            Anlage = new DelegateCommand(AnlageAction);
            Sparrate = new DelegateCommand(SparrateAction);

            KostenRechner = new DelegateCommand(KostenRechnerAction);
            SteuerHEK = new DelegateCommand(SteuerHEKAction);

            // _fall must be set before the calculator is built on it. The calculator's Eingaben
            // are then replaced by the stored AgstRechner inputs, so the two cost collections
            // observed below belong to that stored object.
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new AGStRechner(_fall);
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.AgstRechner;
            AddEventHandler(_rechner.Eingaben);
            AddEventHandler(Fall);
            ObserveCollection(_rechner.Eingaben.Fondsanlage.Kosten.Kosten);
            ObserveCollection(_rechner.Eingaben.Fondspolice.Kosten.Kosten);
            // The first calculation runs before the Excel, print, example and reset commands are
            // created, so it needs only _rechner and _fall to be in place.
            this.Calculate();


            Excel = new DelegateCommand(ExcelAction);
            Drucker = new DelegateCommand(DruckerAction);
            Example = new DelegateCommand(ExampleAction);
            Reset = new DelegateCommand(ResetAction);
            SetzeZUVersteurndesEinkommenRuhestand = new DelegateCommand(SetzeZUVersteurndesEinkommenRuhestandAction);

            Kapitalkonto1 = new DelegateCommand(Kapitalkonto1Action);
            Kapitalkonto2 = new DelegateCommand(Kapitalkonto2Action);

            ShowPrognosedatum = true;
        }

        public ICommand ShowPersonBGZusatz { get; set; }
        public void ShowPersonBGZusatzAction(object parameter)
        {
            // The Zusatz-BG dialog edits whichever adult Person returns for the current Zuordnung.
            childZusatzBGViewModel model = new childZusatzBGViewModel(Person);
            model.ChildWindowViewModel = this;
            ChildWindowContent = new ChildWindow(eRechner.ZusatzBG, model, this);
        }
        public ICommand ShowPersonKV { get; set; }
        public void ShowPersonKVAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.KrankenversicherungDialog, new KrankenversicherungDialogModel(Person, this, false, false, true, false, false), this);
        }

        public ICommand ShowPersonGehaltsangaben { get; set; }
        public void ShowPersonGehaltsangabenAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Gehaltsangaben, new GehaltsangabenViewModel(Person, Fall, false) { ChildWindowViewModel = this }, this);
        }

        public ICommand OpenSteuern { get; set; }
        public void OpenSteuernAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Steuerrechner, this, this);
        }

        public ICommand KostenRechner { get; set; }
        public void KostenRechnerAction(object parameter)
        {
            // On confirmation the stored Kostenrechner inputs are overwritten with data converted
            // from this calculator, and the Kostenrechner window is opened on them.
            if (MessageBoxHelper.Question("Möchten Sie die aktuellen Daten in den Kostenrechner übergeben?\r\nDie aktuellen Daten werden überschrieben."))
            {
                XmlDataWPF.Instance.Eingaben.KostenRechner = _rechner.Daten2KostenRechner();
                SubWindow kostenrechner = new SubWindow(eRechner.Kostenrechner);
            }

        }

        public ICommand OpenKosten { get; set; }
        private void OpenKostenAction(object a)
        {
            // Opens the cost entry dialog on its first tab, with this view model passed to the
            // dialog's model.
            ChildWindowContent = new ChildWindow(eRechner.AGStKostenierfassung, new AGSTKostenerfassungModel(this), this, new ChildWindowOptions() { TabIndex = 0 }, "Kostenerfassung");
        }

        public ICommand Kapitalkonto1 { get; set; }
        public void Kapitalkonto1Action(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die aktuellen Daten an das Kapitalkonto übergeben?\r\nDie aktuellen Daten werden überschrieben."))
            {
                // The Fondsanlage results are written over the stored Kapitalkonto inputs, passing
                // the VorabpauschaleVerrechnen setting along, before the Kapitalkonto window
                // opens.
                XmlDataWPF.Instance.Eingaben.Kapitalkonto = Ergebnisse.Fondsanlage.CopyToKapitalkonto(Eingaben.VorabpauschaleVerrechnen);
                SubWindow Kapitalkonto = new SubWindow(eRechner.Kapitalkonto);
            }
        }


        public ICommand Kapitalkonto2 { get; set; }
        public void Kapitalkonto2Action(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die aktuellen Daten an das Kapitalkonto übergeben?\r\nDie aktuellen Daten werden überschrieben."))
            {
                // Same as Kapitalkonto1, but the source is the Fondspolice results.
                XmlDataWPF.Instance.Eingaben.Kapitalkonto = Ergebnisse.Fondspolice.CopyToKapitalkonto(Eingaben.VorabpauschaleVerrechnen);
                SubWindow Kapitalkonto = new SubWindow(eRechner.Kapitalkonto);
            }
        }

        public ICommand SetzeZUVersteurndesEinkommenRuhestand { get; set; }
        private void SetzeZUVersteurndesEinkommenRuhestandAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie das zu versteuernde Einkommen im Ruhestand aus der Ruhestandsplanung übernehmen?"))
            {
                // Runs only after the user confirms; the values are taken from the Fall passed in.
                _rechner.SetzeZuVersteurndesEinkommenRuhestand(_fall);
            }
        }

        public ICommand Reset { get; set; }
        public void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                // Clears all calculator inputs. The following Calculate still runs
                // EingabenFromFall with the current Fall before Berechnen.
                _rechner.Eingaben.Clear();
                this.Calculate();
            }
        }

        protected override void Calculate()
        {
            // The sidebar is checked and notified before the isRunning guard, so even a nested
            // call that returns early refreshes it.
            this.Sidebar.CheckFall(_fall);
            OnPropertyChanged("Sidebar");
            if (isRunning)
                return;
            isRunning = true;
            try
            {
                // The calculator's Zuordnung is synced from the Fall first, so EingabenFromFall
                // and Berechnen use the same adult as the Person property.
                _rechner.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;

                _rechner.Eingaben.EingabenFromFall(Fall, Fall.Zuordnungen.EinzelrechnerZuordnung);
                _rechner.Berechnen();


                // These names must match the bound properties below. Each chart and footer getter
                // builds a new object from the current results, so only these notifications make
                // the view rebuild them.
                OnPropertyChanged("Eingaben");
                OnPropertyChanged("Ergebnisse");
                OnPropertyChanged("AGSTRechnerChartModel");
                OnPropertyChanged("model");
                OnPropertyChanged("Fondsanlage_List");
                OnPropertyChanged("FondspoliceList");
                OnPropertyChanged("Fondsanlage_FooterText");
                OnPropertyChanged("FondspoliceFooterText");
                OnPropertyChanged("Person");
            }
            finally
            {
                // Reset even if Berechnen throws, so later calls still calculate.
                isRunning = false;
            }
        }

        /// <summary>
        /// Binding target of both input boxes in AnlageAction; the first entered value is saved
        /// before the second box reuses the property.
        /// </summary>
        public double AnlageValue { get; set; }

        public ICommand Example { get; set; }
        public void ExampleAction(object parameter)
        {
            // Only BeispielSetzen is called here; this method does not call Calculate afterwards.
            if(MessageBoxHelper.SetExample())
                _rechner.BeispielSetzen();
        }

        public ICommand SteuerHEK { get; set; }
        public void SteuerHEKAction(object parameter)
        {
            // Unlike the Kostenrechner and Kapitalkonto transfers, this overwrites the stored
            // Einkommensteuerrechner inputs without a confirmation question, then opens that
            // window.
            XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner = _rechner.FondspoliceToEinkommensteuerrechner();

            SubWindow fondsanlagerechner = new SubWindow(eRechner.Einkommensteuerrechner);
        }

        public ICommand Anlage { get; private set; }
        /// <summary>
        /// Runs a two-step reverse calculation for the gross return. The user first enters the
        /// investment, then the wanted payout after tax, each in an input box bound to AnlageValue.
        /// </summary>
        private void AnlageAction(object parameter)
        {
            childInputBox box = null;
            childInputBox box2 = null;

            // The preset in the first box depends on the comparison mode: 20000 for a lump sum
            // (Einmalanlage), otherwise 200 as a savings rate.
            if (_rechner.Eingaben.VergleichNach == eAGStBerechnungNach.Einmalanlage)
            {
                this.AnlageValue = 20000;
                box = new childInputBox(ColumnType.Euro, "Einmalanlage und Auszahlung vorgeben, Bruttorendite bestimmen", "Bitte geben Sie die gewünschte Anlagesumme ein!", "AnlageValue");
            }
            else
            {
                this.AnlageValue = 200;
                box = new childInputBox(ColumnType.Euro, "Einmalanlage und Auszahlung vorgeben, Bruttorendite bestimmen", "Bitte geben Sie die gewünschte Sparrate ein!", "AnlageValue");
            }
            ChildWindow cw = new ChildWindow(box, this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            cw.SaveCommand = new DelegateCommand((object a) =>
            {
                try
                {
                    // The first entry is captured in ea before AnlageValue is preset to 100000 for
                    // the payout box, because both boxes share the property.
                    double ea = this.AnlageValue;
                    this.AnlageValue = 100000;
                    box2 = new childInputBox(ColumnType.Euro, "Einmalanlage und Auszahlung vorgeben, Bruttorendite bestimmen", "Bitte geben Sie die gewünschte Auszahlung nach Steuern ein!", "AnlageValue");
                    ChildWindow cwa = new ChildWindow(box2, this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
                    cwa.SaveCommand = new DelegateCommand((object b) =>
                   {

                       if (_rechner.Eingaben.VergleichNach == eAGStBerechnungNach.Einmalanlage)
                       {
                           try
                           {
                               // Only in lump-sum mode is the payout checked against the
                               // investment. With ea 20000 and a payout of 15000, an error is
                               // shown and nothing is computed; with 100000, the return is solved
                               // for (20000, 100000).
                               if (ea > this.AnlageValue)
                               {
                                   MessageBoxHelper.Error("Die Auszahlung darf nicht kleiner als die Einzahlung sein!");
                                   return;
                               }
                               _rechner.BerecheneRenditeMitEinmalanlage(ea, this.AnlageValue);
                           }
                           catch
                           {

                           }
                       }
                       else
                       {
                           // In savings-rate mode there is no such check: ea and the payout go to
                           // BerecheneRenditeMitSparrate as entered, and any exception from it is
                           // swallowed.
                           try
                           { _rechner.BerecheneRenditeMitSparrate(ea, this.AnlageValue); }
                           catch { }
                       }


                   });
                    // Assigning the second window to ChildWindowContent shows the payout box in
                    // place of the first.
                    this.ChildWindowContent = cwa;
                }
                catch { }
                return;
            });
            this.ChildWindowContent = cw;
        }

        public double SparrateValue { get; set; }
        public ICommand Sparrate { get; private set; }
        private void SparrateAction(object parameter)
        {
            // The payout box is preset to 100000. On save, BerechneSparrate gets the entered
            // value, and any exception from it is swallowed without a message.
            this.SparrateValue = 100000;
            ChildWindow cw = new ChildWindow(new childInputBox(ColumnType.Euro, "Auszahlung vorgeben, Sparrate bestimmen", "Bitte geben Sie die gewünschte Auszahlung nach Steuern ein!", "SparrateValue"), this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            cw.SaveCommand = new DelegateCommand((object a) =>
            {
                try
                {
                    _rechner.BerechneSparrate(this.SparrateValue);
                }
                catch { }
                return;
            });
            this.ChildWindowContent = cw;
        }

        public Double AuszahlungValue { get; set; }
        public ICommand Auszahlung { get; private set; }
        private void AuszahlungAction(object parameter)
        {
            // Same pattern as Sparrate: the preset payout of 100000 is editable, on save
            // BerechneEinmalanlage receives it, and exceptions are ignored.
            this.AuszahlungValue = 100000;
            ChildWindow cw = new ChildWindow(new childInputBox(ColumnType.Euro, "Auszahlung vorgeben, Einmalanlage bestimmen", "Bitte geben Sie die gewünschte Auszahlung nach Steuern ein!", "AuszahlungValue"), this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            cw.SaveCommand = new DelegateCommand((object a) =>
            {
                try
                {
                    _rechner.BerechneEinmalanlage(this.AuszahlungValue);
                }
                catch { }
                return;
            });
            this.ChildWindowContent = cw;
        }

        private void ExcelAction(object parameter)
        {
            // The helper builds the dialog content; the calculator does the actual export to the
            // filename the helper passes to the callback.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, "Abgeltungssteuer", this, (string filename) =>
            {
                _rechner.ExportToExcel(filename);
            });
        }

        private void DruckerAction(object parameter)
        {
            // Print options come from the stored Abgeltungssteuer settings and use the current
            // Zuordnung.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetAbgeltungssteuerPO(), Zuordnung, true), this, "AGST-Rechner drucken");
        }

        /// <summary>
        /// Eingaben and Ergebnisse pass straight through to the calculator, so bindings see
        /// whatever objects it currently holds.
        /// </summary>
        public AGStEingaben Eingaben { get { return _rechner.Eingaben; } }

        public AGStErgebnisse Ergebnisse { get { return _rechner.Ergebnisse; } }

        /// <summary>
        /// Returns the Kunde when Zuordnung is Kunde; any other value gives the Ehepartner. The
        /// child dialogs above edit this adult.
        /// </summary>
        public Erwachsener Person
        {
            get 
            {
                if (Zuordnung != eZuordnung.Kunde)
                    return _fall.Ehepartner;
                else return _fall.Kunde;
            }
        }

        public Fall Fall
        {
            get
            {
                return _fall;
            }
        }

        public ColumnAreaChartModel AGSTRechnerChartModel
        {
            get
            {
                // Font sizes are set for the column chart only; the line chart below uses default
                // options.
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions();
                options.BarFontSize = 13;
                options.XAchseFontSize = 10;
                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.DiagrammDaten, options);
            }
        }

        public LineAreaChartModel model
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions();
                return Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.ChartVerlauf, options);
            }
        }

        /// <summary>
        /// Footer cells line up with the table columns: a ∑ label, totals rounded to cents and
        /// formatted as currency in the current culture, and empty strings where a column has no
        /// total. This list has 11 cells, ending with Vorabpauschale.
        /// </summary>
        public List<string> Fondsanlage_FooterText
        {
            get
            {
                return new List<string>() { "∑", string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondsanlage.SummeJahre.BruttoZahlung, 2)),
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondsanlage.SummeJahre.KostenAufEinzahlung, 2)),
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondsanlage.SummeJahre.Nettozahlung, 2)),
                "",
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondsanlage.SummeJahre.Zinsen, 2)),
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondsanlage.SummeJahre.KostenAufKapital, 2)),
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondsanlage.SummeJahre.Steuern, 2)),
                "",
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondsanlage.SummeJahre.Honorar, 2)),
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondsanlage.SummeJahre.Vorabpauschale, 2)) };
            }
        }

        /// <summary>
        /// Same layout as the Fondsanlage footer but with 10 cells, since no Vorabpauschale total
        /// is shown here.
        /// </summary>
        public List<string> FondspoliceFooterText
        {
            get
            {
                return new List<string>() { "∑", string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondspolice.SummeJahre.BruttoZahlung, 2)),
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondspolice.SummeJahre.KostenAufEinzahlung, 2)),
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondspolice.SummeJahre.Nettozahlung, 2)),
                "",
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondspolice.SummeJahre.Zinsen, 2)),
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondspolice.SummeJahre.KostenAufKapital, 2)),
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondspolice.SummeJahre.Steuern, 2)),
                "",
                string.Format("{0:c}", Math.Round(_rechner.Ergebnisse.Fondspolice.SummeJahre.Honorar, 2)) };
            }
        }

        public eZuordnung Zuordnung
        {
            get
            {
                return Fall.Zuordnungen.EinzelrechnerZuordnung;

            }
            set
            {
                // Writes only when the Fall or the calculator differs from value, then keeps both
                // equal and recalculates. Setting the current value when both already match does
                // nothing.
                if ((Fall.Zuordnungen.EinzelrechnerZuordnung != value) || (_rechner.Zuordnung != value))
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    _rechner.Zuordnung = value;
                    this.Calculate();
                }
            }
        }
    }
}
