// Test-only stand-in (see PresentationFramework.csproj): the WPF value-converter interface with
// the signatures the program's converters implement. Under Mono nothing calls it; it only lets the
// converter classes load.
using System.Globalization;

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
