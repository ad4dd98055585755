/*
 * Connects a three-way comparison calculator to the WPF view. The calculator, its default values
 * and the current case are taken from the shared XmlDataWPF store, so any edit made through this
 * view model changes that stored data. The constructor passes the case, the calculator, each of
 * its three Berechnung objects and each one's SteuerEingaben to AddEventHandler, then creates the
 * commands and runs one calculation. Berechnen runs the calculator between two rounds of change
 * notifications. The per-Berechnung commands open tax, detail or inflation windows, or copy one
 * Berechnung over the others once the user confirms.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

using Finanzplaner.Rechner;
using Finanzplaner.WPF.Common;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Data;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class MultiToolViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Defaults come from the settings options rather than the input data and are read-only
        /// through StandardWerte.
        /// </summary>
        private MultiToolStandardWerte _StandardWerte;
        /// <summary>
        /// This new instance is replaced in the constructor by the stored Multitool, so it is used
        /// only until that assignment runs.
        /// </summary>
        private Multitool _rechner = new Multitool();
        public Finanzplaner.Kundenverwaltung.Fall Fall { get; set; }

        internal MultiToolViewModel()
        {
            Name = "Multitool";
            ShowSOS = true;
            InitSidebarAndFaq();

            // After this assignment the field and the store share one calculator, so inputs,
            // results, Reset and SetzeBeispiel all act on the stored data.
            _rechner = XmlDataWPF.Instance.Eingaben.Multitool;
            _StandardWerte = XmlDataWPF.Instance.Einstellungen.Optionen.MultiTool;
            Fall = XmlDataWPF.Instance.Eingaben.Fall;

            HilfeTexte = new HilfeTexte();

            // Nested tax inputs are registered on their own as well as their owning Berechnung,
            // giving eight AddEventHandler calls in all.
            AddEventHandler(Fall);
            AddEventHandler(_rechner);
            AddEventHandler(_rechner.Berechnung1);
            AddEventHandler(_rechner.Berechnung1.SteuerEingaben);
            AddEventHandler(_rechner.Berechnung2);
            AddEventHandler(_rechner.Berechnung2.SteuerEingaben);
            AddEventHandler(_rechner.Berechnung3);
            AddEventHandler(_rechner.Berechnung3.SteuerEingaben);

            Reset = new DelegateCommand(ResetAction);
            Drucker = new DelegateCommand(DruckerAction);
            Excel = new DelegateCommand(ExcelAction);
            Example = new DelegateCommand(ExampleAction);

            // Calculating once here means Ergebnis, Vergleich and the charts already hold values
            // when the view first binds.
            ShowHCharts = true;
            Berechnen();

            OpenKosten = new DelegateCommand(OpenKostenAction);

            OpenSteuern1 = new DelegateCommand(OpenSteuern1Action);
            OpenSteuern2 = new DelegateCommand(OpenSteuern2Action);
            OpenSteuern3 = new DelegateCommand(OpenSteuern3Action);

            OpenDetails1 = new DelegateCommand(OpenDetails1Action);
            OpenDetails2 = new DelegateCommand(OpenDetails2Action);
            OpenDetails3 = new DelegateCommand(OpenDetails3Action);

            CopyCalculation1 = new DelegateCommand(CopyCalculationBerechnung1);
            CopyCalculation2 = new DelegateCommand(CopyCalculationBerechnung2);
            CopyCalculation3 = new DelegateCommand(CopyCalculationBerechnung3);

            OpenInflationsRechner1 = new DelegateCommand(OpenInflationsRechner1Action);
            OpenInflationsRechner2 = new DelegateCommand(OpenInflationsRechner2Action);
            OpenInflationsRechner3 = new DelegateCommand(OpenInflationsRechner3Action);

            OpenInflationAnfangskapital1 = new DelegateCommand(OpenInflationAnfangskapital1Action);
            OpenInflationAnfangskapital2 = new DelegateCommand(OpenInflationAnfangskapital2Action);
            OpenInflationAnfangskapital3 = new DelegateCommand(OpenInflationAnfangskapital3Action);
        }

        public ICommand OpenKosten { get; set; }
        private void OpenKostenAction(object a)
        {
            ChildWindowContent = new ChildWindow(new Rechner.Finanzrechner.FinanzrechnerKostenChild(),this, this);
        }

        public MultiToolStandardWerte StandardWerte => _StandardWerte;

        public string HinweisGammakosten
        {
            get => "<p>Die Kosten werden jährlich am Jahresende vom gebildeten Kapital erhoben.<br />z. B. 5 € je 1.000 € Deckungskapital entsprechen 0,5%.</p>";
        }

        public string HinweisBetakosten
        {
            // Worked example: 1,200 € a year divided by 12 is 100 € a month, and adding 5 % gives
            // the 105 € rate.
            get => "<p>Hier können z.B. auch Ratenzuschläge berücksichtigt werden.<br />Bsp.: Jahresbeitrag 1.200 €. Bei 5% Ratenzuschlag und monatlicher Zahlweise beträgt die monatliche Rate 105 € mit 5% Ratenzuschlag.</p>";
        }

        /// <summary>
        /// The three Berechnung properties are notified before the calculation runs. The
        /// result-dependent properties are notified only after it, so their bindings read the new
        /// values.
        /// </summary>
        private void Berechnen()
        {
            OnPropertyChanged("Berechnung1");
            OnPropertyChanged("Berechnung2");
            OnPropertyChanged("Berechnung3");

            _rechner.Berechnen();

            OnPropertyChanged("Grafik");
            OnPropertyChanged("FooterText");
            OnPropertyChanged("Zahlungen");
            OnPropertyChanged("SteuerVisibility");
            OnPropertyChanged("Vergleich");
            OnPropertyChanged("GrafikVergleich");
            OnPropertyChanged("Ergebnis");
        }

        /// <summary>
        /// The sidebar checks the store's current case and is re-notified before the calculation,
        /// so both the sidebar and the results update in one pass.
        /// </summary>
        protected override void Calculate()
        {
            Sidebar.CheckFall(XmlDataWPF.Instance.Eingaben.Fall);

            OnPropertyChanged(nameof(Sidebar));

            Berechnen();
        }

        public Multitool Rechner => _rechner;

        public MultitoolErgebnis Ergebnis => _rechner.Ergebnis;
        public MultitoolBerechnung Berechnung1 => _rechner.Berechnung1;

        public MultitoolBerechnung Berechnung2 => _rechner.Berechnung2;

        public MultitoolBerechnung Berechnung3 => _rechner.Berechnung3;
        /// <summary>
        /// Button-Command zum Laden der Beispielwerte
        /// </summary>
        public ICommand Example { get; set; }
        /// <summary>
        /// The example values are written only when the user confirms. This method does not call
        /// Berechnen itself.
        /// </summary>
        public void ExampleAction(object parameter)
        {
            if (MessageBoxHelper.SetExample())
            {
                _rechner.SetzeBeispiel();
            }
        }

        private void ExcelAction(object parameter)
        {
            // Users without the Pro edition get a warning and the method stops before any export
            // window is created.
            if (Registrierung.FPVersionStatic != eFPVersion.Pro)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            // DoExport receives a callback that writes the calculator to whichever file name it
            // supplies. The window it returns becomes the child content.
            ChildWindowContent = new ExcelExportHelper().DoExport(true, "Multitool", this,
                filename =>
                {
                    _rechner.ExportToExcel(filename);
                });
        }

        public ICommand OpenSteuern1 { get; set; }
        public ICommand OpenSteuern2 { get; set; }
        public ICommand OpenSteuern3 { get; set; }
        private void OpenSteuern1Action(object a)
        {
            // The tax window gets both the editable tax inputs and the computed tax list of
            // Berechnung 1. The three handlers differ only in the index and the window title.
            TabellenRechnerSteuererfassungModel aModel = new TabellenRechnerSteuererfassungModel(Berechnung1.SteuerEingaben, Berechnung1.Ergebnisse.SteuerListe);

            ChildWindowContent = new ChildWindow(eRechner.TabellenrechnerSteuererfassung, aModel, this, null, "Steuern, Berechnung 1");
        }

        private void OpenSteuern2Action(object a)
        {
            TabellenRechnerSteuererfassungModel aModel = new TabellenRechnerSteuererfassungModel(Berechnung2.SteuerEingaben, Berechnung2.Ergebnisse.SteuerListe);

            ChildWindowContent = new ChildWindow(eRechner.TabellenrechnerSteuererfassung, aModel, this, null, "Steuern, Berechnung 2");
        }

        private void OpenSteuern3Action(object a)
        {
            TabellenRechnerSteuererfassungModel aModel = new TabellenRechnerSteuererfassungModel(Berechnung3.SteuerEingaben, Berechnung3.Ergebnisse.SteuerListe);

            ChildWindowContent = new ChildWindow(eRechner.TabellenrechnerSteuererfassung, aModel, this, null, "Steuern, Berechnung 3");
        }

        public ICommand OpenDetails1 { get; set; }
        public ICommand OpenDetails2 { get; set; }
        public ICommand OpenDetails3 { get; set; }

        private void OpenDetails1Action(object a)
        {
            // The chart is rebuilt from the current diagram data each time the window opens, so it
            // matches the latest calculation.
            Berechnung1.Grafik = GetGrafik(Berechnung1);
            ChildWindowContent = new ChildWindow(eRechner.FondsRechnerDetail, Berechnung1, this, null, "Steuern, Berechnung 1");
        }

        private void OpenDetails2Action(object a)
        {
            Berechnung2.Grafik = GetGrafik(Berechnung2);
            ChildWindowContent = new ChildWindow(eRechner.FondsRechnerDetail, Berechnung2, this, null, "Steuern, Berechnung 2");
        }

        private void OpenDetails3Action(object a)
        {
            Berechnung3.Grafik = GetGrafik(Berechnung3);
            ChildWindowContent = new ChildWindow(eRechner.FondsRechnerDetail, Berechnung3, this, null, "Steuern, Berechnung 3");
        }

        public ICommand OpenInflationsRechner1 { get; set; }
        public ICommand OpenInflationsRechner2 { get; set; }
        public ICommand OpenInflationsRechner3 { get; set; }

        private void OpenInflationsRechner1Action(object a)
        {
            // The inflation calculator opens only when the text of the result value contains a
            // euro sign. Otherwise the command does nothing and shows no message.
            if (Berechnung1.Ergebnisse.ErgebnisWert.ToString().Contains("€"))
            {
                // SubWindow is given only the calculator kind, so the data reaches it only through
                // the shared store. That is why the store is written before the window is created.
                XmlDataWPF.Instance.Eingaben.Inflationsrechner = Berechnung1.ToInflationsRechner();

                new SubWindow(eRechner.Inflationsrechner);
            }
        }

        private void OpenInflationsRechner2Action(object a)
        {
            if (Berechnung2.Ergebnisse.ErgebnisWert.ToString().Contains("€"))
            {
                XmlDataWPF.Instance.Eingaben.Inflationsrechner = Berechnung2.ToInflationsRechner();

                new SubWindow(eRechner.Inflationsrechner);
            }
        }

        private void OpenInflationsRechner3Action(object a)
        {
            if (Berechnung3.Ergebnisse.ErgebnisWert.ToString().Contains("€"))
            {
                XmlDataWPF.Instance.Eingaben.Inflationsrechner = Berechnung3.ToInflationsRechner();

                new SubWindow(eRechner.Inflationsrechner);
            }
        }

        public ICommand OpenInflationAnfangskapital1 { get; set; }
        public ICommand OpenInflationAnfangskapital2 { get; set; }
        public ICommand OpenInflationAnfangskapital3 { get; set; }

        private void OpenInflationAnfangskapital1Action(object a)
        {
            // Unlike the result-based variant, this one has no euro check and always opens the
            // window with the converted starting capital.
            XmlDataWPF.Instance.Eingaben.Inflationsrechner = Berechnung1.AnfangskapitalToInflationsRechner();

            new SubWindow(eRechner.Inflationsrechner);
        }

        private void OpenInflationAnfangskapital2Action(object a)
        {
            XmlDataWPF.Instance.Eingaben.Inflationsrechner = Berechnung2.AnfangskapitalToInflationsRechner();

            new SubWindow(eRechner.Inflationsrechner);
        }

        private void OpenInflationAnfangskapital3Action(object a)
        {
            XmlDataWPF.Instance.Eingaben.Inflationsrechner = Berechnung3.AnfangskapitalToInflationsRechner();

            new SubWindow(eRechner.Inflationsrechner);
        }

        public ICommand CopyCalculation1 { get; set; }
        public ICommand CopyCalculation2 { get; set; }
        public ICommand CopyCalculation3 { get; set; }

        private void CopyCalculationBerechnung1(object a)
        {
            // The other two Berechnungen are overwritten only after confirmation. Berechnen then
            // runs so that all three and the comparison show the copied inputs.
            if (MessageBoxHelper.Question("Möchten Sie die Daten von dieser Berechnung duplizieren?\nDie Daten der anderen Berechnungen werden überschrieben!"))
            {
                Rechner.CloneBerechnung1();

                Berechnen();
            }
        }

        private void CopyCalculationBerechnung2(object a)
        {
            if (MessageBoxHelper.Question("Möchten Sie die Daten von dieser Berechnung duplizieren?\nDie Daten der anderen Berechnungen werden überschrieben!"))
            {
                Rechner.CloneBerechnung2();

                Berechnen();
            }
        }

        private void CopyCalculationBerechnung3(object a)
        {
            if (MessageBoxHelper.Question("Möchten Sie die Daten von dieser Berechnung duplizieren?\nDie Daten der anderen Berechnungen werden überschrieben!"))
            {
                Rechner.CloneBerechnung3();

                Berechnen();
            }
        }

        /// <summary>
        /// Each call builds a new line chart from the Berechnung's diagram data using default
        /// helper options.
        /// </summary>
        private Steuerelemente.LineAreaChartModel GetGrafik(MultitoolBerechnung b)
        {
            return Chart2GUIHelper.GetLineChartModel(b.Ergebnisse.Diagramm, new Chart2GUIHelperOptions());
        }

        private void DruckerAction(object parameter)
        {
            // Printing uses the print options that GetFinanzrechnerPO returns from the XML data.
            ChildWindowContent = new ChildWindow(
                new PrintOptions_NEU(
                    XmlDataWPF.Instance.XmlData.GetFinanzrechnerPO()),
                this, "Finanzrechner drucken");
        }

        /// <summary>
        /// Button-Command zum Zurücksetzen der Eingaben
        /// </summary>
        public ICommand Reset { get; private set; }
        public void ResetAction(object parameter)
        {
            // The calculator's inputs are reset only when the user confirms the prompt.
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Reset();
            }
        }


        public ObservableCollection<MultitoolErgebnisVergleich> Vergleich
        {
            // Each read copies the comparison rows into a new collection, so adding or removing
            // items in the bound collection never changes the calculator's list.
            get => new ObservableCollection<MultitoolErgebnisVergleich>(_rechner.Ergebnis.Vergleich);
        }

        public Steuerelemente.LineAreaChartModel GrafikVergleich
        {
            // The comparison chart is rebuilt from the result data on every read, including after
            // each Berechnen notification.
            get => Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnis.ChartVergleich, new Chart2GUIHelperOptions());
        }
    }
}
