/*
 * Sealed ListView subclass that adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
	public sealed class fpListView : ListView
	{
		public fpListView()
		{
		}
	}
}
