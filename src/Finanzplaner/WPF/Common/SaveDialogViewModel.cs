namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Data of the save dialog. It lists the same case files and recent cases as the open
    /// dialog, and a double click on one of them loads it the same way.
    /// </summary>
    internal sealed class SaveDialogViewModel : OpenDialogViewModel
    {
    }
}
