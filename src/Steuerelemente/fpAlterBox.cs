using System.Text.RegularExpressions;
using System.Windows;
using Finanzplaner;

namespace Steuerelemente
{
    /// <summary>
    /// Input box for an age (Alter): shows it as "65 J. 6 M." and reads years and months back
    /// from the first two numbers typed, e.g. "65 6", "65/6" or "65 J. 6 M."; a single number is
    /// whole years. Leaving the box with text that holds no number keeps the previous age.
    /// </summary>
    internal sealed class fpAlterBox : fpTextBoxBase
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(Alter), typeof(fpAlterBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValuePropertyChanged));

        public fpAlterBox()
        {
            ErlaubteZeichen = @"^[0-9 /JjMm\.]+$";
            LostFocusExtra += Uebernehmen;
        }

        public Alter Value
        {
            get { return (Alter)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            fpAlterBox box = (fpAlterBox)d;
            Alter alter = e.NewValue as Alter;
            box.Text = alter == null ? "" : alter.ToShortString(false);
        }

        private void Uebernehmen()
        {
            MatchCollection zahlen = Regex.Matches(Text ?? "", "[0-9]+");
            if (zahlen.Count > 0)
            {
                int jahre = int.Parse(zahlen[0].Value);
                int monate = zahlen.Count > 1 ? int.Parse(zahlen[1].Value) : 0;
                Value = new Alter(jahre + monate / 12, monate % 12);
            }
            Text = Value == null ? "" : Value.ToShortString(false);
        }
    }
}
