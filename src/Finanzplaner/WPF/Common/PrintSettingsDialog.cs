using System.Windows;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// The window type of the print settings dialog. UIHelper.CloseWindowsExcept leaves windows of
    /// this type open when it closes the calculator windows; no screen of this version opens one
    /// (printing runs through PrintOptions_NEU inside a ChildWindow).
    /// </summary>
    internal sealed class PrintSettingsDialog : Window
    {
    }
}
