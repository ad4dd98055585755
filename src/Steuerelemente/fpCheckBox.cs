/*
 * A CheckBox whose IsChecked can be driven one way from a bindable bool, and which shows a hover
 * popup. Setting ToolTipText forwards the text into fpToolTip; the fpToolTip change callback wraps
 * the value and builds a fresh fpPopup around it. Mouse enter opens that popup and mouse leave
 * closes it.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Steuerelemente
{
    public sealed class fpCheckBox : CheckBox
    {
        public fpCheckBox() { }
        /// <summary>
        /// Pushes its value into IsChecked. Changes of IsChecked do not flow back, so the two can
        /// differ after a user click.
        /// </summary>
        public static readonly DependencyProperty IsCheckedExtraProperty = DependencyProperty.Register("IsCheckedExtra", typeof(bool), typeof(fpCheckBox), new PropertyMetadata(false, IsCheckedExtraPropertyChanged));
        public static readonly DependencyProperty fpToolTipProperty = DependencyProperty.Register(nameof(fpToolTip), typeof(object), typeof(fpCheckBox), new PropertyMetadata(null, fpToolTipPropertyChanged));
        public static readonly DependencyProperty ToolTipTextProperty = DependencyProperty.Register(nameof(ToolTipText), typeof(string), typeof(fpCheckBox), new PropertyMetadata(ToolTipTextPropertyChanged));
        public bool IsCheckedExtra
        {
            get => (bool)GetValue(IsCheckedExtraProperty);
            set => SetValue(IsCheckedExtraProperty, value);
        }
        /// <summary>
        /// This runs only when IsCheckedExtra actually changes. For example, if IsCheckedExtra is
        /// true and the user unchecks the box, setting IsCheckedExtra to true again does nothing
        /// and IsChecked stays false.
        /// </summary>
        private static void IsCheckedExtraPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var val = (bool)e.NewValue;
            (o as fpCheckBox).IsChecked = val;
        }
        public object fpToolTip
        {
            get => GetValue(fpToolTipProperty);
            set => SetValue(fpToolTipProperty, value);
        }
        /// <summary>
        /// Unlike fpControl, every value gets a popup, even null or empty text. Anything that is
        /// not an fpToolTip is wrapped.
        /// </summary>
        private static void fpToolTipPropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var fp = o as fpCheckBox;
            // An fpToolTip is used as it is. A string, null or any other object is passed to a new
            // fpToolTip.
            var toolTip = e.NewValue is fpToolTip ? e.NewValue as fpToolTip : new fpToolTip(e.NewValue);
            // Copied once, so a later DataContext change does not reach the tooltip.
            toolTip.DataContext = fp.DataContext;
            // Each change replaces the popup, so the mouse handlers open whichever popup was built
            // last.
            fp.FpPopup = new fpPopup(true);
            fp.FpPopup.Child = toolTip;
        }
        public string ToolTipText
        {
            get => (string)GetValue(ToolTipTextProperty);
            set => SetValue(ToolTipTextProperty, value);
        }
        /// <summary>
        /// Text and object tooltips both end in fpToolTipPropertyChanged, so they follow the same
        /// wrapping rules.
        /// </summary>
        private static void ToolTipTextPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var fp = (fpCheckBox)dependencyObject;
            fp.fpToolTip = prop.NewValue;
        }
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            // FpPopup stays null until fpToolTip first changes from its null default, so hovering
            // before that does nothing.
            if (FpPopup != null)
            {
                FpPopup.IsOpen = true;
            }
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            if (FpPopup != null)
            {
                FpPopup.IsOpen = false;
            }
        }
        private fpPopup FpPopup { get; set; }
    }
}
