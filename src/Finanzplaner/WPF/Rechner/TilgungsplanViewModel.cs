/*
 * Shows the yearly repayment plan of the early-repayment calculator, which works on the shared
 * Vorfaelligkeitsrechner inputs of XmlDataWPF.Instance. The flag passed to the constructor decides
 * whether the rows come from Jahre or Jahre2 and whether the bank columns are visible. Calculate
 * runs Berechnen and announces Ergebnis and Jahre. The footer sums are computed from the rows of
 * the selected plan on each read.
 */
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class TilgungsplanViewModel : ViewModelBaseGUI
    {
        private Vorfaelligkeitsrechner rechner;
        /// <summary>
        /// When true, Tilgungsplan reads Ergebnis.Jahre2 and the bank columns are shown; when
        /// false, it reads Ergebnis.Jahre and they are collapsed.
        /// </summary>
        private bool isTilgungsplan2;

        internal TilgungsplanViewModel(bool Tilgungsplan2)
        {
            isTilgungsplan2 = Tilgungsplan2;
            if (isTilgungsplan2)
            {
                ZeigeBankSpalten = eVisibility.Visible;
            }
            else
            {
                ZeigeBankSpalten = eVisibility.Collapsed;
            }
            rechner = new Vorfaelligkeitsrechner();
            rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Vorfaelligkeitsrechner;
            Reset = new DelegateCommand(ResetAction);
            Calculate();
        }

        public eVisibility ZeigeBankSpalten { get; set; }

        public List<string> FooterText
        {
            get
            {
                // Each sum is formatted with the same euro format string.
                string Format = FormatHelper.GetFormat(eStringFormat.Euro);
                double SummeZinsen = 0;
                double SummeZins = 0;
                double SummeTilgungen = 0;
                double SummeEffektivzins = 0;
                double SummeZinsschaden = 0;
                double SummMargenerstattung = 0;
                double SummeRisikoersparnis = 0;

                int j = 0;
                // The local names do not match the fields they add up: SummeEffektivzins collects
                // Zinsen, SummeZinsen collects Tilgung, and SummeZins collects Annuitaet. With no
                // rows, every sum stays 0.
                while (j < Tilgungsplan.Count)
                {
                    SummeEffektivzins += Tilgungsplan[j].Zinsen;
                    SummeZinsen += Tilgungsplan[j].Tilgung;
                    SummeZins += Tilgungsplan[j].Annuitaet;
                    SummeZinsschaden += Tilgungsplan[j].Zinsschaden;
                    SummMargenerstattung += Tilgungsplan[j].Margenerstattung;
                    SummeRisikoersparnis += Tilgungsplan[j].Risikoersparnis;
                    j++;
                }

                // There are ten cells in column order: the sum sign, two blanks, annuity,
                // interest, repayment, a blank, then interest loss, margin refund and risk saving.
                List<string> result = new List<string>
                {
                    "Σ",
                    "",
                    "",
                    string.Format(Format, SummeZins),
                    string.Format(Format, SummeEffektivzins),
                    string.Format(Format, SummeZinsen),
                    "",
                    string.Format(Format, SummeZinsschaden),
                    string.Format(Format, SummMargenerstattung),
                    string.Format(Format, SummeRisikoersparnis)
                };
                return result;
            }
        }

        public VorfaelligkeitsrechnerEingaben Eingaben
        {
            get { return rechner.Eingaben; }
        }

        public VorfaelligkeitsrechnerErgebnis Ergebnis
        {
            get { return rechner.Ergebnis; }
        }

        public ObservableCollection<VorfaelligkeitsrechnerBerechnungJahr> Tilgungsplan
        {
            // Each read copies the selected year list into a new collection.
            get { if (!isTilgungsplan2) { return new ObservableCollection<VorfaelligkeitsrechnerBerechnungJahr>(rechner.Ergebnis.Jahre); } else { return new ObservableCollection<VorfaelligkeitsrechnerBerechnungJahr>(rechner.Ergebnis.Jahre2); } }
        }

        public ICommand Reset { get; set; }

        private void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                // Only the inputs are cleared, and no recalculation is started here.
                rechner.Eingaben.Clear();
            }
        }

        public ObservableCollection<VorfaelligkeitsrechnerBerechnungJahr> Jahre
        {
            // Always the first plan, whatever the flag is set to.
            get { return new ObservableCollection<VorfaelligkeitsrechnerBerechnungJahr>(rechner.Ergebnis.Jahre); }
        }

        protected override void Calculate()
        {
            rechner.Berechnen();
            this.OnPropertyChanged("Ergebnis");
            this.OnPropertyChanged("Jahre");
        }

        private void DruckerAction(object parameter)
        {
            WPF.Common.PrintOptions_NEU po = new Common.PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetVorfaelligkeitPO(), eZuordnung.Kunde);
            ChildWindowContent = new ChildWindow(po, this, "Vorfälligkeitsrechner drucken");
        }
    }
}
