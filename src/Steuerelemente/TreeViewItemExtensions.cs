/*
 * Counts an item's TreeViewItem ancestors by walking logical Parent links upward and recursing at
 * each TreeViewItem it finds. An item with no such ancestor returns 0.
 */
using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
    internal static class TreeViewItemExtensions
    {
        public static int GetDepth(this TreeViewItem item)
        {
            var parent = item as FrameworkElement;
            while (parent.Parent != null)
            {
                var tvi = parent.Parent as TreeViewItem;
                if (tvi != null)
                {
                    // Each ancestor item adds one, so a grandchild returns 2.
                    return tvi.GetDepth() + 1;
                }
                parent = parent.Parent as FrameworkElement;
            }
            return 0;
        }
    }
}
