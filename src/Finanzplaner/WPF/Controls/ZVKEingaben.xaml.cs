using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für ZVKEingaben.xaml: the supplementary public-service pension (ZVK) of one person; the caller hands in its ZVKEingabenModel.
    /// </summary>
    internal sealed partial class ZVKEingaben : UserControl
    {
        public ZVKEingaben()
        {
            InitializeComponent();
        }
    }
}
