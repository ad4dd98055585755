/*
 * Holds the settings for a child window: its type, button visibility, tab index and two close
 * flags, with defaults set by the constructor.
 */
namespace Finanzplaner.WPF.Rechner
{
	public sealed class ChildWindowOptions
	{
		public ChildWindowOptions()
		{
			this.Typ = eChildWindowTyp.DragableClose;
			this.BtnVisi = eChildWindowButtonsVisibility.Empty;
			this.TabIndex = 0;
			this.DoClose = false;
		}
		
		/// <summary>
		/// Builds a new instance on every read, so changing the returned object never alters what
		/// later callers get.
		/// </summary>
		public static ChildWindowOptions DefaultOptions {
			get {
				return new ChildWindowOptions();
			}
		}
		
		public eChildWindowTyp Typ { get; set; }
		public eChildWindowButtonsVisibility BtnVisi { get; set; }
		public int TabIndex { get; set; }
		public bool DoClose { get; set; }
		/// <summary>
		/// The constructor does not set this, so it starts as false.
		/// </summary>
		public bool EnterClose { get; set; }
	}
}
