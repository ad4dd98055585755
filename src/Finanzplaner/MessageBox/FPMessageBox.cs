using System.Windows;

namespace Finanzplaner.MessageBox
{
    /// <summary>
    /// Short modal message boxes of the main window (warning, yes/no question); each call blocks
    /// until the user answers.
    /// </summary>
    internal static class FPMessageBox
    {
        internal static void ShowWarning(string text, string titel = "Hinweis")
        {
            System.Windows.MessageBox.Show(text, titel, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// True for Ja, false for Nein; Nein is the default button.
        /// </summary>
        internal static bool ShowQuestion(string frage, string titel = "Frage")
        {
            return System.Windows.MessageBox.Show(frage, titel, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes;
        }
    }
}
