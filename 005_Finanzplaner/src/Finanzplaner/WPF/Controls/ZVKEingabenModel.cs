using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Dialog model for the supplementary public-service pension (ZVK) contributions and levies of
    /// one person's salary details: the dialog edits the person directly, so the caller's case sees
    /// every change at once.
    /// </summary>
    public sealed class ZVKEingabenModel : ViewModelBaseGUI
    {
        public ZVKEingabenModel(Erwachsener person)
        {
            Person = person;
        }

        /// <summary>
        /// The person whose ZVK details (Person.Gehaltsangaben) are shown.
        /// </summary>
        public Erwachsener Person { get; private set; }
    }
}
