using System.Windows.Controls;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Import into and export to the Office formats; all of it is done by ImportExportViewModel.
    /// </summary>
    internal sealed partial class ImportExportView : UserControl
    {
        public ImportExportView()
        {
            InitializeComponent();
            DataContext = new ImportExportViewModel();
        }
    }
}
