namespace Finanzplaner.ViewModel
{
    /// <summary>
    /// Basisklasse der Ergebnisklassen: sie melden Änderungen wie jedes ViewModel.
    /// </summary>
    public class ViewModelBaseResults : ViewModelBase
    {
    }
}
