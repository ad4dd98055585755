/*
 * Backs a child window that lists salary optimisations together with an important note, and offers
 * a print command that opens the print options in ChildWindowContent.
 */
using System.Collections.Generic;

using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF;
using Finanzplaner.Rechner;


namespace Finanzplaner.WPF.Rechner
{
    public sealed class childGehaltsoptimierungenViewModel : ViewModelBaseGUI
    {
        public childGehaltsoptimierungenViewModel() : base()
        {
            Drucker = new DelegateCommand(DruckerAction);
            // The list is taken once here, so every later read of Optimierungen returns this same
            // instance.
            _Optimierungen = new Gehaltsoptimierungen().Liste;
        }

        private List<Gehaltsoptimierung> _Optimierungen;

        public List<Gehaltsoptimierung> Optimierungen { get { return _Optimierungen; } }

        /// <summary>
        /// Creates a new Gehaltsoptimierungen on each read just to return its note.
        /// </summary>
        public string WichtigerHinweis { get { return new Gehaltsoptimierungen().WichtigerHinweis; } }

        #region Drucken
        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetGehaltsOptPO(), eZuordnung.Extern, true, false), this, "Gehaltsoptimierungen drucken", false, true, true);
        }
        #endregion
    }



}
