using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Common.Kundenverwaltung.Children
{
    /// <summary>
    /// Dialog model for the occupation-group details of one person (mini-job, pension fund
    /// contribution, board member, supplementary public-service pension): the dialog edits the
    /// person directly, so the caller's case sees every change at once.
    /// </summary>
    public sealed class childZusatzBGViewModel : ViewModelBaseGUI
    {
        public childZusatzBGViewModel(Erwachsener person)
        {
            Person = person;
        }

        /// <summary>
        /// The person whose occupation-group details are shown.
        /// </summary>
        public Erwachsener Person { get; private set; }
    }
}
