using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
    /// <summary>
    /// Entry of a calculator window's input sidebar: its content with the entry's text beside it.
    /// In the narrow sidebar layout (OnlyImages) the text is hidden.
    /// </summary>
    public sealed class fpSidebarItem : ContentControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(fpSidebarItem), new PropertyMetadata("", (d, e) => ((fpSidebarItem)d).text.Text = (string)e.NewValue));

        private readonly TextBlock text = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(5, 0, 0, 0) };
        private bool onlyImages;

        public fpSidebarItem()
        {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(text);
            Content = panel;
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public bool OnlyImages
        {
            get { return onlyImages; }
            set
            {
                onlyImages = value;
                text.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }
}
