/*
 * Multiplies all double values of a WPF multi-binding into one double.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;

namespace Finanzplaner
{
    public class MultiplyConverter : IMultiValueConverter
    {
        #region Public Methods

        /// <summary>
        /// Non-double entries, such as int values or DependencyProperty.UnsetValue, are skipped.
        /// With no doubles the result is 1.0. Example: 200.0 and 0.5 give 100.0, and 200.0 with an
        /// unset value gives 200.0.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double result = 1.0;
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] is double)
                {
                    result *= (double)values[i];
                }
            }
            return result;
        }

        /// <summary>
        /// Throws on every call, so the converter works only in one-way bindings.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new Exception("Not implemented");
        }

        #endregion Public Methods
    }
}
