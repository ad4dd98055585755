using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Entry of a calculator menu (fpMenu) of the main window. A left click hands Text to the
    /// Click command of the fpMenu it stands in. The flags say for which editions the entry is
    /// meant (IsPro, IsStd, IsOesterreich) and what the main window found (IsAktiv, IsDisabled,
    /// IsFPBasicVersion, IsFPStandardVersion). Items holds sub-entries, if any: a click shows them
    /// beside the entry, and a sub-entry hands its Text to the fpMenu of its parent entry.
    /// </summary>
    public class fpMenuItem : ContentControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(fpMenuItem), new PropertyMetadata("", (d, e) => ((fpMenuItem)d)._textBlock.Text = e.NewValue as string));
        public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register(nameof(ToolTipText), typeof(string), typeof(fpMenuItem), new PropertyMetadata(null, (d, e) => ((fpMenuItem)d).ToolTip = e.NewValue));
        public static readonly DependencyProperty IsDisabledProperty = DependencyProperty.Register(nameof(IsDisabled), typeof(bool), typeof(fpMenuItem), new PropertyMetadata(false));

        private readonly TextBlock _textBlock = new TextBlock { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(10, 0, 4, 0) };

        public fpMenuItem()
        {
            Height = 28;
            Cursor = Cursors.Hand;
            Background = Brushes.Transparent;
            Keywords = "";
            Content = _textBlock;
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string ToolTipText
        {
            get => (string)GetValue(ToolTipTextProperty);
            set => SetValue(ToolTipTextProperty, value);
        }

        /// <summary>
        /// Further search words of the main window's filter, lower case.
        /// </summary>
        public string Keywords { get; set; }

        /// <summary>
        /// Sub-entries (fpMenuItem), or null.
        /// </summary>
        public StackPanel Items { get; set; }

        public bool IsDisabled
        {
            get => (bool)GetValue(IsDisabledProperty);
            set => SetValue(IsDisabledProperty, value);
        }

        public bool IsAktiv { get; set; }
        public bool IsPro { get; set; }
        public bool IsStd { get; set; }
        public bool IsOesterreich { get; set; }
        public bool IsFPBasicVersion { get; set; }
        public bool IsFPStandardVersion { get; set; }

        /// <summary>
        /// A copy without parent and without sub-entries, for the filter list.
        /// </summary>
        public fpMenuItem Clone()
        {
            return new fpMenuItem
            {
                Text = Text,
                ToolTipText = ToolTipText,
                Keywords = Keywords,
                IsDisabled = IsDisabled,
                IsEnabled = IsEnabled,
                IsAktiv = IsAktiv,
                IsPro = IsPro,
                IsStd = IsStd,
                IsOesterreich = IsOesterreich,
                IsFPBasicVersion = IsFPBasicVersion,
                IsFPStandardVersion = IsFPStandardVersion,
                Foreground = Foreground,
                Visibility = Visibility
            };
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            _textBlock.TextDecorations = TextDecorations.Underline;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            _textBlock.TextDecorations = null;
        }

        private Popup _popup;
        private fpMenuItem _parentItem;

        /// <summary>
        /// The fpMenu the entry stands in; for a sub-entry the one of its parent entry.
        /// </summary>
        private fpMenu Menu
        {
            get
            {
                DependencyObject parent = VisualTreeHelper.GetParent(this);
                while (parent != null && !(parent is fpMenu))
                    parent = VisualTreeHelper.GetParent(parent) ?? LogicalTreeHelper.GetParent(parent);
                return parent as fpMenu ?? _parentItem?.Menu;
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (IsDisabled)
                return;
            if (Items != null)
            {
                if (_popup == null)
                    _popup = new Popup { PlacementTarget = this, Placement = PlacementMode.Right, StaysOpen = false, Child = new Border { Background = Brushes.White, BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Child = Items } };
                foreach (object child in Items.Children)
                    if (child is fpMenuItem sub)
                        sub._parentItem = this;
                _popup.IsOpen = true;
            }
            if (_parentItem?._popup != null)
                _parentItem._popup.IsOpen = false;
            var menu = Menu;
            if (menu?.Click != null && menu.Click.CanExecute(Text))
                menu.Click.Execute(Text);
        }
    }
}
