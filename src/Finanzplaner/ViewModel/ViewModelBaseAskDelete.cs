namespace Finanzplaner.ViewModel
{
    /// <summary>
    /// Basisklasse der Listeneinträge, die vor dem Löschen eine Rückfrage brauchen.
    /// </summary>
    public class ViewModelBaseAskDelete : ViewModelBase
    {
        /// <summary>
        /// Setzt oder gibt, ob vor dem Löschen des Eintrags nachgefragt wird.
        /// </summary>
        public bool AskDelete { get; set; }
    }
}
