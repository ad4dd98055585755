/*
 * View model of Mieten oder Kaufen. It binds a MietenKaufen calculator to the inputs in the shared
 * data and takes the forecast date from the case. Calculate copies Fall.Prognosedatum into the
 * inputs, computes, and raises the inputs, the result and both sub-tables. The sub-tables are read
 * from the current result each time.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Mieten oder Kaufen. Die Eingaben sind die des Einzelrechners in den globalen Eingaben
    /// (Daten.MietenOderKaufen), sie bleiben über diese Ansicht hinaus erhalten. Tilgungsplan und
    /// Anlage zeigen die Unteransichten MietenKaufenTilgungsplan und MietenKaufenAnlage.
    /// </summary>
    internal sealed class MietenKaufenViewModel : ViewModelBaseGUIRechentool
    {
        private readonly MietenKaufen _rechner;

        internal MietenKaufenViewModel()
        {
            Name = "Mieten oder Kaufen";
            ShowSOS = true;
            InitSidebarAndFaq();
            ShowPrognosedatum = true;

            // Fall must be set before the first Calculate, which reads its Prognosedatum.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new MietenKaufen();
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.MietenOderKaufen;

            Reset = new DelegateCommand(ResetAction);
            Example = new DelegateCommand(ExampleAction);
            Drucker = new DelegateCommand(DruckerAction);

            AddEventHandler(Eingaben);
            Calculate();
        }

        public Fall Fall { get; set; }

        public MietenKaufenEingaben Eingaben => _rechner.Eingaben;
        public MietenKaufenErgebnis Ergebnis => _rechner.Ergebnis;
        /// <summary>
        /// Both tables come from the current Ergebnis, so Calculate raises them together with it.
        /// </summary>
        public List<MietenKaufenTPEintrag> Tilgungsplan => _rechner.Ergebnis.Tilgungsplan;
        public List<MietenKaufenAnlageEintrag> Anlage => _rechner.Ergebnis.Anlage;

        public ICommand Example { get; set; }

        private void ExampleAction(object parameter)
        {
            if (MessageBoxHelper.SetExample())
                _rechner.SetzeBeispiel();
        }

        public ICommand Reset { get; set; }

        private void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                // The calculator clears its inputs, and the following Calculate shows the emptied
                // result.
                _rechner.Clear();
                Calculate();
            }
        }

        protected override void Calculate()
        {
            // While StopCalculation is set, neither the forecast date nor the results are updated.
            if (StopCalculation)
                return;

            // The date is copied on every run, so a changed forecast date in the case takes effect
            // at the next calculation.
            _rechner.Eingaben.Prognosedatum = Fall.Prognosedatum;
            _rechner.Berechnen();
            OnPropertyChanged("Eingaben");
            OnPropertyChanged("Ergebnis");
            OnPropertyChanged("Tilgungsplan");
            OnPropertyChanged("Anlage");
        }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new Finanzplaner.PDFGenerator.mietenkaufen_print_object(), eZuordnung.Kunde), this, "Mieten oder Kaufen drucken");
        }
    }
}
