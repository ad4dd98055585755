using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für AnforderungsprofileView.xaml: the requirement profile; the view brings its own view model (SubWindow binds its column button to it).
    /// </summary>
    internal sealed partial class AnforderungsprofileView : UserControl
    {
        public AnforderungsprofileView()
        {
            InitializeComponent();
            DataContext = new AnforderungsprofilViewModel();
        }
    }
}
