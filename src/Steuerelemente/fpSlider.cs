using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
    /// <summary>
    /// Slider that reports its new value through a plain ValueChanged(double) event.
    /// </summary>
    public sealed class fpSlider : Slider
    {
        public delegate void ValueChangedHandler(double value);

        public new event ValueChangedHandler ValueChanged;

        protected override void OnValueChanged(double oldValue, double newValue)
        {
            base.OnValueChanged(oldValue, newValue);
            if (ValueChanged != null)
                ValueChanged(newValue);
        }
    }
}
