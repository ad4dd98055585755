/*
 * Supplies the Riester texts to its view and a print command that opens print options in a child
 * window.
 */
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner.RiesterRechner;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class childZPersonenkreisViewModel : ViewModelBaseGUI
    {
        private RiesterTexte _Texte = new RiesterTexte();

        public childZPersonenkreisViewModel()
        {
            Drucker = new DelegateCommand(DruckerAction);
        }
        

        private void DruckerAction(object parameter)
        {
            // Printing works by assigning a new child window titled "Drucken", wrapping print
            // options for this view's print object, assigned to the client.
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new PDFGenerator.childzpersonenkreis_print_object(), eZuordnung.Kunde, true, false), this, "Drucken", false, true, true);
        }

        public RiesterTexte Texte => _Texte;
    }
}
