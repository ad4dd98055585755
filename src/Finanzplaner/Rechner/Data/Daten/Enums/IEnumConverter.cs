/*
 * Pairs a forward and a reverse conversion with the same parameters: value, target type, parameter
 * and culture.
 */
using System;
using System.Globalization;

namespace Finanzplaner.Rechner.Data.Daten.Enums
{
    public interface IEnumConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
