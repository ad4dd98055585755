/*
 * Defines a modal question window whose four buttons each write a choice into a caller-supplied
 * BoxedFpMessageboxResult and then close the window. The shared box lets the caller read the
 * choice after ShowDialog returns, even across a dispatcher call.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.WPF;
using System.Runtime.InteropServices;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Reference wrapper around the enum, so a value written by the dialog is visible to every
    /// holder of the same instance.
    /// </summary>
    public sealed class BoxedFpMessageboxResult
    {
        public eFpMessageboxResult result;

    }

    sealed partial class FpMessageBoxView : Window
    {
        const int GWL_STYLE = -16,
           WS_SYSMENU = 0x80000;

        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private BoxedFpMessageboxResult _result;

        public FpMessageBoxView(BoxedFpMessageboxResult result)
        {
            InitializeComponent();
            _result = result;
            // Defaults the answer to Nein, so closing the window without pressing a button counts
            // as Nein.
            _result.result = eFpMessageboxResult.Nein;
        }

        private string _Text;
        public string Text
        {
            get { return _Text; }
            set
            {
                if (value != _Text)
                {
                    // Updates the Message element directly; this property raises no change event.
                    Message.Text = value;
                    _Text = value;

                }
            }
        }

        private void JaClicked(object sender, RoutedEventArgs e)
        {
            _result.result = eFpMessageboxResult.Ja;
            this.Close();
        }
        private void JaAlleClicked(object sender, RoutedEventArgs e)
        {
            _result.result = eFpMessageboxResult.JaAlle;
            this.Close();
        }
        private void NeinClicked(object sender, RoutedEventArgs e)
        {
            _result.result = eFpMessageboxResult.Nein;
            this.Close();
        }

        private void NeinKeineClicked(object sender, RoutedEventArgs e)
        {
            _result.result = eFpMessageboxResult.NeinKeine;
            this.Close();
        }
    }
}
