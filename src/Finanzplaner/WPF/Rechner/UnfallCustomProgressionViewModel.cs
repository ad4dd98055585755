/*
 * Sub-window view model for a custom accident tariff. It edits the given UnfallTarifEingaben in
 * place, so the caller's object holds every change. The inputs and each of their rows are
 * registered through AddEventHandler. Calculate asks Eingaben.Leistung for every degree in
 * Ergebnis.Werte, copies the values into the four-column table and builds a new bar chart.
 * Speichern and Laden use the UnfallTarife folder below the user files, and a loaded file is
 * recalculated at once.
 */
using System;
using System.IO;
using System.Windows.Input;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Data;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Sub window for an own accident tariff (progression, extra benefit): edits the seven rows of
    /// the given tariff inputs, shows the resulting payout per invalidity degree as table and chart,
    /// and saves or loads the tariff as *.fput file in the user's UnfallTarife folder.
    /// </summary>
    internal sealed class UnfallCustomProgressionViewModel : ViewModelBaseGUI
    {
        internal UnfallCustomProgressionViewModel(UnfallTarifEingaben eingaben)
            : base()
        {
            Eingaben = eingaben;
            // One result object per window. Calculate refills its values and chart but never
            // replaces the object itself.
            Ergebnis = new UnfallTarifErgebnis();
            AddEventHandler(Eingaben);
            // Each row is registered on its own, in addition to the inputs object that holds the
            // rows.
            foreach (UnfallTarifEingabenZeile zeile in Eingaben.Zeilen)
                AddEventHandler(zeile);
            Speichern = new DelegateCommand(SpeichernAction);
            Laden = new DelegateCommand(LadenAction);
            Calculate();
        }

        public UnfallTarifEingaben Eingaben { get; private set; }

        public UnfallTarifErgebnis Ergebnis { get; private set; }

        /// <summary>
        /// Fills the payout of every degree 1 to 100 into the table (25 rows of four columns:
        /// 1-25, 26-50, 51-75, 76-100) and the chart.
        /// </summary>
        protected override void Calculate()
        {
            Ergebnis.Beschreibung = Eingaben.Beschreibung;
            for (int i = 0; i < Ergebnis.Werte.Count; i++)
                Ergebnis.Werte[i].Wert = Eingaben.Leistung(Ergebnis.Werte[i].Stufe);

            for (int i = 0; i < Ergebnis.Werte8.Count; i++)
            {
                // Row i gathers the entries i, i+25, i+50 and i+75 of Werte: row 0 shows degrees
                // 1, 26, 51 and 76, and row 24 shows degrees 25, 50, 75 and 100. Werte must
                // therefore hold at least Werte8.Count plus 75 entries.
                UnfallTarifWert8 zeile = Ergebnis.Werte8[i];
                zeile.Stufe1 = Ergebnis.Werte[i].Stufe;
                zeile.Wert1 = Ergebnis.Werte[i].Wert;
                zeile.Stufe2 = Ergebnis.Werte[i + 25].Stufe;
                zeile.Wert2 = Ergebnis.Werte[i + 25].Wert;
                zeile.Stufe3 = Ergebnis.Werte[i + 50].Stufe;
                zeile.Wert3 = Ergebnis.Werte[i + 50].Wert;
                zeile.Stufe4 = Ergebnis.Werte[i + 75].Stufe;
                zeile.Wert4 = Ergebnis.Werte[i + 75].Wert;
            }

            // The chart is built new on every run and replaces the old one. It has one axis label
            // and one line point per degree, in the order of Werte.
            BarChartDescription diagramm = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            LineSequence leistung = new LineSequence("Leistung in % der Grundsumme", fpColors.Blue);
            foreach (UnfallTarifWert wert in Ergebnis.Werte)
            {
                achse.Add(wert.Stufe.ToString());
                leistung.Add(wert.Wert);
            }
            diagramm.Add(achse);
            diagramm.Add(leistung);
            // Called after both series are added, so the vertical scale covers all values.
            diagramm.CalculateVerticalValuesList();
            diagramm.Headline = new ChartHeadline("Leistung nach Invaliditätsgrad");
            Ergebnis.Diagramm = diagramm;

            // Ergebnis keeps the same reference, so this event is what tells the view to read its
            // content again.
            OnPropertyChanged("Ergebnis");
        }

        #region Speichern / Laden

        public ICommand Speichern { get; set; }

        private void SpeichernAction(object parameter)
        {
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            // The dialog starts in the UnfallTarife subfolder of the user files and suggests the
            // tariff's description as the file name.
            dlg.InitialDirectory = Path.Combine(new XmlFiles(false).UserFiles, UnfallTarife.Ordnername);
            dlg.Filter = "FinanzPlaner Unfall-Tarif (*.fput)|*.fput";
            dlg.FileName = Eingaben.Beschreibung;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && dlg.FileName != "")
                Eingaben.Save(dlg.FileName);
        }

        public ICommand Laden { get; set; }

        private void LadenAction(object parameter)
        {
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.InitialDirectory = Path.Combine(new XmlFiles(false).UserFiles, UnfallTarife.Ordnername);
            dlg.Filter = "FinanzPlaner Unfall-Tarif (*.fput)|*.fput";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && File.Exists(dlg.FileName))
            {
                // Load is called on the existing inputs object, which keeps the handler registered
                // on it. Calculate then shows the loaded tariff.
                Eingaben.Load(dlg.FileName);
                Calculate();
            }
        }

        #endregion
    }
}
