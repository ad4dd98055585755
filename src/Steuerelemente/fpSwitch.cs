using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Steuerelemente
{
    /// <summary>
    /// Two-state switch bound through Value (two-way by default). It shows TrueValue or
    /// FalseValue as its caption, flips on a click and reports every change of Value through
    /// onChangeValue.
    /// </summary>
    public class fpSwitch : ContentControl
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(bool), typeof(fpSwitch), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValueChanged));

        public fpSwitch()
        {
            Cursor = Cursors.Hand;
            Focusable = true;
        }

        public bool Value
        {
            get => (bool)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        public string TrueValue { get; set; }
        public string FalseValue { get; set; }

        /// <summary>
        /// Raised with the new value after Value changed.
        /// </summary>
        public event Action<bool> onChangeValue;

        /// <summary>
        /// Shows the caption of the current state.
        /// </summary>
        public void UpdateText()
        {
            Content = Value ? TrueValue : FalseValue;
        }

        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var switcher = (fpSwitch)d;
            switcher.UpdateText();
            switcher.onChangeValue?.Invoke((bool)e.NewValue);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            Value = !Value;
            GetBindingExpression(ValueProperty)?.UpdateSource();
        }
    }
}
