/*
 * Drives the accident pension calculator: it reads the shared case, rebuilds an Unfallversicherung
 * on each Calculate, and exposes its results, three chart models and a chart title to the view.
 * Calculate is guarded by RechnungLaeuft so nested calls return at once, and the print dialog sets
 * the same flag to hold off recalculation until it closes. The person every command acts on is
 * resolved at call time from Zuordnung, which is stored in the shared case. Commands open child
 * and sub windows on that person's data, load .fput tariff files, export to Excel or the
 * Multitool, print, and take over the injury-table sum as the assumed invalidity degree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Kundenverwaltung.Children;
using Finanzplaner.WPF.Controls;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using Steuerelemente.Graphics;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class UnfallRentenRechnerViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// True for every program version other than PlanerPro.
        /// </summary>
        public Boolean IsFPLight
        { get { return Registrierung.FPVersionStatic != eFPVersion.PlanerPro; } }

        /// <summary>
        /// Reentrancy flag for Calculate; also held true by DruckerAction while the print dialog is
        /// open.
        /// </summary>
        private Boolean RechnungLaeuft = false;

        #region Commands

        public ICommand ShowPersonBGZusatz { get; set; }

        public void ShowPersonBGZusatzAction(object parameter)
        {
            // The supplement dialog is built on the person current at click time and linked back
            // to this view model.
            childZusatzBGViewModel CV = new childZusatzBGViewModel(Person) { ChildWindowViewModel = this };
            ChildWindowContent = new ChildWindow(eRechner.Rechner_Berufsunfaehigkeit, CV, this);
        }

        public ICommand ShowPersonKV { get; set; }

        public void ShowPersonKVAction(object parameter)
        {
            KrankenversicherungDialogModel KV = new KrankenversicherungDialogModel(Person, this, false);
            ChildWindowContent = new ChildWindow(eRechner.Kunde_Krankenversicherung, KV, this);
        }

        public ICommand ShowPersonGehaltsangaben { get; set; }

        public void ShowPersonGehaltsangabenAction(object parameter)
        {
            // Opens salary details for the current person within the current case.
            GehaltsangabenViewModel IG = new GehaltsangabenViewModel(Person, Fall,false) { ChildWindowViewModel = this };
            ChildWindowContent = new ChildWindow(eRechner.Kunde_Gehaltsangaben, IG, this);
        }

        public ICommand ShowBruttoeinkuenfteCommand { get; set; }

        public ICommand ShowZVEBerufsunfall { get; set; }

        private void ShowZVEBerufsunfallAction(object parameter)
        {
            // Uses the employment-accident results of the last Calculate run.
            AuswertungRuhestandShortViewModel ARSVM = new AuswertungRuhestandShortViewModel(Ergebnisse.Berufsunfall.gpErgebnisse,true);
            ChildWindowContent = new ChildWindow(eRechner.Rechner_Berufsunfähigkeit_2,ARSVM, this);
        }

        public ICommand ShowZVEFreizeitunfall { get; set; }

        private void ShowZVEFreizeitunfallAction(object parameter)
        {
            // Same as the employment-accident view, but fed with the leisure-accident results.
            AuswertungRuhestandShortViewModel ARSVM = new AuswertungRuhestandShortViewModel(Ergebnisse.Freizeitunfall.gpErgebnisse,true);
            ChildWindowContent = new ChildWindow(eRechner.Rechner_Berufsunfähigkeit_2,ARSVM, this);
        }

        #endregion

        internal UnfallRentenRechnerViewModel()
            : base()
        {
            Name = "Unfallrenten-Rechner";
            ShowSOS = true;
            ShowPersonBGZusatz = new DelegateCommand(ShowPersonBGZusatzAction);
            ShowPersonKV = new DelegateCommand(ShowPersonKVAction);
            ShowPersonGehaltsangaben = new DelegateCommand(ShowPersonGehaltsangabenAction);
            // The sidebar sections relevant to this calculator are switched on right after
            // InitSidebarAndFaq.
            InitSidebarAndFaq();
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Immobilien.Anzeigen = true;
            Sidebar.Beteiligungen.Anzeigen = true;
            Sidebar.Darlehen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;
            ShowOpenVersicherung = true;
            // The case comes from the global input data and is shared with other calculators, so
            // edits here change it for them too.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            Rechner = new Unfallversicherung(Fall);
            AddEventHandler(Fall);
            // Income, other insurances and properties of the case are passed to ObserveCollection
            // in addition to AddEventHandler on the case itself.
            ObserveCollection<Finanzplaner.Einnahme>(Fall.Einnahmen.Liste);
            ObserveCollection<Finanzplaner.Kundenverwaltung.SonstigeVersicherung>(Fall.SonstigeVersicherungen.Liste);
            ObserveCollection<Finanzplaner.Immobilie>(Fall.Immobilien.Liste);
            Drucker = new DelegateCommand(DruckerAction);
            GliedertaxeCommand = new DelegateCommand(GliedertaxeCommandAction);
            Excel = new DelegateCommand(ExcelAction);
            BarwertCommand = new DelegateCommand(BarwertCommandAction);
            // Person is evaluated inside the lambda, so the dialog opens for whoever Zuordnung
            // selects at click time.
            ShowGehaltsangabenKundeCommand = new DelegateCommand(x => { ChildWindowContent = new ChildWindow(eRechner.Kunde_Gehaltsangaben, new GehaltsangabenViewModel(Person, Fall, false), this); });
            FAQ = new DelegateCommand(x => 
            { Finanzplaner.Allgemein.FAQHelper.OpenLink("fragen-zum-unfall-renten-rechner"); }
            );

            ShowZuordnung = true;
            ShowPrognosedatum = true;
            ShowVersorgungsstatus = true;
            ShowUnfallProgression = true;

            // Running Calculate here fills Ergebnisse and the charts before the view binds; the
            // commands created below it are not used by Calculate.
            Calculate();
            ShowEvtaTia = XmlDataWPF.Instance.Einstellungen.Optionen.EvtaTiaAnzeigen;
            EvtaTia = new DelegateCommand(ShowEvtaTiaAction);
            UnfallCustomProgression = new DelegateCommand(UnfallCustomProgressionCommand);
            LoadUnfallTarif = new DelegateCommand(LoadUnfallTarifCommand);

            ShowProgressionCommand = new DelegateCommand(ShowProgressionCommandAction);
            EditProgressionCommand = new DelegateCommand(EditProgressionCommandAction);
            VorschlagBetriebsunfallLaden = new DelegateCommand(VorschlagBetriebsunfallLadenAction);
            VorschlagBetriebsunfallOpen = new DelegateCommand(VorschlagBetriebsunfallOpenAction);
            VorschlagFreizeitunfallLaden = new DelegateCommand(VorschlagFreizeitunfallLadenAction);
            VorschlagFreizeitunfallOpen = new DelegateCommand(VorschlagFreizeitunfallOpenAction);
            ShowZVEBerufsunfall = new DelegateCommand(ShowZVEBerufsunfallAction);
            ShowZVEFreizeitunfall = new DelegateCommand(ShowZVEFreizeitunfallAction);
            // The income overview child window is opened with DoClose set in its options.
            ShowBruttoeinkuenfteCommand = new DelegateCommand(x => { ChildWindowContent = new ChildWindow(eRechner.Gesamtuebersicht_Einkommen, new EinkommenGrid_SubWindow_ViewModel(this), this, new ChildWindowOptions { DoClose = true }); });


        }

        public Fall Fall { get; set; }

        public Unfallversicherung Rechner { get; set; }

        public UnfallversicherungErgebnisse Ergebnisse
        { get { return this.Rechner.Ergebnisse; } }

        protected override void Calculate()
        {
            // Returns without computing while the global example-data flag is set.
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;
            // A nested call, for example one raised by change notifications during a run, or any
            // call while the print dialog is open, returns here.
            if (RechnungLaeuft)
                return;
            RechnungLaeuft = true;

            Sidebar.CheckFall(Fall);
            OnPropertyChanged("Sidebar");

            // A new calculator is created on every run with Person set before Berechnen, so no
            // results from an earlier run or person carry over.
            Rechner = new Unfallversicherung(Fall) { Person = Person };
            Rechner.Berechnen(this.Zuordnung);
            // The following notifications make the view re-read the results, both chart models,
            // the title and the person.
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("NettoBruttoChartModel");
            OnPropertyChanged("ProgressionChartModel");
            OnPropertyChanged("ChartTitel");
            OnPropertyChanged("Person");

            // The flag is cleared only on this path; if anything above throws, it stays true and
            // later calls return at the guard.
            RechnungLaeuft = false;
        }

        public Erwachsener Person
        {
            get
            {
                // Any assignment other than Kunde selects the spouse.
                if (Zuordnung != eZuordnung.Kunde)
                    return Fall.Ehepartner;
                else
                    return Fall.Kunde;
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
                // An unchanged value is ignored; a new one is stored in the shared case, announced
                // as a new Person and recalculated.
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    OnPropertyChanged("Person");
                    Calculate();
                }
            }
        }

        /// <summary>
        /// Index into Person.SVAngaben.Unfallversicherungen used by EditProgressionCommandAction
        /// and ShowProgressionCommandAction; it is not range-checked here.
        /// </summary>
        public int ProgressionSelectedIndex { get; set; }

        #region EvtaTia

        public void ShowEvtaTiaAction(object parameter)
        {
            EvtaTiaHelper.SendToEvtaTia();
        }


        #endregion

        #region VorschlagBetriebsunfallLaden

        public ICommand VorschlagBetriebsunfallLaden { get; set; }

        public void VorschlagBetriebsunfallLadenAction(object parameter)
        {
            // The dialog starts in the UnfallTarife folder below the user-files root and only
            // lists .fput files.
            XmlFiles xf = new XmlFiles(false);
            System.Windows.Forms.OpenFileDialog opendlg = new System.Windows.Forms.OpenFileDialog();
            opendlg.InitialDirectory = xf.UserFiles + "\\UnfallTarife";
            opendlg.Filter = "FinanzPlaner Unfall-Tarif (*.fput)|*.fput";
            if (opendlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String filename = opendlg.FileName;
                // An empty name or a missing file leaves the proposal tariff as it was; no
                // Calculate follows this load.
                if (filename != "")
                {
                    if (File.Exists(filename))
                    {
                        Person.UnfallrentenRechnerEingaben.VorschlagBerufsunfallTarif.Load(filename);
                    }
                }

            }
        }
        #endregion

        #region VorschlagBetriebsunfallOpen

        public ICommand VorschlagBetriebsunfallOpen { get; set; }
        public void VorschlagBetriebsunfallOpenAction(object parameter)
        {
            // The sub window gets the employment-accident proposal tariff object itself, so edits
            // there go straight into the person's inputs.
            UnfallCustomProgressionViewModel subWin_vm = new UnfallCustomProgressionViewModel(Person.UnfallrentenRechnerEingaben.VorschlagBerufsunfallTarif);
            new SubWindow(eRechner.Unfall_CustomProgression, UIHelper.SubWinState, subWin_vm);
        }

        #endregion

        #region VorschlagFreizeitunfallOpen

        public ICommand VorschlagFreizeitunfallOpen { get; set; }
        public void VorschlagFreizeitunfallOpenAction(object parameter)
        {
            // Edits the leisure-accident proposal tariff object of the current person in place.
            UnfallCustomProgressionViewModel subWin_vm = new UnfallCustomProgressionViewModel(Person.UnfallrentenRechnerEingaben.VorschlagFreizeitunfallTarif);
            new SubWindow(eRechner.Unfall_CustomProgression, UIHelper.SubWinState, subWin_vm);
        }

        #endregion

        #region VorschlagFreizeitunfallLaden

        public ICommand VorschlagFreizeitunfallLaden { get; set; }

        public void VorschlagFreizeitunfallLadenAction(object parameter)
        {
            // Same file dialog as for the employment-accident proposal, here loading into the
            // leisure-accident proposal tariff.
            XmlFiles xf = new XmlFiles(false);
            System.Windows.Forms.OpenFileDialog opendlg = new System.Windows.Forms.OpenFileDialog();
            opendlg.InitialDirectory = xf.UserFiles + "\\UnfallTarife";
            opendlg.Filter = "FinanzPlaner Unfall-Tarif (*.fput)|*.fput";
            if (opendlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String filename = opendlg.FileName;
                if (filename != "")
                {
                    if (File.Exists(filename))
                    {
                        // No Calculate follows this load.
                        Person.UnfallrentenRechnerEingaben.VorschlagFreizeitunfallTarif.Load(filename);
                    }
                }

            }
        }
        #endregion

        #region EditProgression

        public ICommand EditProgressionCommand { get; set; }

        public void EditProgressionCommandAction(object parameter)
        {
            XmlFiles xf = new XmlFiles(false);
            System.Windows.Forms.OpenFileDialog opendlg = new System.Windows.Forms.OpenFileDialog();
            opendlg.InitialDirectory = xf.UserFiles + "\\UnfallTarife";
            opendlg.Filter = "FinanzPlaner Unfall-Tarif (*.fput)|*.fput";
            // Starts empty so a cancelled dialog skips the load below.
            String filename = string.Empty;
            if (opendlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                filename = opendlg.FileName;
            }
            if (filename != "")
            {
                if (File.Exists(filename))
                {
                    // The tariff is loaded into the insurance at ProgressionSelectedIndex, then
                    // its description is copied onto that insurance entry.
                    Person.SVAngaben.Unfallversicherungen[ProgressionSelectedIndex].UnfallTarifEingaben.Load(filename);
                    Person.SVAngaben.Unfallversicherungen[ProgressionSelectedIndex].Beschreibung = Person.SVAngaben.Unfallversicherungen[ProgressionSelectedIndex].UnfallTarifEingaben.Beschreibung;
                }
            }
        }

        #endregion

        #region ShowProgression

        public ICommand ShowProgressionCommand { get; set; }

        public void ShowProgressionCommandAction(object parameter)
        {
            // Opens the tariff of the selected existing insurance for editing in a sub window.
            UnfallCustomProgressionViewModel subWin_vm = new UnfallCustomProgressionViewModel(Person.SVAngaben.Unfallversicherungen[ProgressionSelectedIndex].UnfallTarifEingaben);
            new SubWindow(eRechner.Unfall_CustomProgression, UIHelper.SubWinState, subWin_vm);
        }

        #endregion

        #region Barwert-Funktion

        public ICommand BarwertCommand { get; set; }

        public void BarwertCommandAction(object parameter)
        {
            // Nothing is exported unless the user confirms.
            if (MessageBoxHelper.Question("Möchten Sie die Berechnung im Multitool öffnen?"))
            {
                Multitool Data;
                // The exported data replaces the global Multitool input before the present-value
                // sub window is opened on it.
                Data = this.Rechner.ExportBarwerBerechnung();

                XmlDataWPF.Instance.Eingaben.Multitool = Data;
                new SubWindow(eRechner.Multitool_PV, SubWindowState.Normal);
            }
        }

        #endregion

        #region Excel-Funktion

        private void ExcelAction(object parameter)
        {
            // Non-Pro versions only get a warning.
            if (Registrierung.FPVersionStatic != eFPVersion.PlanerPro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }

            ExcelExportHelper Helper = new ExcelExportHelper();
            // DoExport receives a callback; the file name it passes is where Rechner writes the
            // progression data.
            ChildWindowContent = Helper.DoExport(true, "Progression", this, (filename) =>
            {
                this.Rechner.ExportToExcel(filename);
            });
        }

        #endregion

        #region Gehaltsangaben im Hauptrechner

        public ICommand ShowGehaltsangabenKundeCommand { get; set; }

        #endregion

        #region Gliedertaxe

        public ICommand GliedertaxeCommand { get; set; }

        public void GliedertaxeCommandAction(object parameter)
        {
            UnfallRentenGliedertaxeView View = new UnfallRentenGliedertaxeView();
            // The dialog's view model builds its own calculator over the same shared case.
            UnfallRentenGliedertaxeViewModel Model = new UnfallRentenGliedertaxeViewModel();

            ChildWindow cw = new ChildWindow(View, Model, this, new ChildWindowOptions { Typ = eChildWindowTyp.Dragable, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen }, "Ermittlung des Invaliditätsgrads");
            cw.OkButtonText = "Übernehmen";
            // On Übernehmen the personal Gliedertaxe values are summed and capped at 100; for
            // example 60 + 55 = 115 becomes 100, while 30 + 20 stays 50.
            cw.InnerSaveCommand = new DelegateCommand( a => {
                    Double summenIhreGliederteTaxe= 0;
                for (int i = 0; i < Model.Ergebnisse.Verletzungen.Count; i++)
                    summenIhreGliederteTaxe += Model.Ergebnisse.Verletzungen[i].IhreGliedertaxe;
                if (summenIhreGliederteTaxe > 100)
                    summenIhreGliederteTaxe = 100;
                // Written to the person selected at the moment the button is pressed.
                Person.SVAngaben.AngenommenerInvaliditaetsgrad = summenIhreGliederteTaxe;
                // The child window closes only after the value is stored.
                cw.OutAnimation(); 
            });
            ChildWindowContent = cw;
        }
        #endregion

        #region Drucken

        public ICommand Drucker { get; set; }

        private void DruckerAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.PlanerPro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }

            // The print options are built from the stored accident pension print settings and the
            // current assignment.
            PrintOptions_NEU PO = new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetUnfallrentenPO(), Zuordnung, true, false);
            ChildWindow cw = new ChildWindow(PO, this, "Unfallrente drucken");
            ChildWindowContent = cw;
            // Holding the flag true makes Calculate return at once until the dialog's
            // ClosedCommand clears it.
            RechnungLaeuft = true;
            cw.ClosedCommand = new DelegateCommand(a =>
                RechnungLaeuft = false);
        }

        #endregion

        public LineAreaChartModel model
        {
            get
            {
                // Built from the progression chart data of the last Calculate run.
                return Chart2GUIHelper.GetLineChartModel(Ergebnisse.DiagrammDatenProgression, new Chart2GUIHelperOptions());
            }
        }


        public ColumnAreaChartModel ProgressionChartModel
        {
            get
            {
                // The bar and font settings are created anew on every read of this property.
                Brush BALKEN_Hell = FiPoGraphics.getLinearGradientBrush(Color.FromRgb(29, 29, 149), Colors.Blue, false);
                FiPoPen BALKEN = new FiPoPen(BALKEN_Hell, Colors.Blue, 0.5);
                FiPoFont font14F = new FiPoFont("Verdana", 14, fpColors.Black, FontWeights.Bold);
                FiPoFont font13 = new FiPoFont("Verdana", 12, fpColors.Black, FontWeights.Medium);
                FiPoFont font13F = new FiPoFont("Verdana", 12, fpColors.Black, FontWeights.Bold);
                FiPoFont font11F = new FiPoFont("Verdana", 11, fpColors.Transparent, FontWeights.Bold);

                List<ColumnAreaChartItem> Balken = new List<ColumnAreaChartItem>();

                // One bar per invalidity degree from 25 to 100, 76 bars in all.
                for (int p = 25; p <= 100; p++)
                {
                    ColumnAreaChartItem FBI = new ColumnAreaChartItem(p.ToString(), font13F);
                    // Bar height and tooltip use the same payout: sum ×
                    // InvaliditaetNachProgrerssion(p, progression) / 100; if that returns 150 for
                    // a degree, a sum of 100,000 gives a bar of 150,000.
                    FBI.Add(new ColumnAreaChartData(BALKEN, font11F, Person.SVAngaben.vorhandeneInvaliditaetsgrundsumme * Unfallversicherung.InvaliditaetNachProgrerssion(p, Person.SVAngaben.ProgressionvorhandeneUnfallversicherung) / 100, "Invaliditätsgrad " + p.ToString() + "%, Auszahlung: " + (Person.SVAngaben.vorhandeneInvaliditaetsgrundsumme * Unfallversicherung.InvaliditaetNachProgrerssion(p, Person.SVAngaben.ProgressionvorhandeneUnfallversicherung) / 100).toEuroStringOhneCents()));
                    Balken.Add(FBI);
                }
                List<ColumnAreaChartLegend> FBL = new List<ColumnAreaChartLegend>();
                FBL.Add(new ColumnAreaChartLegend("Auszahlung", Constants.penBlue));
                // Axis labels use "{0:#,0}" and bar values "{0:#,0} €".
                return new ColumnAreaChartModel(Balken, FBL, font14F, font13, font13F, "{0:#,0}", "{0:#,0} €", false);
            }
        }


        public String ChartTitel
        {
            get
            {
                // Recomposed from the current person's progression and invalidity sum whenever
                // Calculate raises ChartTitel.
                return "Auszahlung bei einer Progression von " + UnfallProgressionConverter.Convert(Person.SVAngaben.ProgressionvorhandeneUnfallversicherung) + " und einer Invaliditätsgrundsumme von " + Person.SVAngaben.vorhandeneInvaliditaetsgrundsumme.toEuroString() + ".";
            }

        }

        public ColumnAreaChartModel NettoBruttoChartModel
        {
            get
            {
                // Only bar and x-axis font sizes differ from the default chart options.
                var gewuenschteOptionen = new Chart2GUIHelperOptions()
                {
                    BarFontSize = 13,
                    XAchseFontSize = 10,
                };
                return Chart2GUIHelper.GetColumnAreaChartModel(this.Rechner.Ergebnisse.DiagrammDaten, gewuenschteOptionen);
            }
        }

        #region UnfallCustomProgression

        public ICommand UnfallCustomProgression { get; set; }

        public void UnfallCustomProgressionCommand(object parameter)
        {
            // Opens the custom progression sub window without passing it a view model.
            new SubWindow(eRechner.Unfall_CustomProgression, UIHelper.SubWinState);
        }

        #endregion

        #region LoadUnfallTarif

        public ICommand LoadUnfallTarif { get; set; }

        public void LoadUnfallTarifCommand(object parameter)
        {
            XmlFiles xf = new XmlFiles(false);
            System.Windows.Forms.OpenFileDialog opendlg = new System.Windows.Forms.OpenFileDialog();
            opendlg.InitialDirectory = xf.UserFiles + "\\UnfallTarife";
            opendlg.Filter = "FinanzPlaner Unfall-Tarif (*.fput)|*.fput";
            String filename = string.Empty;
            if (opendlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                filename = opendlg.FileName;
            }
            if (filename != "")
            {
                if (File.Exists(filename))
                {
                    // Unlike the proposal-tariff loaders, this path recalculates after loading.
                    Person.SVAngaben.UnfallTarif.Load(filename);
                    // The progression is switched to selbst_definiert so the loaded tariff is used. The
                    // recalculation then refreshes the charts.
                    Person.SVAngaben.ProgressionvorhandeneUnfallversicherung = eUnfallProgression.selbst_definiert;
                    Calculate();


                }
            }
        }

        #endregion
    }
}
