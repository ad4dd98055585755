/*
 * Plain record of a description, an amount, a share and a net offset, which Add accumulates.
 */
namespace Finanzplaner.Rechner
{
	public sealed class HinterbliebenenRenteAnrechnung
	{
		public string Beschreibung = "";
		public double Betrag;
		public double Anteil;

		public double NettoAnrechnung;
	
		public HinterbliebenenRenteAnrechnung() {}
	
		/// <summary>
		/// Only NettoAnrechnung accumulates; Beschreibung, Betrag and Anteil keep this instance's
		/// own values.
		/// </summary>
		public void Add(HinterbliebenenRenteAnrechnung other)
		{
			this.NettoAnrechnung += other.NettoAnrechnung;
		}
	}
}
