using System.Collections.Generic;

namespace GarviTra.Tierhalter
{
	/// <summary>
	/// Stores Tierhalter simulation results
	/// </summary>
	public class TierhalterErgebnisse
	{
		/// <summary>
		/// The Tarife this calculation is valid for.
		/// </summary>
		public List<TierhalterTarif> Tarife;
		/// <summary>
		/// The Gesellschaften/companies this calculation is valid for.
		/// </summary>
		public List<string> Gesellschaften;
		/// <summary>
		/// Default constructor.
		/// </summary>
		public TierhalterErgebnisse()
		{ 
			// Only Gesellschaften starts as an empty list. Tarife stays null until it is assigned.
			Gesellschaften = new List<string>();
		}
	}
}
