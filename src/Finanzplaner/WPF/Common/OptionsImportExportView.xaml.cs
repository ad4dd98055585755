using System.Windows.Controls;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Import / export of the settings, opened by OptionsWindowModel (CustomLoad / CustomSave) in a
    /// ChildWindow that hands the OptionsWindowModel in as DataContext.
    /// </summary>
    internal sealed partial class OptionsImportExportView : UserControl
    {
        public OptionsImportExportView()
        {
            InitializeComponent();
        }
    }
}
