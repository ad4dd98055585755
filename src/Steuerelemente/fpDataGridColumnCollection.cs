using System.Collections.ObjectModel;
namespace Steuerelemente
{
	/// <summary>
	/// Collection of columns
	/// </summary>
	public sealed class fpDataGridColumnCollection:ObservableCollection<fpDataGridColumn>
	{
	}
}
