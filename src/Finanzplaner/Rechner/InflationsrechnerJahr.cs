/*
 * Plain record for one year of the inflation table: the year, its rate in percent and two price
 * indices chained from the previous year.
 */
namespace Finanzplaner.Rechner
{
	public sealed class InflationsrechnerJahr
	{
		private int jahr;

		private double inflationsrate;

		/// <summary>
		/// Starts at 100 and is multiplied by (1 + rate / 100) for each later year.
		/// </summary>
		private double verbraucherPreisIndexKumuliert;

		/// <summary>
		/// Starts at 100 and is divided by the same factor each year, so its product with the
		/// cumulative index stays 10000.
		/// </summary>
		private double verbraucherPreisIndexAbgezinst;

		public int Jahr
		{
			get
			{
				return jahr;
			}
			set
			{
				jahr = value;
			}
		}

		public double Inflationsrate
		{
			get
			{
				return inflationsrate;
			}
			set
			{
				inflationsrate = value;
			}
		}

		public double VerbraucherPreisIndexKumuliert
		{
			get
			{
				return verbraucherPreisIndexKumuliert;
			}
			set
			{
				verbraucherPreisIndexKumuliert = value;
			}
		}

		public double VerbraucherPreisIndexAbgezinst
		{
			get
			{
				return verbraucherPreisIndexAbgezinst;
			}
			set
			{
				verbraucherPreisIndexAbgezinst = value;
			}
		}
	}
}
