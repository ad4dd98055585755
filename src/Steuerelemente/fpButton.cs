/*
 * Tile button that carries a drop shadow by default and can show an image as its content. Both
 * dependency properties act through change callbacks. HideShadow removes or recreates the shadow,
 * and ImageSource replaces Content with a uniformly stretched Image.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Steuerelemente
{
    /// <summary>
    /// Button of the main window tiles. HideShadow switches off the drop shadow that the tile
    /// otherwise carries; ImageSource, where set, is shown as the button's content.
    /// </summary>
    public class fpButton : Button
    {
        public static readonly DependencyProperty HideShadowProperty = DependencyProperty.Register(nameof(HideShadow), typeof(bool), typeof(fpButton), new PropertyMetadata(false, HideShadowChanged));
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(fpButton), new PropertyMetadata(null, ImageSourceChanged));

        public fpButton()
        {
            // Uses the same shadow settings HideShadowChanged restores, so hiding and showing
            // again gives the original look.
            Effect = new DropShadowEffect { ShadowDepth = 2, Opacity = 0.4 };
        }

        public bool HideShadow
        {
            get => (bool)GetValue(HideShadowProperty);
            set => SetValue(HideShadowProperty, value);
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        private static void ImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((fpButton)d).Content = e.NewValue == null ? null : new Image { Source = (ImageSource)e.NewValue, Stretch = Stretch.Uniform };
        }

        private static void HideShadowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = (fpButton)d;
            // A new effect is created each time the shadow is shown again rather than reusing the
            // previous one.
            button.Effect = (bool)e.NewValue ? null : new DropShadowEffect { ShadowDepth = 2, Opacity = 0.4 };
        }
    }
}
