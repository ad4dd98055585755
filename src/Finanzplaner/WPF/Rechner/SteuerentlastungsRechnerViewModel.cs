/*
 * Connects a tax relief calculator to the globally stored case, so the screen and the calculator
 * read the same Fall object. Edits to that case lead to Calculate, which checks the sidebar
 * against the case, recalculates, then notifies bindings. The compared years are static values of
 * the calculator.
 */
#region Imports

using Finanzplaner.Rechner.Steuerentlastungen;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

#endregion

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Tax relief screen: the taxes and social insurance of the current case in the year before and
    /// the first year of the Bürgerentlastungsgesetz, recomputed when the case changes.
    /// </summary>
    internal sealed class SteuerentlastungsRechnerViewModel : ViewModelBaseGUIRechentool
    {
        internal SteuerentlastungsRechnerViewModel()
        {
            Name = "Steuerentlastungsrechner";
            InitSidebarAndFaq();
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;

            // Fall must be set before the calculator is built, because the calculator takes it in
            // its constructor.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            Rechner = new SteuerentlastungsRechner(Fall);
            AddEventHandler(Fall);
            Drucker = new DelegateCommand(DruckerAction);

            // Computes once at construction so Ergebnis has values before the view first binds.
            Calculate();
        }

        public SteuerentlastungsRechner Rechner { get; private set; }
        public Finanzplaner.Kundenverwaltung.Fall Fall { get; private set; }

        public SteuerentlastungsRechnerErgebnis Ergebnis { get { return Rechner.Ergebnis; } }

        /// <summary>The years compared, for the column headers.</summary>
        public int JahrVorher { get { return SteuerentlastungsRechner.JahrVorher; } }
        public int JahrNachher { get { return SteuerentlastungsRechner.JahrNachher; } }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(
                new PrintOptions_NEU(new PDFGenerator.steuerentlastungs_print_object(), eZuordnung.Kunde, true),
                this,
                "Steuerentlastungsrechner drucken");
        }

        protected override void Calculate()
        {
            // While this flag is set, the sidebar check, the recalculation and both notifications
            // are all skipped.
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;
            Sidebar.CheckFall(Fall);
            OnPropertyChanged("Sidebar");
            Rechner.Berechnen();
            OnPropertyChanged("Ergebnis");
        }
    }
}
