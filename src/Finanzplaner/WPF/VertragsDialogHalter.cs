namespace Finanzplaner.WPF
{
    /// <summary>
    /// Holds the contract dialogs of the main window (Parent) that controls call through
    /// WPFHilfsklasse.
    /// </summary>
    internal static class VertragsDialogHalter
    {
        internal static VertragsDialoge Parent { get; set; } = new VertragsDialoge();
    }
}
