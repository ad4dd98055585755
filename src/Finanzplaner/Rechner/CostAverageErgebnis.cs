using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
	/// <summary>
	/// Both investors of the cost-average calculator and the price chart the view drags.
	/// </summary>
	public sealed class CostAverageErgebnis
	{
		public CostAverageErgebnis()
		{
			AnlegerA = new CostAverageErgebnisVariante();
			AnlegerB = new CostAverageErgebnisVariante();
			Chart = new BarChartDescription();
		}

		/// <summary>
		/// Buys one unit per purchase month, or invests the amount once in January.
		/// </summary>
		public CostAverageErgebnisVariante AnlegerA { get; set; }

		/// <summary>
		/// Invests the same amount in every purchase month (cost average).
		/// </summary>
		public CostAverageErgebnisVariante AnlegerB { get; set; }

		/// <summary>
		/// Prices January to May and the sale price; the five points after January can be dragged.
		/// </summary>
		public BarChartDescription Chart { get; set; }
	}
}
