/*
 * Turns a TreeViewItem into a left-only Thickness that grows with the item's nesting depth, so a
 * bound margin indents deeper items. Any other value gives a zero margin, and ConvertBack is not
 * supported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Steuerelemente
{
    internal sealed class LeftMarginMultiplierConverter : IValueConverter
    {
        #region Pulic-Members
        public double Length
        {
            get;
            set;
        }
        public object Convert(object value, Type targetType, object parameter,
           System.Globalization.CultureInfo culture)
        {
            var item = value as TreeViewItem;
            if (item == null)
                return new Thickness(0);

            // The margin is Length times depth. For example, Length 19 and depth 2 give a left
            // margin of 38.
            return new Thickness(Length * item.GetDepth(), 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
          System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        #endregion Public-Members     
    }
}
