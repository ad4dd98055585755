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
        public NewsView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new NewsViewModel();
        }

    }
}
