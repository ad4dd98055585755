using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace Steuerelemente
{
    /// <summary>
    /// Button of the main window tiles. HideShadow switches off the drop shadow that the tile
    /// otherwise carries.
    /// </summary>
    public class fpButton : Button
    {
        public static readonly DependencyProperty HideShadowProperty = DependencyProperty.Register(nameof(HideShadow), typeof(bool), typeof(fpButton), new PropertyMetadata(false, HideShadowChanged));

        public fpButton()
        {
            Effect = new DropShadowEffect { ShadowDepth = 2, Opacity = 0.4 };
        }

        public bool HideShadow
        {
            get => (bool)GetValue(HideShadowProperty);
            set => SetValue(HideShadowProperty, value);
        }

        private static void HideShadowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (fpButton)d;
            button.Effect = (bool)e.NewValue ? null : new DropShadowEffect { ShadowDepth = 2, Opacity = 0.4 };
        }
    }
}
