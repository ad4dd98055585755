/*
 * Holds five mutable double values behind plain get/set properties, without computing or checking
 * anything.
 */
namespace Finanzplaner.Rechner
{
	public sealed class CostAverageErgebnisZeile
	{
		/// <summary>
		/// All five start at zero until set, and nothing here keeps them consistent with one
		/// another.
		/// </summary>
		private double anteil, summeAnteile, kurs, investition, wert;

		public CostAverageErgebnisZeile()
		{
		}

		public double Anteil { get => anteil; set => anteil=value; }
		public double SummeAnteile { get => summeAnteile; set => summeAnteile=value; }
		public double Kurs { get => kurs; set => kurs=value; }
		public double Investition { get => investition; set => investition=value; }
		public double Wert { get => wert; set => wert=value; }
	}
}
