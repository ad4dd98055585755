/*
 * Wraps WPF MessageBox.Show into static helpers for yes/no questions and OK-only notices, with
 * German default titles. Every yes/no dialog here has No as the default button, so pressing Enter
 * answers No. The bool helpers return true only for Yes. Overloads with fewer arguments forward to
 * fuller ones with a fixed title.
 */
using System.Windows;

namespace Finanzplaner
{
    internal static class MessageBoxHelper
    {
        #region Methods

        /// <summary>
        /// Meldet bei einer Nein-Antwort false und bei einer Ja-Antwort true.
        /// </summary>
        internal static bool Question(string frage, string titel, Window owner = null)
        {
            // Only the overload with an owner ties the box to a given window; both branches
            // otherwise show the same question.
            if (owner == null)
            {
                if (System.Windows.MessageBox.Show(frage, titel, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    return true;
            }
            else
            {
                if (System.Windows.MessageBox.Show(owner, frage, titel, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The result is stored but not read; OK is the only button.
        /// </summary>
        internal static void Error(string text, string titel)
        {
            MessageBoxResult mbr = System.Windows.MessageBox.Show(text, titel, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        internal static void Error(string text)
        {
            Error(text, "Fehler");
        }
        /// <summary>
        /// Question with the standard title, for callers that give only the question.
        /// </summary>
        internal static bool Question(string frage)
        {
            // The title is the fixed word "Frage", and no owner window is given.
            return Question(frage, "Frage");
        }
        internal static void Exclamation(string text)
        {
            Exclamation(text, "Hinweis");
        }
        internal static void Information(string text)
        {
            Information(text, "Information");
        }
        internal static void Exclamation(string text, string titel)
        {
            System.Windows.MessageBox.Show(text, titel, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        /// <summary>
        /// Uses the same Exclamation icon as Exclamation(text, titel), so both show an identical
        /// box.
        /// </summary>
        internal static void Warning(string text, string titel)
        {
            System.Windows.MessageBox.Show(text, titel, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        internal static void Information(string text, string titel)
        {
            MessageBoxResult mbr = System.Windows.MessageBox.Show(text, titel, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Fixed question and title asking whether to reset the inputs; true only on Yes. The
        /// caller does the reset itself.
        /// </summary>
        internal static bool ResetEingaben()
        {
            if (System.Windows.MessageBox.Show("Möchten Sie die Eingaben jetzt zurücksetzen?", "Eingaben zurücksetzen?", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                return true;

            return false;
        }

        /// <summary>
        /// The text warns that the current inputs will be overwritten; the overwrite itself is left
        /// to the caller after a true result.
        /// </summary>
        internal static bool SetExample()
        {
            if (System.Windows.MessageBox.Show("Möchten Sie jetzt die Eingaben mit Beispieldaten vorbelegen?\r\nAchtung: Die aktuellen Eingaben werden dann überschrieben!", "Beispieldaten setzen?", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                return true;

            return false;
        }

        /// <summary>
        /// Both edition notices use an empty title and the exclamation icon, and return nothing.
        /// </summary>
        internal static void FPProWarning()
        {
            System.Windows.MessageBox.Show("Diese Funktion steht nur in der Finanzplaner Software PROfessional zur Verfügung!", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        internal static void FPSTDWarning()
        {
            System.Windows.MessageBox.Show("Diese Funktion steht erst ab der Finanzplaner Software Standard zur Verfügung!", "", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        #endregion Methods
    }
}
