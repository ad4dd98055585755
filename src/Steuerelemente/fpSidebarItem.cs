using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Entry of a calculator window's input sidebar: its content with the entry's text beside it.
    /// In the narrow sidebar layout (OnlyImages) the text is hidden. A click runs Command (the
    /// window's section command); the selected entry's text is bold.
    /// </summary>
    public sealed class fpSidebarItem : ContentControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(fpSidebarItem), new PropertyMetadata("", (d, e) => ((fpSidebarItem)d).text.Text = (string)e.NewValue));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(fpSidebarItem));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(fpSidebarItem), new PropertyMetadata(false, (d, e) => ((fpSidebarItem)d).text.FontWeight = (bool)e.NewValue ? FontWeights.Bold : FontWeights.Normal));

        private readonly TextBlock text = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(5, 0, 0, 0) };
        private bool onlyImages;

        public fpSidebarItem()
        {
            StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(text);
            Content = panel;
            Background = Brushes.Transparent;
            Cursor = Cursors.Hand;
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (Command != null && Command.CanExecute(null))
                Command.Execute(null);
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
