using System;
using System.Windows.Media;

namespace Steuerelemente
{
	/// <summary>
	/// Data behind a datarow
	/// </summary>
	public sealed class DataRow
	{
		/// <summary>
		/// Per-row display state; the background fields hold the current, the starting and a fixed
		/// brush separately so one can be restored after another is applied.
		/// </summary>
		public Color ExtraColor;
		public Brush Background;
		public Brush OrginalBackground;
		public Brush FixBackground;
		// CellIndex
		public int Index;
		public bool IsRed;
		public bool IsOn;
		public bool IsAktiv;
	}
}
