/*
 * Shows an image inside a control template built in code: a Border that takes its corner radius,
 * background, border and padding from the button. The Border holds a ContentPresenter for the
 * Image, which is the fixed Content. The change callbacks of ImageSource and ToolTipText pass
 * their values on to that Image and to ToolTip.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Button that shows only an image; ToolTipText is shown as its tooltip.
    /// </summary>
    public class fpImageButton : Button
    {
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(fpImageButton), new PropertyMetadata(null, ImageSourceChanged));
        public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register(nameof(ToolTipText), typeof(string), typeof(fpImageButton), new PropertyMetadata(null, ToolTipTextChanged));
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(fpImageButton), new PropertyMetadata(new CornerRadius(0)));

        /// <summary>
        /// The single Image set as Content; if Content is replaced, ImageSource no longer reaches
        /// what is shown.
        /// </summary>
        private readonly Image _image = new Image { Stretch = Stretch.Uniform };

        public fpImageButton()
        {
            Content = _image;
            Cursor = System.Windows.Input.Cursors.Hand;
            // A plain border around the image whose corners follow CornerRadius.
            FrameworkElementFactory rand = new FrameworkElementFactory(typeof(Border));
            // CornerRadius is declared by this class rather than by Control, so it is bound
            // through the templated parent; the other four use template bindings to the inherited
            // Control properties.
            rand.SetBinding(Border.CornerRadiusProperty, new System.Windows.Data.Binding(nameof(CornerRadius)) { RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent });
            rand.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            rand.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
            rand.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
            rand.SetValue(Border.PaddingProperty, new TemplateBindingExtension(PaddingProperty));
            rand.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            // The template has no triggers, so hover and press change the look only if a style
            // changes Background or BorderBrush.
            Template = new ControlTemplate(typeof(fpImageButton)) { VisualTree = rand };
        }

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        public string ToolTipText
        {
            get => (string)GetValue(ToolTipTextProperty);
            set => SetValue(ToolTipTextProperty, value);
        }

        /// <summary>
        /// null, or a value that is not an ImageSource, clears the image.
        /// </summary>
        private static void ImageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((fpImageButton)d)._image.Source = e.NewValue as ImageSource;
        }

        /// <summary>
        /// The value becomes the tooltip as it is; null removes the tooltip.
        /// </summary>
        private static void ToolTipTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((fpImageButton)d).ToolTip = e.NewValue;
        }
    }
}
