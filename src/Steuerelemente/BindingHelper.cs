using System.Windows;

namespace Steuerelemente
{
    /// <summary>
    /// Carries one bound value outside the visual tree: a grid column or a border binds Value and
    /// is told through onChange whenever it changes. border and id let the footer cell of a column
    /// find the border and the column index it follows.
    /// </summary>
    public sealed class BindingHelper : FrameworkElement
    {
        public delegate void Changed();

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(BindingHelper), new PropertyMetadata(null, ValueChanged));

        public event Changed onChange;

        public System.Windows.Controls.Border border;

        public int id;

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// The bound value as T; the default of T when it holds no T.
        /// </summary>
        public T GetBindingValue<T>()
        {
            return Value is T ? (T)Value : default(T);
        }

        private static void ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BindingHelper helper = (BindingHelper)d;
            if (helper.onChange != null)
                helper.onChange();
        }
    }
}
