/*
 * Shows a message, a progress bar and a looping storyboard while work runs. The storyboard starts
 * once the control is loaded, and callers update the message and the percentage through Text and
 * ProgressValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Finanzplaner
{
    /// <summary>
    /// Wartedialog mit Animation und Fortschrittsanzeige.
    /// </summary>
    internal sealed partial class IdleAnimation1 : UserControl
    {
        public IdleAnimation1()
        {
            InitializeComponent();
            // Both constructors subscribe, so the animation starts whichever constructor is used.
            // WPF raises Loaded again if the control is added to the tree again, which calls Begin
            // again.
            this.Loaded += new RoutedEventHandler(IdleAnimation1_Loaded);
        }

        public IdleAnimation1(string _info, bool IsIndeterminate = true)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(IdleAnimation1_Loaded);
            info.Text = _info;
            // When IsIndeterminate is false, the bar keeps its XAML setting and displays
            // ProgressValue.
            if (IsIndeterminate)
            {
                Progress.IsIndeterminate = true;
            }
        }

        private void IdleAnimation1_Loaded(object sender, RoutedEventArgs e)
        {
            Storyboard animation = (Storyboard)this.FindResource("SBAnimation");
            animation.RepeatBehavior = RepeatBehavior.Forever;
            animation.Begin();
        }

        /// <summary>
        /// Fortschritt in Prozent.
        /// </summary>
        public double ProgressValue
        {
            get
            {
                return Progress.Value;
            }
            set
            {
                Progress.Value = value;
                // The number is formatted in the current culture. For example, 42.5 shows as "42,5
                // %" under German settings.
                ProgressText.Text = value.ToString() + " %";
            }
        }

        /// <summary>
        /// Angezeigter Hinweistext.
        /// </summary>
        public string Text
        {
            set
            {
                info.Text = value;
            }
        }
    }
}
