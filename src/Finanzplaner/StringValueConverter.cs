using System;
using System.Globalization;
using System.Windows.Data;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Shows an enum member by its StringValue text (e.g. "1,5" for Freibetrag15); a list item's
    /// display only, the selection stays the member.
    /// </summary>
    public sealed class StringValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Enum e ? FastStringEnumHelper.stringValueOf(e) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
