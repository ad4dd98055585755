/*
 * Holds the data for one list entry: text, date, image, path, tooltip, a Deactivated flag and
 * three commands. The constructor sets the strings to empty and the date to the current time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Steuerelemente
{
    internal sealed class fpListBoxContent : DependencyObject
    {
        public fpListBoxContent()
        {
            Text = string.Empty;
            Datum = DateTime.Now;
            path = string.Empty;
            ToolTipText = string.Empty;
        }

        public bool Deactivated { get; set; }
        public string Text { get; set; }
        public DateTime Datum { get; set; }
        public System.Windows.Media.ImageSource ImageSource { get; set; }
        public string path { get; set; }
        public string ToolTipText { get; set; }
        public ICommand Command { get; set; }
        public ICommand DeleteCommand { get; set; }
        public ICommand CopyStdCommand { get; set; }
    }
}
