using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
	/// <summary>
	/// The display of a datarow
	/// </summary>
	public sealed class fpDataGrid2Row : StackPanel
	{
		/// <summary>
		/// Row data this visual row displays.
		/// </summary>
		public DataRow Data;
	}
}
