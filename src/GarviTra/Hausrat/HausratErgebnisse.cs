using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarviTra.Hausrat
{

	/// <summary>Hausrat Ergebnisse</summary>
	public class HausratErgebnisse
    {
		/// <summary>Liste der Hausrat Tarife</summary>
		public List<HausratTarif> Tarife;

		/// <summary>Liste der Hausrat Gesellschaften</summary>
		public List<string> Gesellschaften;

		/// <summary>Konstruktor</summary>
		public HausratErgebnisse()
		{
			// Only Gesellschaften is created here. Tarife stays null until someone assigns it.
			Gesellschaften = new List<string>();
		}

    }
}
