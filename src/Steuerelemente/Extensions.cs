/*
 * Brings an ItemsControl item, by default the last one, into view through its generated container.
 */
using System.Windows.Controls;
using System.Windows;


namespace Steuerelemente
{
	public static class Extensions
	{
		public static void ScrollIntoView(this ItemsControl control, object item)
		{
			// ContainerFromItem gives null when no container has been generated for the item.
			if ((control.ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement) == null)
				return;

			(control.ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement).BringIntoView();
		}

		public static void ScrollIntoView(this ItemsControl control)
		{
			int count = control.Items.Count;

			if (count == 0)
				return;

			object item = control.Items[count - 1];

			ScrollIntoView(control, item);
		}
	}
}
