using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Dialog model for the church tax of one person (liable or not, the federal state whose rate
    /// applies, the capping): the dialog edits the person directly, so the caller's case sees
    /// every change at once.
    /// </summary>
    public sealed class KirchensteuerDialogModel : ViewModelBaseGUI
    {
        public KirchensteuerDialogModel(Erwachsener person)
        {
            Person = person;
        }

        /// <summary>
        /// The person whose church tax settings are shown.
        /// </summary>
        public Erwachsener Person { get; private set; }
    }
}
