/*
 * Value converters for drawing tree views, plus a TreeView subclass that gets its look from a
 * default style keyed to its own type. One converter reports whether an item is the last in its
 * parent. Another returns a fixed line height, and the third reduces a width by 30. None of the
 * three supports converting back: ConvertBack always returns false.
 */
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace Steuerelemente
{
    /// <summary>
    /// TreeView
    /// </summary>
    public sealed class TreeViewLineConverter : IValueConverter
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public TreeViewLineConverter()
        {

        }
        /// <summary>
        /// Konverterfunktion
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast throws if the bound value is not a TreeViewItem.
            TreeViewItem item = (TreeViewItem)value;
            ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(item);
            if (itemsControl != null)
            {
                try
                {
                    // Returns true only for the last item of its parent. IndexFromContainer gives
                    // -1 for an unknown container, which can only match when Items is empty.
                    return (itemsControl.ItemContainerGenerator.IndexFromContainer(item) == itemsControl.Items.Count - 1);
                }
                catch (Exception)
                {
                    // On an exception, and when there is no parent, the item itself is returned
                    // instead of a bool.
                    return item;
                }
            }
            else
            {
                return item;
            }
        }
        /// <summary>
        /// IValueConverter
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return false;
        }
    }

    /// <summary>
    /// TreeViewHOeheKonverter
    /// </summary>
    public sealed class TreeViewLineHeightConverter : IValueConverter
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public TreeViewLineHeightConverter()
        {
        }
        /// <summary>
        /// Konverterfunktion
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast still needs a TreeViewItem, but the result is the constant 12 whatever the
            // item is.
            TreeViewItem item = (TreeViewItem)value;
            ItemsControl itemsControl = ItemsControl.ItemsControlFromItemContainer(item);
            double absoluteheigth = item.ActualHeight;

            return 12;
        }
        /// <summary>
        /// IValueCoonverter
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return false;
        }
    }

    /// <summary>
    /// TreeViewItemWidthKonverter.
    /// </summary>
    public sealed class TreeViewItemWidthConverter : IValueConverter
    {

        /// <summary>
        /// Standardfunktion
        /// </summary>
        public TreeViewItemWidthConverter()
        {
        }
        /// <summary>
        /// Konvertierungsfunktion
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is double)
            {
                // Only a boxed double is adjusted: 250 becomes 220. Values below 30 come out
                // negative.
                return (double)value - 30;
            }
            // Any other type, including a boxed int, is passed through unchanged.
            return value;
        }
        /// <summary>
        /// IValueCconverter
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return false;
        }
    }

    /// <summary>
    /// Benutzerdefiniertes Steuerelement TreeView.
    /// </summary>
    public sealed class fpTreeView : TreeView
    {
        #region Konstruktor

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public fpTreeView()
        {
            // The template comes from a style keyed to fpTreeView in the theme resources.
            this.DefaultStyleKey = typeof(fpTreeView);
        }

        #endregion
    }
}
