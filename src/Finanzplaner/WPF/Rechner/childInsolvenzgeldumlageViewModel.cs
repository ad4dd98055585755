/*
 * Backs a child window that shows the insolvency levy texts and offers a print command.
 */
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    public sealed class childInsolvenzgeldumlageViewModel : ViewModelBaseGUI
    {
        private GehaltsrechnerUmlageTexte _texte = new GehaltsrechnerUmlageTexte();

        public childInsolvenzgeldumlageViewModel()
        {
            Drucker = new DelegateCommand(DruckerAction);
        }

        public GehaltsrechnerUmlageTexte Texte => _texte;

        /// <summary>
        /// The print window is built from the insolvency levy print options and uses this view
        /// model as its owner.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(
                new PrintOptions_NEU(
                    XmlDataWPF.Instance.XmlData.GetInsoUmlagePO()),
                this, "Insolvenzumlage drucken");
        }
    }
}
