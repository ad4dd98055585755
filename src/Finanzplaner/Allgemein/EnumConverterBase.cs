/*
 * Base for WPF value converters between an enum's integer value and its display text. Convert
 * passes the int to the abstract ConvertFromBase(int), ConvertBack passes the text to
 * ConvertFromBase(string) to get a T, and derived classes supply both mappings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Finanzplaner.Rechner.Data.Daten.Enums;

namespace Finanzplaner.Allgemein
{
    public abstract class EnumConverterBase<T> : Finanzplaner.Rechner.Data.Daten.Enums.IEnumConverter, IValueConverter
    {
        protected EnumConverterBase()
        { }

        protected static List<String> _listeX = new List<string>();

        public abstract String ConvertFromBase(int i);

        public abstract T ConvertFromBase(String s);

        #region IValueConvertor Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast unboxes, so value must be a boxed int or an int-based enum; null throws.
            return ConvertFromBase((int)value);
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }
            return ConvertFromBase(value.ToString());
        }
        #endregion
    }
}
