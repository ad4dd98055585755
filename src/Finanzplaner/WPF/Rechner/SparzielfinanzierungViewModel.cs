/*
 * Binds the savings-goal calculator to the view. The calculator works on the shared
 * Sparzielfinanzierung inputs of XmlDataWPF.Instance, and Calculate runs Berechnen and then raises
 * a change notice for each result-based property. Commands confirm and apply the example or a
 * reset, open the tax entry of either phase in a child window, and start the Excel export or
 * printing. Three further commands put one amount into the shared inflation-calculator inputs
 * before opening that calculator's window. The table rows, footer sums and chart are rebuilt from
 * the current Ergebnisse each time they are read.
 */
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class SparzielfinanzierungViewModel : Common.ViewModelBaseGUIRechentool
    {
        public Finanzplaner.Rechner.Sparzielfinanzierung _rechner;
        private SparzielfinanzierungTexte _texte = new SparzielfinanzierungTexte();

        public SparzielfinanzierungViewModel()
        {
            Name = "Sparzielfinanzierung";
            ShowSOS = true;
            _rechner = new Finanzplaner.Rechner.Sparzielfinanzierung();
            // The calculator is pointed at the shared input object before AddEventHandler and
            // Calculate run, so both work on the inputs that the rest of the application holds.
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Sparzielfinanzierung;
            AddEventHandler(_rechner.Eingaben);
            Drucker = new DelegateCommand(DruckerAction);
            Excel = new DelegateCommand(ExcelAction);
            InflationA = new DelegateCommand(InflationActionA);
            InflationB = new DelegateCommand(InflationActionB);
            InflationC = new DelegateCommand(InflationActionC);
            OpenSteuernA = new DelegateCommand(OpenSteuernBerechnungA);
            OpenSteuernB = new DelegateCommand(OpenSteuernBerechnungB);
            BeispielCommand = new DelegateCommand(BeispielCommandAction);
            Reset = new DelegateCommand(ResetAction);
            ShowInflation = true;
            ShowZuordnung = false;
            ShowPrognosedatum = false;
            // Ergebnisse must be filled before the bound properties below are first read.
            Calculate();
        }

        public ICommand BeispielCommand { get; set; }

        public void BeispielCommandAction(object parameter)
        {
            if (MessageBoxHelper.SetExample())
            {
                // SetzeBeispiel clears the inputs, sets the example values and runs Berechnen on
                // the calculator itself; nothing happens if the user declines the prompt.
                _rechner.SetzeBeispiel();
            }
        }

        public ICommand Reset { get; private set; }

        public void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                // Only the inputs are cleared; Ergebnisse keeps the last calculated values.
                _rechner.Reset();
            }
        }

        public ICommand OpenSteuernA { get; set; }

        private void OpenSteuernBerechnungA(object a)
        {
            // Command A opens the payout-phase tax inputs, together with that phase's tax list
            // from the results.
            TabellenRechnerSteuererfassungModel model = new TabellenRechnerSteuererfassungModel(Eingaben.SteuerangabenAuszahlungsphase, this.Ergebnis.AuszahlungsphaseSteuerListe);
            ChildWindowContent = new ChildWindow(eRechner.Sparzielfinanzierung, model, this, null, "Steuern Auszahlungsphase");
        }

        public ICommand OpenSteuernB { get; set; }

        private void OpenSteuernBerechnungB(object a)
        {
            // Command B opens the saving-phase tax inputs; the letters run opposite to the phase
            // order.
            TabellenRechnerSteuererfassungModel model = new TabellenRechnerSteuererfassungModel(Eingaben.SteuerangabenAnsparphase, this.Ergebnis.EinzahlungsphaseSteuerListe);
            ChildWindowContent = new ChildWindow(eRechner.Sparzielfinanzierung, model, this, null, "Steuern Ansparphase");
        }

        public ICommand InflationA { get; set; }

        public void InflationActionA(object parameter)
        {
            // This overwrites any inputs already held for the inflation calculator and is done
            // before the window is created. A passes the monthly payout over the years until the
            // payouts start.
            XmlDataWPF.Instance.Eingaben.Inflationsrechner = _rechner.InflationA();
            new SubWindow(eRechner.Inflationsrechner, SubWindowState.Normal);
        }

        public ICommand InflationB { get; set; }

        public void InflationActionB(object parameter)
        {
            // B passes the one-off payout over the years until the payouts start.
            XmlDataWPF.Instance.Eingaben.Inflationsrechner = _rechner.InflationB();
            new SubWindow(eRechner.Inflationsrechner, SubWindowState.Normal);
        }

        public ICommand InflationC { get; set; }

        public void InflationActionC(object parameter)
        {
            // C passes the capital left at the end over the saving years plus the payout years.
            XmlDataWPF.Instance.Eingaben.Inflationsrechner = _rechner.InflationC();
            new SubWindow(eRechner.Inflationsrechner, SubWindowState.Normal);
        }

        protected override void Calculate()
        {
            // Berechnen replaces Ergebnisse with a new object, so every property derived from it
            // has to be announced again.
            _rechner.Berechnen();
            // The texts are updated for the selected Finanzierungsart before the change notices go
            // out.
            this.Texte.updateTexte(Eingaben.Finanzierungsart);
            this.OnPropertyChanged("Ergebnis");
            this.OnPropertyChanged("Texte");
            this.OnPropertyChanged("SZFChartModel");
            this.OnPropertyChanged("Zahlungen");
            this.OnPropertyChanged("FooterText");
        }

        private void ExcelAction(object parameter)
        {
            // The export itself runs only when DoExport calls this function with a chosen file
            // name, and it writes the rows of Ergebnisse as they are at that moment.
            ExcelExportHelper.export_func func = (filename) =>
            {
                _rechner.ExportToExcel(filename);
            };
            this.ChildWindowContent = new ExcelExportHelper().DoExport(true, "Sparzielfinanzierung", this, func);
        }

        private void DruckerAction(object parameter)
        {
            WPF.Common.PrintOptions_NEU p = new Common.PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetSparzielfinanzierungPO(), eZuordnung.Kunde);
            ChildWindowContent = new ChildWindow(p, this, "Sparzielfinanzierung drucken");
        }

        public SparzielfinanzierungEingaben Eingaben
        {
            get { return _rechner.Eingaben; }
        }

        public SparzielfinanzierungErgebnisse Ergebnis
        {
            get { return _rechner.Ergebnisse; }
        }

        public ObservableCollection<KapitalberechnungJahr> Zahlungen
        {
            // Each read copies the current rows into a new collection, so later calculations are
            // seen only after a change notice.
            get { return new ObservableCollection<KapitalberechnungJahr>(Ergebnis.Zahlungen); }
        }

        public List<string> FooterText
        {
            get
            {
                // There are seven cells, one for each column of the yearly table, in the same
                // order as the Excel export: year, rate, payment, start capital, interest, taxes
                // and end capital. Only interest and taxes are summed.
                List<string> result = new List<string>
                {
                    "Σ",
                    "",
                    "",
                    "",
                    Ergebnis.SummeZinsen.toEuroString(),
                    Ergebnis.SummeSteuern.toEuroString(),
                    ""
                };
                return result;
            }
        }

        public SparzielfinanzierungTexte Texte { get { return _texte; } }

        public ColumnAreaChartModel SZFChartModel
        {
            get
            {
                var opt = new Common.Chart2GUIHelperOptions();
                opt.XAchseFontSize = 11;
                // The model is rebuilt from ChartData on every read, with the x-axis labels drawn
                // at font size 11.
                return Common.Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.ChartData, opt);
            }
        }
    }
}
