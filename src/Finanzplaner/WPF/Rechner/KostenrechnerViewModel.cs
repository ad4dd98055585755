/*
 * Drives a calculator that compares three cost calculations, Berechnung1 to Berechnung3, side by
 * side. It does not own its data: the constructor takes the shared KostenRechner and Fall from
 * XmlDataWPF.Instance.Eingaben and passes them, with the inputs, cost, bonus and extra-payment
 * lists of all three calculations, to the base class's AddEventHandler and ObserveCollection
 * before running a first Calculate. Each command action works on one calculation: loading or
 * saving a .fpkv cost structure, duplicating, handing data to the capital account, or opening a
 * child window by assigning ChildWindowContent. Actions that replace inputs wholesale call
 * Calculate afterwards. Calculate runs the calculator and then raises change notifications for
 * derived properties such as the footer sums, pies and charts, which are rebuilt from the current
 * results on every read. Printing and Excel export are refused unless the version is FinanzPlaner.
 */
using System;
using System.Windows.Input;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using Finanzplaner.WPF.Common;
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using System.IO;
using Finanzplaner.Rechner;
using Finanzplaner.WPF.Controls;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Finanzplaner.Data;
using Kern = Finanzplaner;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Name, ShowSOS, ShowHCharts, Sidebar, ChildWindowContent, AddEventHandler, ObserveCollection
    /// and the Calculate override point all come from the base type, not from this class.
    /// </summary>
    internal sealed class KostenrechnerViewModel : ViewModelBaseGUIRechentool 
    {
        /// <summary>
        /// Re-entrancy guard for Calculate. It is true only while a calculation and its
        /// notifications are running, so a Calculate call that arrives in that window returns at
        /// once instead of nesting.
        /// </summary>
        bool _berechnungLaeft;
        /// <summary>
        /// The instance created here is discarded in the constructor and replaced by the shared
        /// KostenRechner from XmlDataWPF.Instance.Eingaben. Every command and property below
        /// therefore works on that shared object.
        /// </summary>
        KostenRechner _rechner = new KostenRechner();

        internal KostenrechnerViewModel()
        {
            Name = "Kosten-Rechner";
            ShowSOS = true;
            InitSidebarAndFaq();

            // This must run before the AddEventHandler and ObserveCollection calls below. Rechner
            // and Berechnung1 to Berechnung3 all read _rechner, so registering earlier would
            // attach to the throwaway instance from the field initializer.
            _rechner = XmlDataWPF.Instance.Eingaben.KostenRechner;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;

            // The calculator, the inputs of each of the three calculations and the shared case are
            // all handed to the base class's AddEventHandler.
            AddEventHandler(this.Rechner);
            AddEventHandler(_rechner.Berechnung1.Eingaben);
            AddEventHandler(_rechner.Berechnung2.Eingaben);
            AddEventHandler(_rechner.Berechnung3.Eingaben);
            AddEventHandler(Fall);

            Reset = new DelegateCommand(ResetAction);
            Drucker = new DelegateCommand(DruckerAction);
            Excel = new DelegateCommand(ExcelAction);
            ShowHCharts = true;

            // Each calculation contributes three observed lists: further payments, the entries of
            // its cost structure and its bonus entries, nine collections in all. They are the
            // lists held by the shared calculator at the moment the constructor runs.
            this.ObserveCollection<KostenRechnerEingabenWeitereZahlung>(Berechnung1.Eingaben.WeitereZahlungen);
            this.ObserveCollection<KostenRechnerEingabenWeitereZahlung>(Berechnung2.Eingaben.WeitereZahlungen);
            this.ObserveCollection<KostenRechnerEingabenWeitereZahlung>(Berechnung3.Eingaben.WeitereZahlungen);
            this.ObserveCollection<KostenRechnerEingabenKosteneintrag>(Berechnung1.Eingaben.KostenStruktur.Kosten);
            this.ObserveCollection<KostenRechnerEingabenKosteneintrag>(Berechnung2.Eingaben.KostenStruktur.Kosten);
            this.ObserveCollection<KostenRechnerEingabenKosteneintrag>(Berechnung3.Eingaben.KostenStruktur.Kosten);
            this.ObserveCollection<KostenRechnerEingabenKosteneintrag>(Berechnung1.Eingaben.BonusZahlungen.Kosten);
            this.ObserveCollection<KostenRechnerEingabenKosteneintrag>(Berechnung2.Eingaben.BonusZahlungen.Kosten);
            this.ObserveCollection<KostenRechnerEingabenKosteneintrag>(Berechnung3.Eingaben.BonusZahlungen.Kosten);

            // This first run fills results, footer and charts before the view reads them. The
            // commands created below are not used by Calculate, so creating them afterwards is
            // harmless.
            Calculate();

            OpenSparrate1 = new DelegateCommand(OpenSparrate1Action);
            OpenSparrate2 = new DelegateCommand(OpenSparrate2Action);
            OpenSparrate3 = new DelegateCommand(OpenSparrate3Action);
            KapitalKonto1 = new DelegateCommand(KapitalKonto1Action);
            KapitalKonto2 = new DelegateCommand(KapitalKonto2Action);
            KapitalKonto3 = new DelegateCommand(KapitalKonto3Action);
            Rendite1 = new DelegateCommand(RenditeAction1);
            Rendite2 = new DelegateCommand(RenditeAction2);
            Rendite3 = new DelegateCommand(RenditeAction3);
            OpenBonus1 = new DelegateCommand(OpenBonusAction);
            OpenBonus2 = new DelegateCommand(OpenBonusAction2);
            OpenBonus3 = new DelegateCommand(OpenBonusAction3);
            OpenKosten1 = new DelegateCommand(OpenKostenAction1);
            OpenKosten2 = new DelegateCommand(OpenKostenAction2);
            OpenKosten3 = new DelegateCommand(OpenKostenAction3);
            OpenSteuern1 = new DelegateCommand(OpenSteuern1Action);
            OpenSteuern2 = new DelegateCommand(OpenSteuern2Action);
            OpenSteuern3 = new DelegateCommand(OpenSteuern3Action);
            OpenDetails1 = new DelegateCommand(OpenDetails1Action);
            OpenDetails2 = new DelegateCommand(OpenDetails2Action);
            OpenDetails3 = new DelegateCommand(OpenDetails3Action);
            CopyCalculationBerechnung1 = new DelegateCommand(CopyCalculationBerechnung1Action);
            CopyCalculationBerechnung2 = new DelegateCommand(CopyCalculationBerechnung2Action);
            CopyCalculationBerechnung3 = new DelegateCommand(CopyCalculationBerechnung3Action);
            AddKosten1 = new DelegateCommand(AddKosten1Action);
            AddKosten2 = new DelegateCommand(AddKosten2Action);
            AddKosten3 = new DelegateCommand(AddKosten3Action);
            TarifLaden1 = new DelegateCommand(TarifLaden1Action);
            TarifSpeichern1 = new DelegateCommand(TarifSpeichern1Action);
            TarifLaden2 = new DelegateCommand(TarifLaden2Action);
            TarifSpeichern2 = new DelegateCommand(TarifSpeichern2Action);
            TarifLaden3 = new DelegateCommand(TarifLaden3Action);
            TarifSpeichern3 = new DelegateCommand(TarifSpeichern3Action);
            Example = new DelegateCommand(ExampleAction);
        }

        /// <summary>
        /// True for every version other than eFPVersion.FinanzPlaner. DruckerAction and ExcelAction
        /// test the same condition and show FPProWarning instead of doing their work.
        /// </summary>
        public bool IsFPLight
        {
            get
            {
                return !(Registrierung.FPVersionStatic == eFPVersion.FinanzPlaner);
            }
        }

        /// <summary>
        /// Builds 16 cells on every read: 1 sum sign plus, for each of the 3 calculations, the
        /// yearly totals of payments, interest, costs and taxes formatted as euro, followed by an
        /// empty spacer cell (1 + 3 × 5 = 16). Calculate raises FooterCells so listeners fetch a
        /// new list after each run.
        /// </summary>
        public List<fpFooterCell> FooterCells
        {
            get
            {
                return new List<fpFooterCell>()
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(Ergebnisse.JahreSumme.Einzahlung1, eStringFormat.toEuro),
                    new fpFooterCell(Ergebnisse.JahreSumme.Zinsen1, eStringFormat.toEuro),
                    new fpFooterCell(Ergebnisse.JahreSumme.Kosten1, eStringFormat.toEuro),
                    new fpFooterCell(Ergebnisse.JahreSumme.Steuern1, eStringFormat.toEuro),
                    new fpFooterCell(""),
                    new fpFooterCell(Ergebnisse.JahreSumme.Einzahlung2, eStringFormat.toEuro),
                    new fpFooterCell(Ergebnisse.JahreSumme.Zinsen2, eStringFormat.toEuro),
                    new fpFooterCell(Ergebnisse.JahreSumme.Kosten2, eStringFormat.toEuro),
                    new fpFooterCell(Ergebnisse.JahreSumme.Steuern2, eStringFormat.toEuro),
                    new fpFooterCell(""),
                    new fpFooterCell(Ergebnisse.JahreSumme.Einzahlung3, eStringFormat.toEuro),
                    new fpFooterCell(Ergebnisse.JahreSumme.Zinsen3, eStringFormat.toEuro),
                    new fpFooterCell(Ergebnisse.JahreSumme.Kosten3, eStringFormat.toEuro),
                    new fpFooterCell(Ergebnisse.JahreSumme.Steuern3, eStringFormat.toEuro),
                    new fpFooterCell("")
                };
            }
        }

		/// <summary>
		/// Assigned from the shared case in the constructor and used to suggest the Excel file
		/// name. Calculate passes XmlDataWPF.Instance.Eingaben.Fall to the sidebar directly rather
		/// than reading this property.
		/// </summary>
		public Fall Fall
		{
			get;
			set;
		}

        public ICommand Example
        {
            get;
            set;
        }

        /// <summary>
        /// Does nothing unless the user confirms in SetExample's dialog. No Calculate call follows
        /// here, and Calculate itself returns early whenever XmlDataWPF.setzeBeispielLaeuft is set.
        /// </summary>
        public void ExampleAction(object parameter)
        {
            if (!MessageBoxHelper.SetExample())
                return;

            _rechner.SetzeBeispiel();
        }
        
        /// <summary>
        /// Adds nothing to the base close behaviour.
        /// </summary>
        public override void DoClose()
        {
            base.DoClose();
        }

        /// <summary>
        /// Returns the target path for saving a cost structure. The start folder is the configured
        /// template folder when that setting is non-empty and the folder exists. Otherwise it is
        /// the user file area plus \Kosten-Vorgaben; for example, a configured folder that has
        /// since been deleted falls back to this default. Callers save only when the result is not
        /// an empty string.
        /// </summary>
        string SaveFileName()
        {
            string verz = "";
            string xmlVorlagen = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;

            if (!string.IsNullOrEmpty(xmlVorlagen) && Directory.Exists(xmlVorlagen))
            {
                verz = xmlVorlagen;
            }
            else
            {
                XmlFiles xf = new XmlFiles(false);
                verz = xf.UserFiles + @"\Kosten-Vorgaben";
            }

            return Allgemein.CSVExport.SaveFileDialog("Kostenvorgaben.fpkv", "FinanzPlaner Kosten-Vorgaben", "FinanzPlaner Kosten-Vorgaben (*.fpkv)|*.fpkv", verz);
        }
        
        /// <summary>
        /// Uses the same folder choice as SaveFileName, but shows a Windows Forms OpenFileDialog
        /// limited to *.fpkv files.
        /// </summary>
        string LoadFileName()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            string xmlVorlagen = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;

            if (!string.IsNullOrEmpty(xmlVorlagen) && Directory.Exists(xmlVorlagen))
            {
                ofd.InitialDirectory = xmlVorlagen;
            }
            else
            {
                XmlFiles xf = new XmlFiles(false);
                ofd.InitialDirectory = xf.UserFiles + @"\Kosten-Vorgaben";
            }
            ofd.Filter = "FinanzPlaner Kosten-Vorgaben (*.fpkv)|*.fpkv";
            // The result is string.Empty unless the dialog ends with OK, and the TarifLaden
            // actions treat the empty string as cancel.
            DialogResult exp = ofd.ShowDialog();
            string sfile = string.Empty;
            if (exp == DialogResult.OK)
            {
                sfile = ofd.FileName;
            }

            return sfile;
        }
        
        
        public ICommand TarifSpeichern1
        {
            get;
            set;
        }
        /// <summary>
        /// Writes calculation 1's cost structure to the chosen file. No recalculation follows
        /// because saving leaves the inputs unchanged.
        /// </summary>
        public void TarifSpeichern1Action(object parameter)
        {
            string s = SaveFileName();
            if (s != "")
                Berechnung1.Eingaben.KostenStruktur.Save(s);
        }

        public ICommand TarifSpeichern2
        {
            get;
            set;
        }
        /// <summary>
        /// Same as TarifSpeichern1Action, for calculation 2.
        /// </summary>
        public void TarifSpeichern2Action(object parameter)
        {
            string s = SaveFileName();
            if (s != "")
                Berechnung2.Eingaben.KostenStruktur.Save(s);
        }

        public ICommand TarifSpeichern3
        {
            get;
            set;
        }
        /// <summary>
        /// Same as TarifSpeichern1Action, for calculation 3.
        /// </summary>
        public void TarifSpeichern3Action(object parameter)
        {
            string s = SaveFileName();
            if (s != "")
                Berechnung3.Eingaben.KostenStruktur.Save(s);
        }

        public ICommand TarifLaden1
        {
            get;
            set;
        }
        /// <summary>
        /// Replaces calculation 1's cost structure from a .fpkv file and then recalculates, because
        /// loading changes the inputs the results depend on.
        /// </summary>
        public void TarifLaden1Action(object parameter)
        {
            string s = LoadFileName();
            if (s != "")
            {
                // If the returned path does not exist, the action stops before anything is loaded
                // or recalculated.
                if (!File.Exists(s))
                    return;

                Berechnung1.Eingaben.KostenStruktur.Load(s);
                Calculate();
            }
        }
        
        public ICommand TarifLaden2
        {
            get;
            set;
        }
        /// <summary>
        /// Same flow as TarifLaden1Action, for calculation 2.
        /// </summary>
        public void TarifLaden2Action(object parameter)
        {
            string s = LoadFileName();
            if (s != "")
            {
                if (!File.Exists(s))
                    return;

                Berechnung2.Eingaben.KostenStruktur.Load(s);
                Calculate();
            }
        }
        

        public ICommand TarifLaden3
        {
            get;
            set;
        }
        /// <summary>
        /// Same flow as TarifLaden1Action, for calculation 3.
        /// </summary>
        public void TarifLaden3Action(object parameter)
        {
            string s = LoadFileName();
            if (s != "")
            {
                if (!File.Exists(s))
                    return;

                Berechnung3.Eingaben.KostenStruktur.Load(s);
                Calculate();
            }
        }

        /// <summary>
        /// Fixed help text, returned as the same string on every read.
        /// </summary>
        public string HinweisGesamtLaufzeit
        {
            get
            {
                return
                    "Hier können Sie festlegen, ob die gewählten Kosten über die gesamte Laufzeit, oder nur\r\n" +
                    "zeitlich begrenzt berücksichtigt werden sollen. Ändert sich zum Beispiel die Höhe der\r\n" +
                    "laufenden Kosten auf das gebildete Kapital (gamma-Koten) nach 20 Jahren, so sind 2\r\n" +
                    "Einträge erforderlich.";
            }
        }

        public ICommand CopyCalculationBerechnung1
        {
            get;
            set;
        }
        public ICommand CopyCalculationBerechnung2
        {
            get;
            set;
        }
        public ICommand CopyCalculationBerechnung3
        {
            get;
            set;
        }

        /// <summary>
        /// Runs only after the user confirms. The shared calculator's CloneBerechnung1 duplicates
        /// the inputs, and Calculate then refreshes the results and notifications.
        /// </summary>
        public void CopyCalculationBerechnung1Action(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Eingaben jetzt duplizieren?"))
                return;

            _rechner.CloneBerechnung1();
            Calculate();
        }
        /// <summary>
        /// Same confirmation and recalculation as the first copy action, using CloneBerechnung2.
        /// </summary>
        public void CopyCalculationBerechnung2Action(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Eingaben jetzt duplizieren?"))
                return;

            _rechner.CloneBerechnung2();
            Calculate();
        }

        /// <summary>
        /// Same confirmation and recalculation as the first copy action, using CloneBerechnung3.
        /// </summary>
        public void CopyCalculationBerechnung3Action(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Eingaben jetzt duplizieren?"))
                return;

            _rechner.CloneBerechnung3();
            Calculate();
        }

        public ICommand AddKosten1
        {
            get;
            set;
        }
        /// <summary>
        /// Appends an empty cost entry. There is no Calculate call here; this list is one of the
        /// collections passed to ObserveCollection in the constructor.
        /// </summary>
        public void AddKosten1Action(object paramter)
        {
            Berechnung1.Eingaben.KostenStruktur.Kosten.Add(new KostenRechnerEingabenKosteneintrag());
        }

        public ICommand AddKosten2
        {
            get;
            set;
        }
        /// <summary>
        /// Same as AddKosten1Action, for calculation 2's cost list.
        /// </summary>
        public void AddKosten2Action(object paramter)
        {
            Berechnung2.Eingaben.KostenStruktur.Kosten.Add(new KostenRechnerEingabenKosteneintrag());
        }
        public ICommand AddKosten3
        {
            get;
            set;
        }
        /// <summary>
        /// Same as AddKosten1Action, for calculation 3's cost list.
        /// </summary>
        public void AddKosten3Action(object paramter)
        {
            Berechnung3.Eingaben.KostenStruktur.Kosten.Add(new KostenRechnerEingabenKosteneintrag());
        }

        public ICommand Reset
        {
            get;
            set;
        }
        /// <summary>
        /// Only if the user confirms: calls Clear on the shared calculator and recalculates, so the
        /// shown results match the cleared inputs.
        /// </summary>
        public void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Clear();
                Calculate();
            }
        }

        public ICommand OpenSteuern1
        {
            get;set;
        }

        public ICommand OpenSteuern2
        {
            get;
            set;
        }

        public ICommand OpenSteuern3
        {
            get;
            set;
        }

        /// <summary>
        /// Builds the tax entry model from calculation 1's tax inputs and its computed tax list,
        /// then assigns it as child window content. The actions for calculations 2 and 3 differ
        /// only in the calculation used and the title.
        /// </summary>
        void OpenSteuern1Action(object a)
        {
            TabellenRechnerSteuererfassungModel x = new TabellenRechnerSteuererfassungModel(Berechnung1.Eingaben.SteuerEingaben, Berechnung1.Ergebnisse.SteuerListe);
            ChildWindowContent = new ChildWindow(eRechner.eTabelleneingSteuern, x, this, null, "Steuern, Berechnung 1");
        }

        void OpenSteuern2Action(object a)
        {
            TabellenRechnerSteuererfassungModel x = new TabellenRechnerSteuererfassungModel(Berechnung2.Eingaben.SteuerEingaben, Berechnung2.Ergebnisse.SteuerListe);
            ChildWindowContent = new ChildWindow(eRechner.eTabelleneingSteuern, x, this, null, "Steuern, Berechnung 2");
        }

        void OpenSteuern3Action(object a)
        {
            TabellenRechnerSteuererfassungModel x = new TabellenRechnerSteuererfassungModel(Berechnung3.Eingaben.SteuerEingaben, Berechnung3.Ergebnisse.SteuerListe);
            ChildWindowContent = new ChildWindow(eRechner.eTabelleneingSteuern, x, this, null, "Steuern, Berechnung 3");
        }

        public ICommand OpenDetails1
        {
            get;
            set;
        }

        public ICommand OpenDetails2
        {
            get;
            set;
        }

        public ICommand OpenDetails3
        {
            get;
            set;
        }

        /// <summary>
        /// Refuses with a message when calculation 1 has no payment rows.
        /// </summary>
        void OpenDetails1Action(object a)
        {
            if(Berechnung1.Ergebnisse.Zahlungen.Count==0)
            {
                MessageBoxHelper.Exclamation("Die Berechnung enthält keine gültigen Ergebnisse!");
                return;
            }

            // The line chart and cost pie are rebuilt from the current results and stored on
            // Ergebnisse before the detail control receives them. This way the window shows the
            // latest run, not charts kept from an earlier one.
            Berechnung1.Ergebnisse.Grafik = GetGrafik(Berechnung1);
            Berechnung1.Ergebnisse.GrafikKosten = GetGrafikKosten(Berechnung1);

            KostenTabelleGrafik ktg = new KostenTabelleGrafik();
            ktg.Ergebnisse = Berechnung1.Ergebnisse;
            ktg.Eingaben = Berechnung1.Eingaben;
            ChildWindowContent = new ChildWindow(ktg, null, this, eChildWindowTyp.DragableClose,eChildWindowButtonsVisibility.Empty, "Ergebnisse Berechnung 1");
        }

        void OpenDetails2Action(object a)
        {
            // Same guard and chart refresh as OpenDetails1Action, for calculation 2.
            if (Berechnung2.Ergebnisse.Zahlungen.Count == 0)
            {
                MessageBoxHelper.Exclamation("Die Berechnung enthält keine gültigen Ergebnisse!");
                return;
            }

            Berechnung2.Ergebnisse.Grafik = GetGrafik(Berechnung2);
            Berechnung2.Ergebnisse.GrafikKosten = GetGrafikKosten(Berechnung2);

            KostenTabelleGrafik ktg = new KostenTabelleGrafik();
            ktg.Ergebnisse = Berechnung2.Ergebnisse;
            ktg.Eingaben = Berechnung2.Eingaben;
            ChildWindowContent = new ChildWindow(ktg, null, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Ergebnisse Berechnung 2");
        }
        void OpenDetails3Action(object a)
        {
            // Same guard and chart refresh as OpenDetails1Action, for calculation 3.
            if (Berechnung3.Ergebnisse.Zahlungen.Count == 0)
            {
                MessageBoxHelper.Exclamation("Die Berechnung enthält keine gültigen Ergebnisse!");
                return;
            }

            Berechnung3.Ergebnisse.Grafik = GetGrafik(Berechnung3);
            Berechnung3.Ergebnisse.GrafikKosten = GetGrafikKosten(Berechnung3);

            KostenTabelleGrafik ktg = new KostenTabelleGrafik();
            ktg.Ergebnisse = Berechnung3.Ergebnisse;
            ktg.Eingaben = Berechnung3.Eingaben;
            ChildWindowContent = new ChildWindow(ktg, null, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Ergebnisse Berechnung 3");
        }

        /// <summary>
        /// Export requires the full FinanzPlaner version. The file name is suggested from the case,
        /// and DoExport calls back with the final file name.
        /// </summary>
        void ExcelAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.FinanzPlaner)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            string file = ExcelExportHelper.GetFileName(Fall, "Kosten-Rechner");

            ChildWindowContent = new ExcelExportHelper().DoExport(true, file, this, (filename) =>
            {
                // The export bytes are produced inside the callback, so they reflect the
                // calculator's state at the moment of writing rather than when the command
                // started.
                byte[] b = _rechner.ExportToExcel();

                // File.Create truncates an existing file, so no old tail bytes remain after the
                // written data.
                using (BinaryWriter binWriter = new BinaryWriter(File.Create(filename)))
                {
                    binWriter.Write(b);
                    binWriter.Close();
                }
            });
        }
        /// <summary>
        /// Holds the target maturity amount for the Rendite input box. The string passed to
        /// childInputBox matches this property's name, so keep the two in step when renaming.
        /// </summary>
        public Double AblaufleistungValue
        {
            get;
            set;
        }

        /// <summary>
        /// Prefills AblaufleistungValue with the calculation's current Vertragsguthaben and opens
        /// an input box with OK and Cancel buttons.
        /// </summary>
        void Ablaufleistungvorgeben(KostenRechnerBerechnung krb)
        {
            AblaufleistungValue = krb.Ergebnisse.Vertragsguthaben;
            childInputBox tb = new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie die gewünschte Ablaufleistung ein!", "AblaufleistungValue");
            ChildWindow cw = new ChildWindow(tb,this,this, new ChildWindowOptions { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen}, "");
            // Only this save path uses the value: it calls BererchneRendite on the captured
            // calculation with the entered amount and then recalculates. Cancel runs neither step.
            cw.SaveCommand = new DelegateCommand((a) =>
            {
                krb.BererchneRendite(AblaufleistungValue);
                Calculate();
            });
            this.ChildWindowContent = cw;
        }

        /// <summary>
        /// After confirmation, replaces the application's Kapitalkonto input with a copy built from
        /// the given calculation, then constructs a SubWindow for eKapitalkontoRBestand.
        /// </summary>
        void KapitalKontoÜbergabe(KostenRechnerBerechnung berechnung)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die aktuellen Daten an das Kapitalkonto übergeben?\r\nDie aktuellen Daten werden überschrieben."))
                return;

            XmlDataWPF.Instance.Eingaben.Kapitalkonto = berechnung.CopyToKapitalkonto();
            SubWindow sw = new SubWindow(eRechner.eKapitalkontoRBestand, SubWindowState.Normal);
        }

        public ICommand KapitalKonto1
        {
            get;set;
        }
        public ICommand KapitalKonto2
        {
            get;
            set;
        }
        public ICommand KapitalKonto3
        {
            get;
            set;
        }

        /// <summary>
        /// The three KapitalKonto actions differ only in which calculation they pass to the shared
        /// handover method.
        /// </summary>
        void KapitalKonto1Action(object a)
        {
            KapitalKontoÜbergabe(	_rechner.Berechnung1);
        }
        void KapitalKonto2Action(object a)
        {
            KapitalKontoÜbergabe(_rechner.Berechnung2);
        }
        void KapitalKonto3Action(object a)
        {
            KapitalKontoÜbergabe(_rechner.Berechnung3);
        }

        public ICommand Rendite1
        {
            get;
            set;
        }

        public ICommand Rendite2
        {
            get;
            set;
        }

        public ICommand Rendite3
        {
            get;
            set;
        }

        /// <summary>
        /// Each Rendite action opens the target-maturity input for its own calculation.
        /// </summary>
        void RenditeAction1(object a)
        {
            Ablaufleistungvorgeben(_rechner.Berechnung1);
        }

        void RenditeAction2(object a)
        {
            Ablaufleistungvorgeben(_rechner.Berechnung2);
        }

        void RenditeAction3(object a)
        {
            Ablaufleistungvorgeben(_rechner.Berechnung3);
        }

        public ICommand OpenSparrate1
        {
            get;
            set;
        }
        public ICommand OpenSparrate2
        {
            get;
            set;
        }
        public ICommand OpenSparrate3
        {
            get;
            set;
        }


        /// <summary>
        /// Opens the extra-payment control, giving it calculation 1's inputs and results. The
        /// variants for calculations 2 and 3 differ only in the calculation used and the title.
        /// </summary>
        void OpenSparrate1Action(object a)
        {
            KostenRechnerZahlungen kr = new KostenRechnerZahlungen();
            kr.Ergebnisse = Berechnung1.Ergebnisse;
            kr.Eingaben = Berechnung1.Eingaben;
            ChildWindowContent = new ChildWindow(kr, null, this,eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Zuzahlungen erfassen 1");
        }
        void OpenSparrate2Action(object a)
        {
            KostenRechnerZahlungen kr = new KostenRechnerZahlungen();
            kr.Ergebnisse = Berechnung2.Ergebnisse;
            kr.Eingaben = Berechnung2.Eingaben;
            ChildWindowContent = new ChildWindow(kr, null, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Zuzahlungen erfassen 2");
        }
        void OpenSparrate3Action(object a)
        {
            KostenRechnerZahlungen kr = new KostenRechnerZahlungen();
            kr.Ergebnisse = Berechnung3.Ergebnisse;
            kr.Eingaben = Berechnung3.Eingaben;
            ChildWindowContent = new ChildWindow(kr, null, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Zuzahlungen erfassen 3");
        }

        public ICommand OpenBonus1
        {
            get;
            set;
        }
        public ICommand OpenBonus2
        {
            get;
            set;
        }
        public ICommand OpenBonus3
        {
            get;
            set;
        }
        /// <summary>
        /// The three bonus actions build the same child window with a new BonusChildViewModel over
        /// this view model. Only the TabIndex option differs: 0, 1 and 2 for buttons 1 to 3. The
        /// first action's name carries no number.
        /// </summary>
        void OpenBonusAction(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.eBonus, new BonusChildViewModel(this), this, new ChildWindowOptions() { TabIndex = 0 }, "Bonus erfassen");
        }

        void OpenBonusAction2(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.eBonus, new BonusChildViewModel(this), this, new ChildWindowOptions() { TabIndex = 1 }, "Bonus erfassen");
        }

        void OpenBonusAction3(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.eBonus, new BonusChildViewModel(this), this, new ChildWindowOptions() { TabIndex = 2 }, "Bonus erfassen");
        }

        public ICommand OpenKosten1
        {
            get;
            set;
        }
        public ICommand OpenKosten2
        {
            get;
            set;
        }
        public ICommand OpenKosten3
        {
            get;
            set;
        }

        /// <summary>
        /// Same pattern as the bonus actions: one cost list view model, with TabIndex 0, 1 or 2
        /// depending on the button.
        /// </summary>
        void OpenKostenAction1(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.eKosten, new KostenChildListeViewModel(this), this, new ChildWindowOptions(){TabIndex=0},"Kostenerfassung");
        }
        void OpenKostenAction2(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.eKosten, new KostenChildListeViewModel(this), this, new ChildWindowOptions() { TabIndex = 1 }, "Kostenerfassung");
        }
        void OpenKostenAction3(object a)
        {
            ChildWindowContent = new ChildWindow(eRechner.eKosten, new KostenChildListeViewModel(this), this, new ChildWindowOptions() { TabIndex = 2 }, "Kostenerfassung");
        }

        /// <summary>
        /// Uses the same version check as ExcelAction. Otherwise it opens print options built from
        /// the Kostenrechner print settings with Kern.eZuordnung.Berater.
        /// </summary>
        void DruckerAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.FinanzPlaner)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }

            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetKostenrechnerPO(), Kern.eZuordnung.Berater, true, false), this, "Kostenrechner drucken", false, true, true);
        }

        /// <summary>
        /// Worked figures in the text: 100 / 1.05 = 95.24, and 100 − 95.24 = 4.76 of costs
        /// contained in the rate.
        /// </summary>
        public string HinweisVerwaltungskosten
        {
            get
            {
                return "Hier können Sie laufende Verwaltungskosten für die Sparrate bzw. einmalige für den \r\n" +
                "Anlagebetrag erfassen. Es wird davon ausgegangen, dass diese anteilig in der Rate\r\n" +
                "bzw. Anlage enthalten sind und zum jeweiligen Einzahlungszeitpunkt verrechnet werden.\r\n" +
                "Dies können z.B. Ratenzuschläge für eine unterjährige Zahlweise sein.\r\n" +
                "Z.B.: 100,00 € Rate bei 5% Verwaltungskosten ergeben Kosten von\r\n" +
                "100,00 € - (100,00 € / 1,05) = 4,76 €.";
            }
        }

        /// <summary>
        /// 5 per 1,000 of capital is 5 / 1000 = 0.005, which is the 0.5% in the text.
        /// </summary>
        public string HinweisGammakosten
        {
            get
            {
                return "Die Kosten werden jährlich am Jahresende vom gebildeten Kapital erhoben.\r\n"+
                "z. B. 5 € je 1.000 € Deckungskapital entsprechen 0,5%.";
            }
        }

        /// <summary>
        /// 1,200 per year paid monthly is 100 per month, and a 5% surcharge gives 100 × 1.05 = 105.
        /// </summary>
        public string HinweisBetakosten
        {
            get
            {
                return "Hier können z.B. auch Ratenzuschläge berücksichtigt werden.\r\n"+
                "Bsp.: Jahresbeitrag 1.200 €. Bei 5% Ratenzuschlag und monatlicher\r\n"+
                "Zahlweise beträgt die monatliche Rate 105 € mit 5% Ratenzuschlag.";
            }
        }

        /// <summary>
        /// Copies Zahlungen into a new collection on every read, so adding or removing items in the
        /// returned collection leaves the results unchanged.
        /// </summary>
        public ObservableCollection<KostenRechnerErgebnisseZahlung> JahresListe1
        {
            get
            {
                return new ObservableCollection<KostenRechnerErgebnisseZahlung>(Berechnung1.Ergebnisse.Zahlungen);
            }
        }

        /// <summary>
        /// There are two early exits: while an example is being set, and while this method is
        /// already running. The flag is set before the sidebar check and cleared only after all
        /// notifications, so a Calculate triggered during Berechnen or by a notification handler is
        /// dropped rather than recursing.
        /// </summary>
        protected override void Calculate()
        {
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;


            if (_berechnungLaeft)
                return;

            _berechnungLaeft = true;
            // Refreshes the sidebar for the shared case before the calculation runs.
            Sidebar.CheckFall(XmlDataWPF.Instance.Eingaben.Fall);
            OnPropertyChanged("Sidebar");

            // Notifications come after Berechnen, so every listener that re-reads FooterCells, the
            // pies or the charts builds them from the new results. These getters create new
            // objects on each read, so the event is what prompts listeners to fetch fresh ones.
            _rechner.Berechnen();
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("Grafik");
            OnPropertyChanged("FooterCells");
            OnPropertyChanged("Zahlungen");
            OnPropertyChanged("SteuerVisibility");
            OnPropertyChanged("Vergleich");
            OnPropertyChanged("GrafikVergleich");
            OnPropertyChanged("Berechnung1.Ergebnisse");
            OnPropertyChanged("ChartModel");
            OnPropertyChanged("GrafikVergleich");
            OnPropertyChanged("PieKosten1");
            OnPropertyChanged("PieKosten2");
            OnPropertyChanged("PieKosten3");
            OnPropertyChanged("PieGewinn1");
            OnPropertyChanged("PieGewinn2");
            OnPropertyChanged("PieGewinn3");

            _berechnungLaeft = false;
        }

        /// <summary>
        /// Returns the same shared instance as _rechner; the constructor passes it to
        /// AddEventHandler.
        /// </summary>
        public KostenRechner Rechner
        {
            get
            {
                return _rechner;
            }
        }

        /// <summary>
        /// Each pie getter converts one calculation's cost or profit split into a new PieModel on
        /// every read. Calculate raises all six pie names.
        /// </summary>
        public PieModel PieKosten1
        {
            get
            {
                return Chart2GUIHelper.GetPieModel(Berechnung1.Ergebnisse.PieAufteilungKosten);
            }
        }

        public PieModel PieKosten2
        {
            get
            {
                return Chart2GUIHelper.GetPieModel(Berechnung2.Ergebnisse.PieAufteilungKosten);
            }
        }

        public PieModel PieKosten3
        {
            get
            {
                return Chart2GUIHelper.GetPieModel(Berechnung3.Ergebnisse.PieAufteilungKosten);
            }
        }

        public PieModel PieGewinn1
        {
            get
            {
                return Chart2GUIHelper.GetPieModel(Berechnung1.Ergebnisse.PieAufteilungGewinne);
            }
        }

        public PieModel PieGewinn2
        {
            get
            {
                return Chart2GUIHelper.GetPieModel(Berechnung2.Ergebnisse.PieAufteilungGewinne);
            }
        }

        public PieModel PieGewinn3
        {
            get
            {
                return Chart2GUIHelper.GetPieModel(Berechnung3.Ergebnisse.PieAufteilungGewinne);
            }
        }

        /// <summary>
        /// The calculator's combined result object. FooterCells reads its JahreSumme, which holds
        /// one set of sums per calculation.
        /// </summary>
        public KostenRechnerErgebnisse Ergebnisse
        {
            get
            {
                return _rechner.Ergebnisse;
            }
        }

        /// <summary>
        /// The three Berechnung properties read _rechner on each access, so they always return the
        /// calculator's current objects.
        /// </summary>
        public KostenRechnerBerechnung Berechnung1
        {
            get
            {
                return _rechner.Berechnung1;
            }
        }

        public KostenRechnerBerechnung Berechnung2
        {
            get
            {
                return _rechner.Berechnung2;
            }
        }

        public KostenRechnerBerechnung Berechnung3
        {
            get
            {
                return _rechner.Berechnung3;
            }
        }

        /// <summary>
        /// Column chart of the comparison data, with bar labels at font size 13 and x-axis labels
        /// at 10, built fresh on each read.
        /// </summary>
        public ColumnAreaChartModel ChartModel
        {
            get
            {
                Chart2GUIHelperOptions cho = new Chart2GUIHelperOptions()
                {
                    BarFontSize = 13,
                    XAchseFontSize = 10
                };

                return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.ChartVergleich, cho);
            }
        }

        /// <summary>
        /// Line chart over the combined ChartVerlauf with default options. GetGrafik does the same
        /// for a single calculation.
        /// </summary>
        public LineAreaChartModel GrafikVergleich
        {
            get
            {
                return Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.ChartVerlauf, new Chart2GUIHelperOptions());
            }
        }
        
        /// <summary>
        /// The OpenDetails actions use this to store a fresh line chart on a calculation's results.
        /// </summary>
        public LineAreaChartModel GetGrafik(KostenRechnerBerechnung b)
        {
            return Chart2GUIHelper.GetLineChartModel(b.Ergebnisse.ChartVerlauf, new Chart2GUIHelperOptions());
        }

        /// <summary>
        /// Cost pie for one calculation, using the same conversion as PieKosten1 to PieKosten3. The
        /// OpenDetails actions store it as GrafikKosten.
        /// </summary>
        public PieModel GetGrafikKosten(KostenRechnerBerechnung b)
        {
            return Chart2GUIHelper.GetPieModel(b.Ergebnisse.PieAufteilungKosten);
        }
    }
}
