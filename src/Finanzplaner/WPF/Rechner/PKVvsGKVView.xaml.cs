using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für PKVvsGKVView.xaml: private vs. statutory health insurance; the view brings its own view model.
    /// </summary>
    internal sealed partial class PKVvsGKVView : UserControl
    {
        public PKVvsGKVView()
        {
            InitializeComponent();
            DataContext = new PKVvsGKVViewModel();
        }
    }
}
