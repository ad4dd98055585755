using System;
using System.Windows.Input;

namespace Finanzplaner.ViewModel
{
    /// <summary>
    /// Befehl, der beim Ausführen eine übergebene Aktion mit dem Befehlsparameter aufruft.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        /// <summary>
        /// Aktion, die beim Ausführen aufgerufen wird.
        /// </summary>
        private readonly Action<object> mAusfuehren;

        /// <summary>
        /// Erstellt den Befehl.
        /// </summary>
        /// <param name="ausfuehren">Aktion, die den Befehlsparameter erhält.</param>
        public DelegateCommand(Action<object> ausfuehren)
        {
            this.mAusfuehren = ausfuehren;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Ausführbar ist der Befehl, wenn er eine Aktion hat.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return this.mAusfuehren != null;
        }

        /// <summary>
        /// Ruft die Aktion mit dem Parameter auf.
        /// </summary>
        public void Execute(object parameter)
        {
            if (this.mAusfuehren != null)
            {
                this.mAusfuehren(parameter);
            }
        }
    }
}
