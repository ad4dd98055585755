/*
 * View model of the single loan calculator. It works on the loans kept in the shared input data,
 * so they persist with the case. One loan is selected at a time. Setting SelectedItem runs
 * Calculate, which computes only that loan and raises Eingaben and Ergebnis, both read through the
 * selection. Example, Reset and print act on the selected loan. StopCalculation suppresses
 * recalculation while the example fills many fields.
 */
using System;
using System.Windows.Input;
using Finanzplaner.Allgemein;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Finanzierungsrechner (Ansicht FinanzierungsmelreVo). Die Darlehen sind die des Einzelrechners
    /// in den globalen Eingaben (Daten.FinanzierungsmelreVo); die Ansicht zeigt Eingaben und
    /// Ergebnis des gewählten Darlehens.
    /// </summary>
    internal sealed class FinanzierungsmelreVoViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Backing field of SelectedItem. It is null until the constructor selects the first loan,
        /// and Calculate, Example and Reset do nothing while it is null.
        /// </summary>
        private Finanzierungsrechner.Finanzierungsrechner _SelectedItem;

        internal FinanzierungsmelreVoViewModel()
        {
            Name = "Finanzierungsrechner";
            ShowSOS = true;
            InitSidebarAndFaq();

            Gesamt = XmlDataWPF.Instance.Eingaben.FinanzierungsmelreVo;
            // Eine neue Eingabe enthält ein leeres Darlehen; eine aus einer Datei geladene kann leer sein.
            if (Gesamt.Darlehen.Count == 0)
                Gesamt.Darlehen.Add(new Finanzierungsrechner.Finanzierungsrechner());

            Reset = new DelegateCommand(ResetAction);
            Example = new DelegateCommand(ExampleAction);
            Drucker = new DelegateCommand(DruckerAction);

            ObserveCollection(Gesamt.Darlehen);
            foreach (var d in Gesamt.Darlehen)
                AddEventHandler(d.Eingaben);
            // Selecting the first loan runs the first Calculate through the setter. The list
            // cannot be empty here because of the check above.
            SelectedItem = Gesamt.Darlehen[0];
        }

        public FinanzierungsRechnerGesamtEingaben Gesamt { get; private set; }

        public FpList<Finanzierungsrechner.Finanzierungsrechner> Darlehen => Gesamt.Darlehen;

        public Finanzierungsrechner.Finanzierungsrechner SelectedItem
        {
            get { return _SelectedItem; }
            set
            {
                // Compares references, so selecting the same loan again neither raises the event
                // nor recalculates, even when another loan holds equal values.
                if (!ReferenceEquals(value, _SelectedItem))
                {
                    _SelectedItem = value;
                    OnPropertyChanged("SelectedItem");
                    Calculate();
                }
            }
        }

        public FinanzierungsRechnerEingaben Eingaben => _SelectedItem?.Eingaben;
        public FinanzierungsRechnerErgebnis Ergebnis => _SelectedItem?.Ergebnis;

        public ICommand Example { get; set; }

        /// <summary>
        /// Beispiel im gewählten Darlehen: 200.000 € zu 3,5 % Sollzins, 2 % anfängliche Tilgung,
        /// 10 Jahre Zinsbindung, Auszahlung am Ersten des nächsten Monats.
        /// </summary>
        private void ExampleAction(object parameter)
        {
            if (_SelectedItem == null || !MessageBoxHelper.SetExample())
                return;

            var e = _SelectedItem.Eingaben;
            // Die Eingaben einzeln zu setzen soll nicht bei jeder Änderung rechnen.
            bool vorher = StopCalculation;
            StopCalculation = true;
            try
            {
                e.reset();
                // First day of the next month: on 15 May the payout is 1 June, and the first rate
                // and first interest settlement fall on 1 July. AddMonths also rolls December over
                // into January of the next year.
                DateTime auszahlung = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
                e.Beschreibung = "Beispieldarlehen";
                e.Datum_Kapitalauszahlung = auszahlung;
                e.Datum_erster_Ratenzahlung = auszahlung.AddMonths(1);
                e.Datum_erster_Zinsabschluss = auszahlung.AddMonths(1);
                e.Darlehen = 200000;
                e.SollZinssatz = 3.5;
                e.Dauer_der_Sollzinsbindung = new Alter(10);
                e.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnfaenglicheTilgung;
                e.TilgungSatz = 2;
            }
            finally
            {
                StopCalculation = vorher;
            }
            // Runs once after all fields are set. If calculation was stopped before the example
            // started, Calculate returns without computing.
            Calculate();
        }

        public ICommand Reset { get; set; }

        private void ResetAction(object parameter)
        {
            if (_SelectedItem != null && MessageBoxHelper.ResetEingaben())
            {
                // Only the selected loan is cleared; the other loans keep their inputs.
                _SelectedItem.Clear();
                Calculate();
            }
        }

        protected override void Calculate()
        {
            if (StopCalculation || _SelectedItem == null)
                return;

            _SelectedItem.Berechnen();
            OnPropertyChanged("Eingaben");
            OnPropertyChanged("Ergebnis");
        }

        private void DruckerAction(object parameter)
        {
            // A new print object is built on each call and printed for eZuordnung.Kunde. Assigning
            // ChildWindowContent shows the options dialog.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new Finanzplaner.PDFGenerator.finanzierungsmelrevo_print_object(), eZuordnung.Kunde), this, "Finanzierungsrechner drucken");
        }
    }
}
