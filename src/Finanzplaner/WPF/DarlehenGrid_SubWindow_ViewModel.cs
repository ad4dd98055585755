/*
 * Wraps a DarlehenViewModel for the current case in a sub-window view model. Adding it to
 * Aufraeumliste ties its cleanup to this view model's own.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF
{
    internal sealed class DarlehenGrid_SubWindow_ViewModel : ViewModelBaseGUI
    {
        #region Constructor
        public DarlehenGrid_SubWindow_ViewModel()
        {
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            DarlehenViewModel = new DarlehenViewModel(this, false);
            Aufraeumliste.Add(DarlehenViewModel);
        }

        public Fall Fall { get; set; }
        public DarlehenViewModel DarlehenViewModel { get; set; }

        #endregion Constructor

    }
}
