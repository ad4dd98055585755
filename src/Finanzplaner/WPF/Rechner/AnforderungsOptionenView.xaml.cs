using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für AnforderungsOptionenView.xaml: the options of the requirement profile; the caller (AnforderungsprofilViewModel) hands itself in.
    /// </summary>
    internal sealed partial class AnforderungsOptionenView : UserControl
    {
        public AnforderungsOptionenView()
        {
            InitializeComponent();
        }
    }
}
