using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Dialog model for the supplementary public-service pension (ZVK) of one person: the dialog
    /// edits the person's salary details directly, so the caller's case sees every change at once.
    /// </summary>
    public sealed class ZVKEingabenModel : ViewModelBaseGUI
    {
        public ZVKEingabenModel(Erwachsener person)
        {
            Person = person;
        }

        /// <summary>
        /// The person whose ZVK settings are shown.
        /// </summary>
        public Erwachsener Person { get; private set; }

        /// <summary>
        /// The salary details that hold the ZVK settings.
        /// </summary>
        public Gehaltsangaben Gehaltsangaben
        {
            get { return Person.Gehaltsangaben; }
        }
    }
}
