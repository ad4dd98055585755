using System;
using Finanzplaner.ViewModel;

namespace FinanzplanerWPF.Common.Hilfsklassen
{
    /// <summary>
    /// Befehl der Steuerelemente und Fenster; er arbeitet wie der DelegateCommand der ViewModels.
    /// </summary>
    public class CustomCommand : DelegateCommand
    {
        /// <summary>
        /// Erstellt den Befehl.
        /// </summary>
        /// <param name="ausfuehren">Aktion, die den Befehlsparameter erhält.</param>
        public CustomCommand(Action<object> ausfuehren)
            : base(ausfuehren)
        {
        }
    }
}
