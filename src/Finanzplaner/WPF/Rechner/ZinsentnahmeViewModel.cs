/*
 * A view model drives the "Zinsentnahme" table calculator. It wraps a calculator whose inputs are
 * the stored Zinsentnahme object, registers handlers on those inputs, and wires print, cost and
 * five tax commands before a first Calculate. Unlike the savings plan model, it has no reset,
 * export, table rows or cell selection. Calculate only recomputes and notifies the results.
 */
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class ZinsentnahmeViewModel : ViewModelBaseGUIRechentool
    {
        private Finanzplaner.Rechner.TabellenRechner.Zinsentnahme _rechner;
 
        public ZinsentnahmeViewModel()
        {
            Name = "Zinsentnahme";
            ShowSOS = true;
            Drucker = new DelegateCommand(DruckerAction);

            _rechner = new Finanzplaner.Rechner.TabellenRechner.Zinsentnahme();
            // The stored input object is used directly, so changes made in the view persist there.
            _rechner.Eingaben = XmlDataWPF.Instance.XmlData.Eingaben.Zinsentnahme;
            // Handlers are registered on the inputs assigned on the line above, so the order of
            // these two lines matters.
            AddEventHandler(Eingaben);
            ShowHCharts = true;
            ShowUmlaufR = true;
            ShowInflation = true;

            OpenKosten = new DelegateCommand(OpenKostenAction);
            OpenSteuern1 = new DelegateCommand((a) => OpenSteuern1Action(a));
            OpenSteuern2 = new DelegateCommand((a) => OpenSteuern2Action(a));
            OpenSteuern3 = new DelegateCommand((a) => OpenSteuern3Action(a));
            OpenSteuern4 = new DelegateCommand((a) => OpenSteuern4Action(a));
            OpenSteuern5 = new DelegateCommand((a) => OpenSteuern5Action(a));

            // The first calculation runs after every command exists, so results are ready when the
            // view binds.
            Calculate();
        }

        public TabellenRechnerEingaben Eingaben
        {
            get { return _rechner.Eingaben; }
        }
        public TabellenRechnerErgebnisse Ergebnisse
        {
            get { return _rechner.Ergebnisse; }
        }


        private void DruckerAction(object parameter)
        {
            // Print options come from the stored data and are tied to the customer. The window is
            // not modal.
            var content = new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetZinsentnahmePO(), eZuordnung.Kunde, true, false);
            ChildWindowContent = new ChildWindow(content, this, "Zinsentnahme drucken", isModal: false, titelbalkenAnzeigen: true);
        }
        public ICommand OpenSteuern1 { get; set; }
        public ICommand OpenSteuern2 { get; set; }
        public ICommand OpenSteuern3 { get; set; }
        public ICommand OpenSteuern4 { get; set; }
        public ICommand OpenSteuern5 { get; set; }

        private void OpenSteuern1Action(object a)
        {

            // Each tax action gives its window the Steuern object of one detail block, so edits
            // there change these inputs directly.
            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details1.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 1");
        }

        private void OpenSteuern2Action(object a)
        {

            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details2.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 2");
        }
        private void OpenSteuern3Action(object a)
        {
            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details3.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 3");
        }
        private void OpenSteuern4Action(object a)
        {
            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details4.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 4");
        }
        private void OpenSteuern5Action(object a)
        {
            var model = new TabellenRechnerSteuererfassungModel(_rechner.Eingaben.Details5.Steuern,null);
            ChildWindowContent = new ChildWindow(eRechner.TRec_Steuer, model, this, null, "Steuern, Berechnung 5");
        }

        //Öffenen der Kosten
        public ICommand OpenKosten { get; set; }
        public void OpenKostenAction(object parameter)
        {
            //see DataTemplate
            ChildWindowContent = new ChildWindow(eRechner.TRec_Kosten, this, this, eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Kosten", 0);
        }

        protected override void Calculate()
        {
            _rechner.Berechnen();
            // Only "Ergebnisse" is raised, so anything bound here must read through that property
            // to update.
            OnPropertyChanged("Ergebnisse");
        }
    }
}
