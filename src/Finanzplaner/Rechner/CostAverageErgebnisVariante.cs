using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
	/// <summary>
	/// Result of one investor in the cost-average comparison: one row per purchase month, the
	/// totals, the average purchase price and the value at the sale.
	/// </summary>
	public sealed class CostAverageErgebnisVariante
	{
		public CostAverageErgebnisVariante()
		{
			Zeilen = new List<CostAverageErgebnisZeile>();
		}

		/// <summary>
		/// Rows January to May; months without a purchase carry Anteil 0.
		/// </summary>
		public List<CostAverageErgebnisZeile> Zeilen { get; set; }
		public double SummeInvestition { get; set; }
		public double SummeAnteile { get; set; }

		/// <summary>
		/// Invested amount divided by the units bought.
		/// </summary>
		public double Durchschnittskurs { get; set; }

		/// <summary>
		/// Units times sale price, raised to the guaranteed value where a guarantee applies.
		/// </summary>
		public double Verkaufswert { get; set; }
		public double Gewinn { get; set; }

		/// <summary>
		/// Gain in percent of the invested amount.
		/// </summary>
		public double Rendite { get; set; }
	}
}
