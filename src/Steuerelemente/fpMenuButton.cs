using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Entry of the main window's top bar. Without SubButtons it is a plain button; with
    /// SubButtons a click opens them as a drop-down (BuildMenu fills it again from SubButtons).
    /// SetGray shows the caption greyed.
    /// </summary>
    public class fpMenuButton : Button
    {
        public static readonly DependencyProperty SetGrayProperty = DependencyProperty.Register(nameof(SetGray), typeof(bool), typeof(fpMenuButton), new PropertyMetadata(false, (d, e) => ((fpMenuButton)d).Opacity = (bool)e.NewValue ? 0.5 : 1.0));

        private readonly Popup _popup;
        private readonly StackPanel _panel = new StackPanel { Background = Brushes.White };

        public fpMenuButton()
        {
            SubButtons = new List<FrameworkElement>();
            Background = Brushes.Transparent;
            BorderThickness = new Thickness(0);
            Padding = new Thickness(8, 4, 8, 4);
            _popup = new Popup
            {
                PlacementTarget = this,
                Placement = PlacementMode.Bottom,
                StaysOpen = false,
                Child = new Border { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Child = _panel }
            };
        }

        /// <summary>
        /// Entries of the drop-down (fpSubMenuButton, Separator …).
        /// </summary>
        public List<FrameworkElement> SubButtons { get; set; }

        public bool SetGray
        {
            get => (bool)GetValue(SetGrayProperty);
            set => SetValue(SetGrayProperty, value);
        }

        /// <summary>
        /// True while the drop-down is shown.
        /// </summary>
        public bool IsOpen => _popup.IsOpen;

        /// <summary>
        /// Fills the drop-down from SubButtons; a click on an entry closes it.
        /// </summary>
        public void BuildMenu()
        {
            _panel.Children.Clear();
            foreach (var element in SubButtons)
            {
                (element.Parent as Panel)?.Children.Remove(element);
                if (element is ButtonBase button)
                {
                    button.Click -= SubButton_Click;
                    button.Click += SubButton_Click;
                }
                _panel.Children.Add(element);
            }
        }

        private void SubButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is fpSubMenuButton sub && sub.SubButtons != null && sub.SubButtons.Count > 0)
                return;
            _popup.IsOpen = false;
        }

        protected override void OnClick()
        {
            base.OnClick();
            if (SubButtons != null && SubButtons.Count > 0)
            {
                BuildMenu();
                _popup.IsOpen = true;
            }
        }
    }
}
