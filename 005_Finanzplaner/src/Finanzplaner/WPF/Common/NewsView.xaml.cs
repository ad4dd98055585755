using System.Windows.Controls;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Interaktionslogik für NewsView.xaml
    /// </summary>
    internal sealed partial class NewsView : UserControl
    {
        /// <summary>
        /// Loads the XAML; NewsViewer and NewsList stay null until this runs.
        /// </summary>
        public NewsView() { InitializeComponent(); }

    }
}
