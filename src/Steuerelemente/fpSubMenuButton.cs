using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Entry of a drop-down menu of the main window's top bar: an image (ImageSource) and its
    /// Content. A click raises Click and runs MyClick. With SubButtons it opens them in a popup
    /// to its right.
    /// </summary>
    public class fpSubMenuButton : Button
    {
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(fpSubMenuButton), new PropertyMetadata(null));

        private Popup _popup;

        public fpSubMenuButton()
        {
            HorizontalContentAlignment = HorizontalAlignment.Left;
            Background = Brushes.Transparent;
            BorderThickness = new Thickness(0);
            SubButtons = new List<FrameworkElement>();
            // Image left of the caller's Content; Content itself stays the caption.
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            var image = new FrameworkElementFactory(typeof(Image));
            image.SetValue(WidthProperty, 16.0);
            image.SetValue(HeightProperty, 16.0);
            image.SetValue(MarginProperty, new Thickness(0, 0, 6, 0));
            image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource)) { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(fpSubMenuButton), 1) });
            var text = new FrameworkElementFactory(typeof(ContentPresenter));
            text.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            text.SetBinding(ContentPresenter.ContentProperty, new Binding());
            panel.AppendChild(image);
            panel.AppendChild(text);
            ContentTemplate = new DataTemplate { VisualTree = panel };
        }

        public ImageSource ImageSource
        {
            get => (ImageSource)GetValue(ImageSourceProperty);
            set => SetValue(ImageSourceProperty, value);
        }

        /// <summary>
        /// Entries shown in a popup beside this one; empty for a plain entry.
        /// </summary>
        public List<FrameworkElement> SubButtons { get; set; }

        /// <summary>
        /// Command run on a click, with the Content as parameter.
        /// </summary>
        public ICommand MyClick { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            if (MyClick != null && MyClick.CanExecute(Content))
                MyClick.Execute(Content);
            if (SubButtons != null && SubButtons.Count > 0)
            {
                if (_popup == null)
                    _popup = new Popup { PlacementTarget = this, Placement = PlacementMode.Right, StaysOpen = false };
                var panel = new StackPanel { Background = Brushes.White };
                foreach (var button in SubButtons)
                {
                    (button.Parent as Panel)?.Children.Remove(button);
                    panel.Children.Add(button);
                }
                _popup.Child = new Border { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Child = panel };
                _popup.IsOpen = true;
            }
        }
    }
}
