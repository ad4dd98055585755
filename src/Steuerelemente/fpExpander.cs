/*
 * Sealed Expander subclass that adds no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
	public sealed class fpExpander : Expander
	{
		public fpExpander()
		{
		}
	}
}
