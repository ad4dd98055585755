/*
 * Backs the Faktorverfahren calculator screen. The constructor binds to the loaded case, builds a
 * Faktorverfahren calculator over it, registers change handlers for the case, the salary inputs of
 * both persons and the income and children lists, and runs a first calculation. Calculate
 * refreshes the sidebar, recomputes and announces Ergebnis.
 */
#region Imports

using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

#endregion

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class FaktorverfahrenRechnerViewModel : ViewModelBaseGUIRechentool
    {
        internal FaktorverfahrenRechnerViewModel()
        {
            // Name ändern
            Name = "Faktorverfahren";
            ShowSOS = true;
            ShowFaq = true;
            InitSidebarAndFaq();
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;


            HilfeTexte = new HilfeTexte();
            // Fall must be assigned before the calculator and the handlers, since both read it.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            Rechner = new Faktorverfahren(Fall);
            AddEventHandler(Fall);
            // Changes to the case itself, the children list and the incomes the sidebar edits (the
            // income list and both persons' salary inputs) trigger recalculation here.
            AddEventHandler(Fall.Kunde.Gehaltsangaben);
            AddEventHandler(Fall.Partner.Gehaltsangaben);
            ObserveCollection(Fall.Einnahmen.Liste);
            ObserveCollection(Fall.Kinder.Liste);
            Drucker = new DelegateCommand(DruckerAction);

            ShowPrognosedatum = true;

            // Runs only after Rechner is set, because Calculate dereferences it.
            Calculate();
        }

        #region members


        /// <summary>
        /// Printing always uses eZuordnung.Kunde, whatever person is shown.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(
                new PrintOptions_NEU(
                    XmlDataWPF.Instance.XmlData.GetFaktorverfahrenPO(), eZuordnung.Kunde, true),
                    this,
                    "Faktorverfahren drucken");
        }

        public Finanzplaner.Rechner.Faktorverfahren Rechner { get; set; }
        public Finanzplaner.Kundenverwaltung.Fall Fall { get; set; }

        #endregion

        #region Methoden

        /// <summary>
        /// Returns only while example data is being set. It then checks the sidebar against the
        /// case, recomputes, and raises Ergebnis so bindings re-read Rechner.Ergebnis.
        /// </summary>
        protected override void Calculate()
        {
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;
            Sidebar.CheckFall(Fall);
            OnPropertyChanged("Sidebar");
            Rechner.Berechnen();
            OnPropertyChanged("Ergebnis");
        }

        public FaktorverfahrenErgebnis Ergebnis{get{return Rechner.Ergebnis;}}

        #endregion
    }
}
