using System.Windows.Controls;

namespace Finanzplaner.WPF.Common.Kundenverwaltung.Children
{
    /// <summary>
    /// Occupation-group details of one person; its DataContext is a childZusatzBGViewModel.
    /// </summary>
    public sealed partial class childZusatzBG : UserControl
    {
        public childZusatzBG()
        {
            InitializeComponent();
        }
    }
}
