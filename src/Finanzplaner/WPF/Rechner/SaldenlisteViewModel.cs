/*
 * View model that keeps the RuhestandsdisplayViewModel it is given and offers a print command
 * opening print options from GetSaldenlistePO. It also exposes a note text on the growth
 * assumptions of the current case.
 */
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    sealed internal class SaldenlisteViewModel : ViewModelBaseGUI
    {
        #region Konstruktor

        internal SaldenlisteViewModel(RuhestandsdisplayViewModel rvm)
        {
            ShowGOC = false;
            RuhestandViewModel = rvm;

            Drucker = new DelegateCommand(DruckerAction);
        }


        #endregion

        #region Methoden
        #endregion

        #region Properties
        public RuhestandsdisplayViewModel RuhestandViewModel { get; set; }

        void DruckerAction(object parameter)
        {

            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetSaldenlistePO()), this, "Ruhestandsdisplay drucken", false, true, hasCloseButton: true);
        }

        public string HinweisSettings
        {
            get
            {
                // Rebuilt on every read from the current case, so it shows the BBG and tax-table
                // growth rates in force at that moment.
                var f = XmlDataWPF.Instance.Eingaben.Fall;

                return "Annahmen: Steigerung der BBG um " + f.BBGSteigerung.toProzentString(true) + " p. a., Steigerung des Grundfreibetrags um " + f.Inflationierung_Steuertabelle.toProzentString(true) + " p. a.";
            }
        }

        #endregion

    }
}
