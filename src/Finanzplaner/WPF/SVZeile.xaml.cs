/*
 * A user control that shows one SVRechengroeßenZeile, passed in through the Zeile dependency
 * property.
 */
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.Rechner;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaction logic for SVZeile.xaml
    /// </summary>
    public sealed partial class SVZeile : UserControl
    {
        public SVZeile()
        {
            InitializeComponent();
            // Pointing the inner stack at the control lets its bindings read Zeile, while the
            // parent's DataContext still applies to the control itself.
            this.stack.DataContext = this;
        }


        public static readonly DependencyProperty ZeileProperty = DependencyProperty.Register("Zeile", typeof(SVRechengroeßenZeile), typeof(SVZeile), new PropertyMetadata());

        public SVRechengroeßenZeile Zeile
        {
            get { return (SVRechengroeßenZeile)GetValue(ZeileProperty); }
            set { SetValue(ZeileProperty, value); }
        }
    }
}
