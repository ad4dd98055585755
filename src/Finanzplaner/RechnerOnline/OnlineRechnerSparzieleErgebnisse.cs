/*
 * Holds a list of box results, which the constructor starts empty so callers can add entries
 * immediately.
 */
namespace Finanzplaner.RechnerOnline
{
	public class OnlineRechnerSparzieleErgebnisse
	{
		public OnlineRechnerSparzieleErgebnisse()
		{
			this.Liste = new System.Collections.Generic.List<OnlineRechnerBoxErgebnis>();
		}
		/// <summary>
		/// The public setter lets callers swap in a different list after construction.
		/// </summary>
		public System.Collections.Generic.List<OnlineRechnerBoxErgebnis> Liste { get; set; }
	}
}
