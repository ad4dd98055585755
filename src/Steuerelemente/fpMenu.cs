using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace Steuerelemente
{
    /// <summary>
    /// Calculator menu tile of the main window: the title (MenuTitel), a picture area of 64 px
    /// unless HideImage is set, and the panel Items with its fpMenuItem entries. An entry's click
    /// runs Click with the entry's text. HideShadow switches off the drop shadow.
    /// </summary>
    public class fpMenu : ContentControl
    {
        public static readonly DependencyProperty MenuTitelProperty = DependencyProperty.Register(nameof(MenuTitel), typeof(string), typeof(fpMenu), new PropertyMetadata("", (d, e) => ((fpMenu)d)._titel.Text = e.NewValue as string));
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(nameof(Items), typeof(object), typeof(fpMenu), new PropertyMetadata(null, (d, e) => ((fpMenu)d)._items.Content = e.NewValue));
        public static readonly DependencyProperty ClickProperty = DependencyProperty.Register(nameof(Click), typeof(ICommand), typeof(fpMenu), new PropertyMetadata(null));
        public static readonly DependencyProperty HideImageProperty = DependencyProperty.Register(nameof(HideImage), typeof(bool), typeof(fpMenu), new PropertyMetadata(false, (d, e) => ((fpMenu)d)._image.Visibility = (bool)e.NewValue ? Visibility.Collapsed : Visibility.Visible));
        public static readonly DependencyProperty HideShadowProperty = DependencyProperty.Register(nameof(HideShadow), typeof(bool), typeof(fpMenu), new PropertyMetadata(false, (d, e) => ((fpMenu)d).Effect = (bool)e.NewValue ? null : new DropShadowEffect { ShadowDepth = 2, Opacity = 0.4 }));

        private readonly TextBlock _titel = new TextBlock { FontSize = 16, FontWeight = FontWeights.Bold, Margin = new Thickness(10, 0, 10, 0), VerticalAlignment = VerticalAlignment.Center };
        private readonly Border _image = new Border { Height = 64 };
        private readonly ContentPresenter _items = new ContentPresenter();

        public fpMenu()
        {
            var panel = new DockPanel();
            var header = new Border { Height = 57, Child = _titel };
            DockPanel.SetDock(header, Dock.Top);
            DockPanel.SetDock(_image, Dock.Top);
            panel.Children.Add(header);
            panel.Children.Add(_image);
            panel.Children.Add(_items);
            Content = panel;
            Effect = new DropShadowEffect { ShadowDepth = 2, Opacity = 0.4 };
            Items = new StackPanel();
        }

        public string MenuTitel
        {
            get => (string)GetValue(MenuTitelProperty);
            set => SetValue(MenuTitelProperty, value);
        }

        /// <summary>
        /// The panel of entries (a StackPanel); an empty one until the caller sets its own.
        /// </summary>
        public object Items
        {
            get => GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        /// <summary>
        /// Runs with the clicked entry's Text.
        /// </summary>
        public ICommand Click
        {
            get => (ICommand)GetValue(ClickProperty);
            set => SetValue(ClickProperty, value);
        }

        public bool HideImage
        {
            get => (bool)GetValue(HideImageProperty);
            set => SetValue(HideImageProperty, value);
        }

        public bool HideShadow
        {
            get => (bool)GetValue(HideShadowProperty);
            set => SetValue(HideShadowProperty, value);
        }
    }
}
