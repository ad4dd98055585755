/*
 * Adds attached HorizontalOffset and VerticalOffset properties, so a binding or style can set a
 * ScrollViewer's scroll position, whose own offset properties have no public setter. Each change
 * callback passes the new value to ScrollToHorizontalOffset or ScrollToVerticalOffset. Reading an
 * attached value returns the last value set, not the viewer's current offset.
 */
using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
    public sealed class ScrollViewerUtilities
    {
        #region DependencyProperties
        /// <summary>
        /// Defaults to 0. The callback fires only when the value changes, so setting the same
        /// offset again does not scroll back after the user has moved the view.
        /// </summary>
        public static readonly DependencyProperty HorizontalOffsetProperty =
                DependencyProperty.RegisterAttached("HorizontalOffset", typeof(double), typeof(ScrollViewerUtilities),
                    new PropertyMetadata((double)0, OnHorizontalOffsetChanged));

        public static readonly DependencyProperty VerticalOffsetProperty =
                DependencyProperty.RegisterAttached("VerticalOffset", typeof(double), typeof(ScrollViewerUtilities),
                    new PropertyMetadata((double)0, OnVerticalOffsetChanged));

        #endregion
          
        #region Event-Handling
        public static double GetHorizontalOffset(DependencyObject d)
        {
            return (double)d.GetValue(HorizontalOffsetProperty);
        }

        public static void SetHorizontalOffset(DependencyObject d, double value)
        {
            d.SetValue(HorizontalOffsetProperty, value);
        }

        private static void OnHorizontalOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast throws InvalidCastException if the property is attached to anything other
            // than a ScrollViewer.
            var scrollViewer = (ScrollViewer)d;
            scrollViewer.ScrollToHorizontalOffset((double)e.NewValue);
        }

        public static double GetVerticalOffset(DependencyObject d)
        {
            return (double)d.GetValue(VerticalOffsetProperty);
        }

        public static void SetVerticalOffset(DependencyObject d, double value)
        {
            d.SetValue(VerticalOffsetProperty, value);
        }

        private static void OnVerticalOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var scrollViewer = (ScrollViewer)d;
            scrollViewer.ScrollToVerticalOffset((double)e.NewValue);
        }
        #endregion Event-Handling
    }
}
